/*
 * Holds the API resource names as string constants, grouped by area with blank lines.
 */
namespace DralaVio.Core
{
    /// <summary>
    /// Sealed and holding only const members. Const values are copied into the code that uses them
    /// when it is built, so changing a value needs that code rebuilt too.
    /// </summary>
    sealed class Api
    {
        /// <summary>
        /// Values keep their exact case. Authenticate, Register, PropertyAttributes and Lodgement
        /// start with a capital, and the rest are lower case.
        /// </summary>
        public const string Authentication = "Authenticate";
        public const string Register = "Register";
        public const string SurveyLists = "surveylists";
        public const string Users = "users";
        public const string LookupAttributes = "attributes";
        public const string LookupValues = "lookupvalue";
        public const string LookupRates = "rates";
        public const string RateGrouping = "rates/classifications";
        public const string Translations = "translations";
        public const string ComplianceLinks = "compliancelinks";
        public const string LookupAsbestos = "lookupasbestos";
        public const string LookupMobileSurvey = "mobile/survey";

        public const string PCDF = "pcdf";
        public const string GlobalAttachments = "globalfile";

        public const string Search = "search";
        public const string AddressMatching = "match";
        public const string Addresses = "addresses";
        public const string Properties = "properties";
        public const string Survey = "survey";
        public const string Location = "locations";
        public const string WHQS = "whqs";
        public const string Photographs = "photographs";
        public const string Attachments = "attachments";

        public const string RdSAP = "rdsap";
        public const string DecentHome = "decenthome";
        public const string PropertyAttributes = "PropertyAttributes";

        public const string Work = "work";
        public const string Asbestos = "asbestos";

        /// <summary>
        /// FRA maps to "fra2020", the same stem as the two numbered variants that follow it.
        /// </summary>
        public const string FRA = "fra2020";
        public const string FRA2020_1 = "fra2020_1";
        public const string FRA2020_2 = "fra2020_2";
        public const string FRAVersion = "fraversion";
        public const string FRAActionPlan = "fraactionplan";
        public const string LookupFRAQuestions = "lookupfraquestions";
        public const string LookupFRAActionPriorities = "lookupfraactionpriority";

        public const string Lodgement = "Lodgement";
        public const string Diagnostics = "diagnostic";
    }
}
