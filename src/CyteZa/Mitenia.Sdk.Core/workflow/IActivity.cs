/*
 * Asynchronous workflow step that processes a model and reports success; T must be a disposable
 * class with a parameterless constructor.
 */
using System.Threading.Tasks;
namespace Mitenia.Sdk.Core.workflow
{
    public interface IActivity<T> where T: class, System.IDisposable, new()
    {
        Task<bool> ExecuteAsync(T model);
    }
}
