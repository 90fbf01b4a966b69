/*
 * Panel area value object; AreaType is fixed at "IArea", and the inherited equality compares
 * runtime type, Id and Name.
 */
namespace Ixdalin.Intrusion.Domain.AggregatesModel.IntrusionPanelsAggregate
{
    public class IntrusionArea : IntrusionValueObject
    {
        public string AreaType { get; } = "IArea";


        public IntrusionArea() : base()
        {
        }

        public IntrusionArea(int id, string name) : base(id, name)
        {
        }
    }
}
