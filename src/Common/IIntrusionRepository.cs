using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Ixdalin.Intrusion.Domain.AggregatesModel.IntrusionPanelsAggregate;

namespace Ixdalin.Intrusion.Domain.Common
{
    /// <inheritdoc cref="IRepository{T}"/>
    public interface IIntrusionRepository : IRepository<IntrusionPanel>
    {
        /// <summary>
        /// Adds <paramref name="panel"/> entity to the repository.
        /// </summary>
        /// <param name="panel">The Intrusion Panel to be added.</param>
        /// <returns>Added intrusion panel.</returns>
        Task<IntrusionPanel> AddAsync(IntrusionPanel panel);

        /// <summary>
        /// Adds <paramref name="panels"/> entity to the repository.
        /// </summary>
        /// <param name="panels">Intrusion panels to be added.</param>
        Task AddRangeAsync(IEnumerable<IntrusionPanel> panels);

        /// <summary>
        /// Updates the <paramref name="panel"/> entity to the repository, if the entity exists.
        /// </summary>
        /// <param name="panel">The intrusion panel to be updated.</param>
        /// <returns>True if update is successful, otherwise false.</returns>
        Task<bool> UpdateAsync(IntrusionPanel panel);

        /// <summary>
        /// Deletes the entity with the specified <paramref name="panelId"/> from the repository.
        /// </summary>
        /// <param name="panelId">The panel id.</param>
        Task DeleteAsync(Guid panelId);

        /// <summary>
        /// Gets the entity with the specified <paramref name="panelId"/> from the repository.
        /// </summary>
        /// <param name="panelId">The panel id.</param>
        /// <returns>Intrusion panel.</returns>
        Task<IntrusionPanel> GetAsync(Guid panelId);

        /// <summary>
        /// Gets all the entities.
        /// </summary>
        /// <returns>Collection of intrusion panels.</returns>
        IEnumerable<IntrusionPanel> GetAll();

        /// <summary>
        /// Adds a not-referenced local domain event for the disabled <paramref name="panel" />.
        /// </summary>
        /// <param name="panel">The disabled panel.</param>
        Task NotReferencedAsync(IntrusionPanel panel);
    }
}
