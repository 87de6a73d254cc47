/*
 * Provides the supplier-list filter bar: a search box plus refresh and clear buttons, tied to a
 * LieferantFilter through an ObjectBinder. The constructor builds the designer controls, then the
 * binder, and outside design mode binds the search parameter and sets the searchable fields. The
 * clear button, the refresh button and the search box's Search event all act on the assigned
 * filter rather than on the controls.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq.Expressions;
using System.Windows.Forms;
using talteNor.Binding;
using privaNix;
using melveFen.Properties;
using prireTec.BusinessLayer;
using prireTec.BusinessLayer.Einkaufsverwaltung;
using prireTec.BusinessLayer.Einkaufsverwaltung.Lieferantenliste;
using JetBrains.Annotations;

namespace melveFen.Forms.Einkaufsverwaltung.Lieferantenliste.Forms
{
    [ToolboxItem(false)]
    public partial class FilterControl : cylatroUserControl
    {
        private readonly ObjectBinder<FilterControl, LieferantFilter> _binder;
        public FilterControl()
        {
            InitializeComponent();

            // Built after InitializeComponent because it takes the errorProvider created there;
            // the binder holds the filter that DataSource reads and writes.
            _binder = new ObjectBinder<FilterControl, LieferantFilter>(this, this.errorProvider);

            if (!this.DesignMode)
            {
                this.CreateBindings();
                cCuestomSearchTxt.SearchFields = LieferantSuchfeld.Lieferantenliste;
            }
        }

        internal LieferantFilter DataSource
        {
            get { return this._binder.DataSource; }
            set { this._binder.DataSource = value; }
        }

        [CanBeNull]
        private SearchParameter Lieferant
        {
            get
            {
                return cCuestomSearchTxt.Parameter;
            }
            set
            {
                cCuestomSearchTxt.Parameter = value;
            }
        }

        private void CreateBindings()
        {
            // Links the filter's LieferantSuche to the Lieferant property, which reads and writes
            // the search box's Parameter.
            this._binder.Bind(filter => filter.LieferantSuche, control => control.Lieferant, this.cCuestomSearchTxt);
        }

        private void cClearFilterBtn_Click(object sender, EventArgs e)
        {
            this.DataSource.ClearFilter();
        }

        private void cButtonRefresh_Click(object sender, EventArgs e)
        {
            this.DataSource.Refresh();
        }

        private void cCuestomSearchTxt_Search(object sender, EventArgs e)
        {
            this.DataSource.Refresh();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
