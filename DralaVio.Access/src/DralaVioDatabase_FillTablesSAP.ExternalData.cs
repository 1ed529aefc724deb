/*
 * Seeds the SAP external-data lookup tables with fixed rows: one version record, the reasons a new
 * EPC may replace an earlier one for each UK country, and the related-party declaration choices in
 * English and Welsh. Each static method takes an open SQLite connection and makes one Insert call
 * per row, without first checking for rows already present, so it expects an empty table. The
 * methods share no state and do not call one another, so they can run in any order. The connection
 * is passed by ref but only read, so the caller keeps the same connection object.
 */
using DralaVio.Access.Entities;
using SQLite;
using System;
using System.Linq;

namespace DralaVio.Access
{
    public partial class DralaVioDatabase_FillTablesSAP
    {
        //SAP
        public static void FillED_Version(ref SQLiteConnection db)
        {
            // Only one version row is written, under Code 1. The date text goes through
            // ParseSeedDate rather than being built inline, so how the day and month are read is
            // decided by that helper, not here.
            db.Insert(new EntityED_Version() { Code = 1, EDVersion = "6.0", EDDate = ParseSeedDate("01/11/2016 00:00:00") });
        }

        /// <summary>
        /// Code is a running number that is unique across all 33 rows. ReasonCode is the reason's
        /// number within one country, so the same ReasonCode appears once for each country, and a
        /// lookup by reason needs both Country and ReasonCode. No transaction is opened here, so
        /// unless the caller wraps the call in one, a failed Insert leaves the rows written before
        /// it in place.
        /// </summary>
        public static void FillED_PreviousEPCReason(ref SQLiteConnection db)
        {
            // England and Wales gets the full list, ReasonCode 1 to 14, and for this country
            // DisplayOrder always equals ReasonCode.
            db.Insert(new EntityED_PreviousEPCReason() { Code = 1, Country = "England and Wales", ReasonCode = 1, ReasonText = "EPC has expired", DisplayOrder = 1 });
            db.Insert(new EntityED_PreviousEPCReason() { Code = 2, Country = "England and Wales", ReasonCode = 2, ReasonText = "Building fabric and/or services has changed since the last EPC assessment and a new EPC has been commissioned for that building", DisplayOrder = 2 });
            db.Insert(new EntityED_PreviousEPCReason() { Code = 3, Country = "England and Wales", ReasonCode = 3, ReasonText = "Assessor instructed to produce a new EPC upon request from building owner/tenant/landlord after confirming to the requestor that a valid EPC already exists", DisplayOrder = 3 });
            db.Insert(new EntityED_PreviousEPCReason() { Code = 4, Country = "England and Wales", ReasonCode = 4, ReasonText = "Duplicate EPC produced by systematic or human error", DisplayOrder = 4 });
            db.Insert(new EntityED_PreviousEPCReason() { Code = 5, Country = "England and Wales", ReasonCode = 5, ReasonText = "Replacement of an erroneous EPC where the original EPC has been marked 'not for issue'", DisplayOrder = 5 });
            db.Insert(new EntityED_PreviousEPCReason() { Code = 6, Country = "England and Wales", ReasonCode = 6, ReasonText = "Replacement of an erroneous EPC where the original EPC has not been marked 'not for issue'", DisplayOrder = 6 });
            // The Green Deal and incentive reasons that follow, ReasonCode 7 to 10, are repeated
            // word for word for Scotland.
            db.Insert(new EntityED_PreviousEPCReason() { Code = 7, Country = "England and Wales", ReasonCode = 7, ReasonText = "Green Deal Advice Report: existing EPC pre-dates 1 April 2012", DisplayOrder = 7 });
            db.Insert(new EntityED_PreviousEPCReason() { Code = 8, Country = "England and Wales", ReasonCode = 8, ReasonText = "Green Deal Advice Report: previous EPC is inaccurate", DisplayOrder = 8 });
            db.Insert(new EntityED_PreviousEPCReason() { Code = 9, Country = "England and Wales", ReasonCode = 9, ReasonText = "Renewable Heat Incentive (RHI): existing EPC is more than 24 months old on the date of RHI application", DisplayOrder = 9 });
            db.Insert(new EntityED_PreviousEPCReason() { Code = 10, Country = "England and Wales", ReasonCode = 10, ReasonText = "Feed-In-Tariff: householder has chosen to undertake energy efficiency measures to improve the previous EPC rating before installing solar panels and applying for FITs", DisplayOrder = 10 });
            // ReasonCode 11 is written only for England and Wales; the Scottish and Northern Irish
            // lists have no row with this number.
            db.Insert(new EntityED_PreviousEPCReason() { Code = 11, Country = "England and Wales", ReasonCode = 11, ReasonText = "Rental purposes: existing EPC is more than 10 years old or is below an E rating", DisplayOrder = 11 });
            db.Insert(new EntityED_PreviousEPCReason() { Code = 12, Country = "England and Wales", ReasonCode = 12, ReasonText = "A valid EPC is required to demonstrate that the building has an EPC rating of E, F or G to determine if the householder is eligible for Energy Company Obligation scheme measures", DisplayOrder = 12 });
            db.Insert(new EntityED_PreviousEPCReason() { Code = 13, Country = "England and Wales", ReasonCode = 13, ReasonText = "A valid EPC is required to demonstrate that the building has an EPC rating of D to determine if the householder is eligible for Energy Company Obligation scheme innovation measures", DisplayOrder = 13 });
            db.Insert(new EntityED_PreviousEPCReason() { Code = 14, Country = "England and Wales", ReasonCode = 14, ReasonText = "A valid EPC is required to demonstrate that the building has an EPC rating of E, F or G to determine if the social housing tenant is eligible for the Energy Company Obligation scheme First Time Central Heating measures", DisplayOrder = 14 });

            // Scotland has no ReasonCode 5 or 11 and adds 15. Its DisplayOrder is numbered 1 to 13
            // without gaps, so from the fifth row onward it no longer matches ReasonCode. Code
            // that shows or stores a reason must use the right one of the two values.
            db.Insert(new EntityED_PreviousEPCReason() { Code = 15, Country = "Scotland", ReasonCode = 1, ReasonText = "EPC has expired", DisplayOrder = 1 });
            db.Insert(new EntityED_PreviousEPCReason() { Code = 16, Country = "Scotland", ReasonCode = 2, ReasonText = "Building fabric and/or services has changed since the last EPC assessment and a new EPC has been commissioned for that building", DisplayOrder = 2 });
            db.Insert(new EntityED_PreviousEPCReason() { Code = 17, Country = "Scotland", ReasonCode = 3, ReasonText = "Assessor instructed to produce a new EPC upon request from building owner/tenant/landlord after confirming to the requestor that a valid EPC already exists", DisplayOrder = 3 });
            db.Insert(new EntityED_PreviousEPCReason() { Code = 18, Country = "Scotland", ReasonCode = 4, ReasonText = "Duplicate EPC produced by systematic or human error", DisplayOrder = 4 });
            // Here the two numbers first differ: ReasonCode 6 takes DisplayOrder 5 because
            // Scotland has no reason 5.
            db.Insert(new EntityED_PreviousEPCReason() { Code = 19, Country = "Scotland", ReasonCode = 6, ReasonText = "Replacement of an erroneous EPC where the original EPC has not been marked 'not for issue'", DisplayOrder = 5 });
            db.Insert(new EntityED_PreviousEPCReason() { Code = 20, Country = "Scotland", ReasonCode = 7, ReasonText = "Green Deal Advice Report: existing EPC pre-dates 1 April 2012", DisplayOrder = 6 });
            db.Insert(new EntityED_PreviousEPCReason() { Code = 21, Country = "Scotland", ReasonCode = 8, ReasonText = "Green Deal Advice Report: previous EPC is inaccurate", DisplayOrder = 7 });
            db.Insert(new EntityED_PreviousEPCReason() { Code = 22, Country = "Scotland", ReasonCode = 9, ReasonText = "Renewable Heat Incentive (RHI): existing EPC is more than 24 months old on the date of RHI application", DisplayOrder = 8 });
            db.Insert(new EntityED_PreviousEPCReason() { Code = 23, Country = "Scotland", ReasonCode = 10, ReasonText = "Feed-In-Tariff: householder has chosen to undertake energy efficiency measures to improve the previous EPC rating before installing solar panels and applying for FITs", DisplayOrder = 9 });
            // With reason 11 also missing, the gap grows to two: ReasonCode 12 sits at
            // DisplayOrder 10, and the same gap holds for 13 at 11 and 14 at 12.
            db.Insert(new EntityED_PreviousEPCReason() { Code = 24, Country = "Scotland", ReasonCode = 12, ReasonText = "A valid EPC is required to demonstrate that the building has an EPC rating of E, F or G to determine if the householder is eligible for Energy Company Obligation scheme measures", DisplayOrder = 10 });
            db.Insert(new EntityED_PreviousEPCReason() { Code = 25, Country = "Scotland", ReasonCode = 13, ReasonText = "A valid EPC is required to demonstrate that the building has an EPC rating of D to determine if the householder is eligible for Energy Company Obligation scheme innovation measures", DisplayOrder = 11 });
            db.Insert(new EntityED_PreviousEPCReason() { Code = 26, Country = "Scotland", ReasonCode = 14, ReasonText = "A valid EPC is required to demonstrate that the building has an EPC rating of E, F or G to determine if the social housing tenant is eligible for the Energy Company Obligation scheme First Time Central Heating measures", DisplayOrder = 12 });
            // Reason 15 is written only for Scotland and ends its list at DisplayOrder 13.
            db.Insert(new EntityED_PreviousEPCReason() { Code = 27, Country = "Scotland", ReasonCode = 15, ReasonText = "A valid EPC less than 12 weeks old is needed to support production of a Home Report for the marketed sale of the dwelling", DisplayOrder = 13 });

            // Northern Ireland takes only ReasonCode 1 to 6, with DisplayOrder equal to
            // ReasonCode. Its Codes 28 to 33 continue the shared sequence rather than starting
            // again at 1.
            db.Insert(new EntityED_PreviousEPCReason() { Code = 28, Country = "Northern Ireland", ReasonCode = 1, ReasonText = "EPC has expired", DisplayOrder = 1 });
            db.Insert(new EntityED_PreviousEPCReason() { Code = 29, Country = "Northern Ireland", ReasonCode = 2, ReasonText = "Building fabric and/or services has changed since the last EPC assessment and a new EPC has been commissioned for that building", DisplayOrder = 2 });
            db.Insert(new EntityED_PreviousEPCReason() { Code = 30, Country = "Northern Ireland", ReasonCode = 3, ReasonText = "Assessor instructed to produce a new EPC upon request from building owner/tenant/landlord after confirming to the requestor that a valid EPC already exists", DisplayOrder = 3 });
            db.Insert(new EntityED_PreviousEPCReason() { Code = 31, Country = "Northern Ireland", ReasonCode = 4, ReasonText = "Duplicate EPC produced by systematic or human error", DisplayOrder = 4 });
            db.Insert(new EntityED_PreviousEPCReason() { Code = 32, Country = "Northern Ireland", ReasonCode = 5, ReasonText = "Replacement of an erroneous EPC where the original EPC has been marked 'not for issue'", DisplayOrder = 5 });
            // A new reason for any country needs the next free Code after 33, so Code stays unique
            // across the table. Within that country it also needs the next DisplayOrder, so the
            // list keeps its sequence with no gaps.
            db.Insert(new EntityED_PreviousEPCReason() { Code = 33, Country = "Northern Ireland", ReasonCode = 6, ReasonText = "Replacement of an erroneous EPC where the original EPC has not been marked 'not for issue'", DisplayOrder = 6 });
        }

