/*
 * User-changed event for a deleted user, carrying both the PanelId and the PanelUser.
 */
namespace Ixdalin.Intrusion.Domain.Events.IntrusionPanel
{
    /// <inheritdoc />
    public class PanelUserDeletedDomainEvent : PanelUserChangedDomainEvent
    {
        public PanelUserDeletedDomainEvent()
         {
         }
    }
}
