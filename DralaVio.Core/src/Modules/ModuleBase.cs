using DralaVio.Access;
using DralaVio.Access.Entities;

namespace DralaVio.Core.Modules {
    /// <summary>
    /// Base for every survey module: ties a module to one surveyed property and fixes its module
    /// type at construction; only the property and decent-homes category can change afterwards.
    /// </summary>
    public abstract class ModuleBase {
        public abstract string Name { get; }

        public ModuleEnum ModuleType { get; private set; }

        public ModuleDecentHomesEnum DecentHomesType { get; set; }

        public Address Property { get; set; }

        public ModuleBase(Address address, ModuleEnum module) {
            this.ModuleType = module;
            this.Property = address;
        } // end of constructor

        /// <summary>
        /// Creates a fresh data access for any entity type, so a module can reach tables beyond its
        /// own.
        /// </summary>
        protected LifespanDatabaseAccess<A> GetAccessFor<A>() where A : EntityBase, new() {
            return LifespanDatabaseAccess<A>.Create ();
        } // end of GetAccessFor
    } // end of class ModuleBase

    public abstract class ModuleBase<T> : ModuleBase where T : EntityBase, new() {
        protected T Entity { get; set; }

        protected LifespanDatabaseAccess<T> Access { get; private set; }
     
        public ModuleBase(Address address, ModuleEnum module) : base(address, module) {
            // Access is created once per module instance and its setter is private, so subclasses
            // cannot swap it.
            this.Access = LifespanDatabaseAccess<T>.Create ();
        } // end of contructor
    } // end of class ModuleBase<T>

    public class PropertyAddress : ModuleBase<EntityAddress> {
        public override string Name {
            get {
                return "Property Address";
            } // end of get
        } // end of property Name

        public PropertyAddress(Address address) : base(address, ModuleEnum.PropertyAddress) {
        } // end of constructor

        public enum PartIndex : short {
            /// <summary>
            /// None sits outside the section order; real sections start at zero.
            /// </summary>
            None = -1,
            AddressDetails = 0,
            SurveyDetails = 1,
            PropertyGroupings = 2,
        }; // end of enum PartIndex
    } // end of class PropertyAddress
} // end of namespace DralaVio.Core.Modules
