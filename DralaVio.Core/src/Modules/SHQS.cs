/*
 * A module bound to one property address and fixed to ModuleEnum.SHQS, reporting "SHQS" as its
 * name.
 */
namespace DralaVio.Core.Modules
{
    public class SHQS : ModuleBase
    {
        public SHQS(Address address) : base(address, ModuleEnum.SHQS)
        {
        }

        public SHQS(int propertyId) : base(new Address(propertyId), ModuleEnum.SHQS)
        {
        }

        public override string Name
        {
            get { return "SHQS"; }
        }
    }
}
