using System;

using DralaVio.Access.Entities;

namespace DralaVio.Access
{
	/// <summary>
	/// Holds functions for load reference data into Sap tables
	/// </summary>
	public partial class DralaVioDatabase_FillTablesSAP
	{
		#region Boiler types (Cell 'D:75')
		/// <summary>
		/// Fill default boilers list into SAP_WaterHeatingSystems table
		/// </summary>
		/// <param name="db"></param>
		public static void FillSAP_WaterHeatingSystems (ref SQLite.SQLiteConnection db)
		{
			//4,13,SH,901,"From main heating system","From circulator","From circulator built into a gas warm air system, pre 1998",65,FALSE,
			db.Insert(new EntitySAP_WaterHeatingSystems { Code = 4, Order = 13, Separator = false, HeatingCode = 901, Category = "From main heating system", SubCategory = "From circulator", WaterHeatingType = "From circulator built into a gas warm air system, pre 1998", Efficiency = 65, ExcludeRDSAP = false });
			//5,14,,901,"From main heating system","From circulator","From circulator built into a gas warm air system, post 1998",73,FALSE,
			db.Insert(new EntitySAP_WaterHeatingSystems { Code = 5, Order = 14, Separator = false, HeatingCode = 901, Category = "From main heating system", SubCategory = "From circulator", WaterHeatingType = "From circulator built into a gas warm air system, post 1998", Efficiency = 73, ExcludeRDSAP = false });
			//6,12,,901,"From main heating system","Not Applicable","From gas back boiler",65,FALSE,
			db.Insert(new EntitySAP_WaterHeatingSystems { Code = 6, Order = 12, Separator = false, HeatingCode = 901, Category = "From main heating system", SubCategory = "Not Applicable", WaterHeatingType = "From gas back boiler", Efficiency = 65, ExcludeRDSAP = false });
			//27,4,,901,"From main heating system","From combi boiler","From storage combi boiler",0,FALSE,
			db.Insert(new EntitySAP_WaterHeatingSystems { Code = 27, Order = 4, Separator = false, HeatingCode = 901, Category = "From main heating system", SubCategory = "From combi boiler", WaterHeatingType = "From storage combi boiler", Efficiency = 0, ExcludeRDSAP = false });
			//28,3,SC,901,"From main heating system","From combi boiler","From combi boiler",0,FALSE,
			db.Insert(new EntitySAP_WaterHeatingSystems { Code = 28, Order = 3, Separator = true, HeatingCode = 901, Category = "From main heating system", SubCategory = "From combi boiler", WaterHeatingType = "From combi boiler", Efficiency = 0, ExcludeRDSAP = false });
			//29,5,SC,901,"From main heating system","From CPSU","From CPSU",0,FALSE,
			db.Insert(new EntitySAP_WaterHeatingSystems { Code = 29, Order = 5, Separator = true, HeatingCode = 901, Category = "From main heating system", SubCategory = "From CPSU", WaterHeatingType = "From CPSU", Efficiency = 0, ExcludeRDSAP = false });
			//30,6,,901,"From main heating system","From CPSU","From electric CPSU",0,FALSE,
			db.Insert(new EntitySAP_WaterHeatingSystems { Code = 30, Order = 6, Separator = false, HeatingCode = 901, Category = "From main heating system", SubCategory = "From CPSU", WaterHeatingType = "From electric CPSU", Efficiency = 0, ExcludeRDSAP = false });
			//31,7,SC,901,"From main heating system","Not Applicable","From thermal store",0,FALSE,
			db.Insert(new EntitySAP_WaterHeatingSystems { Code = 31, Order = 7, Separator = true, HeatingCode = 901, Category = "From main heating system", SubCategory = "Not Applicable", WaterHeatingType = "From thermal store", Efficiency = 0, ExcludeRDSAP = false });
			//32,10,SC,901,"From main heating system","Not Applicable","From community scheme",0,FALSE,
			db.Insert(new EntitySAP_WaterHeatingSystems { Code = 32, Order = 10, Separator = true, HeatingCode = 901, Category = "From main heating system", SubCategory = "Not Applicable", WaterHeatingType = "From community scheme", Efficiency = 0, ExcludeRDSAP = false });
			//25,2,SC,901,"From main heating system","Not Applicable","From main heating system",0,FALSE,
			db.Insert(new EntitySAP_WaterHeatingSystems { Code = 25, Order = 2, Separator = true, HeatingCode = 901, Category = "From main heating system", SubCategory = "Not Applicable", WaterHeatingType = "From main heating system", Efficiency = 0, ExcludeRDSAP = false });
			//39,8,SC,901,"From main heating system","From package","From micro-cogeneration",0,FALSE,
			db.Insert(new EntitySAP_WaterHeatingSystems { Code = 39, Order = 8, Separator = true, HeatingCode = 901, Category = "From main heating system", SubCategory = "From package", WaterHeatingType = "From micro-cogeneration", Efficiency = 0, ExcludeRDSAP = false });
			//44,9,SC,901,"From main heating system","From package","From heat pump",0,FALSE,
			db.Insert(new EntitySAP_WaterHeatingSystems { Code = 44, Order = 9, Separator = true, HeatingCode = 901, Category = "From main heating system", SubCategory = "From package", WaterHeatingType = "From heat pump", Efficiency = 0, ExcludeRDSAP = false });
			//60,15,,901,"From main heating system","From heat exchanger","From heat exchanger in a gas warm air system, condensing unit",74,FALSE,
			db.Insert(new EntitySAP_WaterHeatingSystems { Code = 60, Order = 15, Separator = false, HeatingCode = 901, Category = "From main heating system", SubCategory = "From heat exchanger", WaterHeatingType = "From heat exchanger in a gas warm air system, condensing unit", Efficiency = 74, ExcludeRDSAP = false });
			//64,11,SC,901,"From main heating system","Not Applicable","From community heat network",0,FALSE,
			db.Insert(new EntitySAP_WaterHeatingSystems { Code = 64, Order = 11, Separator = true, HeatingCode = 901, Category = "From main heating system", SubCategory = "Not Applicable", WaterHeatingType = "From community heat network", Efficiency = 0, ExcludeRDSAP = false });
			//38,29,,902,"From secondary heating system","Not Applicable","From gas back boiler (secondary)",65,FALSE,
			db.Insert(new EntitySAP_WaterHeatingSystems { Code = 38, Order = 29, Separator = false, HeatingCode = 902, Category = "From secondary heating system", SubCategory = "Not Applicable", WaterHeatingType = "From gas back boiler (secondary)", Efficiency = 65, ExcludeRDSAP = false });
			//26,28,SC,902,"From secondary heating system","Not Applicable","From secondary heating system",0,FALSE,
			db.Insert(new EntitySAP_WaterHeatingSystems { Code = 26, Order = 28, Separator = true, HeatingCode = 902, Category = "From secondary heating system", SubCategory = "Not Applicable", WaterHeatingType = "From secondary heating system", Efficiency = 0, ExcludeRDSAP = false });
			//33,30,SC,903,"Electric Immersion","Not Applicable","Electric single immersion",100,FALSE,
			db.Insert(new EntitySAP_WaterHeatingSystems { Code = 33, Order = 30, Separator = true, HeatingCode = 903, Category = "Electric Immersion", SubCategory = "Not Applicable", WaterHeatingType = "Electric single immersion", Efficiency = 100, ExcludeRDSAP = false });
			//34,31,,903,"Electric Immersion","Not Applicable","Electric dual immersion",100,FALSE,
			db.Insert(new EntitySAP_WaterHeatingSystems { Code = 34, Order = 31, Separator = false, HeatingCode = 903, Category = "Electric Immersion", SubCategory = "Not Applicable", WaterHeatingType = "Electric dual immersion", Efficiency = 100, ExcludeRDSAP = false });
			//43,32,SC,903,"Electric Immersion","Not Applicable","Electric immersion",100,FALSE,
			db.Insert(new EntitySAP_WaterHeatingSystems { Code = 43, Order = 32, Separator = true, HeatingCode = 903, Category = "Electric Immersion", SubCategory = "Not Applicable", WaterHeatingType = "Electric immersion", Efficiency = 100, ExcludeRDSAP = false });
			//2,34,,907,Instantaneous,"Not Applicable","Gas single point (instantaneous at point of use)",70,FALSE,
			db.Insert(new EntitySAP_WaterHeatingSystems { Code = 2, Order = 34, Separator = false, HeatingCode = 907, Category = "Instantaneous", SubCategory = "Not Applicable", WaterHeatingType = "Gas single point (instantaneous at point of use)", Efficiency = 70, ExcludeRDSAP = false });
			//3,35,,908,Instantaneous,"Not Applicable","Gas multi point (instantaneous serving several taps)",65,FALSE,
			db.Insert(new EntitySAP_WaterHeatingSystems { Code = 3, Order = 35, Separator = false, HeatingCode = 908, Category = "Instantaneous", SubCategory = "Not Applicable", WaterHeatingType = "Gas multi point (instantaneous serving several taps)", Efficiency = 65, ExcludeRDSAP = false });
			//35,33,SC,909,Instantaneous,"Not Applicable","Electric instantaneous at point of use",100,FALSE,
			db.Insert(new EntitySAP_WaterHeatingSystems { Code = 35, Order = 33, Separator = true, HeatingCode = 909, Category = "Instantaneous", SubCategory = "Not Applicable", WaterHeatingType = "Electric instantaneous at point of use", Efficiency = 100, ExcludeRDSAP = false });
			//7,36,SC,911,"Boiler/circulator for water heating only","Not Applicable","Gas boiler/circulator",65,FALSE,
			db.Insert(new EntitySAP_WaterHeatingSystems { Code = 7, Order = 36, Separator = true, HeatingCode = 911, Category = "Boiler/circulator for water heating only", SubCategory = "Not Applicable", WaterHeatingType = "Gas boiler/circulator", Efficiency = 65, ExcludeRDSAP = false });
			//58,37,,911,"Boiler/circulator for water heating only","Not Applicable","LPG boiler/circulator",65,FALSE,
			db.Insert(new EntitySAP_WaterHeatingSystems { Code = 58, Order = 37, Separator = false, HeatingCode = 911, Category = "Boiler/circulator for water heating only", SubCategory = "Not Applicable", WaterHeatingType = "LPG boiler/circulator", Efficiency = 65, ExcludeRDSAP = false });
			//59,38,,911,"Boiler/circulator for water heating only","Not Applicable","Bottled LPG boiler/circulator",65,FALSE,
			db.Insert(new EntitySAP_WaterHeatingSystems { Code = 59, Order = 38, Separator = false, HeatingCode = 911, Category = "Boiler/circulator for water heating only", SubCategory = "Not Applicable", WaterHeatingType = "Bottled LPG boiler/circulator", Efficiency = 65, ExcludeRDSAP = false });
			//8,39,,912,"Boiler/circulator for water heating only","Not Applicable","Oil boiler/circulator",70,FALSE,
			db.Insert(new EntitySAP_WaterHeatingSystems { Code = 8, Order = 39, Separator = false, HeatingCode = 912, Category = "Boiler/circulator for water heating only", SubCategory = "Not Applicable", WaterHeatingType = "Oil boiler/circulator", Efficiency = 70, ExcludeRDSAP = false });
			//9,40,,913,"Boiler/circulator for water heating only","Not Applicable","Solid fuel boiler/circulator",55,FALSE,
			db.Insert(new EntitySAP_WaterHeatingSystems { Code = 9, Order = 40, Separator = false, HeatingCode = 913, Category = "Boiler/circulator for water heating only", SubCategory = "Not Applicable", WaterHeatingType = "Solid fuel boiler/circulator", Efficiency = 55, ExcludeRDSAP = false });
			//37,16,SC,914,"From main heating system (second)","Not Applicable","From main heating system (second)",0,FALSE,
			db.Insert(new EntitySAP_WaterHeatingSystems { Code = 37, Order = 16, Separator = true, HeatingCode = 914, Category = "From main heating system (second)", SubCategory = "Not Applicable", WaterHeatingType = "From main heating system (second)", Efficiency = 0, ExcludeRDSAP = false });
			//40,25,,914,"From main heating system (second)","From circulator (second)","From circulator built into a gas warm air system, pre 1998 (second)",65,FALSE,
			db.Insert(new EntitySAP_WaterHeatingSystems { Code = 40, Order = 25, Separator = false, HeatingCode = 914, Category = "From main heating system (second)", SubCategory = "From circulator (second)", WaterHeatingType = "From circulator built into a gas warm air system, pre 1998 (second)", Efficiency = 65, ExcludeRDSAP = false });
			//41,26,,914,"From main heating system (second)","From circulator (second)","From circulator built into a gas warm air system, post 1998 (second)",73,FALSE,
			db.Insert(new EntitySAP_WaterHeatingSystems { Code = 41, Order = 26, Separator = false, HeatingCode = 914, Category = "From main heating system (second)", SubCategory = "From circulator (second)", WaterHeatingType = "From circulator built into a gas warm air system, post 1998 (second)", Efficiency = 73, ExcludeRDSAP = false });
			//42,24,,914,"From main heating system (second)","Not Applicable","From gas back boiler (second)",65,FALSE,
			db.Insert(new EntitySAP_WaterHeatingSystems { Code = 42, Order = 24, Separator = false, HeatingCode = 914, Category = "From main heating system (second)", SubCategory = "Not Applicable", WaterHeatingType = "From gas back boiler (second)", Efficiency = 65, ExcludeRDSAP = false });
			//61,27,,914,"From main heating system (second)","From heat exchanger (second)","From heat exchanger in a gas warm air system, condensing unit (second)",74,FALSE,
			db.Insert(new EntitySAP_WaterHeatingSystems { Code = 61, Order = 27, Separator = false, HeatingCode = 914, Category = "From main heating system (second)", SubCategory = "From heat exchanger (second)", WaterHeatingType = "From heat exchanger in a gas warm air system, condensing unit (second)", Efficiency = 74, ExcludeRDSAP = false });
			//45,17,SC,914,"From main heating system (second)","From combi boiler (second)","From combi boiler (second)",0,FALSE,
			db.Insert(new EntitySAP_WaterHeatingSystems { Code = 45, Order = 17, Separator = true, HeatingCode = 914, Category = "From main heating system (second)", SubCategory = "From combi boiler (second)", WaterHeatingType = "From combi boiler (second)", Efficiency = 0, ExcludeRDSAP = false });
			//46,18,,914,"From main heating system (second)","From combi boiler (second)","From storage combi boiler (second)",0,FALSE,
			db.Insert(new EntitySAP_WaterHeatingSystems { Code = 46, Order = 18, Separator = false, HeatingCode = 914, Category = "From main heating system (second)", SubCategory = "From combi boiler (second)", WaterHeatingType = "From storage combi boiler (second)", Efficiency = 0, ExcludeRDSAP = false });
			//47,19,SC,914,"From main heating system (second)","From CPSU (second)","From CPSU (second)",0,FALSE,
			db.Insert(new EntitySAP_WaterHeatingSystems { Code = 47, Order = 19, Separator = true, HeatingCode = 914, Category = "From main heating system (second)", SubCategory = "From CPSU (second)", WaterHeatingType = "From CPSU (second)", Efficiency = 0, ExcludeRDSAP = false });
			//48,20,,914,"From main heating system (second)","From CPSU (second)","From electric CPSU (second)",0,FALSE,
			db.Insert(new EntitySAP_WaterHeatingSystems { Code = 48, Order = 20, Separator = false, HeatingCode = 914, Category = "From main heating system (second)", SubCategory = "From CPSU (second)", WaterHeatingType = "From electric CPSU (second)", Efficiency = 0, ExcludeRDSAP = false });
			//49,21,SC,914,"From main heating system (second)","Not Applicable","From thermal store (second)",0,FALSE,
			db.Insert(new EntitySAP_WaterHeatingSystems { Code = 49, Order = 21, Separator = true, HeatingCode = 914, Category = "From main heating system (second)", SubCategory = "Not Applicable", WaterHeatingType = "From thermal store (second)", Efficiency = 0, ExcludeRDSAP = false });
			//50,22,SC,914,"From main heating system (second)","From package (second)","From micro-cogeneration (second)",0,FALSE,
			db.Insert(new EntitySAP_WaterHeatingSystems { Code = 50, Order = 22, Separator = true, HeatingCode = 914, Category = "From main heating system (second)", SubCategory = "From package (second)", WaterHeatingType = "From micro-cogeneration (second)", Efficiency = 0, ExcludeRDSAP = false });
			//51,23,SC,914,"From main heating system (second)","From package (second)","From heat pump (second)",0,FALSE,
			db.Insert(new EntitySAP_WaterHeatingSystems { Code = 51, Order = 23, Separator = true, HeatingCode = 914, Category = "From main heating system (second)", SubCategory = "From package (second)", WaterHeatingType = "From heat pump (second)", Efficiency = 0, ExcludeRDSAP = false });
			//52,47,,921,"Range cooker with boiler for water heating only","Not Applicable","Range cooker, LPG, single burner with permanent pilot",46,TRUE,
			db.Insert(new EntitySAP_WaterHeatingSystems { Code = 52, Order = 47, Separator = false, HeatingCode = 921, Category = "Range cooker with boiler for water heating only", SubCategory = "Not Applicable", WaterHeatingType = "Range cooker, LPG, single burner with permanent pilot", Efficiency = 46, ExcludeRDSAP = true });
			//10,41,SC,921,"Range cooker with boiler for water heating only","Not Applicable","Range cooker, gas, single burner with permanent pilot",46,FALSE,
			db.Insert(new EntitySAP_WaterHeatingSystems { Code = 10, Order = 41, Separator = true, HeatingCode = 921, Category = "Range cooker with boiler for water heating only", SubCategory = "Not Applicable", WaterHeatingType = "Range cooker, gas, single burner with permanent pilot", Efficiency = 46, ExcludeRDSAP = false });
			//11,42,,922,"Range cooker with boiler for water heating only","Not Applicable","Range cooker, gas, single burner with automatic ignition",50,FALSE,
			db.Insert(new EntitySAP_WaterHeatingSystems { Code = 11, Order = 42, Separator = false, HeatingCode = 922, Category = "Range cooker with boiler for water heating only", SubCategory = "Not Applicable", WaterHeatingType = "Range cooker, gas, single burner with automatic ignition", Efficiency = 50, ExcludeRDSAP = false });
			//53,48,,922,"Range cooker with boiler for water heating only","Not Applicable","Range cooker, LPG, single burner with automatic ignition",50,TRUE,
			db.Insert(new EntitySAP_WaterHeatingSystems { Code = 53, Order = 48, Separator = false, HeatingCode = 922, Category = "Range cooker with boiler for water heating only", SubCategory = "Not Applicable", WaterHeatingType = "Range cooker, LPG, single burner with automatic ignition", Efficiency = 50, ExcludeRDSAP = true });
			//54,49,,923,"Range cooker with boiler for water heating only","Not Applicable","Range cooker, LPG, twin burner with permanent pilot pre 1998",60,TRUE,
			db.Insert(new EntitySAP_WaterHeatingSystems { Code = 54, Order = 49, Separator = false, HeatingCode = 923, Category = "Range cooker with boiler for water heating only", SubCategory = "Not Applicable", WaterHeatingType = "Range cooker, LPG, twin burner with permanent pilot pre 1998", Efficiency = 60, ExcludeRDSAP = true });
			//12,43,,923,"Range cooker with boiler for water heating only","Not Applicable","Range cooker, gas, twin burner with permanent pilot pre 1998",60,TRUE,
			db.Insert(new EntitySAP_WaterHeatingSystems { Code = 12, Order = 43, Separator = false, HeatingCode = 923, Category = "Range cooker with boiler for water heating only", SubCategory = "Not Applicable", WaterHeatingType = "Range cooker, gas, twin burner with permanent pilot pre 1998", Efficiency = 60, ExcludeRDSAP = true });
			//13,44,,924,"Range cooker with boiler for water heating only","Not Applicable","Range cooker, gas, twin burner with automatic ignition pre 1998",65,FALSE,
			db.Insert(new EntitySAP_WaterHeatingSystems { Code = 13, Order = 44, Separator = false, HeatingCode = 924, Category = "Range cooker with boiler for water heating only", SubCategory = "Not Applicable", WaterHeatingType = "Range cooker, gas, twin burner with automatic ignition pre 1998", Efficiency = 65, ExcludeRDSAP = false });
			//55,50,,924,"Range cooker with boiler for water heating only","Not Applicable","Range cooker, LPG, twin burner with automatic ignition pre 1998",65,TRUE,
			db.Insert(new EntitySAP_WaterHeatingSystems { Code = 55, Order = 50, Separator = false, HeatingCode = 924, Category = "Range cooker with boiler for water heating only", SubCategory = "Not Applicable", WaterHeatingType = "Range cooker, LPG, twin burner with automatic ignition pre 1998", Efficiency = 65, ExcludeRDSAP = true });
			//56,51,,925,"Range cooker with boiler for water heating only","Not Applicable","Range cooker, LPG, twin burner with permanent pilot post 1998",65,TRUE,
			db.Insert(new EntitySAP_WaterHeatingSystems { Code = 56, Order = 51, Separator = false, HeatingCode = 925, Category = "Range cooker with boiler for water heating only", SubCategory = "Not Applicable", WaterHeatingType = "Range cooker, LPG, twin burner with permanent pilot post 1998", Efficiency = 65, ExcludeRDSAP = true });
			//14,45,,925,"Range cooker with boiler for water heating only","Not Applicable","Range cooker, gas, twin burner with permanent pilot post 1998",65,TRUE,
			db.Insert(new EntitySAP_WaterHeatingSystems { Code = 14, Order = 45, Separator = false, HeatingCode = 925, Category = "Range cooker with boiler for water heating only", SubCategory = "Not Applicable", WaterHeatingType = "Range cooker, gas, twin burner with permanent pilot post 1998", Efficiency = 65, ExcludeRDSAP = true });
			//15,46,,926,"Range cooker with boiler for water heating only","Not Applicable","Range cooker, gas, twin burner with automatic ignition post 1998",70,TRUE,
			db.Insert(new EntitySAP_WaterHeatingSystems { Code = 15, Order = 46, Separator = false, HeatingCode = 926, Category = "Range cooker with boiler for water heating only", SubCategory = "Not Applicable", WaterHeatingType = "Range cooker, gas, twin burner with automatic ignition post 1998", Efficiency = 70, ExcludeRDSAP = true });
			//57,52,,926,"Range cooker with boiler for water heating only","Not Applicable","Range cooker, LPG, twin burner with automatic ignition post 1998",70,TRUE,
			db.Insert(new EntitySAP_WaterHeatingSystems { Code = 57, Order = 52, Separator = false, HeatingCode = 926, Category = "Range cooker with boiler for water heating only", SubCategory = "Not Applicable", WaterHeatingType = "Range cooker, LPG, twin burner with automatic ignition post 1998", Efficiency = 70, ExcludeRDSAP = true });
			//16,53,,927,"Range cooker with boiler for water heating only","Not Applicable","Range cooker, oil, single burner",60,FALSE,
			db.Insert(new EntitySAP_WaterHeatingSystems { Code = 16, Order = 53, Separator = false, HeatingCode = 927, Category = "Range cooker with boiler for water heating only", SubCategory = "Not Applicable", WaterHeatingType = "Range cooker, oil, single burner", Efficiency = 60, ExcludeRDSAP = false });
			//17,54,,928,"Range cooker with boiler for water heating only","Not Applicable","Range cooker, oil, twin burner pre 1998",70,FALSE,
			db.Insert(new EntitySAP_WaterHeatingSystems { Code = 17, Order = 54, Separator = false, HeatingCode = 928, Category = "Range cooker with boiler for water heating only", SubCategory = "Not Applicable", WaterHeatingType = "Range cooker, oil, twin burner pre 1998", Efficiency = 70, ExcludeRDSAP = false });
			//18,55,,929,"Range cooker with boiler for water heating only","Not Applicable","Range cooker, oil, twin burner post 1998",75,TRUE,
			db.Insert(new EntitySAP_WaterHeatingSystems { Code = 18, Order = 55, Separator = false, HeatingCode = 929, Category = "Range cooker with boiler for water heating only", SubCategory = "Not Applicable", WaterHeatingType = "Range cooker, oil, twin burner post 1998", Efficiency = 75, ExcludeRDSAP = true });
			//19,56,,930,"Range cooker with boiler for water heating only","Not Applicable","Range cooker, solid fuel, integral oven and boiler",45,FALSE,
			db.Insert(new EntitySAP_WaterHeatingSystems { Code = 19, Order = 56, Separator = false, HeatingCode = 930, Category = "Range cooker with boiler for water heating only", SubCategory = "Not Applicable", WaterHeatingType = "Range cooker, solid fuel, integral oven and boiler", Efficiency = 45, ExcludeRDSAP = false });
			//20,57,,931,"Range cooker with boiler for water heating only","Not Applicable","Range cooker, solid fuel, independent oven and boiler",55,FALSE,
			db.Insert(new EntitySAP_WaterHeatingSystems { Code = 20, Order = 57, Separator = false, HeatingCode = 931, Category = "Range cooker with boiler for water heating only", SubCategory = "Not Applicable", WaterHeatingType = "Range cooker, solid fuel, independent oven and boiler", Efficiency = 55, ExcludeRDSAP = false });
			//62,58,SC,941,"Electric heat pump for water heating only","Not Applicable","Electric heat pump for water heating only",170,FALSE,
			db.Insert(new EntitySAP_WaterHeatingSystems { Code = 62, Order = 58, Separator = true, HeatingCode = 941, Category = "Electric heat pump for water heating only", SubCategory = "Not Applicable", WaterHeatingType = "Electric heat pump for water heating only", Efficiency = 170, ExcludeRDSAP = false });
			//21,59,SC,950,"Community scheme - hot water only","Not Applicable","Community scheme - hot water only",0,FALSE,
			db.Insert(new EntitySAP_WaterHeatingSystems { Code = 21, Order = 59, Separator = true, HeatingCode = 950, Category = "Community scheme - hot water only", SubCategory = "Not Applicable", WaterHeatingType = "Community scheme - hot water only", Efficiency = 0, ExcludeRDSAP = false });
			//63,60,,953,"Community heat network - hot water only","Not Applicable","Community heat network - hot water only",0,FALSE,
			db.Insert(new EntitySAP_WaterHeatingSystems { Code = 63, Order = 60, Separator = false, HeatingCode = 953, Category = "Community heat network - hot water only", SubCategory = "Not Applicable", WaterHeatingType = "Community heat network - hot water only", Efficiency = 0, ExcludeRDSAP = false });
			//24,1,,999,None,"Not Applicable",None,100,FALSE,
			db.Insert(new EntitySAP_WaterHeatingSystems { Code = 24, Order = 1, Separator = false, HeatingCode = 999, Category = "None", SubCategory = "Not Applicable", WaterHeatingType = "None", Efficiency = 100, ExcludeRDSAP = false });
		}
		#endregion

