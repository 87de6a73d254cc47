using System.Linq;
using System.Windows.Forms;
using CYLATRO.Framework.Core.Tools.Reflection;
using melveFen.Classes.Encryption;
using melveFen.Forms.Zahlungsabgleich.Verschlüsselung;
using prireTec;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.Zahlungsabgleich.Credentials.UI;

/// <summary>
/// Whether the signed-in user can read the modules' credentials from the secure vault's payment matching slot, and
/// the grant of that access through the first commit's grant dialog (<see cref="GrantAccessForm"/>).
/// </summary>
internal static class SecureVaultGrantAccessController
{
    private static int SlotId => EnumReader.GetEnumValue(Slottype.Id.Zahlungsabgleich).Value;

    /// <summary>
    /// The signed-in user holds a key to the payment matching slot.
    /// </summary>
    public static bool HasAccess()
    {
        return cylatroCryptoslotList.FindByBenutzerAndSlot(BenutzerManager.Current.kAngemeldeterBenutzer, SlotId).Any();
    }

    /// <summary>
    /// An administrator holds a key to the slot and so can grant access to it (the dialog offers those).
    /// </summary>
    public static bool IsPossible()
    {
        return cylatroBenutzerList.FindByByCryptoslotId(SlotId).Any(benutzer => benutzer.Admin);
    }

    /// <summary>
    /// For the modules' credential dialogs, which hold no account: the dialog in database mode, in which an
    /// administrator of the slot grants the signed-in user access with his password. True once the user has access.
    /// </summary>
    public static bool Run(IWin32Window parentForm)
    {
        var dataSource = new GrantAccessDataSource(null, null);
        using (var form = new GrantAccessForm())
        {
            form.DataSource = dataSource;
            // As choosing it in the dialog: the control shows the administrators once it holds them.
            dataSource.Mode = CredentialMode.Database;
            if (form.ShowDialog(parentForm) != DialogResult.OK || dataSource.Mode != CredentialMode.Database)
            {
                return false;
            }
        }

        melveFen.Classes.Encryption.SecureVault.Instance.GrantAcces<melveFen.Classes.Encryption.EncryptionTypes.Zahlungsabgleich>(dataSource.SelectedAdmin.kBenutzer, dataSource.AdminPassword);
        return HasAccess();
    }
}
