using System.Linq;
using System.Windows.Forms;
using melveFen.Classes;
using melveFen.Classes.Encryption;
using CYLATRO.Framework.Core.Tools.Reflection;
using prireTec;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.Zahlungsabgleich.Verschlüsselung
{
    public class GrantAccessController : DialogController<GrantAccessDataSource>
    {
        public GrantAccessController(GrantAccessDataSource dataSource) : base(dataSource)
        {

        }

        public static bool Run(GrantAccessDataSource dataSource)
        {
            // Only an OK result counts as success; Cancel or closing the dialog any other way
            // returns false.
            return new GrantAccessController(dataSource).ShowDialog() == System.Windows.Forms.DialogResult.OK;
        }

        private System.Windows.Forms.DialogResult ShowDialog()
        {
            // The form is disposed when the dialog closes, so the data source must outlive it and
            // is read afterwards, not the form.
            using (GrantAccessForm form = new GrantAccessForm())
            {
                form.DataSource = DataSource;
                return ShowDialog(form, false);
            }
        }

        private static int SlotId => EnumReader.GetEnumValue(Slottype.Id.Zahlungsabgleich).Value;

        /// <summary>
        /// The signed-in user holds a key to the payment matching slot of the secure vault.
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

            SecureVault.Instance.GrantAcces<Classes.Encryption.EncryptionTypes.Zahlungsabgleich>(dataSource.SelectedAdmin.kBenutzer, dataSource.AdminPassword);
            return HasAccess();
        }
    }
}
