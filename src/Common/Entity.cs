/*
 * Base for entities: a Guid identity, a lazily created list of MediatR notifications queued by
 * domain methods, and identity-based equality. An entity whose Id is still Guid.Empty is transient
 * and equals only itself. The == and != operators route to the virtual Equals, so a derived
 * override decides the result.
 */
using System.Collections.Generic;
using System.Linq;
using MediatR;

namespace Ixdalin.Intrusion.Domain.Common
{
    /// <summary>
    /// <para>The source of this entity class has been inspired from the eShopOnContainers project.</para>
    /// <para>https://github.com/dotnet-architecture/eShopOnContainers</para>
    /// </summary>
    public abstract class Entity
    {
        /// <summary>
        /// Stays null until the first AddDomainEvent, which is why the other members use
        /// null-conditional access.
        /// </summary>
        private List<INotification> _domainEvents;

        public virtual System.Guid Id { get; set; }

        #region DomainEvents

        /// <summary>
        /// Null before any event is queued; after ClearDomainEvents it is empty but not null.
        /// </summary>
        public IReadOnlyCollection<INotification> DomainEvents => _domainEvents?.AsReadOnly();

        public void AddDomainEvent(INotification eventItem)
        {
            _domainEvents = _domainEvents ?? new List<INotification>();
            _domainEvents.Add(eventItem);
        }

        public void RemoveDomainEvent(INotification eventItem)
        {
            _domainEvents?.Remove(eventItem);
        }

        public void ClearDomainEvents()
        {
            _domainEvents?.Clear();
        }
        #endregion

        public bool IsTransient()
        {
            return Id == default;
        }

        public override bool Equals(object obj)
        {
            if (!(obj is Entity))
                return false;

            if (ReferenceEquals(this, obj))
                return true;

            if (GetType() != obj.GetType())
                return false;

            var item = (Entity)obj;

            // Two unsaved entities would both hold Guid.Empty, so a transient entity never equals
            // another instance.
            if (item.IsTransient() || IsTransient())
                return false;
            else
                return item.Id == Id;
        }

        private int? _requestedHashCode;

        public override int GetHashCode()
        {
            if (!IsTransient())
            {
                // The hash is cached on the first call made while the entity is non-transient, so
                // reassigning Id afterwards keeps the old hash.
                if (!_requestedHashCode.HasValue)
                    _requestedHashCode = Id.GetHashCode() ^ 31;

                return _requestedHashCode.Value;
            }
            else
            {
                return base.GetHashCode();
            }
        }

        public static bool operator ==(Entity left, Entity right)
        {
            // Static object.Equals never calls a method on a null left, so null == null is true
            // and null == entity is false.
            if (Equals(left, null))
                return Equals(right, null);
            else
                return left.Equals(right);
        }

        public static bool operator !=(Entity left, Entity right)
        {
            return !(left == right);
        }
    }
}
