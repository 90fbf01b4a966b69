/*
 * Per-type panel limits, all read-only after construction except MaxUserGroups, which has a public
 * setter.
 */
using System;

namespace Ixdalin.Intrusion.Domain.Common
{
    /// <summary>
    /// <para>Represents a set capabilities specific to the panel type.</para>
    /// </summary>
    public sealed class PanelCapabilities
    {
        public string TypeName { get; }

        public int MaxUsers { get; }

        public int MaxAreas { get; }

        public int MaxAuthorityLevels { get; }

        /// <summary>
        /// The at-least-1 rule is enforced only by the constructor; the setter accepts any value.
        /// </summary>
        public int MaxUserGroups { get; set; }

        /// <summary>
        /// Rejects a null or empty name and any limit below 1; for example, maxUsers 0 throws
        /// ArgumentOutOfRangeException. The name becomes TypeName and maxAuthorizationLevels
        /// becomes MaxAuthorityLevels.
        /// </summary>
        public PanelCapabilities(string name, int maxUsers, int maxAreas, int maxAuthorizationLevels, int maxUserGroups)
        {
            if (string.IsNullOrEmpty(name))
            {
                throw new ArgumentNullException(nameof(name));
            }

            if (maxUsers < 1)
            {
                throw new ArgumentOutOfRangeException(nameof(maxUsers));
            }

            if (maxUserGroups < 1)
            {
                throw new ArgumentOutOfRangeException(nameof(maxUserGroups));
            }

            if (maxAreas < 1)
            {
                throw new ArgumentOutOfRangeException(nameof(maxAreas));
            }

            if (maxAuthorizationLevels < 1)
            {
                throw new ArgumentOutOfRangeException(nameof(maxAuthorizationLevels));
            }

            TypeName = name;
            MaxUsers = maxUsers;
            MaxAreas = maxAreas;
            MaxAuthorityLevels = maxAuthorizationLevels;
            MaxUserGroups = maxUserGroups;
        }
    }
}
