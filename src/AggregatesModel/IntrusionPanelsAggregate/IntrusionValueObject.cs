using System;

namespace Ixdalin.Intrusion.Domain.AggregatesModel.IntrusionPanelsAggregate
{
    /// <summary>
    /// Represents the common value object for instance that are value object to the aggregate intrusion panel.
    /// </summary>
    public abstract class IntrusionValueObject : IEquatable<IntrusionValueObject>
    {
        /// <summary>
        /// Parameterless form for serializers; Id stays 0 and Name stays null until set.
        /// </summary>
        public IntrusionValueObject()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="IntrusionValueObject"/> class.
        /// </summary>
        /// <param name="id">The id of this instance of intrusion value object.</param>
        /// <param name="name">The name for this instance of intrusion object.</param>
        public IntrusionValueObject(int id, string name) : this()
        {
            // Id 0 is allowed; only negative ids throw.
            if (id < 0)
            {
                throw new ArgumentOutOfRangeException(nameof(id));
            }

            if (string.IsNullOrEmpty(name))
            {
                throw new ArgumentNullException(nameof(name));
            }

            Id = id;
            Name = name;
        }

        /// <summary>
        /// The id for this value object.
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// The name for this value object.
        /// </summary>
        public string Name { get; set; }

        #region equality members

        /// <summary>
        /// Virtual so that derived types can add their fields when compared through the base type.
        /// </summary>
        public virtual bool Equals(IntrusionValueObject other)
        {
            if (other == null)
            {
                return false;
            }

            if (object.ReferenceEquals(this, other))
            {
                return true;
            }

            if (GetType() != other.GetType())
            {
                return false;
            }

            if (Id != other.Id)
            {
                return false;
            }

            if (!object.Equals(Name, other.Name))
            {
                return false;
            }

            return true;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as IntrusionValueObject);
        }

        /// <summary>
        /// Hashes by Id alone, so objects equal in value always share a hash.
        /// </summary>
        public override int GetHashCode()
        {
            return Id.GetHashCode();
        }
        #endregion
    }
}
