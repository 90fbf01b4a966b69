using System.Threading;
using System.Threading.Tasks;
using Ixdalin.MessageBroker.Contracts.Payloads;

namespace Ixdalin.Intrusion.Domain.Common
{
    /// <summary>
    /// Represents event publisher.
    /// </summary>
    public interface IEventPublisher
    {
        /// <summary>
        /// <para>Publishes the event to the event hub based on eventId.</para>
        /// </summary>
        /// <example>
        /// <para>
        /// var envelope = Envelope.Create(value)
        ///   .SetMessageOrigin(origin);
        /// </para>
        /// <para>
        /// var appEvent = new PublishableEvent(eventId, envelope);
        /// </para>
        /// <para>
        /// await _messageBrokerPublisher.PublishAsync(appEvent);
        /// </para>
        /// </example>
        /// <param name="eventSpecification">The publishable event's specification to be published.</param>
        /// <param name="cancellationToken">used to propagate notification that operation should be canceled.</param>
        Task PublishAsync(EventSpecification eventSpecification, CancellationToken cancellationToken = default);
    }
}
