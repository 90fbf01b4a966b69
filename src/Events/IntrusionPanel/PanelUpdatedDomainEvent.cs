/*
 * Queued by IntrusionPanel.UpdatePanel only when the incoming panel differs.
 */
namespace Ixdalin.Intrusion.Domain.Events.IntrusionPanel
{
    /// <inheritdoc />
    public class PanelUpdatedDomainEvent : PanelChangedDomainEvent
    {
        public PanelUpdatedDomainEvent()
         {
         }
    }
}
