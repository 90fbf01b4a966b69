/*
 * Language value object with only the inherited Id and Name; equality checks runtime type, Id and
 * Name.
 */
namespace Ixdalin.Intrusion.Domain.AggregatesModel.IntrusionPanelsAggregate
{
    public class IntrusionLanguage : IntrusionValueObject
    {
        public IntrusionLanguage() : base()
        {
        }

        public IntrusionLanguage(int id, string name) : base(id, name)
        {
        }
    }
}
