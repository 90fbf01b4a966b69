using System.Collections.Generic;
using System.Threading.Tasks;
using Ixdalin.Intrusion.Domain.AggregatesModel.IntrusionPanelsAggregate;

namespace Ixdalin.Intrusion.Domain.Common
{
    /// <summary>
    /// Represents seeder class for repository which can be extended in hierarchy basis.
    /// </summary>
    public interface IIntrusionRepositorySeeder
    {
        /// <summary>
        /// Gets the initial data as collection of <see cref="IntrusionPanel"/> asynchronously.
        /// </summary>
        Task<IEnumerable<IntrusionPanel>> GetInitialDataAsync();
    }
}
