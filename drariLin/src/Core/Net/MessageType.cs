namespace drariLin.Core.Net
{
    /// <summary>
    /// Possible ways to split binary data into packets
    /// </summary>
    public enum MessageType
    {
        /// <summary>
        /// Stream contains unmessaged data
        /// </summary>
        Unmessaged = 0,
        /// <summary>
        /// Packets are terminated with a defined byte sequence
        /// </summary>
        EndMarker = 1,
        /// <summary>
        /// Packets start with a two byte representing their total length
        /// </summary>
        Length = 2,
        /// <summary>
        /// Packets start with a two byte length followed by a two byte code
        /// </summary>
        CodeAndLength = 3
    }
}
