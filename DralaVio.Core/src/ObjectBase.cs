/*
 * Base for objects that save themselves, with or without a shared connection.
 */
namespace DralaVio.Core
{
    public abstract class ObjectBase
    {
        public abstract void Save();
        public abstract void Save(Access.LifespanSharedConnection connection);
    }
}
