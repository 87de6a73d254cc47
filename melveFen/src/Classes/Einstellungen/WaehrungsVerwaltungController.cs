using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using melveFen.Classes.CppConnector;
using melveFen.Forms.Einstellungen.Waehrungen;
using prireTec.classes.solsaTec;
using talteNor.Actions;

namespace melveFen.Classes.Einstellungen
{
    /// <summary>
    /// The currency management (tWaehrung): the currencies in <see cref="WaehrungsverwaltungForm" /> with the first
    /// commit's <see cref="melveFen.Forms.Modules.WaehrungDetailsPanel" />; a currency is added with a free ISO code and
    /// removed through <see cref="WaehrungLoeschenGuard" />; saved only with exactly one standard currency and each ISO
    /// code once.
    /// </summary>
    public class WaehrungsVerwaltungController
    {
        private readonly IMessageWindowService _messageWindowService;
        private readonly WaehrungLoeschenGuard _loeschenGuard;
        private readonly List<cylatroWaehrung> _geloeschte = new List<cylatroWaehrung>();

        public WaehrungsVerwaltungController(IMessageWindowService messageWindowService)
        {
            _messageWindowService = messageWindowService;
            _loeschenGuard = new WaehrungLoeschenGuard(messageWindowService);
        }

        public BindingList<cylatroWaehrung> Waehrungen { get; } = new BindingList<cylatroWaehrung>();

        /// <summary>
        /// Opens the dialog and returns when it is closed.
        /// </summary>
        public static void Run()
        {
            var controller = new WaehrungsVerwaltungController(DiContainer.Instance.GetInstance<IMessageWindowService>());
            controller.Laden();
            using var frm = new WaehrungsverwaltungForm(controller);
            frm.ShowDialog(CppConnector.CppConnector.Instance.MainWindow);
        }

        /// <summary>
        /// Updates the exchange rates from the internet without a dialog. The rate feed is not part
        /// of the first commit, so no rates are fetched and the update reports failure.
        /// </summary>
        // Stand-in: the rate feed from the internet is not in the first commit.
        public static bool updateWaehrungsKurseInDBfromInternet()
        {
            return false;
        }

        public void Laden()
        {
            _geloeschte.Clear();
            Waehrungen.Clear();
            var waehrungen = new cylatroWaehrungList();
            waehrungen.fillAllObjectsOrderByStandard();
            foreach (var waehrung in waehrungen)
            {
                Waehrungen.Add(waehrung);
            }
        }

        /// <summary>Adds a currency with the first ISO code that no currency has yet; null when all are taken.</summary>
        public cylatroWaehrung Anlegen()
        {
            var iso = cylatroWaehrungisoList.FindAll().Select(waehrungIso => waehrungIso.cISO)
                .FirstOrDefault(cIso => Waehrungen.All(waehrung => waehrung.cEAMapping != cIso));
            if (iso == null)
            {
                Meldung(WaehrungsverwaltungResources.WaehrungsVerwaltung_WaehrungAnlegen_Error_AlleIsoCodesVergeben_Messagebox_Text);
                return null;
            }

            var neu = new cylatroWaehrung { cName = WaehrungsverwaltungResources.WaehrungsVerwaltung_WaehrungAnlegen_NeueWaehrung_Name, cEAMapping = iso, fFaktor = 1 };
            Waehrungen.Add(neu);
            return neu;
        }

        /// <summary>Removes the chosen currencies (deleted on save), unless the guard refuses.</summary>
        public void Loeschen(IEnumerable<cylatroWaehrung> auswahl)
        {
            var waehrungen = auswahl.ToList();
            _loeschenGuard.HandleWaehrungLoeschen(new cylatroActionRunEventArgs<cylatroWaehrung>(waehrungen), () =>
            {
                foreach (var waehrung in waehrungen)
                {
                    Waehrungen.Remove(waehrung);
                    if (waehrung.kWaehrung > 0)
                    {
                        _geloeschte.Add(waehrung);
                    }
                }
            });
        }

        /// <summary>Deletes the removed currencies and saves the others; refuses without exactly one standard currency or with an ISO code twice.</summary>
        public bool Speichern()
        {
            var standard = Waehrungen.Where(waehrung => waehrung.IstStandard).ToList();
            if (standard.Count == 0)
            {
                Meldung(WaehrungsverwaltungResources.WaehrungsVerwaltung_Speichern_Error_KeineStandardwaehrung_Messagebox_Text);
                return false;
            }

            if (standard.Count > 1)
            {
                Meldung(WaehrungsverwaltungResources.WaehrungsVerwaltung_MehrAlsEineStandardwaehrung_Exception_Description
                    + string.Join(WaehrungsverwaltungResources.WaehrungsVerwaltung_MehrAlsEineStandardwaehrung_Exception_Description_Separator, standard.Select(waehrung => waehrung.cName)));
                return false;
            }

            var doppelt = Waehrungen.GroupBy(waehrung => waehrung.cEAMapping).Where(gruppe => gruppe.Count() > 1).Select(gruppe => gruppe.Key).ToList();
            if (doppelt.Count > 0)
            {
                Meldung(WaehrungsverwaltungResources.WaehrungsVerwaltung_IsoMehrfachZugewiesen_Exception_Description
                    + string.Join(WaehrungsverwaltungResources.WaehrungsVerwaltung_IsoMehrfachZugewiesen_Exception_Description_Separator, doppelt));
                return false;
            }

            foreach (var waehrung in _geloeschte)
            {
                waehrung.deleteInDB();
            }

            foreach (var waehrung in Waehrungen)
            {
                waehrung.saveInDB();
            }

            _geloeschte.Clear();
            return true;
        }

        private void Meldung(string text)
        {
            _messageWindowService.ShowMessage(text, null, MessageBoxButton.OK, MessageBoxIcon.Error, false);
        }
    }
}
