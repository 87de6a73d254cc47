using drariLin.Core.Net;
using System;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;

namespace drariLin.Core.Net
{
    public class EncryptionUtils
    {
        private static RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider();

        /// <summary>
        /// Creates a cryptographically secure pseudorandom value.
        /// </summary>
        /// <param name="length">The number of bytes to return</param>
        /// <param name="addByte">This parameter indicates whether or not to add the length of the IV to the beginning of the returned value. This is used for decrypting.</param>
        public static byte[] GetRandomBytes(int length, bool addByte)
        {
            // The prefix is a single byte, so the length must fit in 0 to 255.
            if (addByte && (length > 255)) throw new ArgumentException("Length must be 1 byte <256");
            byte[] IV = new byte[length + (addByte ? 1 : 0)];
            rng.GetBytes(IV);
            // This overwrites the first random byte after filling, so all length bytes after it
            // stay random.
            if (addByte) IV[0] = (byte)(length);
            return IV;
        }
    }
}
