namespace drariLin.Core.Net
{
    /// <summary>
    /// Sorts of encryption which can be applied to inbound packets
    /// </summary>
    public enum EncryptionType
    {
        /// <summary>
        /// No encryption
        /// </summary>
        None = 0,
        /// <summary>
        /// Server secret key encryption
        /// </summary>
        ServerKey = 1,
        /// <summary>
        /// Client provided secret key encrypted with server RSA parameters
        /// </summary>
        ServerRSAClientKey = 2
    }
}