		#region Keep hot losses (Cell 'D:207')
		/// <summary>
		/// Fill default keep hot losses into SAP_KeepHotLosses table
		/// </summary>
		/// <param name="db"></param>
		public static void FillSAP_KeepHotLosses (ref SQLite.SQLiteConnection db)
		{
			//1,1,FALSE,None,600
			db.Insert(new EntitySAP_KeepHotLosses { Code = 1, Order = 1, CalculateKeepHotLoss = false, KeepHotFacility = "None", KeepHotLoss = 600 });
			//2,2,FALSE,"Time switch control, gas",600
			db.Insert(new EntitySAP_KeepHotLosses { Code = 2, Order = 2, CalculateKeepHotLoss = false, KeepHotFacility = "Time switch control, gas", KeepHotLoss = 600 });
			//5,3,TRUE,"Time switch control, electricity",600
			db.Insert(new EntitySAP_KeepHotLosses { Code = 5, Order = 3, CalculateKeepHotLoss = true, KeepHotFacility = "Time switch control, electricity", KeepHotLoss = 600 });
			//3,4,FALSE,"No time switch control, gas",900
			db.Insert(new EntitySAP_KeepHotLosses { Code = 3, Order = 4, CalculateKeepHotLoss = false, KeepHotFacility = "No time switch control, gas", KeepHotLoss = 900 });
			//6,5,TRUE,"No time switch control, electricity",900
			db.Insert(new EntitySAP_KeepHotLosses { Code = 6, Order = 5, CalculateKeepHotLoss = true, KeepHotFacility = "No time switch control, electricity", KeepHotLoss = 900 });
		}
		#endregion

