/*
 * Gathers compile-time constants for a fire assessment: codes for the PAS79 variants, fixed answer
 * and label texts, risk and harm words, date format strings, numbers for each assessment section
 * and seven-digit IDs for single questions. Nothing here runs; callers compare stored answers,
 * sections or question IDs against these values. Because they are const, each value is copied into
 * calling code at build time, so a changed value only reaches callers that are rebuilt.
 * FireConstants2020_1 repeats most names with different numbers, so values from the two classes
 * must not be mixed.
 */
namespace DralaVio.Core.Modules
{
    /// <summary>
    /// Static and made only of consts, so there is no instance and no state that can change at run
    /// time.
    /// </summary>
    public static class FireConstants
    {

        /// <summary>
        /// Variant codes are not in name order: PAS79_1 is 4 and PAS79_2 is 3, so test against the
        /// constant itself and never work the code out from the suffix.
        /// </summary>
        public const int PAS79_1 = 4;
        public const int PAS79_2 = 3;

        /// <summary>
        /// A separate code, 5, so a check that tests only PAS79_2 does not match this variant.
        /// </summary>
        public const int PAS79_2_V2 = 5;	// PAS79 2 (Version 2)


        /// <summary>
        /// Plain labels; nothing here normalises case or spacing, so matching depends on the
        /// comparison each caller uses.
        /// </summary>
        public const string FRA_RATE = "FRA Action Plan";
        public const string FRA_ATTRIBUTE = "FRA";

        /// <summary>
        /// YESFULL and YESPARTIAL both begin with the text of YES, so a starts-with test for YES
        /// matches all three answers, while an exact test matches only the plain one.
        /// </summary>
        public const string YES = "Yes";
        public const string YESFULL = "Yes (throughout premises)";
        public const string YESPARTIAL = "Yes (part of premises only)";
        public const string NO = "No";
        /// <summary>
        /// NA and NOT_APPLICABLE are different strings, so code that accepts either answer has to
        /// test both.
        /// </summary>
        public const string NA = "N/A";
        public const string NOT_APPLICABLE = "Not Applicable";
        public const string UNKNOWN = "Unknown";

        /// <summary>
        /// The digit in each label matches the FRAType constant with the same number, e.g. TYPE3
        /// pairs with FRAType3 = 3.
        /// </summary>
        public const string TYPE1 = "Type 1";
        public const string TYPE2 = "Type 2";
        public const string TYPE3 = "Type 3";
        public const string TYPE4 = "Type 4";

        /// <summary>
        /// Declared int but written with short casts; the short constant widens back to int at
        /// compile time, leaving plain int values 1 to 4.
        /// </summary>
        public const int FRAType1 = (short)1;
        public const int FRAType2 = (short)2;
        public const int FRAType3 = (short)3;
        public const int FRAType4 = (short)4;

        /// <summary>
        /// STRATEGY_OTHER holds the full text including the bracketed prompt, so an equality test
        /// must use the whole string.
        /// </summary>
        public const string STRATEGY_STAYPUT = "Stay put";
        public const string STRATEGY_EVAC = "Simultaneous evacuation";
        public const string STRATEGY_OTHER = "Other (please specify)";

        /// <summary>
        /// Levels and harms are upper case, unlike the mixed-case answer texts above, so a
        /// case-sensitive comparison with "Low" fails.
        /// </summary>
        public const string LOW = "LOW";
        public const string MEDIUM = "MEDIUM";
        public const string HIGH = "HIGH";

        public const string SLIGHT_HARM = "SLIGHT HARM";
        public const string MODERATE_HARM = "MODERATE HARM";
        public const string EXTREME_HARM = "EXTREME HARM";

        public const string TRIVIAL = "TRIVIAL";
        public const string TOLERABLE = "TOLERABLE";

