// Stand-in: the obfuscator's runtime start that the protected forms call first; the first commit does not hold it. It
// prepares nothing, since the strings it would serve read as placeholders here (eSTtrkpk2xnMmkLUTv).
namespace eljVCki4RCIphhpcFQ
{
    internal static class ehFdbIBevspSFipajo
    {
        /// <summary>Called at the start of a protected form's constructor.</summary>
        internal static void QKmleb1z8Erh2()
        {
        }
    }
}
