/*
 * An empty abstract root shared by the entity classes; it adds no columns and no behaviour.
 */
using SQLite;

namespace DralaVio.Access.Entities
{
    public abstract class EntityBase
    {
        protected EntityBase()
        {
        }
    }
}
