/*
 * Holds fixed vocabulary for a fire risk assessment as compile-time constants: display strings for
 * answers, assessment types, evacuation strategies and risk levels; date format patterns; Int16
 * section codes; and int question reference numbers. Every member is const, so its value is copied
 * into each calling assembly at build time, and changing a value means rebuilding those callers.
 * The question numbers follow a pattern tied to the section codes, described below, so a new
 * question must be numbered to fit it.
 */
using System;

namespace DralaVio.Core.Modules
{
    /// <summary>
    /// A set of constants for the fire risk assessment and its actions.
    /// Designed to provide a common reference point for fire risk
    /// assessment classifications.
    /// </summary>
    public static class FireConstants2020_2
    {
        /// <summary>
        /// String equality with == is ordinal and case-sensitive, so "fra" will not match
        /// FRA_ATTRIBUTE unless the caller compares case-insensitively.
        /// </summary>
        public const string FRA_RATE = "FRA Action Plan";
        public const string FRA_ATTRIBUTE = "FRA";

        /// <summary>
        /// YESFULL and YESPARTIAL are separate answers next to YES, so a test for a positive reply
        /// that compares only against YES misses both.
        /// </summary>
        public const string YES = "Yes";
        public const string YESFULL = "Yes (throughout premises)";
        public const string YESPARTIAL = "Yes (part of premises only)";
        public const string NO = "No";
        public const string NA = "N/A";
        public const string UNKNOWN = "Unknown";

        /// <summary>
        /// Each label matches the integer of the same number below, e.g. TYPE3 with FRAType3 = 3.
        /// </summary>
        public const string TYPE1 = "Type 1";
        public const string TYPE2 = "Type 2";
        public const string TYPE3 = "Type 3";
        public const string TYPE4 = "Type 4";

        /// <summary>
        /// Values run from 1 to 4, and 0 has no matching label.
        /// </summary>
        public const Int32 FRAType1 = 1;
        public const Int32 FRAType2 = 2;
        public const Int32 FRAType3 = 3;
        public const Int32 FRAType4 = 4;

        /// <summary>
        /// STRATEGY_OTHER's label asks the user for a further description.
        /// </summary>
        public const string STRATEGY_STAYPUT = "Stay put";
        public const string STRATEGY_EVAC = "Simultaneous evacuation";
        public const string STRATEGY_OTHER = "Other (please specify)";
        
        /// <summary>
        /// These ratings are upper case, so matching mixed-case input needs a case-insensitive
        /// comparison.
        /// </summary>
        public const string LOW = "LOW";
        public const string MEDIUM = "MEDIUM";
        public const string HIGH = "HIGH";

        /// <summary>
        /// The text has a space where the constant name has an underscore, e.g. "MODERATE HARM".
        /// </summary>
        public const string SLIGHT_HARM = "SLIGHT HARM";
        public const string MODERATE_HARM = "MODERATE HARM";
        public const string EXTREME_HARM = "EXTREME HARM";

        public const string TRIVIAL = "TRIVIAL";
        public const string TOLERABLE = "TOLERABLE";

        /// <summary>
        /// Patterns for DateTime formatting and exact parsing, where MM is month and mm would be
        /// minutes. 5 March 2021 shows as 05/03/2021 with the display pattern and as 2021-03-05
        /// with the standard one, which also sorts correctly as text.
        /// </summary>
        public const string DATE_FORMAT_DISPLAY = "dd/MM/yyyy";
        public const string DATE_FORMAT_STANDARD = "yyyy-MM-dd";
        /// <summary>
        /// Adds 24-hour time to the second, so 14:07 on 5 March 2021 renders as 05/03/2021
        /// 14:07:00. The "/" and ":" are culture-dependent separators, so use
        /// CultureInfo.InvariantCulture to keep them literal.
        /// </summary>
        public const string DATE_FORMAT_SHORT = "dd/MM/yyyy HH:mm:ss";

