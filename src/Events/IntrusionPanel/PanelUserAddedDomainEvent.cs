/*
 * User-changed event for an added user, carrying both the PanelId and the PanelUser.
 */
namespace Ixdalin.Intrusion.Domain.Events.IntrusionPanel
{
    /// <inheritdoc />
    public class PanelUserAddedDomainEvent : PanelUserChangedDomainEvent
    {
        public PanelUserAddedDomainEvent()
         {
         }
    }
}
