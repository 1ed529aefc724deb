/*
 * Module identifiers with explicit integer values from 0 to 9.
 */
namespace DralaVio.Core.Modules
{
    public enum ModuleEnum
    {
        PropertyAddress = 0,
        PropertyAttribute = 1,
        DecentHomes = 2,
        WHQS = 3,
        SHQS = 4,
        Energy = 5,
        Fire = 6,
        Asbestos = 7,
        MPS = 8,
        Attachment = 9,
        /// <summary>
        /// Has no explicit value, so it takes 10, one after Attachment = 9.
        /// </summary>
        HHSRS
    }
}
