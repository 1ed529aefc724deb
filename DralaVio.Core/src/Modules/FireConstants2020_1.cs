/*
 * Holds constants for a second fire assessment layout, of the same kinds as FireConstants: answer
 * and label texts, risk and harm words, date format strings, section numbers and seven-digit
 * question IDs. Texts and formats match FireConstants, but there are no PAS79 codes and no
 * NOT_APPLICABLE here. Sections from 25 onward are numbered differently and most question IDs
 * begin with 920 rather than 910, so a stored value must be read with the class it was taken from.
 * As consts, the values are copied into callers at build time.
 */
namespace DralaVio.Core.Modules
{
    /// <summary>
    /// Static and made only of consts; a caller should take every value it compares from this class
    /// or from FireConstants, never some from each.
    /// </summary>
    public static class FireConstants2020_1
    {
        /// <summary>
        /// These labels and answer texts equal the ones in FireConstants, so string checks behave
        /// the same with either class.
        /// </summary>
        public const string FRA_RATE = "FRA Action Plan";
        public const string FRA_ATTRIBUTE = "FRA";

        public const string YES = "Yes";
        public const string YESFULL = "Yes (throughout premises)";
        public const string YESPARTIAL = "Yes (part of premises only)";
        public const string NO = "No";
        public const string NA = "N/A";
        /// <summary>
        /// NA is the only not-applicable answer text in this class; there is no NOT_APPLICABLE.
        /// </summary>
        public const string UNKNOWN = "Unknown";

        public const string TYPE1 = "Type 1";
        public const string TYPE2 = "Type 2";
        public const string TYPE3 = "Type 3";
        public const string TYPE4 = "Type 4";

        /// <summary>
        /// The short casts widen to int, giving plain values 1 to 4 that match the digit in TYPE1
        /// to TYPE4.
        /// </summary>
        public const int FRAType1 = (short)1;
        public const int FRAType2 = (short)2;
        public const int FRAType3 = (short)3;
        public const int FRAType4 = (short)4;

        /// <summary>
        /// STRATEGY_OTHER includes its bracketed prompt, so an equality test needs the full text.
        /// </summary>
        public const string STRATEGY_STAYPUT = "Stay put";
        public const string STRATEGY_EVAC = "Simultaneous evacuation";
        public const string STRATEGY_OTHER = "Other (please specify)";

        /// <summary>
        /// Upper case as in FireConstants, so a case-sensitive comparison will not match mixed-case
        /// input.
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
        /// Same formats as FireConstants: STANDARD's year-month-day text sorts in date order, while
        /// DISPLAY and SHORT put the day first, and SHORT adds a 24-hour time.
        /// </summary>
        public const string DATE_FORMAT_DISPLAY = "dd/MM/yyyy";
        public const string DATE_FORMAT_STANDARD = "yyyy-MM-dd";
        public const string DATE_FORMAT_SHORT = "dd/MM/yyyy HH:mm:ss";

        /// <summary>
        /// Sections 0 to 24 carry the same numbers as in FireConstants.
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

        public const short Classification_Arson  = 9;

        public const short Classification_PortableHeating = 10;

        public const short Classification_Cooking = 11;

        public const short Classification_Lightning = 12;

        public const short Classification_Housekeeping = 13;

        public const short Classification_HazardsIntroduced = 14;

        public const short Classification_DangerousSubstances = 15;

        public const short Classification_OtherSignificantFireHazards = 16;

        /// <summary>
        /// Valued 901 though declared after section 16, outside the run of section numbers.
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
        /// This class has no AccessProvisions, and ProceduresAndArrangements through Records take
        /// 25 to 28, one lower than in FireConstants; a section number saved with one class points
        /// to a different section in the other.
        /// </summary>
        public const short Classification_ProceduresAndArrangements = 25;

        public const short Classification_TrainingAndDrills = 26;

        public const short Classification_TestingAndMaintenance = 27;

        public const short Classification_Records = 28;

        /// <summary>
        /// Numbering jumps from 28 to 30, so no classification here is 29; PremisesInfoBox keeps
        /// the 30 used in FireConstants.
        /// </summary>
        public const short Classification_PremisesInfoBox = 30;

        public const short Classification_ResidentEngagement = 31;

        public const short Classification_FurtherInformation = 32;

        public const short Classification_AssessmentOfLikelyConsequenceOfFire = 902;

        /// <summary>
        /// 999, 1001, 1002 and 2001 are the same as in FireConstants and stay clear of the section
        /// numbers and of 901 and 902.
        /// </summary>
        public const short PAS_GENERAL = 999;

        // These are the classifications for the Actions tab
        public const short ClassificationAction_Overview = 1001;

        public const short ClassificationAction_Outstanding = 1002;

        public const short Classification_FireRiskAssessment = 2001;

        /// <summary>
        /// Question IDs are 920, then two digits for the section in the name (00 for A_), then two
        /// item digits, e.g. GI_2_3 = 9200203 splits as 920, 02, 03.
        /// </summary>
        public const int A_1 = 9200001;

