/*
 * Queued by IntrusionPanel.NotReferenced; derives from DomainEvent directly, not
 * PanelChangedDomainEvent.
 */
namespace Ixdalin.Intrusion.Domain.Events.IntrusionPanel
{
    /// <inheritdoc />
    public class PanelNotReferencedDomainEvent : DomainEvent
    {
        public PanelNotReferencedDomainEvent()
         {
         }
    }
}