        /// <summary>
        /// Custom .NET date format strings: DISPLAY is day/month/year, STANDARD is year-month-day
        /// and so sorts as text in date order, and SHORT, despite its name, adds a 24-hour time
        /// with seconds; MM is month and mm is minutes, so changing their case changes the output.
        /// </summary>
        public const string DATE_FORMAT_DISPLAY = "dd/MM/yyyy";
        public const string DATE_FORMAT_STANDARD = "yyyy-MM-dd";
        public const string DATE_FORMAT_SHORT = "dd/MM/yyyy HH:mm:ss";

        /// <summary>
        /// Section numbers run from 0 to 32 without gaps; the two AssessmentOf entries use 901 and
        /// 902 instead and are declared where they fall among the sections.
        /// </summary>
        public const short Classification_AssessmentDetails = 0;

        public const short Classification_Premises = 1;

        public const short Classification_Occupants = 2;

        public const short Classification_OccupantsAtRisk = 3;

        public const short Classification_FireLoss = 4;

        public const short Classification_OtherInfo = 5;

        public const short Classification_RelevantFireSafetyLegislation = 6;

        public const short Classification_ElectricalSourcesOfIgnition = 7;

        public const short Classification_Smoking = 8;

        public const short Classification_Arson = 9;

        public const short Classification_PortableHeating = 10;

        public const short Classification_Cooking = 11;

        public const short Classification_Lightning = 12;

        public const short Classification_Housekeeping = 13;

        public const short Classification_HazardsIntroduced = 14;

        public const short Classification_DangerousSubstances = 15;

        public const short Classification_OtherSignificantFireHazards = 16;

        /// <summary>
        /// Declared between sections 16 and 17 but valued 901, so sorting classifications by number
        /// does not place it after section 16.
        /// </summary>
        public const short Classification_AssessmentOfLikelihoodOfFire = 901;

        public const short Classification_MeansOfEscape = 17;

        public const short Classification_MeasuresToLimitFire = 18;

        public const short Classification_EmergencyEscapeLighting = 19;

        public const short Classification_FireSafetySigns = 20;

        public const short Classification_MeansOfGivingWarning = 21;

        public const short Classification_ManualFireExtinguishing = 22;

        public const short Classification_RelevantAutomaticFireExtinguishing = 23;

        public const short Classification_OtherExtinguishing = 24;

        /// <summary>
        /// AccessProvisions takes 25 here and pushes ProceduresAndArrangements through Records onto
        /// 26 to 29; FireConstants2020_1 has no AccessProvisions and numbers those four 25 to 28,
        /// so the same name has a different value in each class.
        /// </summary>
        public const short Classification_AccessProvisions = 25;

        public const short Classification_ProceduresAndArrangements = 26;

        public const short Classification_TrainingAndDrills = 27;

        public const short Classification_TestingAndMaintenance = 28;

        public const short Classification_Records = 29;

        /// <summary>
        /// These three are 30 to 32 in both classes.
        /// </summary>
        public const short Classification_PremisesInfoBox = 30;

        public const short Classification_ResidentEngagement = 31;

        public const short Classification_FurtherInformation = 32;

        public const short Classification_AssessmentOfLikelyConsequenceOfFire = 902;

        /// <summary>
        /// 999, the Actions tab values 1001 and 1002, and 2001 all lie outside both the 0 to 32
        /// section run and 901/902, so none can collide with a section number.
        /// </summary>
        public const short PAS_GENERAL = 999;

        // These are the classifications for the Actions tab
        public const short ClassificationAction_Overview = 1001;

        public const short ClassificationAction_Outstanding = 1002;

        public const short Classification_FireRiskAssessment = 2001;


        /// <summary>
        /// Question IDs have seven digits: 910, then two digits equal to the section number in the
        /// name (00 for the A_ items), then two digits that tell items in that section apart, e.g.
        /// FH_7_1 = 9100701 splits as 910, 07, 01.
        /// </summary>
        public const int A_1 = 9100001;

        public const int A_2 = 9100002;

        public const int A_3 = 9100003;

        public const int A_4 = 9100004;

        public const int A_5 = 9100005;

        public const int A_6 = 9100006;

