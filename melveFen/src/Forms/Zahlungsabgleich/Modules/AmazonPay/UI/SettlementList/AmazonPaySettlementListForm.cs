/*
 * Lets the user pick a date range, run a query and view the resulting settlement entries in a
 * list, with raw text or an exception shown on a second tab. Each public property wraps one
 * control so that InitializeBinding can tie it to the matching data source field, and the Run and
 * Export actions are attached to their buttons in the same place. Export is switched off on error,
 * while busy and when the entry list is null or empty. The two picker handlers keep the start date
 * from lying after the end date.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using privaNix.Dialog;
using melveFen.Forms.Binder;
using System.ComponentModel;
using melveFen.Forms.Zahlungsabgleich.Modules.Common;
using talteNor.Actions;

namespace melveFen.Forms.Zahlungsabgleich.Modules.AmazonPay.UI.SettlementList
{
    public partial class AmazonPaySettlementListForm
        : ZaBaseForm,
            IForm<AmazonPaySettlementListForm, AmazonPaySettlementListDataSource>
    {
        #region Private Members

        /// <summary>
        /// Exposed through Run and Export and bound to btnRun and btnExport in InitializeBinding.
        /// </summary>
        private readonly SimpleAction _actionRun = new SimpleAction();
        private readonly SimpleAction _actionExport = new SimpleAction();
        private Exception? _error;
        #endregion

        public AmazonPaySettlementListForm()
        {
            InitializeComponent();
            InitializeFooterButtons();

            // Start is limited to five years back through five days ahead of today and defaults to
            // today; these limits replace any set in the designer.
            dtpRangeStart.MinDate = DateTime.Now.Date.AddYears(-5);
            dtpRangeStart.MaxDate = DateTime.Now.Date.AddDays(5);
            dtpRangeStart.Value = DateTime.Now.Date;

            // End cannot precede start, so with start at today end also begins at today at the
            // earliest.
            dtpRangeEnd.MinDate = dtpRangeStart.Value;
            dtpRangeEnd.MaxDate = DateTime.Now.Date.AddDays(5);

            // Export stays off until a non-empty entry list arrives.
            btnExport.Enabled = false;
        }

        public ISimpleAction Run
            => _actionRun;

        public ISimpleAction Export
            => _actionExport;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DateTime RangeStart
        {
            get => dtpRangeStart.Value;
            set => dtpRangeStart.Value = value;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DateTime RangeEnd
        {
            get => dtpRangeEnd.Value;
            set => dtpRangeEnd.Value = value;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Exception? Error
        {
            get => _error;
            set
            {
                _error = value;

                // A non-null error switches to the raw tab and overwrites its text, which is also
                // what RawData returns; a null error turns export on without looking at Entries.
                if (value is not null)
                {
                    tcResult.SelectTab(tpResultRaw);
                    plainTemplateControl.Text = value.ToString();
                    btnExport.Enabled = false;
                }
                else
                {
                    btnExport.Enabled = true;
                }
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string? RawData
        {
            get => plainTemplateControl.Text;
            set => plainTemplateControl.Text = value;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsBusy
        {
            get => dlvResult.IsLoading;
            set
            {
                dlvResult.IsLoading = value;
                
                // Going busy only ever disables export; leaving busy does not re-enable it, so
                // Entries or Error has to set it again.
                if (btnExport.Enabled && value)
                {
                    btnExport.Enabled = false;
                }

                btnRun.Enabled = !value;
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AmazonPaySettlementListDataSource DataSource
        {
            get => this.GetDataSource<AmazonPaySettlementListForm, AmazonPaySettlementListDataSource>();
            set => this.SetDataSource<AmazonPaySettlementListForm, AmazonPaySettlementListDataSource>(value);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        internal List<SettlementEntryListViewItem>? Entries
        {
            // Returns null if the list view holds anything other than this list type.
            get => dlvResult.DataSource as List<SettlementEntryListViewItem>;
            set
            {
                dlvResult.DataSource = value;
                // An empty list counts like null, so export stays disabled.
                btnExport.Enabled = value is not null && value.Any();
            }
        }

        private void dtpVon_ValueChanged(object? sender, EventArgs e)
        {
            // If start moves past end, end is pulled up to it, e.g. start 10th with end 5th gives
            // end 10th; end's minimum then follows start.
            if (dtpRangeEnd.Value < dtpRangeStart.Value)
            {
                dtpRangeEnd.Value = dtpRangeStart.Value;
            }

            dtpRangeEnd.MinDate = dtpRangeStart.Value;
        }

        private void dateTimePicker1_ValueChanged(object? sender, EventArgs e)
        {
            // Moving end below start drags start back to the same date.
            if (dtpRangeEnd.Value < dtpRangeStart.Value)
            {
                dtpRangeStart.Value = dtpRangeEnd.Value;
            }
        }


        protected override void InitializeBinding()
        {
            base.InitializeBinding();

            var binder = this.GetBinder<AmazonPaySettlementListForm, AmazonPaySettlementListDataSource>();

            binder.Bind(ds => ds.RangeStart, ctrl => ctrl.RangeStart, dtpRangeStart);

            binder.Bind(ds => ds.RangeEnd, ctrl => ctrl.RangeEnd, dtpRangeEnd);

            binder.Bind(ds => ds.Entries, ctrl => ctrl.Entries);

            binder.Bind(ds => ds.Error, ctrl => ctrl.Error);
            binder.Bind(ds => ds.RawData, ctrl => ctrl.RawData);

            _actionRun.Bind(btnRun);
            _actionExport.Bind(btnExport);
        }

        private void InitializeFooterButtons()
        {
            // The footer is cleared so it shows only a single back button.
            cylatroDialogFooter1.Buttons.Clear();

            cylatroDialogFooter1.Buttons.Add(new privaNix.cylatroFooterItem()
            {
                Type = privaNix.cylatroFooterType.BUTTONBACK,
            });
        }
    }
}