        /// <summary>
        /// Section codes, running 0 to 34 in declaration order apart from 901 and 902. A section's
        /// code equals the middle two digits of its question numbers below, e.g. 17 and FP_17_1 =
        /// 9301701.
        /// </summary>
        public const Int16 Classification_AssessmentDetails = 0;
        public const Int16 Classification_Premises = 1;
        public const Int16 Classification_Occupants = 2;
        public const Int16 Classification_OccupantsAtRisk = 3;
        public const Int16 Classification_FireLoss = 4;
        public const Int16 Classification_OtherInfo = 5;
        public const Int16 Classification_RelevantFireSafetyLegislation = 6;
        public const Int16 Classification_ElectricalSourcesOfIgnition = 7;
        public const Int16 Classification_Smoking = 8;
        public const Int16 Classification_Arson = 9;
        public const Int16 Classification_PortableHeating = 10;
        public const Int16 Classification_Cooking = 11;
        public const Int16 Classification_Lightning = 12;
        public const Int16 Classification_Housekeeping = 13;
        public const Int16 Classification_HazardsIntroduced = 14;
        public const Int16 Classification_DangerousSubstances = 15;
        public const Int16 Classification_OtherSignificantFireHazards = 16;
        /// <summary>
        /// Declared between 16 and 17 but numbered 901, so a range check over 0 to 34 excludes it.
        /// </summary>
        public const Int16 Classification_AssessmentOfLikelihoodOfFire = 901;
        public const Int16 Classification_MeansOfEscape = 17;
        public const Int16 Classification_MeasuresToLimitFire = 18;
        public const Int16 Classification_EmergencyEscapeLighting = 19;
        public const Int16 Classification_FireSafetySigns = 20;
        public const Int16 Classification_MeansOfGivingWarning = 21;
        public const Int16 Classification_ManualFireExtinguishing = 22;
        public const Int16 Classification_RelevantAutomaticFireExtinguishing = 23;
        public const Int16 Classification_OtherExtinguishing = 24;
        public const Int16 Classification_AccessProvisions = 25;
        public const Int16 Classification_ProceduresAndArrangements = 26;
        public const Int16 Classification_TrainingAndDrills = 27;
        public const Int16 Classification_CooperationAndCoordination = 28;
        public const Int16 Classification_TestingAndMaintenance = 29;
        public const Int16 Classification_MaintenanceFacilities = 30;
        public const Int16 Classification_Records = 31;
        public const Int16 Classification_PremisesInfoBox = 32;
        public const Int16 Classification_ResidentEngagement = 33;
        public const Int16 Classification_FurtherInformation = 34;
        /// <summary>
        /// Also outside the 0 to 34 run, one above 901.
        /// </summary>
        public const Int16 Classification_AssessmentOfLikelyConsequenceOfFire = 902;

        public const Int16 PAS_GENERAL = 999;

        /// <summary>
        /// Action codes start at 1001 and the assessment code at 2001, so each group has its own
        /// range clear of the section codes and PAS_GENERAL.
        /// </summary>
        public const Int16 ClassificationAction_Overview = 1001;
        public const Int16 ClassificationAction_Outstanding = 1002;

        public const Int16 Classification_FireRiskAssessment = 2001;

        /// <summary>
        /// Question reference numbers: 93, then a two-digit section, then a two-digit item
        /// position, so 9300105 is section 01, item 05. The A_ series uses section 00, giving A_22
        /// = 9300022.
        /// </summary>
        public const int A_1 = 9300001;
        public const int A_2 = 9300002;
        public const int A_3 = 9300003;
        public const int A_4 = 9300004;
        public const int A_5 = 9300005;
        public const int A_6 = 9300006;
        public const int A_7 = 9300007;
        public const int A_8 = 9300008;
        public const int A_9 = 9300009;
        public const int A_10 = 9300010;
        public const int A_11 = 9300011;
        public const int A_12 = 9300012;
        public const int A_13 = 9300013;
        public const int A_14 = 9300014;
        public const int A_15 = 9300015;
        public const int A_16 = 9300016;
        public const int A_17 = 9300017;
        public const int A_18 = 9300018;
        public const int A_19 = 9300019;
        public const int A_20 = 9300020;
        public const int A_21 = 9300021;
        public const int A_22 = 9300022;

