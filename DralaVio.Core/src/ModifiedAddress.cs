/*
 * Holds a changed address for display: its UPRN, address line, whether the address itself changed,
 * an optional company and the modules changed there.
 */
using System.Collections.Generic;
using DralaVio.Core.Modules;

namespace DralaVio.Core
{
    public class ModifiedAddress
    {
        internal ModifiedAddress(string uprn, string address, bool hasChanged)
        {
            this.UPRN = uprn;
            this.AddressLine = address;
            this.HasAddressChanged = hasChanged;
            this.ModifiedModules = new List<ModuleEnum>();
        }

        public string UPRN { get; private set; }

        public string AddressLine { get; private set; }

        /// <summary>
        /// Line then UPRN in brackets, e.g. "X" and "42" give "X (42)".
        /// </summary>
        public string FormattedAddress { get { return string.Format ("{0} ({1})", this.AddressLine, this.UPRN); } }

        public bool HasAddressChanged { get; private set; }

        /// <summary>
        /// Null until SetCompany is called.
        /// </summary>
        public string Company { get; private set; }

        public List<ModuleEnum> ModifiedModules { get; set; }

        public void SetCompany(string name)
        {
            this.Company = name;
        }
    }
}
