/*
 * Runs a dialog that maps shipping methods, optionally per weight limit, to articles, and returns
 * the result as serializable mappings. The constructor keeps the existing mappings and builds the
 * list of choosable shipping methods, with Empty first. ShowDialog wires the form's events. On
 * Shown the configured mappings are turned into rows plus one blank row, AddRow appends a blank
 * row, RemoveMapping deletes the selected rows, and Closing validates the rows. On OK the valid
 * rows are converted back; on any other result the original list is returned.
 */
namespace melveFen.Workflows.Konfiguration.Forms
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Forms;

    using talteNor.Actions;

    using melveFen.ControllerClasses.Browser;
    using static melveFen.Workflows.Aktionen.DraderioAktionVersandkostenAbrechnungsPosition;

    using prireTec.Attributes;
    using prireTec.classes.solsaTec;
    using prireTec.Collections;

    using CYLATRO.Infrastructure.Ioc;
    using CYLATRO.Wawi.Contracts.Windows;
    using CYLATRO.Wawi.Contracts.Windows.MessageBox;
    using MessageBoxIcon = CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon;

    public class VersandartAbrechnungsPositionMappingKonfiguratorController
    {
        /// <summary>
        /// Rows shown in the grid; it becomes the form's data source in FormOnShown, so adds and
        /// removes here show up in the list.
        /// </summary>
        private readonly BindingList<VersandartArtikelMapping> _versandarten = new BindingCollection<VersandartArtikelMapping>();

        private readonly IList<SerializableVersandartArtikelMapping> _configuredArtikel;

        /// <summary>
        /// Choosable shipping methods, shared by every row, with Empty at index 0.
        /// </summary>
        private List<Versandart> _versandArten;

        public VersandartAbrechnungsPositionMappingKonfiguratorController(IList<SerializableVersandartArtikelMapping> configuredArtikel)
        {
            this._configuredArtikel = configuredArtikel;
            // Must run before any row is built, since CreateMapping and AddEmptyMapping pass
            // _versandArten to each row.
            this.InitializeExistingVersandarten();
        }

        [TesterVisible]
        public static void Run()
        {
            // Starts with no configured mappings, so the dialog opens with one blank row, and the
            // returned list is ignored.
            var versandartAbrechnungsPositionMappingKonfigurator = new VersandartAbrechnungsPositionMappingKonfiguratorController(new List<SerializableVersandartArtikelMapping>());
            versandartAbrechnungsPositionMappingKonfigurator.ShowDialog();
        }

        public IList<SerializableVersandartArtikelMapping> ShowDialog()
        {
            using (var form = new VersandartAbrechnungsPositionMappingKonfigurator())
            {
                form.Shown += this.FormOnShown;
                form.RemoveMapping.Run += this.RemoveMapping;
                form.AddRow.Run += this.AddRow_Run;
                form.Closing += this.Form_Closing;
                var dialogResult = form.ShowDialog();
                if (dialogResult == DialogResult.OK)
                {
                    // Keeps only rows with a chosen article and a real shipping method. The blank
                    // row is dropped, and so is a row whose shipping method is Empty even if it
                    // has an article.
                    return
                        form.DataSource.Where(itm => itm.kArtikel > 0 && itm.Versandart != Versandart.Empty).Select(this.CreateNewMapping).ToList();
                }

                // Reached only when the result is not OK; on OK the method returns above, and the
                // using block still disposes the form.
                form.Closing -= this.Form_Closing;
                form.Shown -= this.FormOnShown;
            }

            return this._configuredArtikel;
        }

        /// <summary>
        /// Handles any close attempt and cancels it with an error message when a rule is broken;
        /// only the first offending row or group is reported.
        /// </summary>
        private void Form_Closing(object sender, CancelEventArgs e)
        {
            var forms = sender as VersandartAbrechnungsPositionMappingKonfigurator;

            if (forms == null)
            {
                return;
            }

            // First rule: every row with a shipping method needs an article, with kArtikel 0
            // meaning none chosen.
            VersandartArtikelMapping mapping = forms.DataSource.FirstOrDefault(m => m.Versandart != Versandart.Empty && m.kArtikel == 0);

            if (mapping != null)
            {
                string message = $"Für die Versandart '{mapping.Versandart}' wurde kein Artikel gewählt.";

                this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(message, "Fehler", MessageBoxButton.Ok, MessageBoxIcon.Error, false);
                e.Cancel = true;
                return;
            }

            // Second rule: rows without a weight are the default for their shipping method, and
            // only one may exist per method. Two rows for method A without a weight block closing,
            // while A with weight 5 and A without a weight pass.
            var doubledVal =
                forms.DataSource
                .Where(m => m.Versandart != Versandart.Empty && !m.Gewicht.HasValue)
                .GroupBy(m => m.Versandart)
                .FirstOrDefault(m => m.Count() > 1);

            if (doubledVal != null)
            {
                var message = $"Es sind mehere Standardwerte für die Versandart '{doubledVal.First().Versandart}' hinterlegt.";
                this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(message, "Fehler", MessageBoxButton.Ok, MessageBoxIcon.Error, false);

                e.Cancel = true;
            }
        }

        private void AddRow_Run(object sender, EventArgs e)
        {
            this.AddEmptyMapping();
        }

        private SerializableVersandartArtikelMapping CreateNewMapping(VersandartArtikelMapping arg)
        {
            // Stores the shipping method as its ToString text. A null Gewicht carries over as the
            // default marker.
            return new SerializableVersandartArtikelMapping(
                arg.kArtikel,
                arg.Artikelnummer,
                arg.kVersandArt,
                arg.Versandart.ToString(),
                arg.Gewicht);
        }

        private void RemoveMapping(object sender, ActionRunEventArgs<IEnumerable<VersandartArtikelMapping>> itemsToRemove)
        {
            foreach (var itm in itemsToRemove.Element)
            {
                this._versandarten.Remove(itm);
            }
        }

        /// <summary>
        /// Rows are loaded only once the form is shown. The cast throws if the sender is any other
        /// type.
        /// </summary>
        private void FormOnShown(object sender, EventArgs eventArgs)
        {
            var form = (VersandartAbrechnungsPositionMappingKonfigurator)sender;
            this.LoadData();
            form.DataSource = this._versandarten;
        }

        /// <summary>
        /// One row for each configured mapping, then one blank row for new input.
        /// </summary>
        private void LoadData()
        {
            foreach (var m in this._configuredArtikel)
            {
                this._versandarten.Add(this.CreateMapping(m));
            }

            this.AddEmptyMapping();
        }

        /// <summary>
        /// Falls back to Empty when no shipping method has the configured id, which keeps the row
        /// and its article visible. For example, a mapping with kVersandart 7 and no method 7 shows
        /// as Empty, and the filter in ShowDialog then drops it on OK.
        /// </summary>
        private VersandartArtikelMapping CreateMapping(SerializableVersandartArtikelMapping configured)
        {
            var versandart = this._versandArten.FirstOrDefault(v => v.Id == configured.kVersandart);

            if (versandart == null)
            {
                versandart = this._versandArten.FirstOrDefault(v => v == Versandart.Empty);
            }

            if (versandart == null)
            {
                throw new Exception("invalid SerializableVersandartArtikelMapping");
            }

            return new VersandartArtikelMapping(this._versandArten, this.SelectArtikel)
            {
                Versandart = versandart,
                Artikelnummer = configured.ArtikelNummer,
                Gewicht = configured.Gewicht,
                kArtikel = configured.kArtikel
            };
        }

        /// <summary>
        /// Opens the object browser; on OK it writes the first selected jallaZa's number and key
        /// into the row. Cancel or an empty selection leaves the row unchanged.
        /// </summary>
        private void SelectArtikel(VersandartArtikelMapping versandartArtikelMapping)
        {
            var browser = new GenericObjectBrowserController(typeof(jallaZa), string.Empty, false, "%", "");
            if (browser.ShowDialog(null) == DialogResult.OK)
            {
                var selectedArtikel = browser.SelectedObjects.OfType<jallaZa>().FirstOrDefault();
                if (selectedArtikel != null)
                {
                    versandartArtikelMapping.Artikelnummer = selectedArtikel.cArtNr;
                    versandartArtikelMapping.kArtikel = selectedArtikel.kArtikel;
                }
            }
        }

        /// <summary>
        /// The row constructor already defaults to index 0, which InitializeExistingVersandarten
        /// makes Empty; this sets it again explicitly.
        /// </summary>
        private void AddEmptyMapping()
        {
            this._versandarten.Add(new VersandartArtikelMapping(this._versandArten, this.SelectArtikel)
            {
                Versandart = Versandart.Empty
            });
        }

        private void InitializeExistingVersandarten()
        {
            this._versandArten = new List<Versandart>();
            // Empty must be first, because VersandartArtikelMapping takes index 0 as a new row's
            // default shipping method.
            this._versandArten.Add(Versandart.Empty);
            this._versandArten.AddRange(cylatroVersandartList.FindAll().Select(v => new Versandart(v)));
        }
    }
}