        /// <summary>
        /// Each related-party choice is stored once, with its English and Welsh wording in the same
        /// row, so one Code names the same choice in either language.
        /// </summary>
        public static void FillED_RPD(ref SQLiteConnection db)
        {
            // Code 1 declares that there is no relationship; codes 2 to 7 each name one kind of
            // relationship between the assessor and the property or the people dealing with it.
            db.Insert(new EntityED_RPD() { Code = 1, EnglishText = "No related party", WelshText = "Dim parti perthnasol" });
            db.Insert(new EntityED_RPD() { Code = 2, EnglishText = "Relative of homeowner or of occupier of the property", WelshText = "Perthynas i berchennog y cartref neu ddeiliad yr eiddo" });
            db.Insert(new EntityED_RPD() { Code = 3, EnglishText = "Residing at the property", WelshText = "Yn byw yn yr eiddo" });
            db.Insert(new EntityED_RPD() { Code = 4, EnglishText = "Financial interest in the property", WelshText = "Buddiant ariannol yn yr eiddo" });
            // Several Welsh strings use the typographic apostrophe (’) rather than the ASCII one.
            // A comparison against typed text that uses a plain apostrophe will not match these
            // values.
            db.Insert(new EntityED_RPD() { Code = 5, EnglishText = "Owner or Director of the organisation dealing with the property transaction ", WelshText = "Perchennog neu Gyfarwyddwr y corff sy’n delio â’r trafodyn eiddo" });
            db.Insert(new EntityED_RPD() { Code = 6, EnglishText = "Employed by the professional dealing with the property transaction ", WelshText = "Wedi’i gyflogi gan y person proffesiynol sy’n delio â’r trafodyn eiddo" });
            // The seven rows are written in Code order 1 to 7. Nothing else sets their order, so a
            // new choice should take Code 8, keeping existing codes stable for rows that refer to
            // them.
            db.Insert(new EntityED_RPD() { Code = 7, EnglishText = "Relative of the professional dealing with the property transaction", WelshText = "Perthynas i’r person proffesiynol sy’n delio â’r trafodyn eiddo" });
        }
    }
}
