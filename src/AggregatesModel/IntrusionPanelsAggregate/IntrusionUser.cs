using System;
using System.Collections.Generic;

namespace Ixdalin.Intrusion.Domain.AggregatesModel.IntrusionPanelsAggregate
{
    /// <summary>
    /// <para>Denotes a user of the panel.</para>
    /// <para>NOTE:</para>
    /// <para>This is a value object for panel aggregate.</para>
    /// </summary>
    public class IntrusionUser : IntrusionValueObject, IEquatable<IntrusionUser>
    {
        /// <summary>
        /// Only two codes; Default leaves the choice to the panel.
        /// </summary>
        public enum LanguageCode
        {
            /// <summary>
            /// Default for panel-specific.
            /// </summary>
            Default,

            /// <summary>
            /// English.
            /// </summary>
            English
        }

        /// <summary>
        /// AreaLevels starts empty, not null, because Equals reads its Count without a null check.
        /// </summary>
        public IntrusionUser() : base()
        {
            AreaLevels = new Dictionary<int, int>();
            Language = LanguageCode.Default;
        }

        /// <summary>
        /// Unlike the base name check, an empty passcode is rejected here too.
        /// </summary>
        public IntrusionUser(int id, string userName, string passcode) : base(id, userName)
        {
            if (string.IsNullOrEmpty(passcode))
            {
                throw new ArgumentNullException(nameof(passcode));
            }

            Passcode = passcode;
            AreaLevels = new Dictionary<int, int>();
            Language = LanguageCode.Default;
        }


        #region Properties
        /// <summary>
        /// The pin code in string format.
        /// </summary>
        public string Passcode { get; set; }

        /// <summary>
        /// <para>Dictionary that holds the user's area and its corresponding authority level.</para>
        /// <para>NOTE:</para>
        /// The dictionary key is area's ```Id```, and dictionary value is authority level's ```Id```.
        /// </summary>
        public Dictionary<int, int> AreaLevels { get; set; }

        /// <summary>
        /// <para>The site code [a.k.a facility code] which useful to locate
        /// body of cards within its own general range of card numbers.</para>
        /// </summary>
        public int SiteCode { get; set; }

        /// <summary>
        /// The user's card/keyfob 48bit code data [a.k.a. cardCode]
        /// </summary>
        public long AccessCode { get; set; }

        /// <summary>
        /// User's card/keyfob 48bit code data in hexadecimal string for [a.k.a. cardCode]
        /// eg: 423457FF
        /// </summary>
        public string KeyFob { get; set; }

        /// <summary>
        /// Boolean flag to enable remote access.
        /// </summary>
        public bool RemoteAccess { get; set; }

        /// <summary>
        /// The user desired language code for UI localization.
        /// </summary>
        public LanguageCode Language { get; set; }

        /// <summary>
        /// The user group id for user.
        /// </summary>
        public int UserGroup { get; set; }
        #endregion

        #region equality methods

        /// <summary>
        /// Overrides the base virtual so that comparison through the base type still checks the
        /// user's fields.
        /// </summary>
        public override bool Equals(IntrusionValueObject other)
        {
            return Equals(other as IntrusionUser);
        }

        public bool Equals(IntrusionUser other)
        {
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

            if (!object.Equals(Passcode, other.Passcode))
            {
                return false;
            }

            if (!object.Equals(SiteCode, other.SiteCode))
            {
                return false;
            }

            if (!object.Equals(AccessCode, other.AccessCode))
            {
                return false;
            }

            if (!object.Equals(KeyFob, other.KeyFob))
            {
                return false;
            }

            if (!object.Equals(Language, other.Language))
            {
                return false;
            }

            if (!object.Equals(UserGroup, other.UserGroup))
            {
                return false;
            }

            if (!object.Equals(RemoteAccess, other.RemoteAccess))
            {
                return false;
            }

            // A null AreaLevels on this side would throw at Count below instead of returning
            // false.
            if (other.AreaLevels == null)
            {
                return false;
            }

            if (AreaLevels.Count != other.AreaLevels.Count)
            {
                return false;
            }

            // Equal when both dictionaries hold the same area to level pairs; key order does not
            // matter.
            foreach (var areaLevel in AreaLevels.Keys)
            {
                if (!other.AreaLevels.TryGetValue(areaLevel, out var level))
                {
                    return false;
                }

                if (AreaLevels[areaLevel] != level)
                {
                    return false;
                }
            }

            return true;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as IntrusionUser);
        }

        public override int GetHashCode()
        {
            return Id.GetHashCode();
        }
        #endregion
    }
}
