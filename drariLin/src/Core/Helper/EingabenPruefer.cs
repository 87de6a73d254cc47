using System;

namespace drariLin.Core.Helper
{
    /// <summary>
    /// Checks what was scanned or typed for a best-before date or a batch. Each check answers 0 or
    /// the number of the message text (Global.getText).
    /// </summary>
    public static class EingabenPruefer
    {
        /// <summary>
        /// A best-before date must read as a date; 201000006 otherwise (dMHD is then DateTime.MinValue).
        /// </summary>
        public static int PruefeMHD(string cMHD, out DateTime dMHD)
        {
            return DateTime.TryParse((cMHD ?? "").Trim(), out dMHD) ? 0 : 201000006;
        }

        /// <summary>
        /// The best-before date that was entered; DateTime.MinValue where it does not read as a date.
        /// </summary>
        public static DateTime GetMHD(string cMHD)
        {
            DateTime dMHD;
            PruefeMHD(cMHD, out dMHD);
            return dMHD;
        }

        /// <summary>
        /// A batch must not be blank; 201000007 otherwise.
        /// </summary>
        public static int PruefeCharge(string cCharge)
        {
            return string.IsNullOrWhiteSpace(cCharge) ? 201000007 : 0;
        }
    }
}
