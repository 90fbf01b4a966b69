/*
 * Authority level value object holding only the inherited Id and Name, compared by runtime type,
 * Id and Name.
 */
namespace Ixdalin.Intrusion.Domain.AggregatesModel.IntrusionPanelsAggregate
{
    public class IntrusionAuthorityLevel : IntrusionValueObject
    {
        public IntrusionAuthorityLevel() : base()
        {
        }

        public IntrusionAuthorityLevel(int id, string name) : base(id, name)
        {
        }
    }
}
