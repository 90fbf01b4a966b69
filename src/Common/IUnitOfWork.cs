using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Ixdalin.Intrusion.Domain.AggregatesModel.IntrusionPanelsAggregate;
using Ixdalin.Intrusion.Domain.Events;

namespace Ixdalin.Intrusion.Domain.Common
{
    /// <summary>
    /// <para>The source of this unit of work interface has been inspired from the eShopOnContainers project.</para>
    /// <para>https://github.com/dotnet-architecture/eShopOnContainers</para>
    /// </summary>
    public interface IUnitOfWork : IDisposable
    {
        /// <summary>
        /// Asynchronously saves all the changes.
        /// </summary>
        /// <param name="cancellationToken">The cancellation token.</param>
        Task<OperationResult> SaveEntitiesAsync(CancellationToken cancellationToken = default);

        /// <summary>
        /// Rollbacks all the changes.
        /// </summary>
        void Rollback();

        /// <summary>
        /// Rollbacks all the changes related to specific panel.
        /// </summary>
        void Rollback(Guid panelId);

        /// <summary>
        /// Overload of the rollback above that takes the panel itself in place of its id.
        /// </summary>
        void Rollback(IntrusionPanel panel);

        /// <summary>
        /// Gathers events raised by the tracked panels; only DomainEvent subtypes are returned, not
        /// every INotification.
        /// </summary>
        IEnumerable<DomainEvent> CollectDomainEvents();
    }
}