        public const int A_7 = 9100007;

        public const int A_8 = 9100008;

        public const int A_9 = 9100009;

        public const int A_10 = 9100010;

        public const int A_11 = 9100011;

        public const int A_12 = 9100012;

        public const int A_13 = 9100013;

        public const int A_14 = 9100014;

        public const int A_15 = 9100015;

        public const int A_16 = 9100016;

        public const int A_17 = 9100017;

        public const int A_18 = 9100018;

        public const int A_19 = 9100019;

        /// <summary>
        /// Item endings do not follow name order: GI_1_1_A to C take 07 to 09, GI_1_2 takes 10 and
        /// GI_1_3 takes 03, so an ID cannot be built from the name and must be read from its
        /// constant.
        /// </summary>
        public const int GI_1_1_A = 9100107;

        public const int GI_1_1_B = 9100108;

        public const int GI_1_1_C = 9100109;

        public const int GI_1_2 = 9100110;

        public const int GI_1_3 = 9100103;

        public const int GI_1_4 = 9100104;

        public const int GI_1_5 = 9100111;

        public const int GI_1_6 = 9100112;

        public const int GI_2_1 = 9100202;

        public const int GI_2_2 = 9100203;

        public const int GI_3_1 = 9100301;

        public const int GI_3_2 = 9100303;

        public const int GI_3_3 = 9100305;

        public const int GI_4_1 = 9100401;

        public const int GI_5_1 = 9100501;

        public const int GI_6_1 = 9100601;

        public const int GI_6_2 = 9100602;

        public const int GI_6_3 = 9100603;

        /// <summary>
        /// GI_6_4 ends in 06 while GI_6_5 and GI_6_6 end in 04 and 05, so sorting these IDs puts
        /// GI_6_5 before GI_6_4.
        /// </summary>
        public const int GI_6_4 = 9100606;

        public const int GI_6_5 = 9100604;

        public const int GI_6_6 = 9100605;

        public const int FH_7_1 = 9100701;

        public const int FH_7_2_A = 9100702;

        public const int FH_7_2_B = 9100703;

        public const int FH_7_3 = 9100706;

        public const int FH_8_1 = 9100801;

        public const int FH_8_2_A = 9100803;

        public const int FH_8_2_B = 9100804;

        public const int FH_8_2_C = 9100805;

        public const int FH_8_2_D = 9100807;

        public const int FH_8_3 = 9100806;

        public const int FH_9_1 = 9100901;

        public const int FH_9_2 = 9100902;

        public const int FH_9_3 = 9100903;

        public const int FH_10_1 = 9101001;

        public const int FH_10_2 = 9101004;

        public const int FH_10_3 = 9101005;

        public const int FH_11_1 = 9101101;

        public const int FH_11_2 = 9101104;

        public const int FH_12_1 = 9101201;

        public const int FH_12_2 = 9101202;

        public const int FH_13_1 = 9101301;

        public const int FH_13_2_A = 9101302;

        public const int FH_13_2_B = 9101303;

        public const int FH_13_2_C = 9101307;

        public const int FH_13_3 = 9101304;

        public const int FH_14_1 = 9101402;

        public const int FH_14_2 = 9101404;

        public const int FH_15_1 = 9101503;

        public const int FH_15_2 = 9101502;

        public const int FH_16_1 = 9101601;

        public const int FH_16_2 = 9101602;

        public const int FH_16_3 = 9101603;

        public const int FH_16_4 = 9101604;

        public const int FP_17_1 = 9101701;

        /// <summary>
        /// The lettered items of 17.2 take scattered endings between 03 and 22, so these IDs in
        /// numeric order do not run A to P.
        /// </summary>
        public const int FP_17_2_A = 9101708;

        public const int FP_17_2_B = 9101709;

        public const int FP_17_2_C = 9101703;

        public const int FP_17_2_D = 9101705;

        public const int FP_17_2_E = 9101707;

        public const int FP_17_2_F = 9101716;

        public const int FP_17_2_G = 9101717;

