using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;
using melveFen.Forms.Einstellungen.Firmen;
using melveFen.Forms.Einstellungen.Firmen.ViewModels;
using melveFen.Forms.Einstellungen.Resources;
using prireTec.classes.solsaTec;
using talteNor.Actions;

namespace melveFen.Classes.Einstellungen.Firmen
{
    /// <summary>
    /// The company management (tFirma): the active companies in <see cref="FirmenverwaltungForm" />; a company is added,
    /// removed through the first commit's <see cref="FirmaLoeschenGuard" /> (a saved one is set inactive on save, not
    /// deleted) and edited, with its VAT ids (tFirmaUStIdNr) in the first commit's <see cref="UstIdNummernListViewModel" />
    /// and its mail settings (tFirmaMailEinstellung, which the mail sending reads); Speichern writes the changed ones.
    /// </summary>
    public class FirmenVerwaltungController
    {
        private readonly FirmaLoeschenGuard _loeschenGuard;
        private readonly List<cylatroFirma> _deaktivierte = new List<cylatroFirma>();
        private readonly Dictionary<cylatroFirma, BindingList<UstIdNummernListViewModel>> _ustIdNummern = new Dictionary<cylatroFirma, BindingList<UstIdNummernListViewModel>>();
        private readonly List<cylatroFirmaustidnr> _geloeschteUstIdNummern = new List<cylatroFirmaustidnr>();
        private readonly Dictionary<cylatroFirma, cylatroFirmamaileinstellung> _mailEinstellungen = new Dictionary<cylatroFirma, cylatroFirmamaileinstellung>();

        public FirmenVerwaltungController(IMessageWindowService messageWindowService)
        {
            _loeschenGuard = new FirmaLoeschenGuard(messageWindowService);
        }

        public BindingList<cylatroFirma> Firmen { get; } = new BindingList<cylatroFirma>();

        /// <summary>
        /// Opens the dialog and returns when it is closed.
        /// </summary>
        public static void Run()
        {
            var controller = new FirmenVerwaltungController(DiContainer.Instance.GetInstance<IMessageWindowService>());
            controller.Laden();
            using var frm = new FirmenverwaltungForm(controller);
            frm.ShowDialog(CppConnector.CppConnector.Instance.MainWindow);
        }

        public void Laden()
        {
            _deaktivierte.Clear();
            _ustIdNummern.Clear();
            _geloeschteUstIdNummern.Clear();
            _mailEinstellungen.Clear();
            Firmen.Clear();
            foreach (var firma in cylatroFirmaList.FindByAktiv(true))
            {
                // Loaded from tFirma: the guard sets such a company inactive instead of dropping it.
                firma.FilledFromDB = true;
                Firmen.Add(firma);
            }
        }

        /// <summary>Adds an active company, named "Firma" until the user names it.</summary>
        public cylatroFirma Anlegen()
        {
            var neu = new cylatroFirma { cName = FirmenEinstellungenResources.ListControl_Firma_Singular, cAktiv = "Y" };
            Firmen.Add(neu);
            return neu;
        }

        /// <summary>Removes the chosen companies once the guard lets them go and the user confirms.</summary>
        public void Loeschen(IEnumerable<cylatroFirma> auswahl)
        {
            _loeschenGuard.HandleFirmaLoeschen(new cylatroActionRunEventArgs<cylatroFirma>(auswahl.ToList()), Firmen.ToList(), firma =>
            {
                Firmen.Remove(firma);
                if (firma.SetInactiveOnDelete)
                {
                    _deaktivierte.Add(firma);
                }
            });
        }

        /// <summary>The company's VAT ids, read once.</summary>
        public BindingList<UstIdNummernListViewModel> UstIdNummern(cylatroFirma firma)
        {
            if (!_ustIdNummern.TryGetValue(firma, out var nummern))
            {
                var gespeicherte = firma.kFirma > 0 ? cylatroFirmaustidnrList.FindByFirma(firma.kFirma).ToList() : new List<cylatroFirmaustidnr>();
                gespeicherte.ForEach(nummer => nummer.FilledFromDB = true);
                nummern = new BindingList<UstIdNummernListViewModel>(gespeicherte.Select(nummer => new UstIdNummernListViewModel(nummer)).ToList());
                _ustIdNummern[firma] = nummern;
            }

            return nummern;
        }

        public void UstIdNummerHinzufuegen(cylatroFirma firma, string cLandISO, string cUStId, bool auchAlsVersandland)
        {
            UstIdNummern(firma).Add(new UstIdNummernListViewModel(new cylatroFirmaustidnr
            {
                kFirma = firma.kFirma, cLandISO = cLandISO, cUStId = cUStId, bAuchAlsVersandlandBetrachten = auchAlsVersandland,
            }));
        }

        /// <summary>The company's mail settings, read once; a new one until it has them.</summary>
        public cylatroFirmamaileinstellung MailEinstellung(cylatroFirma firma)
        {
            if (!_mailEinstellungen.TryGetValue(firma, out var einstellung))
            {
                einstellung = (firma.kFirma > 0 ? cylatroFirmamaileinstellung.FetchSingle(firma.kFirma) : null) ?? new cylatroFirmamaileinstellung();
                _mailEinstellungen[firma] = einstellung;
            }

            return einstellung;
        }

        /// <summary>Removes the VAT id (a saved one is deleted on save).</summary>
        public void UstIdNummerLoeschen(cylatroFirma firma, UstIdNummernListViewModel nummer)
        {
            UstIdNummern(firma).Remove(nummer);
            if (nummer.Firmaustidnr.kFirmaUStIdNr > 0)
            {
                _geloeschteUstIdNummern.Add(nummer.Firmaustidnr);
            }
        }

        /// <summary>Sets the removed saved companies inactive and writes the new and changed ones with their VAT ids.</summary>
        public void Speichern()
        {
            foreach (var firma in _deaktivierte)
            {
                firma.cAktiv = "N";
                firma.saveInDB();
            }

            foreach (var firma in Firmen.Where(firma => firma.HasChanged))
            {
                firma.saveInDB();
            }

            foreach (var nummer in _geloeschteUstIdNummern)
            {
                nummer.deleteInDB();
            }

            foreach (var firma in Firmen.Where(_ustIdNummern.ContainsKey))
            {
                foreach (var nummer in _ustIdNummern[firma].Select(zeile => zeile.Firmaustidnr))
                {
                    if (nummer.kFirma != firma.kFirma)
                    {
                        nummer.kFirma = firma.kFirma;
                    }

                    if (nummer.HasChanged)
                    {
                        nummer.saveInDB();
                    }
                }
            }

            // A company without mail settings of its own sends with the global ones: an untouched empty one is not written.
            foreach (var firma in Firmen.Where(_mailEinstellungen.ContainsKey))
            {
                var einstellung = _mailEinstellungen[firma];
                if (einstellung.HasChanged && (einstellung.FilledFromDB || einstellung.cSMTPServer.Length > 0 || einstellung.cMailAdresse.Length > 0))
                {
                    einstellung.kFirma = firma.kFirma;
                    einstellung.saveInDB();
                }
            }

            _deaktivierte.Clear();
            _geloeschteUstIdNummern.Clear();
        }
    }
}
