// Stand-in for Amazon Pay's API SDK (not served): the merchant's region, environment and keys that the client signs with.
using Amazon.Pay.API.Types;

namespace Amazon.Pay.API
{
    public enum AmazonSignatureAlgorithm
    {
        Default,
        V2
    }

    public class ApiConfiguration
    {
        public ApiConfiguration(Region region, Environment environment, string publicKeyId, string privateKey, AmazonSignatureAlgorithm algorithm = AmazonSignatureAlgorithm.Default)
        {
            Region = region;
            Environment = environment;
            PublicKeyId = publicKeyId;
            PrivateKey = privateKey;
            Algorithm = algorithm;
        }

        public Region Region { get; }

        public Environment Environment { get; }

        public string PublicKeyId { get; }

        public string PrivateKey { get; }

        public AmazonSignatureAlgorithm Algorithm { get; }
    }
}
