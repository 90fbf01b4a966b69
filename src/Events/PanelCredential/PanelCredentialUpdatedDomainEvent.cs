/*
 * Credential-changed notification for an updated credential, identified by a string PanelId rather
 * than a Guid.
 */
namespace Ixdalin.Intrusion.Domain.Events.PanelCredential
{
    /// <inheritdoc />
    public class PanelCredentialUpdatedDomainEvent : PanelCredentialChangedDomainEvent
    {
        public PanelCredentialUpdatedDomainEvent()
         {
         }
    }
}