        public const int A_2 = 9200002;

        public const int A_3 = 9200003;

        public const int A_4 = 9200004;

        public const int A_5 = 9200005;

        public const int A_6 = 9200006;

        public const int A_7 = 9200007;

        /// <summary>
        /// A_8 and A_9 keep the 910 prefix, so their values equal FireConstants.A_8 and A_9 instead
        /// of following the 920 run around them.
        /// </summary>
        public const int A_8 = 9100008;

        public const int A_9 = 9100009;

        public const int A_10 = 9200010;

        public const int A_11 = 9200011;

        public const int A_12 = 9200012;

        public const int A_13 = 9200013;

        public const int A_14 = 9200014;

        public const int A_15 = 9200015;

        public const int A_16 = 9200016;

        public const int A_17 = 9200017;

        public const int A_18 = 9200018;

        /// <summary>
        /// A_19 to A_21 also use 910; A_19 equals FireConstants.A_19, and A_20 and A_21 exist only
        /// in this class.
        /// </summary>
        public const int A_19 = 9100019;

        public const int A_20 = 9100020;

        public const int A_21 = 9100021;

        /// <summary>
        /// Item digits here rise in name order, unlike FireConstants, e.g. GI_1_1_A to GI_1_7 take
        /// 01 to 11, including the lettered items in between.
        /// </summary>
        public const int GI_1_1_A = 9200101;

        public const int GI_1_1_B = 9200102;

        public const int GI_1_1_C = 9200103;

        public const int GI_1_2 = 9200104;

        public const int GI_1_3_A = 9200105;

        public const int GI_1_3_B = 9200106;

        public const int GI_1_3_C = 9200107;

        public const int GI_1_4 = 9200108;

        public const int GI_1_5 = 9200109;

        public const int GI_1_6 = 9200110;

        public const int GI_1_7 = 9200111;

        public const int GI_2_1 = 9200201;

        public const int GI_2_2 = 9200202;

        public const int GI_2_3 = 9200203;

        public const int GI_3_1 = 9200301;

        public const int GI_3_2 = 9200302;

        public const int GI_3_3 = 9200303;

        public const int GI_3_4 = 9200304;

        public const int GI_3_5 = 9200305;

        public const int GI_3_6 = 9200306;

        public const int GI_4_1 = 9200401;

        public const int GI_5_1 = 9200501;

        public const int GI_6_1 = 9200601;

        public const int GI_6_2 = 9200602;

        public const int GI_6_3 = 9200603;

        public const int GI_6_4 = 9200604;

        public const int GI_6_5 = 9200605;

        public const int GI_6_6 = 9200606;

        public const int FH_7_1 = 9200701;

        public const int FH_7_2_A = 9200702;

        public const int FH_7_2_B = 9200703;

        public const int FH_7_2_C = 9200704;

        public const int FH_7_2_D = 9200705;

        public const int FH_7_3 = 9200706;

        public const int FH_8_1 = 9200801;

        public const int FH_8_2_A = 9200802;

        public const int FH_8_2_B = 9200803;

        public const int FH_8_2_C = 9200804;

        public const int FH_8_2_D = 9200805;

        public const int FH_8_2_E = 9200806;

        public const int FH_8_3 = 9200807;

        public const int FH_9_1 = 9200901;

        public const int FH_9_2 = 9200902;

        public const int FH_9_3 = 9200903;

        public const int FH_10_1 = 9201001;

        public const int FH_10_2 = 9201002;

        public const int FH_10_3 = 9201003;

        public const int FH_11_1 = 9201101;

        public const int FH_11_2 = 9201102;

        public const int FH_11_3 = 9201103;

        public const int FH_12_1 = 9201201;

        public const int FH_12_2 = 9201202;

        public const int FH_13_1 = 9201301;

        public const int FH_13_2_A = 9201302;

        public const int FH_13_2_B = 9201303;

        public const int FH_13_2_C = 9201304;

        public const int FH_13_3 = 9201305;

        /// <summary>
        /// FH_14_1 and its lettered forms FH_14_1_A to C take 01 to 04, and FH_14_2 takes 05, so
        /// the plain and lettered names are distinct IDs.
        /// </summary>
        public const int FH_14_1 = 9201401;
        
        public const int FH_14_1_A = 9201402;

        public const int FH_14_1_B = 9201403;

        public const int FH_14_1_C = 9201404;

        public const int FH_14_2 = 9201405;

        public const int FH_15_1 = 9201501;

        public const int FH_15_2 = 9201502;

        public const int FH_16_1 = 9201601;

        public const int FH_16_2 = 9201602;

        public const int FH_16_3 = 9201603;

        public const int FH_16_4 = 9201604;

        public const int FP_17_1 = 9201701;

        public const int FP_17_2_A = 9201702;

        public const int FP_17_2_B = 9201703;

        public const int FP_17_2_C = 9201704;

        public const int FP_17_2_D = 9201705;

        public const int FP_17_2_E = 9201706;

        public const int FP_17_2_F = 9201707;

