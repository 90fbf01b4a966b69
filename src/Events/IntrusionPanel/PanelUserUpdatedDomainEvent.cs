/*
 * User-changed event for an updated user, carrying both the PanelId and the PanelUser.
 */
namespace Ixdalin.Intrusion.Domain.Events.IntrusionPanel
{
    /// <inheritdoc />
    public class PanelUserUpdatedDomainEvent : PanelUserChangedDomainEvent
    {
        public PanelUserUpdatedDomainEvent()
         {
         }
    }
}
