namespace Ixdalin.Intrusion.Domain.AggregatesModel.Common
{
    /// <summary>
    /// <para>Represents a factory class that would give an idea of right decoder.</para>
    /// <para>NOTE:</para>
    /// This is quite specific to the panel, hence each panel develops it individually.
    /// </summary>
    public interface ICodeDataDecoderFactory
    {
        /// <summary>
        /// <para>Gets the intrusion code data out of card type and code data.</para>
        /// <para>NOTE:</para>
        /// This is the panel's own representation of code data.
        /// </summary>
        /// <param name="cardType">
        /// <para>The card type name. This typically give a clue of how card codes are structured (eg: 40bit H10302).</para>
        /// </param>
        /// <param name="codeData">
        /// <para>The raw bytes which represents the card code.</para>
        /// </param>
        /// <param name="codeType">The type of code.</param>
        CodeDataDecoder GetCodeDataDecoder(string cardType, byte[] codeData, int codeType);
    }
}