        public const int FP_17_2_G = 9201708;

        public const int FP_17_2_H = 9201709;

        /// <summary>
        /// FP_17_3 takes 10 and its lettered items take 11 to 16 straight after it, so FP_17_4
        /// lands on 17; the same plain-then-lettered run appears under FS_25_4, FS_26_1 and
        /// FS_27_1.
        /// </summary>
        public const int FP_17_3 = 9201710;

        public const int FP_17_3_A = 9201711;

        public const int FP_17_3_B = 9201712;

        public const int FP_17_3_C = 9201713;

        public const int FP_17_3_D = 9201714;
        
        public const int FP_17_3_E = 9201715;

        public const int FP_17_3_F = 9201716;

        public const int FP_17_4 = 9201717;

        public const int FP_18_1_A = 9201801;

        public const int FP_18_1_B = 9201802;

        public const int FP_18_1_C = 9201803;

        public const int FP_18_1_D = 9201804;

        public const int FP_18_2 = 9201805;

        public const int FP_18_3 = 9201806;

        public const int FP_19_1 = 9201901;

        public const int FP_19_2 = 9201902;

        public const int FP_20_1 = 9202001;

        public const int FP_20_2 = 9202002;

        public const int FP_21_1 = 9202101;

        public const int FP_21_2 = 9202102;

        public const int FP_21_3 = 9202103;
        
        public const int FP_21_4 = 9202104;

        public const int FP_21_5 = 9202105;

        public const int FP_22_1 = 9202201;

        public const int FP_22_2 = 9202202;

        public const int FP_22_3 = 9202203;

        public const int FP_22_4 = 9202204;

        public const int FP_22_5 = 9202205;

        public const int FP_22_6 = 9202206;

        public const int FP_23_1 = 9202301;

        public const int FP_23_2 = 9202302;

        public const int FP_24_1 = 9202401;

        public const int FP_24_2 = 9202402;

        public const int FP_24_3 = 9202403;

        /// <summary>
        /// Section 25 uses the FS_ prefix here, where FireConstants has FP_25_1; the digits still
        /// follow the number in the name, 25.
        /// </summary>
        public const int FS_25_1 = 9202501;

        public const int FS_25_2 = 9202502;

        public const int FS_25_3 = 9202503;

        public const int FS_25_4 = 9202504;

        public const int FS_25_4_A = 9202505;

        public const int FS_25_4_B = 9202506;

        public const int FS_25_4_C = 9202507;

        public const int FS_25_4_D = 9202508;

        public const int FS_25_4_E = 9202509;

        public const int FS_25_4_F = 9202510;

        public const int FS_25_4_G = 9202511;

        public const int FS_25_5 = 9202512;

        public const int FS_25_6 = 9202513;

        public const int FS_25_7 = 9202514;

        public const int FS_25_8 = 9202515;

        public const int FS_25_9 = 9202516;

        /// <summary>
        /// FS_25_10 ends in 17 because the lettered FS_25_4 items take 05 to 11 and push the later
        /// items along.
        /// </summary>
        public const int FS_25_10 = 9202517;

        public const int FS_26_1 = 9202601;

        public const int FS_26_1_A = 9202602;

        public const int FS_26_1_B = 9202603;

        public const int FS_26_1_C = 9202604;

        public const int FS_26_1_D = 9202605;

        public const int FS_26_2 = 9202606;

        public const int FS_26_3 = 9202607;

        public const int FS_26_4 = 9202608;
        
        /// <summary>
        /// FS_27_1 and FS_27_1_A take 01 and 02, so FS_27_2 starts at 03 and FS_27_12 ends at 13.
        /// </summary>
        public const int FS_27_1 = 9202701;

        public const int FS_27_1_A = 9202702;

        public const int FS_27_2 = 9202703;

        public const int FS_27_3 = 9202704;

        public const int FS_27_4 = 9202705;

        public const int FS_27_5 = 9202706;

        public const int FS_27_6 = 9202707;

        public const int FS_27_7 = 9202708;

        public const int FS_27_8 = 9202709;

        public const int FS_27_9 = 9202710;

        public const int FS_27_10 = 9202711;

        public const int FS_27_11 = 9202712;

        public const int FS_27_12 = 9202713;

        /// <summary>
        /// Section 28 has only lettered FS_28_1 items, A to G with endings 01 to 07, and no plain
        /// FS_28_1.
        /// </summary>
        public const int FS_28_1_A = 9202801;

        public const int FS_28_1_B = 9202802;

        public const int FS_28_1_C = 9202803;

        public const int FS_28_1_D = 9202804;

        public const int FS_28_1_E = 9202805;

        public const int FS_28_1_F = 9202806;

        public const int FS_28_1_G = 9202807;
        
        /// <summary>
        /// FS_29_3 and FS_29_4 keep the endings 07 and 08 from FireConstants but with the 920
        /// prefix, and they are the only section 29 IDs in this class.
        /// </summary>
        public const int FS_29_3 = 9202907;
        public const int FS_29_4 = 9202908;
    }
}
