
/*
 * Declares a generic callback that receives one wrapped selected item.
 */
namespace DralaVio.Controls
{
    public interface IMultiSelectListView<T>
    {
        void IssueCommands(WrappedSelection<T> item);
    }
}
