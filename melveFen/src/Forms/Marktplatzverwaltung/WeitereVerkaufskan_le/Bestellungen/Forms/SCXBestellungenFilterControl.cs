/*
 * Edits an order filter object through a small WinForms panel: a channel drop-down, a search box
 * and a time-range picker are kept in step with the filter by an object binder that reports
 * problems through the error provider. Assigning DataSource first loads the channel list from the
 * filter and then hands the filter to the binder. Pressing refresh or running a search asks the
 * filter to refresh itself, while the clear button resets the filter and empties the search box's
 * cache.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using melveFen.Forms.Marktplatzverwaltung.Resources;
using CYLATRO.Wawi.Contracts;
using talteNor.Binding;
using privaNix;
using prireTec.BusinessLayer.Marktplatzverwaltung.AmazonGeneral;
using prireTec.BusinessLayer.Marktplatzverwaltung.SCXBestellungenListe;

namespace melveFen.Forms.Marktplatzverwaltung.WeitereVerkaufskanäle.Bestellungen.Forms
{
    public partial class SCXBestellungenFilterControl : cylatroUserControl, ILocalizable
    {
        private ObjectBinder<SCXBestellungenFilterControl, SCXBestellungenFilter> binder;

        /// <summary>
        /// The order matters: the binder needs the error provider created by InitializeComponent,
        /// and the bindings need the binder.
        /// </summary>
        public SCXBestellungenFilterControl()
        {
            this.InitializeComponent();
            this.InitializeBinder();
            this.InitializeBindings();
            this.InitializeLocalizations();
        }

        public SCXBestellungenFilter DataSource
        {
            get => this.binder.DataSource;
            set
            {
                // The channel list is filled before binding so that the bound channel can be
                // selected from items already present; a null filter also clears the list.
                this.SCXChannels = value?.SellerList;
                this.binder.DataSource = value;
            }
        }

        public IEnumerable SCXChannels
        {
            get => (IEnumerable)this.cbChannel.DataSource;
            set => this.cbChannel.DataSource = value;
        }

        public object Channel
        {
            get => this.cbChannel.SelectedItem;
            set => this.cbChannel.SelectedItem = value;
        }

        public bool VisibleZeitraumFilter
        {
            get => this.zeitraumPicker1.Visible;
            set => this.zeitraumPicker1.Visible = value;
        }

        private string Suchtext
        {
            get => this.tbSearch.Text;
            set => this.tbSearch.Text = value;
        }

        private void InitializeBindings()
        {
            // Each call links one member of the filter to one member of this control, using the
            // given control for validation feedback.
            this.binder.Bind(g => g.SellerForBinding, g => g.Channel, this.cbChannel);

            this.binder.Bind(g => g.Suchtext, g => g.Suchtext, this.tbSearch);
            
            this.binder.Bind(g => g.Zeitraum, g => g.Zeitraum, this.zeitraumPicker1);
        }

        private void InitializeBinder()
        {
            this.binder = new ObjectBinder<SCXBestellungenFilterControl, SCXBestellungenFilter>(this, this.errorProvider);
        }

        public void InitializeLocalizations()
        {
            this.tbSearch.CueText = MarktplatzScxResources.SearchTextBox_SCXAuftrag;
        }

        #region Events

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            ((SCXBestellungenFilter)this.DataSource).Refresh();
        }

        /// <summary>
        /// The null-conditional call lets clear run even when no filter is assigned; the search
        /// cache is cleared either way.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            ((SCXBestellungenFilter)this.DataSource)?.ClearFilter();
            this.tbSearch.ClearSearchCache();
        }

        private void tbSearch_Search(object sender, SearchEventArgs e)
        {
            ((SCXBestellungenFilter)this.DataSource).Refresh();
        }

        #endregion Events

        private AmazonZeitraum Zeitraum
        {
            get => this.zeitraumPicker1.Value;
            set => this.zeitraumPicker1.Value = value;
        }
    }
}
