using System.Threading;
using System.Threading.Tasks;

namespace Ixdalin.Intrusion.Domain.Common
{
    /// <summary>
    /// Represents the main synchronizer [export and import] interface.
    /// </summary>
    public interface IMainSynchronizer
    {
        /// <summary>
        /// Imports data from repository
        /// </summary>
        /// <remarks>in the actual case the repository resides, hence its source
        /// for the panel configuration is external.</remarks>
        /// <param name="token">Cancellation token.</param>
        Task ImportAsync(CancellationToken token);

        /// <summary>
        /// Exports data to the actual repository.
        /// </summary>
        /// <remarks>in the actual event hub, hence its sync target for the
        /// panel configuration is external source.</remarks>
        /// <param name="token">Cancellation token.</param>
        Task ExportAsync(CancellationToken token);
    }
}
