/*
 * Abstract base grouping the panel added, updated and deleted events under DomainEvent.
 */
namespace Ixdalin.Intrusion.Domain.Events.IntrusionPanel
{
    public abstract class PanelChangedDomainEvent : DomainEvent
    {
        protected PanelChangedDomainEvent()
        {
        }
    }
}
