/*
 * Presents a filter of the offer list as four drop-down lists and two buttons, and keeps their
 * choices in step with an SCXAngeboteFilter through an ObjectBinder. Setting DataSource detaches
 * the binder, refills each list from the new filter's item lists and then attaches the filter, so
 * its stored choices are looked up among the fresh items. The binder works through object-typed
 * choice properties, while the enum-typed ones fall back to the enum default. The buttons hand the
 * work to the filter's Refresh and ClearFilter.
 */
namespace melveFen.Forms.Marktplatzverwaltung.WeitereVerkaufskanäle.Angebote.Forms
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Windows.Forms;
    using CYLATRO.Framework.Core.Tools;
    using CYLATRO.Wawi.Marketplace.Scx.Core.Contracts.Domain.Enums;
    using melveFen.Properties;
    using prireTec.BusinessLayer.Marktplatzverwaltung.SCXAngeboteListe;
    using privaNix;
    using talteNor.Binding;

    /// <summary>
    /// Filter bar of the further channels' offer list: the kind of offer, the channel, the seller and the state to choose
    /// (none chosen: all), and refresh and clear buttons, all bound to an <see cref="SCXAngeboteFilter"/>.
    /// </summary>
    [ToolboxItem(false)]
    public class SCXAngeboteFilterControl : cylatroUserControl
    {
        /// <summary>
        /// Holds the current filter as its DataSource; it is created once in the constructor and
        /// kept for the control's lifetime.
        /// </summary>
        private ObjectBinder<SCXAngeboteFilterControl, SCXAngeboteFilter> _objectBinder;

        /// <summary>
        /// Owns the error provider and is disposed with the control.
        /// </summary>
        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private ComboBox cmbAngebotstyp;
        private ComboBox cmbChannel;
        private ComboBox cmbSeller;
        private ComboBox cmbStatus;
        private Button buttonRefresh;
        private Button buttonClear;
        private ErrorProvider errorProvider;

        public SCXAngeboteFilterControl()
        {
            // The binder needs the controls created by InitializeComponent.
            this.InitializeComponent();
            this._objectBinder = new ObjectBinder<SCXAngeboteFilterControl, SCXAngeboteFilter>(this, this.errorProvider);
            // The Bind calls go through the binder, so this must follow its creation.
            this.InitializeBindings();
        }

        /// <summary>
        /// Filter (Datenquelle)
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public SCXAngeboteFilter DataSource
        {
            get { return this._objectBinder.DataSource; }

            // The item lists are set before the binder gets the new filter, so the bound choices can be found among the
            // combo box items; a null filter empties them. The binder lets go of the old filter first, so emptying the
            // boxes changes none of its choices.
            set
            {
                this._objectBinder.DataSource = null;
                this.AngebotTypes = value?.AngebotTypes;
                this.ChannelList = value?.ChannelList;
                this.SellerList = value?.SellerList;
                this.StatusList = value?.StatusList;
                this._objectBinder.DataSource = value;
            }
        }

        /// <summary>
        /// The getter returns the combo box's own item collection, not the sequence that was set,
        /// which SetItems copies in.
        /// </summary>
        public IEnumerable AngebotTypes
        {
            get { return this.cmbAngebotstyp.Items; }
            set { this.SetItems(this.cmbAngebotstyp, value); }
        }

        public ScxAngebotType Angebotstyp
        {
            // Yields default(ScxAngebotType) when nothing is chosen or when the chosen item is not
            // of that type.
            get { return this.cmbAngebotstyp.SelectedItem is ScxAngebotType angebotstyp ? angebotstyp : default; }
            // The boxed value is matched with Equals, so an equal enum item in the list is
            // selected.
            set { this.cmbAngebotstyp.SelectedItem = value; }
        }

        public IEnumerable ChannelList
        {
            get { return this.cmbChannel.Items; }
            set { this.SetItems(this.cmbChannel, value); }
        }

        public object Channel
        {
            get { return this.cmbChannel.SelectedItem; }
            set { this.cmbChannel.SelectedItem = value; }
        }

        public IEnumerable SellerList
        {
            get { return this.cmbSeller.Items; }
            set { this.SetItems(this.cmbSeller, value); }
        }

        public object Seller
        {
            get { return this.cmbSeller.SelectedItem; }
            set { this.cmbSeller.SelectedItem = value; }
        }

        public IEnumerable StatusList
        {
            get { return this.cmbStatus.Items; }
            set { this.SetItems(this.cmbStatus, value); }
        }

        public ScxAngebotStatus Status
        {
            get { return this.cmbStatus.SelectedItem is ScxAngebotStatus status ? status : default; }
            set { this.cmbStatus.SelectedItem = value; }
        }

        /// <summary>The chosen kind of offer as the filter keeps it: null while none is chosen.</summary>
        private object AngebotstypAuswahl
        {
            get { return this.cmbAngebotstyp.SelectedItem; }
            set { this.cmbAngebotstyp.SelectedItem = value; }
        }

        /// <summary>
        /// Object-typed like AngebotstypAuswahl, so the status binding passes null through instead
        /// of the enum default.
        /// </summary>
        private object StatusAuswahl
        {
            get { return this.cmbStatus.SelectedItem; }
            set { this.cmbStatus.SelectedItem = value; }
        }

        /// <summary>
        /// A new item list leaves no item chosen, so the filter's choice decides.
        /// </summary>
        private void SetItems(ComboBox comboBox, IEnumerable items)
        {
            comboBox.Items.Clear();
            // A null sequence leaves the box empty; items keep their enumeration order, and
            // duplicates are added as they come.
            foreach (var item in items ?? Array.Empty<object>())
            {
                comboBox.Items.Add(item);
            }
        }

        private void InitializeBindings()
        {
            // Each binding ties a filter property to a control property and the combo box that
            // shows it; kind and state use the object-typed properties.
            this._objectBinder.Bind(filter => filter.AngebotstypForBinding, control => control.AngebotstypAuswahl, this.cmbAngebotstyp);
            this._objectBinder.Bind(filter => filter.ChannelForBinding, control => control.Channel, this.cmbChannel);
            this._objectBinder.Bind(filter => filter.SellerForBinding, control => control.Seller, this.cmbSeller);
            this._objectBinder.Bind(filter => filter.StatusForBinding, control => control.StatusAuswahl, this.cmbStatus);
        }

        /// <summary>
        /// The kinds of offer and the states are shown by their display names.
        /// </summary>
        private void EnumFormat(object sender, ListControlConvertEventArgs e)
        {
            // Only cmbAngebotstyp and cmbStatus raise this handler; a non-enum item keeps its
            // default text.
            if (e.ListItem is Enum wert)
            {
                e.Value = wert.GetEnumDisplayname();
            }
        }

        private void buttonClear_Click(object sender, EventArgs e)
        {
            // Does nothing while no filter is set.
            this.DataSource?.ClearFilter();
        }

        private void buttonRefresh_Click(object sender, EventArgs e)
        {
            // Likewise acts only when a filter is set.
            this.DataSource?.Refresh();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out one row of seven columns: six auto-sized columns hold the four boxes and two
        /// buttons, and the seventh takes the remaining width, while the second row fills the
        /// leftover height. The boxes are drop-down lists, so only listed items can be chosen, and
        /// they get tab indexes 0 to 3 ahead of the buttons at 4 and 5.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.cmbAngebotstyp = new ComboBox();
            this.cmbChannel = new ComboBox();
            this.cmbSeller = new ComboBox();
            this.cmbStatus = new ComboBox();
            this.buttonRefresh = new Button();
            this.buttonClear = new Button();
            this.errorProvider = new ErrorProvider(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)this.errorProvider).BeginInit();
            this.SuspendLayout();

            // tableLayoutPanel1
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 7;
            for (var spalte = 0; spalte < 6; spalte++)
            {
                this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            }

            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.cmbAngebotstyp, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.cmbChannel, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.cmbSeller, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.cmbStatus, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.buttonRefresh, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.buttonClear, 5, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(876, 53);
            this.tableLayoutPanel1.TabIndex = 0;

            var tabIndex = 0;
            foreach (var comboBox in new[] { this.cmbAngebotstyp, this.cmbChannel, this.cmbSeller, this.cmbStatus })
            {
                comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
                comboBox.FormattingEnabled = true;
                comboBox.Size = new System.Drawing.Size(200, 21);
                comboBox.TabIndex = tabIndex++;
            }

            this.cmbAngebotstyp.Name = "cmbAngebotstyp";
            this.cmbAngebotstyp.Format += this.EnumFormat;
            this.cmbChannel.Name = "cmbChannel";
            this.cmbSeller.Name = "cmbSeller";
            this.cmbStatus.Name = "cmbStatus";
            this.cmbStatus.Format += this.EnumFormat;

            // buttonRefresh
            this.buttonRefresh.BackColor = System.Drawing.SystemColors.Control;
            this.buttonRefresh.Image = Resources.refresh;
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.Size = new System.Drawing.Size(20, 21);
            this.buttonRefresh.TabIndex = 4;
            this.buttonRefresh.UseVisualStyleBackColor = true;
            this.buttonRefresh.Click += new EventHandler(this.buttonRefresh_Click);

            // buttonClear
            this.buttonClear.BackColor = System.Drawing.SystemColors.Control;
            this.buttonClear.Image = Resources.Abort;
            this.buttonClear.Name = "buttonClear";
            this.buttonClear.Size = new System.Drawing.Size(20, 21);
            this.buttonClear.TabIndex = 5;
            this.buttonClear.UseVisualStyleBackColor = true;
            this.buttonClear.Click += new EventHandler(this.buttonClear_Click);

            // errorProvider
            this.errorProvider.ContainerControl = this;

            // SCXAngeboteFilterControl
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "SCXAngeboteFilterControl";
            this.Size = new System.Drawing.Size(876, 53);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((ISupportInitialize)this.errorProvider).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
