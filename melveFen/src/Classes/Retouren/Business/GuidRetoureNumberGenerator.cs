/*
 * Generates a return number as the string form of a new random GUID; the firm argument is not
 * used.
 */
using System.Runtime.CompilerServices;
using CYLATRO.Data.Contracts.Keys;
using System;

namespace melveFen.Classes.Retouren.Business
{
    [Obsolete]
    public class GuidRetoureNumberGenerator : IRetoureNumberGenerator
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GenerateNumber(FirmaKey firma)
        {
            return Guid.NewGuid().ToString();
        }
    }
}