		#region Windspeed correction factors (Cell 'D:619')
		/// <summary>
		/// Fill default windspeed correction factors into SAP_WSCF table
		/// </summary>
		/// <param name="db"></param>
		public static void FillSAP_WSCF (ref SQLite.SQLiteConnection db)
		{
			//1,"Dense Urban","City centres with mostly closely spaced buildings of four storeys or higher",10,0.56
			db.Insert(new EntitySAP_WSCF { Code = 1, TerrainType = "Dense Urban", Description = "City centres with mostly closely spaced buildings of four storeys or higher", Height = 10, Factor = 0.56 });
			//2,"Dense Urban","City centres with mostly closely spaced buildings of four storeys or higher",5,0.51
			db.Insert(new EntitySAP_WSCF { Code = 2, TerrainType = "Dense Urban", Description = "City centres with mostly closely spaced buildings of four storeys or higher", Height = 5, Factor = 0.51 });
			//3,"Dense Urban","City centres with mostly closely spaced buildings of four storeys or higher",2,0.4
			db.Insert(new EntitySAP_WSCF { Code = 3, TerrainType = "Dense Urban", Description = "City centres with mostly closely spaced buildings of four storeys or higher", Height = 2, Factor = 0.4 });
			//4,"Dense Urban","City centres with mostly closely spaced buildings of four storeys or higher",0,0.28
			db.Insert(new EntitySAP_WSCF { Code = 4, TerrainType = "Dense Urban", Description = "City centres with mostly closely spaced buildings of four storeys or higher", Height = 0, Factor = 0.28 });
			//5,"Low Rise Urban/Suburban","Town or village situations with other buildings well spaced",6,0.67
			db.Insert(new EntitySAP_WSCF { Code = 5, TerrainType = "Low Rise Urban/Suburban", Description = "Town or village situations with other buildings well spaced", Height = 6, Factor = 0.67 });
			//6,"Low Rise Urban/Suburban","Town or village situations with other buildings well spaced",4,0.61
			db.Insert(new EntitySAP_WSCF { Code = 6, TerrainType = "Low Rise Urban/Suburban", Description = "Town or village situations with other buildings well spaced", Height = 4, Factor = 0.61 });
			//7,"Low Rise Urban/Suburban","Town or village situations with other buildings well spaced",2,0.53
			db.Insert(new EntitySAP_WSCF { Code = 7, TerrainType = "Low Rise Urban/Suburban", Description = "Town or village situations with other buildings well spaced", Height = 2, Factor = 0.53 });
			//8,"Low Rise Urban/Suburban","Town or village situations with other buildings well spaced",0,0.39
			db.Insert(new EntitySAP_WSCF { Code = 8, TerrainType = "Low Rise Urban/Suburban", Description = "Town or village situations with other buildings well spaced", Height = 0, Factor = 0.39 });
			//9,"Rural","Open country with occasional houses and trees",12,1
			db.Insert(new EntitySAP_WSCF { Code = 9, TerrainType = "Rural", Description = "Open country with occasional houses and trees", Height = 12, Factor = 1 });
			//10,"Rural","Open country with occasional houses and trees",7,0.94
			db.Insert(new EntitySAP_WSCF { Code = 10, TerrainType = "Rural", Description = "Open country with occasional houses and trees", Height = 7, Factor = 0.94 });
			//11,"Rural","Open country with occasional houses and trees",2,0.86
			db.Insert(new EntitySAP_WSCF { Code = 11, TerrainType = "Rural", Description = "Open country with occasional houses and trees", Height = 2, Factor = 0.86 });
			//12,"Rural","Open country with occasional houses and trees",0,0.82
			db.Insert(new EntitySAP_WSCF { Code = 12, TerrainType = "Rural", Description = "Open country with occasional houses and trees", Height = 0, Factor = 0.82 });
		}
		#endregion

