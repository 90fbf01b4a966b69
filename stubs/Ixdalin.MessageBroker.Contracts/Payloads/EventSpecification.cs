// Stand-in for the message broker contracts package, which no registry serves. It holds only the
// type that IEventPublisher names.
namespace Ixdalin.MessageBroker.Contracts.Payloads
{
    /// <summary>
    /// Specification of a publishable event, handed to IEventPublisher.PublishAsync.
    /// </summary>
    public class EventSpecification
    {
    }
}
