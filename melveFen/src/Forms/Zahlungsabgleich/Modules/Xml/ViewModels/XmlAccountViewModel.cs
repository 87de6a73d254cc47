/*
 * Wraps a ZahlungsabgleichBankkontakt so the XML account dialog can bind to it. Bezeichnung and
 * Beschreibung read from and write straight into the wrapped contact, so any edit in the dialog
 * changes the caller's instance at once. Testdatei lives only in this view model.
 */
using CYLATRO.Domain.Base;
using melveFen.Classes.Ui.Viewmodel;
using melveFen.Controls;
using melveFen.Controls.Viewmodel;
using melveFen.Forms.Zahlungsabgleich.Modules.Models;
using melveFen.Forms.Zahlungsabgleich.Modules.Xml.Models;
using prireTec;
using prireTec.Collections;
using prireTec.Data;
using prireTec.Saveables;

#nullable enable

namespace melveFen.Forms.Zahlungsabgleich.Modules.Xml.ViewModels
{
    internal class XmlAccountViewModel : NotificationObject, ICanSaveToDatabase
    {
        /// <summary>
        /// Shared with the caller, not copied, which is why XmlModul.Bearbeiten keeps its own
        /// backup to undo a cancelled edit.
        /// </summary>
        private readonly ZahlungsabgleichBankkontakt _bankkontakt;

        public XmlAccountViewModel(ZahlungsabgleichBankkontakt bankkontakt)
        {
            _bankkontakt = bankkontakt;
        }
        
        public string Bezeichnung
        {
            get => Get(() => _bankkontakt.Bezeichnung);
            set => Set(value => _bankkontakt.Bezeichnung = value, _bankkontakt.Bezeichnung, value);
        }

        public string Beschreibung
        {
            get => Get(() => _bankkontakt.Beschreibung);
            set => Set(value => _bankkontakt.Beschreibung = value, _bankkontakt.Beschreibung, value);
        }

        /// <summary>
        /// Starts as null, so the first file dialog opens with no preselected file.
        /// </summary>
        private string _testdatei = null!;
        public string Testdatei
        {
            get => Get(() => _testdatei);
            set => Set(ref _testdatei, value);
        }

        public void SyncToDatabase()
        {
        }
    }
}
