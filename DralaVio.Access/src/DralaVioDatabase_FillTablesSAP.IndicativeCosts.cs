/*
 * Seeds two lookup tables through sqlite-net: FillPCDF_IndicativeCosts writes 44 cost rows, one
 * per RecType, and FillPCDF_InterestRate writes a single interest-rate row. Both methods are
 * static, and their only database call is Insert on the connection they are handed, so the caller
 * must open it and create the tables first. Each cost row fills either the CostA or the CostB
 * bottom/top pair, matching its CostType text, plus lifetime, cost, eligibility and two in-use
 * factors. Neither method reads or clears existing rows, so running them on a populated table
 * inserts the rows again or fails, depending on the table's keys.
 */
using System;
using SQLite;

//Libraries added by our team
using DralaVio.Access.Entities;

namespace DralaVio.Access
{
    public partial class DralaVioDatabase_FillTablesSAP
    {
		/// <summary>
		/// Step: Load PCDF_IndicativeCosts.
		/// </summary>
		public static void FillPCDF_IndicativeCosts(ref SQLiteConnection db)
		{
			// Range row using the CostA pair; GDCost sits at the midpoint of the bounds, (100 +
			// 350) / 2 = 225. RecNumber is 0 and SAPInUseFactor is 1.0 in every row of this
			// method. No transaction is opened here, so if one Insert throws, the rows already
			// written stay in the table.
			db.Insert(new EntityPCDF_IndicativeCosts {Code =  1, RecType = "A",		RecNumber = 0,			CostRange = "Range",	CostType = "Cost data B not applicable",	CostA_BottomOfRange = 100,	CostA_TopOfRange = 350,	 GDLifetime = 42, GDCost = 225,		GDEligible = "Yes", SAPInUseFactor = 1.0,	GDInUseFactor = 0.65,	MinSAPIncrease = 0.95d, DateUpdated = ParseSeedDate("25/01/2012 09:42:00")});
			// DateUpdated strings are day-first (dd/MM/yyyy HH:mm:ss), read that way whatever the
			// current culture.
			db.Insert(new EntityPCDF_IndicativeCosts {Code =  2, RecType = "A2",	RecNumber = 0,			CostRange = "Range",	CostType = "Cost data B not applicable",	CostA_BottomOfRange = 850,	CostA_TopOfRange = 1500, GDLifetime = 20, GDCost = 1175,	GDEligible = "Yes", SAPInUseFactor = 1.0,	GDInUseFactor = 0.85,	MinSAPIncrease = 0.95d, DateUpdated = ParseSeedDate("25/01/2012 09:42:00")});
			// Midpoint again: (1500 + 2700) / 2 = 2100. This row's DateUpdated differs from its
			// neighbours, so the dates record per-row values rather than one load time.
			db.Insert(new EntityPCDF_IndicativeCosts {Code =  3, RecType = "A3",	RecNumber = 0,			CostRange = "Range",	CostType = "Cost data B not applicable",	CostA_BottomOfRange = 1500,	CostA_TopOfRange = 2700, GDLifetime = 42, GDCost = 2100,	GDEligible = "Yes", SAPInUseFactor = 1.0,	GDInUseFactor = 0.75,	MinSAPIncrease = 0.95d, DateUpdated = ParseSeedDate("06/03/2012 16:19:00")});
			// Shares GDLifetime 42 and GDInUseFactor 0.65 with the first row, while its GDCost of
			// 500 equals its bottom bound.
			db.Insert(new EntityPCDF_IndicativeCosts {Code =  4, RecType = "B",		RecNumber = 0,			CostRange = "Range",	CostType = "Cost data B not applicable",	CostA_BottomOfRange = 500,	CostA_TopOfRange = 1500, GDLifetime = 42, GDCost = 500,		GDEligible = "Yes", SAPInUseFactor = 1.0,	GDInUseFactor = 0.65,	MinSAPIncrease = 0.95d, DateUpdated = ParseSeedDate("25/01/2012 09:42:00")});
			// (300 + 600) / 2 = 450, with GDInUseFactor 0.85.
			db.Insert(new EntityPCDF_IndicativeCosts {Code =  5, RecType = "B4",	RecNumber = 0,			CostRange = "Range",	CostType = "Cost data B not applicable",	CostA_BottomOfRange = 300,	CostA_TopOfRange = 600,	 GDLifetime = 42, GDCost = 450,		GDEligible = "Yes", SAPInUseFactor = 1.0,	GDInUseFactor = 0.85,	MinSAPIncrease = 0.95d, DateUpdated = ParseSeedDate("17/12/2013 14:30:00")});
			// MinSAPIncrease is 0.45 here and in the next two rows; every other row uses 0.95.
			// GDCost 22.5 is (15 + 30) / 2, so the GDCost column must hold fractional values.
			db.Insert(new EntityPCDF_IndicativeCosts {Code =  6, RecType = "C",		RecNumber = 0,			CostRange = "Range",	CostType = "Cost data B not applicable",	CostA_BottomOfRange = 15,	CostA_TopOfRange = 30,	 GDLifetime = 10, GDCost = 22.5,	GDEligible = "Yes", SAPInUseFactor = 1.0,	GDInUseFactor = 0.85,	MinSAPIncrease = 0.45d, DateUpdated = ParseSeedDate("06/03/2012 16:19:00")});
			// (80 + 120) / 2 = 100, and the second of the three rows with MinSAPIncrease 0.45.
			db.Insert(new EntityPCDF_IndicativeCosts {Code =  7, RecType = "D",		RecNumber = 0,			CostRange = "Range",	CostType = "Cost data B not applicable",	CostA_BottomOfRange = 80,	CostA_TopOfRange = 120,	 GDLifetime = 10, GDCost = 100,		GDEligible = "Yes", SAPInUseFactor = 1.0,	GDInUseFactor = 0.85,	MinSAPIncrease = 0.45d, DateUpdated = ParseSeedDate("25/01/2012 09:42:00")});
			// A Single row that uses the CostB pair: the one value, 5, goes in CostB_BottomOfRange
			// and the top is 0. It is the only row with GDEligible "No" and the last one with
			// MinSAPIncrease 0.45.
			db.Insert(new EntityPCDF_IndicativeCosts {Code =  8, RecType = "E",		RecNumber = 0,			CostRange = "Single",	CostType = "Cost data B applicable",		CostB_BottomOfRange = 5,	CostB_TopOfRange = 0,	 GDLifetime = 5,  GDCost =   5,		GDEligible = "No",	SAPInUseFactor = 1.0,	GDInUseFactor = 1.0,	MinSAPIncrease = 0.45d, DateUpdated = ParseSeedDate("25/01/2012 09:42:00")});
			// (400 + 500) / 2 = 450, with GDInUseFactor 0.9 and a 20-year GDLifetime.
			db.Insert(new EntityPCDF_IndicativeCosts {Code =  9, RecType = "E2",	RecNumber = 0,			CostRange = "Range",	CostType = "Cost data B not applicable",	CostA_BottomOfRange = 400,	CostA_TopOfRange = 500,  GDLifetime = 20, GDCost = 450,		GDEligible = "Yes", SAPInUseFactor = 1.0,	GDInUseFactor = 0.9,	MinSAPIncrease = 0.95d, DateUpdated = ParseSeedDate("17/12/2013 14:30:00")});
			// (150 + 250) / 2 = 200 over a 10-year GDLifetime.
			db.Insert(new EntityPCDF_IndicativeCosts {Code = 10, RecType = "EP",	RecNumber = 0,			CostRange = "Range",	CostType = "Cost data B not applicable",	CostA_BottomOfRange = 150,	CostA_TopOfRange = 250,	 GDLifetime = 10, GDCost = 200,		GDEligible = "Yes", SAPInUseFactor = 1.0,	GDInUseFactor = 0.9,	MinSAPIncrease = 0.95d, DateUpdated = ParseSeedDate("17/12/2013 14:30:00")});
			// (200 + 400) / 2 = 300; GDLifetime drops to 12 for this and several later rows.
			db.Insert(new EntityPCDF_IndicativeCosts {Code = 11, RecType = "F",		RecNumber = 0,			CostRange = "Range",	CostType = "Cost data B not applicable",	CostA_BottomOfRange = 200,	CostA_TopOfRange = 400,	 GDLifetime = 12, GDCost = 300,		GDEligible = "Yes", SAPInUseFactor = 1.0,	GDInUseFactor = 0.9,	MinSAPIncrease = 0.95d, DateUpdated = ParseSeedDate("25/01/2012 09:42:00")});
			// (350 + 450) / 2 = 400. GDInUseFactor 0.50 here and in the next row is the lowest in
			// the table.
			db.Insert(new EntityPCDF_IndicativeCosts {Code = 12, RecType = "G",		RecNumber = 0,			CostRange = "Range",	CostType = "Cost data B not applicable",	CostA_BottomOfRange = 350,	CostA_TopOfRange = 450,	 GDLifetime = 12, GDCost = 400,		GDEligible = "Yes", SAPInUseFactor = 1.0,	GDInUseFactor = 0.50,	MinSAPIncrease = 0.95d, DateUpdated = ParseSeedDate("25/01/2012 09:42:00")});
			// Carries the same values as the previous row apart from Code and RecType, so lookups
			// must key on one of those two, not on the cost figures.
			db.Insert(new EntityPCDF_IndicativeCosts {Code = 13, RecType = "H",		RecNumber = 0,			CostRange = "Range",	CostType = "Cost data B not applicable",	CostA_BottomOfRange = 350,	CostA_TopOfRange = 450,	 GDLifetime = 12, GDCost = 400,		GDEligible = "Yes", SAPInUseFactor = 1.0,	GDInUseFactor = 0.50,	MinSAPIncrease = 0.95d, DateUpdated = ParseSeedDate("25/01/2012 09:42:00")});
			// (2200 + 3000) / 2 = 2600.
			db.Insert(new EntityPCDF_IndicativeCosts {Code = 14, RecType = "I",		RecNumber = 0,			CostRange = "Range",	CostType = "Cost data B not applicable",	CostA_BottomOfRange = 2200,	CostA_TopOfRange = 3000, GDLifetime = 12, GDCost = 2600,	GDEligible = "Yes", SAPInUseFactor = 1.0,	GDInUseFactor = 0.75,	MinSAPIncrease = 0.95d, DateUpdated = ParseSeedDate("25/01/2012 09:42:00")});
			// (7000 + 13000) / 2 = 10000. This row and the next two hold the same figures and date
			// under different RecType values.
			db.Insert(new EntityPCDF_IndicativeCosts {Code = 15, RecType = "J",		RecNumber = 0,			CostRange = "Range",	CostType = "Cost data B not applicable",	CostA_BottomOfRange = 7000,	CostA_TopOfRange = 13000,GDLifetime = 20, GDCost = 10000,	GDEligible = "Yes", SAPInUseFactor = 1.0,	GDInUseFactor = 0.75,	MinSAPIncrease = 0.95d, DateUpdated = ParseSeedDate("04/05/2012 07:59:00")});
			// Same figures as the row above.
			db.Insert(new EntityPCDF_IndicativeCosts {Code = 16, RecType = "J2",	RecNumber = 0,			CostRange = "Range",	CostType = "Cost data B not applicable",	CostA_BottomOfRange = 7000,	CostA_TopOfRange = 13000,GDLifetime = 20, GDCost = 10000,	GDEligible = "Yes", SAPInUseFactor = 1.0,	GDInUseFactor = 0.75,	MinSAPIncrease = 0.95d, DateUpdated = ParseSeedDate("04/05/2012 07:59:00")});
			// Third row with the 7000 to 13000 range and GDCost 10000.
			db.Insert(new EntityPCDF_IndicativeCosts {Code = 17, RecType = "K",		RecNumber = 0,			CostRange = "Range",	CostType = "Cost data B not applicable",	CostA_BottomOfRange = 7000,	CostA_TopOfRange = 13000,GDLifetime = 20, GDCost = 10000,	GDEligible = "Yes", SAPInUseFactor = 1.0,	GDInUseFactor = 0.75,	MinSAPIncrease = 0.95d, DateUpdated = ParseSeedDate("04/05/2012 07:59:00")});
			// A Range row that fills the CostB pair and leaves CostA unset, because its CostType
			// reads "Cost data B applicable"; (300 + 400) / 2 = 350.
			db.Insert(new EntityPCDF_IndicativeCosts {Code = 18, RecType = "L",		RecNumber = 0,			CostRange = "Range",	CostType = "Cost data B applicable",		CostB_BottomOfRange = 300,	CostB_TopOfRange = 400,	 GDLifetime = 20, GDCost = 350,		GDEligible = "Yes", SAPInUseFactor = 1.0,	GDInUseFactor = 0.9,	MinSAPIncrease = 0.95d, DateUpdated = ParseSeedDate("25/01/2012 09:42:00")});
			// CostB range again: (400 + 600) / 2 = 500.
			db.Insert(new EntityPCDF_IndicativeCosts {Code = 19, RecType = "L2",	RecNumber = 0,			CostRange = "Range",	CostType = "Cost data B applicable",		CostB_BottomOfRange = 400,	CostB_TopOfRange = 600,	 GDLifetime = 20, GDCost = 500,		GDEligible = "Yes", SAPInUseFactor = 1.0,	GDInUseFactor = 0.9,	MinSAPIncrease = 0.95d, DateUpdated = ParseSeedDate("17/12/2013 14:30:00")});
			// (1250 + 2500) / 2 = 1875.
			db.Insert(new EntityPCDF_IndicativeCosts {Code = 20, RecType = "M",		RecNumber = 0,			CostRange = "Range",	CostType = "Cost data B not applicable",	CostA_BottomOfRange = 1250,	CostA_TopOfRange = 2500, GDLifetime = 20, GDCost = 1875,	GDEligible = "Yes", SAPInUseFactor = 1.0,	GDInUseFactor = 0.75,	MinSAPIncrease = 0.95d, DateUpdated = ParseSeedDate("20/12/2012 14:11:00")});
			// (4000 + 6000) / 2 = 5000; GDInUseFactor 1.0 means no scaling of the in-use figure
			// for this type.
			db.Insert(new EntityPCDF_IndicativeCosts {Code = 21, RecType = "N",		RecNumber = 0,			CostRange = "Range",	CostType = "Cost data B not applicable",	CostA_BottomOfRange = 4000,	CostA_TopOfRange = 6000, GDLifetime = 25, GDCost = 5000,	GDEligible = "Yes", SAPInUseFactor = 1.0,	GDInUseFactor = 1.0,	MinSAPIncrease = 0.95d, DateUpdated = ParseSeedDate("25/01/2012 09:42:00")});
			// (3300 + 6500) / 2 = 4900.
			db.Insert(new EntityPCDF_IndicativeCosts {Code = 22, RecType = "O",		RecNumber = 0,			CostRange = "Range",	CostType = "Cost data B not applicable",	CostA_BottomOfRange = 3300,	CostA_TopOfRange = 6500, GDLifetime = 20, GDCost = 4900,	GDEligible = "Yes", SAPInUseFactor = 1.0,	GDInUseFactor = 0.85,	MinSAPIncrease = 0.95d, DateUpdated = ParseSeedDate("25/01/2012 09:42:00")});
			// (5000 + 10000) / 2 = 7500.
			db.Insert(new EntityPCDF_IndicativeCosts {Code = 23, RecType = "O2",	RecNumber = 0,			CostRange = "Range",	CostType = "Cost data B not applicable",	CostA_BottomOfRange = 5000,	CostA_TopOfRange = 10000,GDLifetime = 20, GDCost = 7500,	GDEligible = "Yes", SAPInUseFactor = 1.0,	GDInUseFactor = 0.85,	MinSAPIncrease = 0.95d, DateUpdated = ParseSeedDate("05/04/2012 10:27:00")});
			// (1000 + 1400) / 2 = 1200.
			db.Insert(new EntityPCDF_IndicativeCosts {Code = 24, RecType = "O3",	RecNumber = 0,			CostRange = "Range",	CostType = "Cost data B not applicable",	CostA_BottomOfRange = 1000,	CostA_TopOfRange = 1400, GDLifetime = 20, GDCost = 1200,	GDEligible = "Yes", SAPInUseFactor = 1.0,	GDInUseFactor = 0.85,	MinSAPIncrease = 0.95d, DateUpdated = ParseSeedDate("17/12/2013 14:30:00")});
			// (1000 + 1500) / 2 = 1250.
			db.Insert(new EntityPCDF_IndicativeCosts {Code = 25, RecType = "P",		RecNumber = 0,			CostRange = "Range",	CostType = "Cost data B not applicable",	CostA_BottomOfRange = 1000,	CostA_TopOfRange = 1500, GDLifetime = 20, GDCost = 1250,	GDEligible = "Yes", SAPInUseFactor = 1.0,	GDInUseFactor = 0.85,	MinSAPIncrease = 0.95d, DateUpdated = ParseSeedDate("25/01/2012 09:42:00")});
			// (4000 + 14000) / 2 = 9000 over a 36-year GDLifetime, with GDInUseFactor 0.67.
			db.Insert(new EntityPCDF_IndicativeCosts {Code = 26, RecType = "Q",		RecNumber = 0,			CostRange = "Range",	CostType = "Cost data B not applicable",	CostA_BottomOfRange = 4000,	CostA_TopOfRange = 14000,GDLifetime = 36, GDCost = 9000,	GDEligible = "Yes", SAPInUseFactor = 1.0,	GDInUseFactor = 0.67,	MinSAPIncrease = 0.95d, DateUpdated = ParseSeedDate("19/09/2012 09:54:00")});
			// Same bounds, cost and lifetime as the row above; only GDInUseFactor differs, 0.75
			// against 0.67.
			db.Insert(new EntityPCDF_IndicativeCosts {Code = 27, RecType = "Q1",	RecNumber = 0,			CostRange = "Range",	CostType = "Cost data B not applicable",	CostA_BottomOfRange = 4000,	CostA_TopOfRange = 14000,GDLifetime = 36, GDCost = 9000,	GDEligible = "Yes", SAPInUseFactor = 1.0,	GDInUseFactor = 0.75,	MinSAPIncrease = 0.95d, DateUpdated = ParseSeedDate("19/09/2012 09:54:00")});
			// Wider range, same midpoint rule: (4500 + 15500) / 2 = 10000.
			db.Insert(new EntityPCDF_IndicativeCosts {Code = 28, RecType = "Q2",	RecNumber = 0,			CostRange = "Range",	CostType = "Cost data B not applicable",	CostA_BottomOfRange = 4500,	CostA_TopOfRange = 15500,GDLifetime = 36, GDCost = 10000,	GDEligible = "Yes", SAPInUseFactor = 1.0,	GDInUseFactor = 0.70,	MinSAPIncrease = 0.95d, DateUpdated = ParseSeedDate("06/03/2012 16:19:00")});
			// (3000 + 7000) / 2 = 5000. This row and the next two share all figures and the date.
			db.Insert(new EntityPCDF_IndicativeCosts {Code = 29, RecType = "R",		RecNumber = 0,			CostRange = "Range",	CostType = "Cost data B not applicable",	CostA_BottomOfRange = 3000,	CostA_TopOfRange = 7000, GDLifetime = 12, GDCost = 5000,	GDEligible = "Yes", SAPInUseFactor = 1.0,	GDInUseFactor = 0.75,	MinSAPIncrease = 0.95d, DateUpdated = ParseSeedDate("25/01/2012 09:42:00")});
			// Same figures as the row above.
			db.Insert(new EntityPCDF_IndicativeCosts {Code = 30, RecType = "S",		RecNumber = 0,			CostRange = "Range",	CostType = "Cost data B not applicable",	CostA_BottomOfRange = 3000,	CostA_TopOfRange = 7000, GDLifetime = 12, GDCost = 5000,	GDEligible = "Yes", SAPInUseFactor = 1.0,	GDInUseFactor = 0.75,	MinSAPIncrease = 0.95d, DateUpdated = ParseSeedDate("25/01/2012 09:42:00")});
			// Third row with the 3000 to 7000 range.
			db.Insert(new EntityPCDF_IndicativeCosts {Code = 31, RecType = "T",		RecNumber = 0,			CostRange = "Range",	CostType = "Cost data B not applicable",	CostA_BottomOfRange = 3000,	CostA_TopOfRange = 7000, GDLifetime = 12, GDCost = 5000,	GDEligible = "Yes", SAPInUseFactor = 1.0,	GDInUseFactor = 0.75,	MinSAPIncrease = 0.95d, DateUpdated = ParseSeedDate("25/01/2012 09:42:00")});
			// Single row using the CostA pair: 900 in the bottom field, 0 in the top, and GDCost
			// equal to 900. Consumers must check CostRange before treating a top of 0 as a real
			// bound.
			db.Insert(new EntityPCDF_IndicativeCosts {Code = 32, RecType = "T2",	RecNumber = 0,			CostRange = "Single",	CostType = "Cost data B not applicable",	CostA_BottomOfRange = 900,	CostA_TopOfRange = 0,	 GDLifetime = 12, GDCost = 900,		GDEligible = "Yes", SAPInUseFactor = 1.0,	GDInUseFactor = 0.90,	MinSAPIncrease = 0.95d, DateUpdated = ParseSeedDate("25/01/2012 09:42:00")});
			// (9000 + 14000) / 2 = 11500, with GDInUseFactor 1.00.
			db.Insert(new EntityPCDF_IndicativeCosts {Code = 33, RecType = "U",		RecNumber = 0,			CostRange = "Range",	CostType = "Cost data B not applicable",	CostA_BottomOfRange = 9000,	CostA_TopOfRange = 14000,GDLifetime = 25, GDCost = 11500,	GDEligible = "Yes", SAPInUseFactor = 1.0,	GDInUseFactor = 1.00,	MinSAPIncrease = 0.95d, DateUpdated = ParseSeedDate("25/01/2012 09:42:00")});
			// The largest bounds in the table: (15000 + 25000) / 2 = 20000, paired with a 10-year
			// GDLifetime.
			db.Insert(new EntityPCDF_IndicativeCosts {Code = 34, RecType = "V2",	RecNumber = 0,			CostRange = "Range",	CostType = "Cost data B not applicable",	CostA_BottomOfRange = 15000,CostA_TopOfRange = 25000,GDLifetime = 10, GDCost = 20000,	GDEligible = "Yes", SAPInUseFactor = 1.0,	GDInUseFactor = 1.00,	MinSAPIncrease = 0.95d, DateUpdated = ParseSeedDate("05/04/2012 10:27:00")});
			// (800 + 1200) / 2 = 1000 over 42 years.
			db.Insert(new EntityPCDF_IndicativeCosts {Code = 35, RecType = "W1",	RecNumber = 0,			CostRange = "Range",	CostType = "Cost data B not applicable",	CostA_BottomOfRange = 800,	CostA_TopOfRange = 1200, GDLifetime = 42, GDCost = 1000,	GDEligible = "Yes", SAPInUseFactor = 1.0,	GDInUseFactor = 0.85,	MinSAPIncrease = 0.95d, DateUpdated = ParseSeedDate("25/01/2012 09:42:00")});
			// (4000 + 6000) / 2 = 5000, the most recent DateUpdated in this method.
			db.Insert(new EntityPCDF_IndicativeCosts {Code = 36, RecType = "W2",	RecNumber = 0,			CostRange = "Range",	CostType = "Cost data B not applicable",	CostA_BottomOfRange = 4000,	CostA_TopOfRange = 6000, GDLifetime = 42, GDCost = 5000,	GDEligible = "Yes", SAPInUseFactor = 1.0,	GDInUseFactor = 0.85,	MinSAPIncrease = 0.95d, DateUpdated = ParseSeedDate("22/01/2014 12:10:00")});
			// Single row on the CostB pair: bottom 500, top 0, GDCost 500, with a 30-year
			// GDLifetime.
			db.Insert(new EntityPCDF_IndicativeCosts {Code = 37, RecType = "X",		RecNumber = 0,			CostRange = "Single",	CostType = "Cost data B applicable",		CostB_BottomOfRange = 500,	CostB_TopOfRange = 0,	 GDLifetime = 30, GDCost = 500,		GDEligible = "Yes", SAPInUseFactor = 1.0,	GDInUseFactor = 0.85,	MinSAPIncrease = 0.95d, DateUpdated = ParseSeedDate("25/01/2012 09:42:00")});
			// (585 + 725) / 2 = 655.
			db.Insert(new EntityPCDF_IndicativeCosts {Code = 38, RecType = "Y",		RecNumber = 0,			CostRange = "Range",	CostType = "Cost data B not applicable",	CostA_BottomOfRange = 585,	CostA_TopOfRange = 725,  GDLifetime = 20, GDCost = 655,		GDEligible = "Yes", SAPInUseFactor = 1.0,	GDInUseFactor = 0.90,	MinSAPIncrease = 0.95d, DateUpdated = ParseSeedDate("20/02/2012 09:10:00")});
			// (2200 + 2800) / 2 = 2500.
			db.Insert(new EntityPCDF_IndicativeCosts {Code = 39, RecType = "Y2",	RecNumber = 0,			CostRange = "Range",	CostType = "Cost data B not applicable",	CostA_BottomOfRange = 2200,	CostA_TopOfRange = 2800, GDLifetime = 20, GDCost = 2500,	GDEligible = "Yes", SAPInUseFactor = 1.0,	GDInUseFactor = 0.90,	MinSAPIncrease = 0.95d, DateUpdated = ParseSeedDate("17/12/2013 14:30:00")});
			// (6000 + 10000) / 2 = 8000 over 15 years.
			db.Insert(new EntityPCDF_IndicativeCosts {Code = 40, RecType = "Z1",	RecNumber = 0,			CostRange = "Range",	CostType = "Cost data B not applicable",	CostA_BottomOfRange = 6000,	CostA_TopOfRange = 10000,GDLifetime = 15, GDCost = 8000,	GDEligible = "Yes", SAPInUseFactor = 1.0,	GDInUseFactor = 0.75,	MinSAPIncrease = 0.95d, DateUpdated = ParseSeedDate("25/03/2013 10:09:00")});
			// Codes follow insertion order, not RecType order: Z4 is Code 41, ahead of Z2 (42), Z5
			// (43) and Z3 (44). (9000 + 17000) / 2 = 13000.
			db.Insert(new EntityPCDF_IndicativeCosts {Code = 41, RecType = "Z4",	RecNumber = 0,			CostRange = "Range",	CostType = "Cost data B not applicable",	CostA_BottomOfRange = 9000,	CostA_TopOfRange = 17000,GDLifetime = 20, GDCost = 13000,	GDEligible = "Yes", SAPInUseFactor = 1.0,	GDInUseFactor = 0.90,	MinSAPIncrease = 0.95d, DateUpdated = ParseSeedDate("12/06/2012 09:56:00")});
			// Same figures and date as the Z1 row.
			db.Insert(new EntityPCDF_IndicativeCosts {Code = 42, RecType = "Z2",	RecNumber = 0,			CostRange = "Range",	CostType = "Cost data B not applicable",	CostA_BottomOfRange = 6000,	CostA_TopOfRange = 10000,GDLifetime = 15, GDCost = 8000,	GDEligible = "Yes", SAPInUseFactor = 1.0,	GDInUseFactor = 0.75,	MinSAPIncrease = 0.95d, DateUpdated = ParseSeedDate("25/03/2013 10:09:00")});
			// Same figures and date as the Z4 row.
			db.Insert(new EntityPCDF_IndicativeCosts {Code = 43, RecType = "Z5",	RecNumber = 0,			CostRange = "Range",	CostType = "Cost data B not applicable",	CostA_BottomOfRange = 9000,	CostA_TopOfRange = 17000,GDLifetime = 20, GDCost = 13000,	GDEligible = "Yes", SAPInUseFactor = 1.0,	GDInUseFactor = 0.90,	MinSAPIncrease = 0.95d, DateUpdated = ParseSeedDate("12/06/2012 09:56:00")});
			// Last cost row: a Single on the CostA pair, with 5500 as both the bottom value and
			// GDCost and the top left at 0.
			db.Insert(new EntityPCDF_IndicativeCosts {Code = 44, RecType = "Z3",	RecNumber = 0,			CostRange = "Single",	CostType = "Cost data B not applicable",	CostA_BottomOfRange = 5500,	CostA_TopOfRange = 0,	 GDLifetime = 15, GDCost = 5500,		GDEligible = "Yes", SAPInUseFactor = 1.0,	GDInUseFactor = 0.75,	MinSAPIncrease = 0.95d, DateUpdated = ParseSeedDate("12/06/2012 09:56:00")});

		}

		/// <summary>
		/// Step: Load PCDF_InterestRate.
		/// Table for calculation interest at discounted cash flow calculations
		/// </summary>
        public static void FillPCDF_InterestRate(ref SQLiteConnection db)
		{
			// The single interest-rate row, stored as the whole number 7 rather than a fraction
			// such as 0.07. Code that builds discount factors from it must scale it to match.
			// DateUpdated is day-first, like the cost rows.
			db.Insert(new EntityPCDF_InterestRate { Code = 1, InterestRate = 7, DateUpdated = ParseSeedDate("23/09/2011 08:40:00")});
		}
	}
}
