namespace DralaVio.Core.Modules
{
    /// <summary>
    /// Values shared with the server's data.
    /// </summary>
    public static class LifespanData
    {
        /// <summary>
        /// The fire risk assessment versions a property's FRA row can name as active, numbered as
        /// Fire.GetActiveAssessmentVersion returns them (0 means no version is stored).
        /// </summary>
        public enum AssessmentType
        {
            FRAv2 = 3,
            FRAv2020_1 = 4,
            FRAv2020_2 = 5
        }
    }
}
