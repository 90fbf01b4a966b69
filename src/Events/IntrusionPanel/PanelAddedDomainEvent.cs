/*
 * Queued by IntrusionPanel.NewPanel with only PanelId set.
 */
namespace Ixdalin.Intrusion.Domain.Events.IntrusionPanel
{
    /// <inheritdoc />
    public class PanelAddedDomainEvent : PanelChangedDomainEvent
    {
        public PanelAddedDomainEvent()
         {
         }
    }
}
