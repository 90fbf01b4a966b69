/*
 * Abstract base for user events; it adds the affected IntrusionUser to the PanelId inherited from
 * DomainEvent.
 */
using Ixdalin.Intrusion.Domain.AggregatesModel.IntrusionPanelsAggregate;

namespace Ixdalin.Intrusion.Domain.Events.IntrusionPanel
{
    public abstract class PanelUserChangedDomainEvent : DomainEvent
    {
        public IntrusionUser PanelUser { get; set; }

        protected PanelUserChangedDomainEvent()
        {
        }
    }
}
