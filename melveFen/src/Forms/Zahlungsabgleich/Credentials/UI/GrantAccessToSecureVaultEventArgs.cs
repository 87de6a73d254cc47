using System;
using System.Windows.Forms;

namespace melveFen.Forms.Zahlungsabgleich.Credentials.UI;

/// <summary>
/// Asks the module to read its secret from the secure vault for a credentials dialog; the module answers with
/// <see cref="Success"/> and the secret it found (null where the vault holds none).
/// </summary>
public sealed class GrantAccessToSecureVaultEventArgs : EventArgs
{
    public GrantAccessToSecureVaultEventArgs(IWin32Window parentForm)
    {
        ParentForm = parentForm;
    }

    /// <summary>
    /// The dialog that asks, owner of the grant dialog.
    /// </summary>
    public IWin32Window ParentForm { get; }

    public bool Success { get; set; }

    public string Secret { get; set; }
}