        public const int FP_17_2_H = 9101718;

        public const int FP_17_2_I = 9101719;

        public const int FP_17_2_J = 9101720;

        public const int FP_17_2_K = 9101721;

        public const int FP_17_2_L = 9101710;

        public const int FP_17_2_M = 9101712;

        public const int FP_17_2_N = 9101722;

        public const int FP_17_2_O = 9101714;

        public const int FP_17_2_P = 9101713;

        public const int FP_17_3 = 9101715;

        public const int FP_18_1_A = 9101801;

        public const int FP_18_1_B = 9101802;

        public const int FP_18_1_C = 9101805;

        public const int FP_18_1_D = 9101806;

        public const int FP_18_2 = 9101803;

        public const int FP_18_3 = 9101804;

        public const int FP_19_1 = 9101901;

        public const int FP_19_2 = 9101902;

        public const int FP_20_1 = 9102001;

        public const int FP_20_2 = 9102002;

        public const int FP_21_1 = 9102106;

        public const int FP_21_2 = 9102107;

        public const int FP_21_3 = 9102108;

        public const int FP_21_4 = 9102109;

        public const int FP_21_5 = 9102105;

        public const int FP_21_6 = 9102110;

        public const int FP_22_1 = 9102201;

        public const int FP_22_2 = 9102202;

        public const int FP_22_3 = 9102204;

        public const int FP_23_1 = 9102301;

        public const int FP_23_2 = 9102302;

        public const int FP_24_1 = 9102401;

        public const int FP_24_2 = 9102403;

        public const int FP_24_3 = 9102402;

        public const int FP_25_1 = 9102501;

        public const int FS_26_1 = 9102602;

        public const int FS_26_2 = 9102601;

        public const int FS_26_3 = 9102603;

        public const int FS_26_4 = 9102616;

        public const int FS_26_5 = 9102604;

        public const int FS_26_6 = 9102615;

        public const int FS_27_1 = 9102701;

        public const int FS_27_2 = 9102720;

        public const int FS_27_3 = 9102712;

        public const int FS_28_1 = 9102801;

        /// <summary>
        /// Takes the number straight after FS_28_1 (9102801, then 9102802) and is a question ID of
        /// its own rather than part of FS_28_1's value.
        /// </summary>
        public const int FS_28_1_Observations = 9102802;

        public const int FS_28_2 = 9102804;

        public const int FS_28_3 = 9102805;

        public const int FS_28_4 = 9102806;

        public const int FS_28_5 = 9102808;

        public const int FS_28_6 = 9102809;

        public const int FS_28_7 = 9102814;

        public const int FS_29_1_A = 9102903;

        public const int FS_29_1_B = 9102904;

        public const int FS_29_1_C = 9102905;

        public const int FS_29_2 = 9102906;

        public const int FS_30_1 = 9103001;

        public const int FS_30_2 = 9103002;

        public const int FS_30_3 = 9103003;

        public const int FS_31_1 = 9103101;

        public const int FS_31_2 = 9103102;

        public const int FS_31_3 = 9103103;

        public const int FS_32_1 = 9103201;

        public const int FS_32_2 = 9103202;

        public const int FS_32_3 = 9103203;

        public const int FS_32_4 = 9103204;

        public const int FS_32_5 = 9103205;

        public const int FS_32_6 = 9103206;

        public const int FS_32_7 = 9103207;

        public const int FS_32_8 = 9103208;

        public const int FS_32_9 = 9103209;

        /// <summary>
        /// Item 10 still fits the two item digits, 9103210, so it does not run into the section
        /// digits.
        /// </summary>
        public const int FS_32_10 = 9103210;
        /// <summary>
        /// FS_29_3 and FS_29_4 are declared after section 32 but carry section 29 in their digits,
        /// 9102907 and 9102908, so by value they group with the other FS_29 IDs.
        /// </summary>
        public const int FS_29_3 = 9102907;
        public const int FS_29_4 = 9102908;
    }
}
