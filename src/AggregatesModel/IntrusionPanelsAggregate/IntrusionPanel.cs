/*
 * Aggregate root for an intrusion panel: it holds the panel's identity and settings, plus lists of
 * areas, points, users, authority levels, user groups, languages and reserved passcodes. It queues
 * domain events on the Entity base when a panel is added, updated or no longer referenced. The
 * constructor and UpdatePanel copy incoming sequences into new lists and turn null into an empty
 * list. UpdatePanel relies on Equals to detect a change, so only a real difference returns true
 * and queues a PanelUpdatedDomainEvent. Clone makes a deep copy through a JSON round trip.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixdalin.Intrusion.Domain.Common;
using Ixdalin.Intrusion.Domain.Events.IntrusionPanel;
using Newtonsoft.Json;

namespace Ixdalin.Intrusion.Domain.AggregatesModel.IntrusionPanelsAggregate
{
    /// <inheritdoc cref="Ixdalin.Intrusion.Domain.Common.Entity,IAggregateRoot"/>
    public class IntrusionPanel : Entity, IAggregateRoot, ICloneable, IEquatable<IntrusionPanel>
    {
        public string Name { get; set; }

        public string Type { get; set; }

        public bool RemoteUserSupported { get; set; }

        public List<IntrusionArea> Areas { get; set; }

        public List<IntrusionPoint> Points { get; set; }

        public List<IntrusionUser> Users { get; set; }

        public List<string> ReservedPasscodes { get; set; }

        public string CardType { get; set; }

        public List<IntrusionAuthorityLevel> AuthorityLevels { get; set; }

        public List<IntrusionUserGroup> UserGroups { get; set; }

        public List<IntrusionLanguage> Languages { get; set; }

        /// <summary>
        /// Should be the model on some cases and the serial number on other cases.
        /// </summary>
        public string PanelType { get; set; }

        /// <summary>
        /// Every list starts empty, not null, so equality checks can count them. Clone's JSON
        /// deserialization builds its copy through this constructor.
        /// </summary>
        public IntrusionPanel()
        {
            Areas = new List<IntrusionArea>();
            Points = new List<IntrusionPoint>();
            Users = new List<IntrusionUser>();
            AuthorityLevels = new List<IntrusionAuthorityLevel>();
            UserGroups = new List<IntrusionUserGroup>();
            Languages = new List<IntrusionLanguage>();
            ReservedPasscodes = new List<string>();
        }

        /// <summary>
        /// An empty Guid raises ArgumentException, and a null or empty name, type, panelType or
        /// cardType raises ArgumentNullException, even for an empty string. No event is queued
        /// here; NewPanel does that.
        /// </summary>
        public IntrusionPanel(
            Guid id,
            string name,
            string type,
            string panelType,
            bool remoteUserSupported,
            string cardType,
            IEnumerable<IntrusionArea> areas = null,
            IEnumerable<IntrusionPoint> points = null,
            IEnumerable<IntrusionUser> users = null,
            IEnumerable<IntrusionAuthorityLevel> authLevels = null,
            IEnumerable<IntrusionUserGroup> userGroups = null,
            IEnumerable<IntrusionLanguage> languages = null,
            IEnumerable<string> reservedPasscodes = null)
        {

            if (id == Guid.Empty)
            {
                throw new ArgumentException(nameof(id));
            }

            if (string.IsNullOrEmpty(name))
            {
                throw new ArgumentNullException(nameof(name));
            }

            if (string.IsNullOrEmpty(type))
            {
                throw new ArgumentNullException(nameof(type));
            }

            if (string.IsNullOrEmpty(panelType))
            {
                throw new ArgumentNullException(nameof(panelType));
            }

            if (string.IsNullOrEmpty(cardType))
            {
                throw new ArgumentNullException(nameof(cardType));
            }

            Id = id;
            Name = name;
            Type = type;
            PanelType = panelType;
            RemoteUserSupported = remoteUserSupported;
            CardType = cardType;
            // ToList gives the panel its own list, so later changes to the caller's collection do
            // not reach it, though the items are the same instances.
            Areas = areas?.ToList() ?? new List<IntrusionArea>();
            Points = points?.ToList() ?? new List<IntrusionPoint>();
            Users = users?.ToList() ?? new List<IntrusionUser>();
            AuthorityLevels = authLevels?.ToList() ?? new List<IntrusionAuthorityLevel>();
            UserGroups = userGroups?.ToList() ?? new List<IntrusionUserGroup>();
            Languages = languages?.ToList() ?? new List<IntrusionLanguage>();
            ReservedPasscodes = reservedPasscodes?.ToList() ?? new List<string>();
        }

        /// <summary>
        /// Only queues the event on this entity; nothing is published here.
        /// </summary>
        public void NotReferenced()
        {
            AddDomainEvent(new PanelNotReferencedDomainEvent()
            {
                PanelId = Id
            });
        }

        /// <summary>
        /// Calling this twice queues two events, because AddDomainEvent does not deduplicate.
        /// </summary>
        public void NewPanel()
        {
            AddDomainEvent(new PanelAddedDomainEvent()
            {
                PanelId = Id
            });
        }

        /// <summary>
        /// The JSON round trip makes the lists, value objects and user AreaLevels dictionaries
        /// fresh instances. The private domain-event field is not serialized, so queued events are
        /// not copied.
        /// </summary>
        public object Clone()
        {
            return JsonConvert.DeserializeObject<IntrusionPanel>(JsonConvert.SerializeObject(this));
        }

        /// <summary>
        /// Updates existing panel with the specified <paramref name="panel"/> data.
        /// </summary>
        /// <param name="panel">The panel to replace the existing data with.</param>
        /// <returns>True if update is successful, otherwise returns false.</returns>
        public bool UpdatePanel(IntrusionPanel panel)
        {
            if (panel == null)
            {
                throw new ArgumentNullException(nameof(panel));
            }

            // Guids compare by value, so a panel carrying another Id is rejected with
            // ArgumentException rather than merged.
            if (!object.Equals(panel.Id, Id))
            {
                throw new ArgumentException("Updating panel with different panel data!");
            }

            // Returns false and queues no event when Equals finds no difference; an incoming panel
            // differing only in PanelType is therefore ignored.
            if (this.Equals(panel))
            {
                return false;
            }

            // PanelType is not copied here, as Equals does not compare it.
            Name = panel.Name;
            Type = panel.Type;
            RemoteUserSupported = panel.RemoteUserSupported;
            CardType = panel.CardType;
            // Each list is replaced by a new copy, so this panel shares no list instance with the
            // source, only its items.
            Areas = panel.Areas?.ToList() ?? new List<IntrusionArea>();
            Points = panel.Points?.ToList() ?? new List<IntrusionPoint>();
            Users = panel.Users?.ToList() ?? new List<IntrusionUser>();
            UserGroups = panel.UserGroups?.ToList() ?? new List<IntrusionUserGroup>();
            AuthorityLevels = panel.AuthorityLevels?.ToList() ?? new List<IntrusionAuthorityLevel>();
            Languages = panel.Languages?.ToList() ?? new List<IntrusionLanguage>();
            ReservedPasscodes = panel.ReservedPasscodes?.ToList() ?? new List<string>();

            // Reached only on the changed path, after all fields are copied, so each true result
            // comes with one new event.
            AddDomainEvent(new PanelUpdatedDomainEvent()
            {
                PanelId = Id
            });

            return true;
        }

        #region equality methods

        /// <summary>
        /// Unlike Entity.Equals, this treats two transient panels (Id Guid.Empty) with the same
        /// fields as equal. PanelType and queued events are not compared.
        /// </summary>
        public bool Equals(IntrusionPanel other)
        {
            // Uses the Entity == operator, which checks for null without recursing.
            if (other == null)
            {
                return false;
            }

            if (object.ReferenceEquals(this, other))
            {
                return true;
            }

            if (Id != other.Id)
            {
                return false;
            }

            if (!object.Equals(Name, other.Name))
            {
                return false;
            }

            if (!object.Equals(Type, other.Type))
            {
                return false;
            }

            if (!object.Equals(CardType, other.CardType))
            {
                return false;
            }

            if (!object.Equals(RemoteUserSupported, other.RemoteUserSupported))
            {
                return false;
            }

            // Both Areas lists are read directly here, so neither may be null; the constructors
            // and UpdatePanel keep them non-null.
            if (Areas.Count != other.Areas.Count)
            {
                return false;
            }

            // Lists match by item Id, so order is ignored: areas [1,2] and [2,1] with the same
            // names compare equal.
            if (!EqualsCollection(Areas, other.Areas))
            {
                return false;
            }

            if (!EqualsCollection(Points, other.Points))
            {
                return false;
            }

            if (!EqualsCollection(Users, other.Users))
            {
                return false;
            }

            if (!EqualsCollection(AuthorityLevels, other.AuthorityLevels))
            {
                return false;
            }

            if (!EqualsCollection(UserGroups, other.UserGroups))
            {
                return false;
            }

            if (!EqualsCollection(Languages, other.Languages))
            {
                return false;
            }

            if (!EqualsStringCollection(ReservedPasscodes, other.ReservedPasscodes))
            {
                return false;
            }

            return true;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as IntrusionPanel);
        }

        /// <summary>
        /// Hashes Id alone, which agrees with Equals because equal panels share an Id; unlike
        /// Entity's cached hash, it follows a reassigned Id.
        /// </summary>
        public override int GetHashCode()
        {
            return Id.GetHashCode();
        }

        /// <summary>
        /// Null on either side gives false and the same instance gives true. Otherwise the counts
        /// must match and each item must find an equal partner with its Id in other.
        /// </summary>
        private bool EqualsCollection<T>(IEnumerable<T> objects, IEnumerable<T> other)
            where T : IntrusionValueObject
        {
            if (objects == null || other == null)
            {
                return false;
            }

            if (object.ReferenceEquals(objects, other))
            {
                return true;
            }

            if (objects.Count() != other.Count())
            {
                return false;
            }

            // ToDictionary throws ArgumentException when other holds two items with the same Id,
            // so duplicate Ids make equality throw instead of returning false.
            var dict = other.ToDictionary(x => x.Id, y => y);

            foreach (var obj in objects)
            {
                if (!dict.TryGetValue(obj.Id, out var otherObj))
                {
                    return false;
                }

                // This calls the item's virtual Equals, which IntrusionPoint and IntrusionUser
                // override to compare their extra fields.
                if (!object.Equals(obj, otherObj))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Compares by membership both ways with matching counts; for example, ["1","1","2"] and
        /// ["1","2","2"] compare as equal.
        /// </summary>
        private bool EqualsStringCollection(IEnumerable<string> objects, IEnumerable<string> other)
        {
            if (objects == null || other == null)
            {
                return false;
            }

            if (object.ReferenceEquals(objects, other))
            {
                return true;
            }

            if (objects.Count() != other.Count())
            {
                return false;
            }

            // The default string comparer is ordinal and case-sensitive, so passcodes "12ab" and
            // "12AB" differ.
            return new HashSet<string>(other).SetEquals(objects);
        }
        #endregion
    }
}
