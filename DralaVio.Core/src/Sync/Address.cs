using System;

namespace DralaVio.Core.Sync
{
    /// <summary>
    /// An address with its UPRN, the modules to attach to it and its formatted form.
    /// </summary>
    public class Address
    {
        /// <summary>
        /// Property representing the property's UPRN
        /// </summary>
        public String UPRN { get; set; }

        /// <summary>
        /// Property representing a single line address
        /// </summary>
        public String AddressLine { get; set; }

        /// <summary>
        /// Array of all modules that should be attached to the address
        /// </summary>
        public String[] Modules { get; set; }

        /// <summary>
        /// Property representing the address in the correct format as defined by GOV Standards
        /// </summary>
        public GovAddress GovernmentAddress { get; set; }

        /// <summary>
        /// Property containing the entire address in one string, for better accessibility
        /// </summary>
        public String FormattedAddress => $"{AddressLine} ({UPRN})";

    }
}
