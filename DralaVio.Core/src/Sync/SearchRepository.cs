/*
 * Two repositories with implicit values: LifespanAccount is 0 and GovernmentRegister is 1.
 */
namespace DralaVio.Core.Sync {
    public enum SearchRepository {
        LifespanAccount,
        GovernmentRegister
    }
}
