using System.Collections.Generic;

namespace DralaVio.Core
{
    /// <summary>
    /// Serialise <see cref="ModifiedAddress"/> meta info into an XML file
    /// </summary>
    public interface IModifiedAddressXMLBuilder
    {
        /// <summary>
        /// Build the addresses info contained in the given list into an XML file
        /// </summary>
        /// <param name="addresses">The list of address meta info to build XML from</param>
        void Build(IEnumerable<ModifiedAddress> addresses);

        /// <summary>
        /// Keeps just one address, sets all others to 'Inactive'
        /// </summary>
        /// <param name="address">The single address to set to 'Active'</param>
        void ApplyActive(ModifiedAddress address);

        /// <summary>
        /// Gets the address meta info as XML
        /// </summary>
        string XML { get; }
    }
}
