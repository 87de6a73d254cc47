/*
 * Shows form fax settings in a list bound through a binder, with an embedded settings editor and a
 * button that raises FaxEinstellungenUebernehmen. Setting DataSource rebinds the list and rebuilds
 * its two visible columns, mapping form keys to form names and fax names to printer names. On each
 * selection change the editor is enabled only if an object is selected.
 */
using System;
using System.Linq;
using talteNor.cylatroListViewEx;
using privaNix;
using melveFen.Forms.Binder;
using prireTec.Collections;
using prireTec.classes.solsaTec;
using prireTec.classes.Models.Ausgabe.Drucken;

namespace melveFen.Forms.Einstellungen.Ausgabe.Druckerverwaltung
{
    public partial class DruckerverwaltungFaxenControl : cylatroUserControl
    {
        private readonly cylatroListViewExBinder<cylatroFormularfaxeinstellung> _binder;

        public event EventHandler FaxEinstellungenUebernehmen;

        public DruckerverwaltungFaxenControl()
        {
            InitializeComponent();
            // The binder wraps lstFormulare, so it can only be created after InitializeComponent
            // has built that list.
            _binder = new cylatroListViewExBinder<cylatroFormularfaxeinstellung>(lstFormulare);
            InitHeaders();
            faxEinstellungenControl.VerfuegbareDrucker = Drucker.VerfuegbareDruckerFuerSetup.ToList();
        }

        public brireRix<cylatroFormularfaxeinstellung> DataSource
        {
            get { return (brireRix<cylatroFormularfaxeinstellung>)_binder.DataSource; }
            set
            {
                _binder.DataSource = value;
                // Headers are rebuilt on each assignment because the form-name mapping is taken
                // from the rows just bound.
                InitHeaders();
            }
        }

        public cylatroFormularfaxeinstellung EinstellungsControlDataSource
        {
            get { return faxEinstellungenControl.DataSource; }
            set { faxEinstellungenControl.DataSource = value; }
        }

        public cylatroListViewExBinder<cylatroFormularfaxeinstellung>.SelectedItemsCollection SelectedItems
        {
            get { return _binder.SelectedItems; }
        }

        private void InitHeaders()
        {
            // Skips header setup while hosted in the designer.
            if (DesignMode)
            {
                return;
            }

            cylatroListViewExHeader formularHeader = _binder.AvailableHeaders[nameof(cylatroFormularfaxeinstellung.kFormular)];
            formularHeader.ValueMappings.pushValues(DataSource, einstellung => einstellung.kFormular, einstellung => einstellung.Formular.cName);
            formularHeader.Size = 140;

            cylatroListViewExHeader druckerHeader = _binder.AvailableHeaders[nameof(cylatroFormularfaxeinstellung.cFaxname)];
            // The printer mapping depends only on the available printers, not on the data, so it
            // is filled once and kept on later calls.
            if (!druckerHeader.ValueMappings.Any())
            {
                foreach (Drucker drucker in Drucker.VerfuegbareDruckerFuerSetup)
                {
                    druckerHeader.ValueMappings.Add(drucker.cValue, drucker.cName);
                }
            }
            druckerHeader.Size = 130;

            // Only these two columns are shown: form first, then fax printer.
            _binder.SelectHeaders(new[] { formularHeader.Member, druckerHeader.Member });
        }

        private void btnTestFax_Click(object sender, EventArgs e)
        {
            // Copying the delegate first means an unsubscribe after the null check cannot cause a
            // null call.
            EventHandler handler = FaxEinstellungenUebernehmen;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        private void lstFormulare_SelectedIndexChanged(object sender, EventArgs e)
        {
            faxEinstellungenControl.Enabled = lstFormulare.SelectedCYLATROObjects.Any();
        }
    }
}
