/*
 * Represents a payment reconciliation account whose transactions come from a CAMT XML file that
 * the user picks, not from a live connection. Empfangen first checks that a UI is available, then
 * asks for the file on the UI thread, and finally parses the file into a transaction list with
 * SepaTools. Progress is split between the two steps: the file prompt reports within 0 to 20 and
 * the import within 20 to 100. The account takes its name and description from the bank contact.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using melveFen.Forms.Zahlungsabgleich.Exceptions;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Logging;
using melveFen.Forms.Zahlungsabgleich.Modules.Models;
using melveFen.Forms.Zahlungsabgleich.Resources;
using prireTec.BusinessLayer.Zahlungsabgleich;
using lanvaFen.Logging;
using Galvira.Sepa;
using ZahlungsabgleichKontoEinstellungen = melveFen.Forms.Zahlungsabgleich.Modules.Models.ZahlungsabgleichKontoEinstellungen;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Xml.Models
{
    internal class XmlKonto : ZahlungsabgleichKonto<XmlKonto, XmlModul>, IZahlungsabgleichZahlungseingangKonto
    {
        #region fields

        private readonly XmlModul _modul;
        private readonly ZahlungsabgleichBankkontakt _bankkontakt;
        /// <summary>
        /// Set by each Empfangen call to the path the user chose, and read again within that same
        /// call.
        /// </summary>
        private string _filename;

        #endregion fields

        #region construction

        public XmlKonto(
            XmlModul modul,
            ZahlungsabgleichBankkontakt bankkontakt,
            ZahlungsabgleichKontoEinstellungen xmlData)
            : base(modul, ZahlungsabgleichModultyp.Xml, xmlData)
        {
            _modul = modul;
            _bankkontakt = bankkontakt;
        }

        #endregion construction

        #region properties

        public override string Bezeichnung => _bankkontakt.Bezeichnung;

        public override string Beschreibung => _bankkontakt.Beschreibung;

        public override string LoginMessage => string.Empty;

        /// <summary>
        /// True because transactions can only be received after the user chooses a file, so
        /// Empfangen throws InteractionRequiredException when no UI is available.
        /// </summary>
        public override bool NeedsInteractionToReceiveTransactions => true;

        #endregion properties

        #region methods

        /// <summary>
        /// Accounts are equal only when the bank contact names match exactly (ordinal,
        /// case-sensitive) and both belong to the same module instance, so the same name under two
        /// instances counts as two accounts.
        /// </summary>
        protected override bool IsAccountEqual(XmlKonto other) =>
            string.Equals(
                _bankkontakt.Bezeichnung,
                other._bankkontakt.Bezeichnung) &&
            _modul.InstanceId == other._modul.InstanceId;

        /// <summary>
        /// Opens a modal file dialog on parentWindow and must run on the UI thread, which is why
        /// Empfangen calls it through SendToUiThread. If the user cancels, it throws
        /// OperationCanceledException and no transaction list is produced.
        /// </summary>
        private static string PromptUserForFilename(IWin32Window parentWindow, ILogger logger)
        {
            logger.ProgressLog(ZahlungResources.XmlKonto_PromptUserForFilename_Dateiname_vom_Nutzer_erfragen, 0);
            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                // The dialog itself rejects names of files that do not exist, so the returned path
                // points to an existing file when it is chosen.
                openFileDialog.CheckFileExists = true;
                openFileDialog.Multiselect = false;
                openFileDialog.Filter = "CAMT-XML Dateien (*.xml)|*.xml";

                if (openFileDialog.ShowDialog(parentWindow) != DialogResult.OK)
                {
                    throw new OperationCanceledException(ZahlungResources.XmlKonto_PromptUserForFilename_Abbruch_durch_Benutzer);
                }
                logger.ProgressLog(
                    string.Format(
                        ZahlungResources.XmlKonto_PromptUserForFilename_Dateiname___0_,
                        openFileDialog.FileName),
                    100);
                return openFileDialog.FileName;
            }
        }

        /// <summary>
        /// A null or empty filename throws OperationCanceledException. A file that fails to load as
        /// CAMT is logged as an error and gives an empty array without throwing, so the caller gets
        /// an empty list just as it would for a valid file with no entries.
        /// </summary>
        private IList<IZahlungsabgleichUmsatz> CreateUmsatzList(
            ILogger logger,
            string filename)
        {
            if (string.IsNullOrEmpty(filename))
            {
                throw new OperationCanceledException(ZahlungResources.XmlKonto_Run_Ungültiger_Dateiname);
            }

            if (!SepaTools.LoadCamtFile(filename, out SepaDocument sepaDoc, out Exception ex))
            {
                logger.Error(
                    ZahlungResources.XmlKonto_Run_Die_angegebene_Datei_ist_kein_gültiges_CAMT_XML_Dokument_,
                    ex);
                return Array.Empty<IZahlungsabgleichUmsatz>();
            }

            logger.ProgressLog(ZahlungResources.XmlKonto_Run_Import_der_Datensätze_gestartet, 0);
            List<IZahlungsabgleichUmsatz> records = SepaTools.GetUmsätzeFromCamt(logger, this, sepaDoc);
            logger.ProgressLog(ZahlungResources.XmlKonto_Run_Import_der_Datensätze_abgeschlossen, 100);

            return records;
        }

        #endregion methods

        #region IZahlungsabgleichKonto

        /// <inheritdoc />
        public IList<IZahlungsabgleichUmsatz> Empfangen(
            IZahlungsabgleichContext context,
            IZahlungsabgleichLogger logger)
        {
            // Without a UI the file prompt cannot be shown, so the account is handed back in an
            // InteractionRequiredException.
            if (!context.CanUseUi)
            {
                throw new InteractionRequiredException(this);
            }

            // Datei vom Benutzer erfragen
            _filename = context.SendToUiThread(
                () => PromptUserForFilename(
                    context.ParentWindow,
                    logger.CreateProxy(ProgressRange.CreateFromRange(0, 20))));
            return CreateUmsatzList(logger.CreateProxy(typeof(XmlKonto), ProgressRange.CreateFromRange(20, 100)), _filename);
        }

        #endregion IZahlungsabgleichKonto
    }
}
