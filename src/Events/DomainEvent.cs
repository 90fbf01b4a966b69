/*
 * MediatR notification base for panel domain events, carrying the affected panel's Guid.
 */
using System;
using MediatR;

namespace Ixdalin.Intrusion.Domain.Events
{
    public abstract class DomainEvent : INotification
    {
        public Guid PanelId { get; set; }

        protected DomainEvent()
        {
        }
    }
}
