/*
 * MediatR notification base for credential events; it does not derive from DomainEvent, and its
 * PanelId is a string.
 */
using MediatR;

namespace Ixdalin.Intrusion.Domain.Events.PanelCredential
{
    public abstract class PanelCredentialChangedDomainEvent : INotification
    {
        public string PanelId { get; set; }

        protected PanelCredentialChangedDomainEvent()
        {
        }
    }
}
