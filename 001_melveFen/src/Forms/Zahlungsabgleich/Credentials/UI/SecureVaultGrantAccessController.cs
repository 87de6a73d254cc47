using System.Linq;
using System.Windows.Forms;
using CYLATRO.Framework.Core.Tools.Reflection;
using melveFen.Classes.Encryption;
using prireTec;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.Zahlungsabgleich.Credentials.UI;

/// <summary>
/// Whether the signed-in user can read the modules' credentials from the secure vault's payment matching slot, and
/// the grant of that access.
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
    /// An administrator holds a key to the slot and so can grant access to it.
    /// </summary>
    public static bool IsPossible()
    {
        return cylatroBenutzerList.FindByByCryptoslotId(SlotId).Any(benutzer => benutzer.Admin);
    }

    /// <summary>
    /// True once the signed-in user has access to the slot.
    /// </summary>
    public static bool Run(IWin32Window parentForm)
    {
        // Stand-in: the first commit's dialog in which an administrator grants access with his password
        // (Verschl_sselung/GrantAccessController with its form and data source) is not in the build yet; its data source
        // takes the account to authorise, which this caller doesn't hand on. Access that the user holds already counts.
        return HasAccess();
    }
}
