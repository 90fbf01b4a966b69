using System.Threading;
using System.Threading.Tasks;

namespace Ixdalin.Intrusion.Domain.Common
{
    /// <summary>
    /// <para>Represents a base interface for synchronization between the source and the target.</para>
    /// </summary>
    public interface ISynchronizer
    {
        /// <summary>
        /// Synchronizes the asynchronous.
        /// </summary>
        /// <param name="cancellationToken">Represents the cancellation token.</param>
        Task SynchronizeAsync(CancellationToken cancellationToken);
    }
}
