/*
 * Panel point value object that adds a required point type, a bypass flag and an optional area
 * number to the inherited Id and Name. Value equality is extended to those fields.
 */
using System;

namespace Ixdalin.Intrusion.Domain.AggregatesModel.IntrusionPanelsAggregate
{
    public class IntrusionPoint : IntrusionValueObject, IEquatable<IntrusionPoint>
    {
        public IntrusionPoint() : base()
        {
        }

        /// <summary>
        /// A null or empty pointType throws ArgumentNullException; areaNumber may be null.
        /// </summary>
        public IntrusionPoint(int id, string name, bool bypassable, string pointType, int? areaNumber) : base(id, name)
        {
            if (string.IsNullOrEmpty(pointType))
            {
                throw new ArgumentNullException(nameof(pointType));
            }

            PointType = pointType;
            Bypassable = bypassable;
            AreaNumber = areaNumber;
        }

        public string PointType { get; set; }

        public bool Bypassable { get; set; }

        public int? AreaNumber { get; set; }

        public override bool Equals(IntrusionValueObject other)
        {
            return Equals(other as IntrusionPoint);
        }

        /// <summary>
        /// base.Equals rejects null, a different runtime type, Id or Name, so other is non-null
        /// below; a null AreaNumber equals only null.
        /// </summary>
        public bool Equals(IntrusionPoint other)
        {
            if (!base.Equals(other))
            {
                return false;
            }

            if (!object.Equals(Bypassable, other.Bypassable))
            {
                return false;
            }

            if (!object.Equals(AreaNumber, other.AreaNumber))
            {
                return false;
            }

            if (!object.Equals(PointType, other.PointType))
            {
                return false;
            }

            return true;
        }
    }
}
