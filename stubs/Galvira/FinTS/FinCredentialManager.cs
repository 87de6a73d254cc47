// Stand-in for the banking SDK's FinTS credential manager (not served by NuGet): where a dialog takes the PIN from (a
// given PIN, or a PIN store and the PIN form) and the forms that choose a TAN procedure and medium.
using Galvira.FinTS.Forms;

namespace Galvira.FinTS
{
    public sealed class FinCredentialManager
    {
        private readonly string _pin;

        public FinCredentialManager(string pin)
        {
            _pin = pin;
        }

        public FinCredentialManager(IFinBankingPinStore pinStore, FinCredentialForm pinForm, FinTanProcForm tanProcForm, FinBankingTanMediaForm tanMediaForm)
        {
            PinStore = pinStore;
            PinForm = pinForm;
            TanProcForm = tanProcForm;
            TanMediaForm = tanMediaForm;
        }

        public IFinBankingPinStore PinStore { get; }

        public FinCredentialForm PinForm { get; }

        public FinTanProcForm TanProcForm { get; }

        public FinBankingTanMediaForm TanMediaForm { get; }

        /// <summary>The PIN of the contact: the given one, else the stored one, else what the user types into the PIN form (null when cancelled).</summary>
        public string GetPin(FinContact contact)
        {
            if (!string.IsNullOrEmpty(_pin))
            {
                return _pin;
            }

            var stored = PinStore?.GetStoredPin(contact);
            if (!string.IsNullOrEmpty(stored) || PinForm == null)
            {
                return stored;
            }

            return PinForm.ShowDialog() == System.Windows.Forms.DialogResult.OK ? PinForm.Pin : null;
        }
    }
}
