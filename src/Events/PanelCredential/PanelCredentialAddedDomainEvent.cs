/*
 * Credential-changed notification for an added credential; its PanelId is a string, not a Guid.
 */
namespace Ixdalin.Intrusion.Domain.Events.PanelCredential
{
    /// <inheritdoc />
    public class PanelCredentialAddedDomainEvent : PanelCredentialChangedDomainEvent
    {
        public PanelCredentialAddedDomainEvent()
         {
         }
    }
}
