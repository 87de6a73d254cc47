/*
 * Runs a modal dialog that edits CSV import settings held in a CsvData object, which the form sees
 * through a CsvViewModel wrapper. When the user loads a test file, the reader parses it with the
 * chosen delimiter, start line and text encoding. Only the first dataset the reader reports is
 * used: it yields one column definition per value, reusing CsvData entries with the same column
 * number and adding missing ones. After parsing, CsvData definitions whose column number did not
 * occur in the test file are removed. The fields _def and _firstRow carry state from the load
 * handler into the reader callback and are reset before each parse.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using melveFen.Classes.Versand.VersanddatenImport.Reader.Csv;
using melveFen.Forms.Zahlungsabgleich.Modules.Csv.Models;
using melveFen.Forms.Zahlungsabgleich.Modules.Csv.ViewModels;
using melveFen.Forms.Zahlungsabgleich.Resources;
using privaNix;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Csv
{
    /// <summary>
    /// Implementiert den Controller des CSV-Dialogs zum Bearbeiten der CSV-Einstellungen.
    /// </summary>
    internal class CsvEinstellungenController
    {
        private readonly CsvReader _reader;
        private readonly CsvData _viewmodel;
        private readonly CsvViewModel _data;

        /// <summary>
        /// True from just before a parse until the first dataset callback clears it.
        /// </summary>
        private bool _firstRow;

        private CsvForm _view;
        /// <summary>
        /// Running 1-based column number for the current parse; a first row with three values makes
        /// it 1, 2, then 3.
        /// </summary>
        private int _def;

        /// <summary>
        /// Private, so the dialog is only reached through the static Run.
        /// </summary>
        private CsvEinstellungenController(CsvData data)
        {
            _reader = new CsvReader();
            _viewmodel = data;
            _data = new CsvViewModel(data);
        }

        /// <summary>
        /// Führt den Dialog aus, gibt true zurück, wenn der Nutzer den Dialog im OK-Modus
        /// beendet hat.
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static bool Run(CsvData data)
        {
            var ctrl = new CsvEinstellungenController(data);
            // Any result other than OK, such as closing the window, gives false.
            return ctrl.Run() == DialogResult.OK;
        }

        private DialogResult Run()
        {
            _view = new CsvForm
            {
                DataSource = _data
            };

            // The using block disposes the form once the modal dialog has closed.
            using (CsvForm view = _view)
            {
                view.ActionTestdateiLaden.Run += OnActionTestdateiLadenOnRun;
                return view.ShowDialog();
            }
        }

        private void OnActionTestdateiLadenOnRun(object a, EventArgs b)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.CheckFileExists = true;
                dlg.Multiselect = false;
                dlg.FileName = _data.Testdatei;
                dlg.Filter = @"CSV-Dateien (*.csv)|*.csv|Textdateien (*.txt)|*.txt|Alle Dateien (*.*)|*.*";

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    _data.Testdatei = dlg.FileName;
                }
                else
                {
                    // Cancelling the file dialog leaves the test file, the settings and all
                    // definitions as they were.
                    return;
                }
            }

            try
            {
                _reader.HandleDataset += OnReaderOnHandleDataset;
                _reader.Delimiter = CsvKonto.GetTrennzeichenChar(_data.Trennzeichen);
                _reader.HeaderSize = _data.StartzeileAlsIndex;

                // Resetting the counter before parsing makes column numbering start again at 1 for
                // each test file.
                _def = 0;
                // Only the view-model list is rebuilt; the CsvData definitions stay and are
                // matched by column number in the callback.
                _data.Definitionen.Clear();

                _firstRow = true;

                _reader.Parse(_data.Testdatei, CsvKonto.GetTextkodierung(_data.Textkodierung));

                // Gibt es mehr Definitionen als Spalten in der Testdatei, dann lösche alle zu viel
                // definierten aus den Daten des Kontoanschlusses heraus.
                if (_viewmodel.Definitionen.Count > _data.Definitionen.Count)
                {
                    // Example: CsvData holds definitions for columns 1 to 5 and the test file has
                    // 3 columns, so definitions 4 and 5 are removed.
                    foreach (var def in _viewmodel.Definitionen.ToList()
                    ) // Kopie der Liste, da während der Iteration entfernt wird
                    {
                        if (_data.Definitionen.FirstOrDefault(item => item.Spaltennummer == def.Spaltennummer) == null)
                        {
                            _viewmodel.Definitionen.Remove(def);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from reading or parsing is shown as an error message; the
                // view-model definitions may then be only partly rebuilt.
                cylatroMessageBox.ShowError(ZahlungResources.CsvEinstellungenController_ActionTestdateiLadenOnRun_Fehler,
                    string.Format(
                        ZahlungResources.CsvEinstellungenController_ActionTestdateiLadenOnRun_Die_Testdatei_kann_nicht_gelesen_werden__0__0__1_,
                        Environment.NewLine, ex.Message), null);
            }
        }

        private void OnReaderOnHandleDataset(object sender, HandleDatasetEventArgs e)
        {
            // Later rows are ignored, so only the first row after the header lines defines the
            // columns.
            if (!_firstRow)
            {
                return;
            }

            _firstRow = false;

            foreach (var d in e.Dataset)
            {
                _def++;

                // Reusing an existing definition keeps its saved settings for that column number.
                var def = _viewmodel.Definitionen.FirstOrDefault(item => item.Spaltennummer == _def);
                if (def == null)
                {
                    def = new CsvDataRow(_def);
                    _viewmodel.Definitionen.Add(def);
                }

                // Each definition view model receives the whole list it is added to, not only its
                // own row.
                var defView = new CsvDefinitionViewModel(def, _data.Definitionen)
                {
                    TestdateiInhalt = d
                };
               
                _data.Definitionen.Add(defView);
            }
        }
    }
}
