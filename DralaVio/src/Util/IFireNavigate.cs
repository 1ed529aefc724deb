/*
 * Declares an internal interface whose one awaitable method takes a FraQuestion model.
 */
using System.Threading.Tasks;
using DralaVio.Core.Modules;

namespace DralaVio.Util
{
    interface IFireNavigate
    {
        Task NavigateEdit(FraQuestion model);
    }
}
