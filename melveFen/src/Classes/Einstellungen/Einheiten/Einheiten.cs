/*
 * Loads all units from tEinheit into a bindable list, shows them in a dialog, and hooks the
 * dialog's add and delete actions to the base controller's handlers. Changes are written back
 * through EinheitenBindList.SyncToDatabase, which saves each named unit and then deletes the
 * removed ones.
 */
using System.Linq;
using prireTec;
using prireTec.Attributes;
using prireTec.Collections;
using prireTec.classes.solsaTec;
using melveFen.Forms.Binder;
using talteNor.Actions;
using melveFen.Forms.Einstellungen.Einheiten;

namespace melveFen.Classes.Einstellungen.Einheiten
{
    public class Einheiten : BaseVerwaltungController<cylatroEinheit>
    {
        /// <summary>
        /// Loads every unit of tEinheit, in key order.
        /// </summary>
        private Einheiten()
            : base(LadeEinheiten())
        {
        }

        /// <summary>
        /// Static because it runs as the base-constructor argument, before the instance exists;
        /// units are copied one by one from the database list into the bind list.
        /// </summary>
        private static EinheitenBindList LadeEinheiten()
        {
            var lEinheiten = new prireTec.cylatroObjectList<cylatroEinheit>();
            lEinheiten.fillListFromDB("SELECT * FROM tEinheit ORDER BY kEinheit");
            var oListe = new EinheitenBindList();
            foreach (cylatroEinheit oEinheit in lEinheiten)
            {
                oListe.Add(oEinheit);
            }
            return oListe;
        }

        [TesterVisible]
        public static void Run()
        {
            Einheiten oEinheiten = new Einheiten();
            oEinheiten.Show();
        }

        private void Show()
        {
            using (EinheitenForm oEinheitenDlg = new EinheitenForm())
            {
                oEinheitenDlg.DataSource = oDataSource;

                oEinheitenDlg.EinheitAddAction.Run += EinheitenForm_OnEinheitHinzufuegen;
                oEinheitenDlg.EinheitDeleteAction.Run += OnDefaultDelete;

                ShowDialog(oEinheitenDlg);
            }
        }

        private void EinheitenForm_OnEinheitHinzufuegen(object oSender, cylatroActionRunEventArgs<cylatroEinheit> oEvent)
        {
            AddNewIndexed(cylatroEinheit.CreateNew);
        }
    }


    public class EinheitenBindList : brireRix<cylatroEinheit>
    {
        public override void SyncToDatabase()
        {
            // geänderte Einheiten speichern
            foreach (cylatroEinheit oEinheiten in this.Where(c => string.IsNullOrEmpty(c.cName) == false))
            {
                oEinheiten.saveInDB();
            }

            // gelöschte Einheiten löschen
            foreach (cylatroEinheit oEinheiten in DeletedItems)
            {
                oEinheiten.deleteInDB();
            }
        }
    }
}
