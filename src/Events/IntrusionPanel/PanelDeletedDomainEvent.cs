/*
 * Panel-changed event for a deleted panel; it carries only the PanelId.
 */
namespace Ixdalin.Intrusion.Domain.Events.IntrusionPanel
{
    /// <inheritdoc />
    public class PanelDeletedDomainEvent : PanelChangedDomainEvent
    {
        public PanelDeletedDomainEvent()
         {
         }
    }
}