		#region Secondary Fraction (Cell 'D:487')
		/// <summary>
		/// Fill default secondary fraction into SAP_SecondaryFraction table
		/// </summary>
		/// <param name="db"></param>
		public static void FillSAP_SecondaryFraction (ref SQLite.SQLiteConnection db)
		{
			//1,0.2,0.4,0.53,0.64,0.41
			db.Insert(new EntitySAP_SecondaryFraction { Code = 1, PSR = 0.2, HeatingDuration24 = 0.4, HeatingDuration16 = 0.53, HeatingDuration11 = 0.64, HeatingDurationV = 0.41 });
			//2,0.25,0.28,0.43,0.57,0.3
			db.Insert(new EntitySAP_SecondaryFraction { Code = 2, PSR = 0.25, HeatingDuration24 = 0.28, HeatingDuration16 = 0.43, HeatingDuration11 = 0.57, HeatingDurationV = 0.3 });
			//3,0.3,0.19,0.34,0.49,0.2
			db.Insert(new EntitySAP_SecondaryFraction { Code = 3, PSR = 0.3, HeatingDuration24 = 0.19, HeatingDuration16 = 0.34, HeatingDuration11 = 0.49, HeatingDurationV = 0.2 });
			//4,0.35,0.12,0.27,0.42,0.13
			db.Insert(new EntitySAP_SecondaryFraction { Code = 4, PSR = 0.35, HeatingDuration24 = 0.12, HeatingDuration16 = 0.27, HeatingDuration11 = 0.42, HeatingDurationV = 0.13 });
			//5,0.4,0.06,0.2,0.35,0.07
			db.Insert(new EntitySAP_SecondaryFraction { Code = 5, PSR = 0.4, HeatingDuration24 = 0.06, HeatingDuration16 = 0.2, HeatingDuration11 = 0.35, HeatingDurationV = 0.07 });
			//6,0.45,0.03,0.14,0.29,0.03
			db.Insert(new EntitySAP_SecondaryFraction { Code = 6, PSR = 0.45, HeatingDuration24 = 0.03, HeatingDuration16 = 0.14, HeatingDuration11 = 0.29, HeatingDurationV = 0.03 });
			//7,0.5,0.01,0.09,0.24,0.01
			db.Insert(new EntitySAP_SecondaryFraction { Code = 7, PSR = 0.5, HeatingDuration24 = 0.01, HeatingDuration16 = 0.09, HeatingDuration11 = 0.24, HeatingDurationV = 0.01 });
			//8,0.55,0,0.06,0.19,0
			db.Insert(new EntitySAP_SecondaryFraction { Code = 8, PSR = 0.55, HeatingDuration24 = 0, HeatingDuration16 = 0.06, HeatingDuration11 = 0.19, HeatingDurationV = 0 });
			//9,0.6,0,0.03,0.15,0
			db.Insert(new EntitySAP_SecondaryFraction { Code = 9, PSR = 0.6, HeatingDuration24 = 0, HeatingDuration16 = 0.03, HeatingDuration11 = 0.15, HeatingDurationV = 0 });
			//10,0.65,0,0.02,0.11,0
			db.Insert(new EntitySAP_SecondaryFraction { Code = 10, PSR = 0.65, HeatingDuration24 = 0, HeatingDuration16 = 0.02, HeatingDuration11 = 0.11, HeatingDurationV = 0 });
			//11,0.7,0,0.01,0.09,0
			db.Insert(new EntitySAP_SecondaryFraction { Code = 11, PSR = 0.7, HeatingDuration24 = 0, HeatingDuration16 = 0.01, HeatingDuration11 = 0.09, HeatingDurationV = 0 });
			//12,0.75,0,0,0.05,0
			db.Insert(new EntitySAP_SecondaryFraction { Code = 12, PSR = 0.75, HeatingDuration24 = 0, HeatingDuration16 = 0, HeatingDuration11 = 0.05, HeatingDurationV = 0 });
			//13,0.8,0,0,0.05,0
			db.Insert(new EntitySAP_SecondaryFraction { Code = 13, PSR = 0.8, HeatingDuration24 = 0, HeatingDuration16 = 0, HeatingDuration11 = 0.05, HeatingDurationV = 0 });
			//14,0.85,0,0,0.03,0
			db.Insert(new EntitySAP_SecondaryFraction { Code = 14, PSR = 0.85, HeatingDuration24 = 0, HeatingDuration16 = 0, HeatingDuration11 = 0.03, HeatingDurationV = 0 });
			//15,0.9,0,0,0.02,0
			db.Insert(new EntitySAP_SecondaryFraction { Code = 15, PSR = 0.9, HeatingDuration24 = 0, HeatingDuration16 = 0, HeatingDuration11 = 0.02, HeatingDurationV = 0 });
			//16,0.95,0,0,0.01,0
			db.Insert(new EntitySAP_SecondaryFraction { Code = 16, PSR = 0.95, HeatingDuration24 = 0, HeatingDuration16 = 0, HeatingDuration11 = 0.01, HeatingDurationV = 0 });
			//17,1,0,0,0.01,0
			db.Insert(new EntitySAP_SecondaryFraction { Code = 17, PSR = 1, HeatingDuration24 = 0, HeatingDuration16 = 0, HeatingDuration11 = 0.01, HeatingDurationV = 0 });
			//18,1.05,0,0,0,0
			db.Insert(new EntitySAP_SecondaryFraction { Code = 18, PSR = 1.05, HeatingDuration24 = 0, HeatingDuration16 = 0, HeatingDuration11 = 0, HeatingDurationV = 0 });
		}
		#endregion
	}
}
