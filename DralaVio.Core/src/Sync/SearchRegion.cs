/*
 * Two regions with implicit values: EnglandWalesNI is 0 and Scotland is 1.
 */
namespace DralaVio.Core.Sync {
    public enum SearchRegion {
        EnglandWalesNI,
        Scotland
    }
}