        /// <summary>
        /// Item digits count positions, not question numbers: GI_1_1_A to C take items 01 to 03, so
        /// GI_1_2 moves to 04. For 9300604, (n / 100) % 100 gives section 6 and n % 100 gives item
        /// 4.
        /// </summary>
        public const int GI_1_1_A = 9300101;
        public const int GI_1_1_B = 9300102;
        public const int GI_1_1_C = 9300103;
        public const int GI_1_2 = 9300104;
        public const int GI_1_3 = 9300105;
        public const int GI_1_4 = 9300106;
        public const int GI_1_5 = 9300107;
        public const int GI_1_6 = 9300108;
        public const int GI_2_1 = 9300201;
        public const int GI_2_2 = 9300202;
        public const int GI_3_1 = 9300301;
        public const int GI_3_2 = 9300302;
        public const int GI_3_3 = 9300303;
        public const int GI_4_1 = 9300401;
        public const int GI_5_1 = 9300501;
        public const int GI_6_1 = 9300601;
        public const int GI_6_2 = 9300602;
        public const int GI_6_3 = 9300603;
        public const int GI_6_4 = 9300604;
        public const int GI_6_5 = 9300605;
        public const int GI_6_6 = 9300606;
        public const int FH_7_1 = 9300701;
        public const int FH_7_2_A = 9300702;
        public const int FH_7_2_B = 9300703;
        public const int FH_7_3 = 9300704;
        public const int FH_8_1 = 9300801;
        public const int FH_8_2_A = 9300802;
        public const int FH_8_2_B = 9300803;
        public const int FH_8_2_C = 9300804;
        public const int FH_8_2_D = 9300805;
        public const int FH_8_3 = 9300806;
        public const int FH_9_1 = 9300901;
        public const int FH_9_2 = 9300902;
        public const int FH_9_3 = 9300903;
        public const int FH_10_1 = 9301001;
        public const int FH_10_2 = 9301002;
        public const int FH_10_3 = 9301003;
        public const int FH_11_1 = 9301101;
        public const int FH_11_2 = 9301102;
        public const int FH_12_1 = 9301201;
        public const int FH_12_2 = 9301202;
        public const int FH_13_1 = 9301301;
        public const int FH_13_2_A = 9301302;
        public const int FH_13_2_B = 9301303;
        public const int FH_13_2_C = 9301304;
        public const int FH_13_3 = 9301305;
        public const int FH_14_1 = 9301401;
        public const int FH_14_2 = 9301402;
        public const int FH_14_3 = 9301403;
        public const int FH_15_1 = 9301501;
        public const int FH_15_2 = 9301502;
        public const int FH_16_1 = 9301601;
        public const int FH_16_2 = 9301602;
        public const int FH_16_3 = 9301603;
        public const int FH_16_4 = 9301604;
        public const int FP_17_1 = 9301701;
        public const int FP_17_2_A = 9301702;
        public const int FP_17_2_B = 9301703;
        public const int FP_17_2_C = 9301704;
        public const int FP_17_2_D = 9301705;
        public const int FP_17_2_E = 9301706;
        public const int FP_17_2_F = 9301707;
        public const int FP_17_2_G = 9301708;
        public const int FP_17_2_H = 9301709;
        public const int FP_17_2_I = 9301710;
        public const int FP_17_2_J = 9301711;
        public const int FP_17_2_K = 9301712;
        public const int FP_17_2_L = 9301713;
        public const int FP_17_2_M = 9301714;
        public const int FP_17_2_N = 9301715;
        public const int FP_17_2_O = 9301716;
        public const int FP_17_2_P = 9301717;
        /// <summary>
        /// Parts A to P fill items 02 to 17, so FP_17_3 takes 18; adding a part would shift the
        /// items after it.
        /// </summary>
        public const int FP_17_3 = 9301718;
        public const int FP_18_1_A = 9301801;
        public const int FP_18_1_B = 9301802;
        public const int FP_18_1_C = 9301803;
        public const int FP_18_1_D = 9301804;
        public const int FP_18_1_E = 9301805;
        public const int FP_18_2 = 9301806;
        public const int FP_18_3 = 9301807;
        public const int FP_19_1 = 9301901;
        public const int FP_19_2 = 9301902;
        public const int FP_20_1 = 9302001;
        public const int FP_20_2 = 9302002;
        public const int FP_20_3 = 9302003;
        public const int FP_21_1 = 9302101;
        public const int FP_21_2 = 9302102;
        public const int FP_21_3 = 9302103;
        public const int FP_21_4 = 9302104;
        public const int FP_21_5 = 9302105;
        public const int FP_21_6 = 9302106;
        public const int FP_22_1 = 9302201;
        public const int FP_22_2 = 9302202;
        public const int FP_22_3 = 9302203;
        public const int FP_23_1 = 9302301;
        public const int FP_23_2 = 9302302;
        public const int FP_24_1 = 9302401;
        public const int FP_24_2 = 9302402;
        public const int FP_24_3 = 9302403;
        public const int FP_25_1 = 9302501;
        public const int FP_25_2 = 9302502;
        public const int FS_26_1 = 9302601;
        public const int FS_26_2 = 9302602;
        public const int FS_26_3 = 9302603;
        public const int FS_26_4 = 9302614;
        public const int FS_26_5 = 9302605;
        public const int FS_26_6 = 9302606;
        public const int FS_27_1 = 9302701;
        public const int FS_27_2 = 9302702;
        public const int FS_28_1 = 9302801;
        public const int FS_28_2 = 9302802;
        public const int FS_28_3 = 9302803;
        public const int FS_29_1 = 9302901;
        /// <summary>
        /// The observations entry takes its own item, 02, which puts FS_29_2 to FS_29_7 at 03 to
        /// 08.
        /// </summary>
        public const int FS_29_1_Observations = 9302902;
        public const int FS_29_2 = 9302903;
        public const int FS_29_3 = 9302904;
        public const int FS_29_4 = 9302905;
        public const int FS_29_5 = 9302906;
        public const int FS_29_6 = 9302907;
        public const int FS_29_7 = 9302908;
        public const int FS_30_1 = 9303001;
        public const int FS_30_2 = 9303002;
        public const int FS_30_3 = 9303003;
        public const int FS_31_1_A = 9303101;
        public const int FS_31_1_B = 9303102;
        public const int FS_31_1_C = 9303103;
        public const int FS_31_2 = 9303104;
        public const int FS_31_3 = 9303105;
        public const int FS_31_4 = 9303106;
        public const int FS_32_1 = 9303201;
        public const int FS_32_2 = 9303202;
        public const int FS_32_3 = 9303203;
        /// <summary>
        /// Section 33 is the highest with reference numbers; Classification_FurtherInformation = 34
        /// has none here.
        /// </summary>
        public const int FS_33_1 = 9303301;
        public const int FS_33_2 = 9303302;
        public const int FS_33_3 = 9303303;
    }
}
