namespace Ixdalin.Intrusion.Domain.AggregatesModel.Common
{
    /// <summary>
    /// Generic class for abstracting the retrieval of facility code and CSN from the card code data.
    /// </summary>
    /// <remarks>Each panel deal with the card codes in a specific format. The panel specific class to be implemented accordingly.</remarks>
    public abstract class CodeDataDecoder
    {
        /// <summary>
        /// Useful in locating body of cards within its own general range of card number.
        /// </summary>
        public int FacilityCode { get; protected set; }
        /// <summary>
        /// <para>Serial number which identifies body of cards within a facility.</para>
        /// <para>NOTE:</para>
        /// The```CSN``` and ```Passcode``` are duplicate of each other in certain cases.
        /// </summary>
        public int CSN { get; protected set; }
    }
}
