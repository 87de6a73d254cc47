/*
 * A WinForms user control that wraps a MultiPreviewPanelControl and adds a toolbar with a
 * render-data picker button, a view-mode combo box and a toggle for a fullscreen dialog. Most
 * properties forward to the inner panel and, while the fullscreen dialog exists, copy the same
 * value onto it so both views match. The dialog is created on demand and registered in components,
 * so disposing this control disposes it too. It is closed when fullscreen is toggled off or
 * disabled, the control becomes hidden, or the hosting form closes. Setting Template raises
 * ValueChanged, and Template is exposed as IBindableControl<string>.Value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Framework.Core.Tools.Reflection;
using privaNix;
using melveFen.Forms.Templates.Resources;
using prireTec.Templates.Renderer;

namespace melveFen.Forms.Templates.TemplateEditor.Preview
{
    [ToolboxItem(false)]
    public class MultiPreviewControl : cylatroUserControl, IBindableControl<string>
    {
        #region Variables

        /// <summary>
        /// Last flag set assigned to AllowedModes, which decides how many entries the mode combo
        /// box offers.
        /// </summary>
        private MultiPreviewControlModes _allowedModes;
        /// <summary>
        /// Null while no fullscreen dialog is open; when non-null, property setters push their
        /// values to it.
        /// </summary>
        private MultiPreviewFullscreenDialog _fullScreenForm;
        private Func<IRenderData> _renderDataBrowser;

        private IContainer components;
        private TableLayoutPanel tlpMain;
        private Button btnBrowser;
        private MultiPreviewPanelControl ctrlPreview;
        private Label lblBrowser;
        private Label lblMode;
        private ComboBox cmbMode;
        private TableLayoutPanel tableLayoutPanel1;
        private CheckBox cbFullscreen;

        #endregion

        #region Constructors

        public MultiPreviewControl()
        {
            InitializeComponent();
            // InitializeComponent does not create components, and ShowFullscreen and
            // HideFullscreen add to and remove from it, so it must exist first.
            components ??= new Container();
            btnBrowser.Visible = false;
            cmbMode.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbMode.DisplayMember = "Value";
            cmbMode.ValueMember = "Key";
            // Going through the setter hides the browse button and its label until a delegate is
            // supplied.
            RenderDataBrowser = null;
            // Casting -1 sets every bit, so every enum item passes the HasFlag filter in the
            // AllowedModes setter.
            AllowedModes = (MultiPreviewControlModes)(-1);
        }

        #endregion

        #region Methods

        public void InitializeLocalizations()
        {
            lblBrowser.Text = TemplatesResources.MultiPreviewControl_Designelement;
            lblMode.Text = TemplatesResources.MultiPreviewControl_Ansichtsmodus;
            btnBrowser.Text = TemplatesResources.MultiPreviewControl_ObjektWaehlen;
            cbFullscreen.Text = TemplatesResources.MultiPreviewControl_VollbildAnzeigen;
        }

        /// <summary>
        /// A second call only focuses the existing dialog, which is seeded with the current data,
        /// text and modes.
        /// </summary>
        public void ShowFullscreen()
        {
            if (_fullScreenForm != null)
            {
                _fullScreenForm.Focus();
                return;
            }
            _fullScreenForm = new MultiPreviewFullscreenDialog()
            {
                RenderDataBrowser = RenderDataBrowser,
                RenderData = RenderData,
                RenderedText = RenderedText,
                AllowedModes = AllowedModes,
                Mode = Mode
            };
            _fullScreenForm.Show();
            // FindForm returns null before the control is parented; then only hiding or disposing
            // this control closes the dialog.
            var form = FindForm();
            if (form != null)
            {
                // Removing first keeps exactly one handler attached after repeated opens.
                form.FormClosing -= OnFormClosing;
                form.FormClosing += OnFormClosing;
            }
            components.Add(_fullScreenForm);
        }

        /// <summary>
        /// Does nothing when no dialog is open, so it can be called from several places. The dialog
        /// leaves the container before it is disposed.
        /// </summary>
        public void HideFullscreen()
        {
            if (_fullScreenForm != null)
            {
                components.Remove(_fullScreenForm);
                _fullScreenForm.Close();
                _fullScreenForm.Dispose();
                _fullScreenForm = null;
            }
        }

        protected virtual void OnValueChanged()
        {
            ValueChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // Hiding the control, for example with its parent tab, also closes the fullscreen
            // dialog.
            if (!Visible)
            {
                HideFullscreen();
            }
        }

        private void btnBrowser_Click(object sender, EventArgs e)
        {
            // A null result from the delegate clears RenderData in both the panel and any open
            // dialog.
            if (RenderDataBrowser != null)
                RenderData = RenderDataBrowser();
        }

        private void cmbMode_SelectedValueChanged(object sender, EventArgs e)
        {
            object value = ((ComboBox)sender).SelectedValue;
            // SelectedValue is the item's Key. The pattern match skips null, which occurs while
            // DataSource is being cleared or replaced.
            if (value is MultiPreviewControlModes mode)
            {
                ctrlPreview.Mode = mode;
            }
        }

        private void cbFullscreen_CheckedChanged(object sender, EventArgs e)
        {
            if (cbFullscreen.Checked)
            {
                ShowFullscreen();
            }
            else
            {
                HideFullscreen();
            }
        }

        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            HideFullscreen();
        }

        #endregion

        #region Properties

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool EnableFullscreen
        {
            get => cbFullscreen.Visible;
            set
            {
                cbFullscreen.Visible = value;
                // Turning the feature off also closes a dialog that is already open.
                if (!value)
                    HideFullscreen();
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool ReadOnly
        {
            get => ctrlPreview.ReadOnly;
            set => ctrlPreview.ReadOnly = value;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Func<IRenderData, string, string> Renderer
        {
            get => ctrlPreview.Renderer;
            set => ctrlPreview.Renderer = value;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Func<IRenderData> RenderDataBrowser
        {
            get => _renderDataBrowser;
            set
            {
                _renderDataBrowser = value;
                btnBrowser.Visible = lblBrowser.Visible = _renderDataBrowser != null;
                if (_fullScreenForm != null)
                    _fullScreenForm.RenderDataBrowser = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IRenderData RenderData
        {
            get => ctrlPreview.RenderData;
            set
            {
                ctrlPreview.RenderData = value;

                if (_fullScreenForm != null)
                    _fullScreenForm.RenderData = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string Template
        {
            get => ctrlPreview.Value;
            set
            {
                ctrlPreview.Value = value;

                // The dialog receives rendered output, not the template. It is read after
                // ctrlPreview.Value changes, so it reflects the new template.
                if (_fullScreenForm != null)
                    _fullScreenForm.RenderedText = RenderedText;

                // Raised on every assignment, even when the value is unchanged.
                OnValueChanged();
            }
        }

        public string RenderedText => ctrlPreview.RenderedText;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public MultiPreviewControlModes Mode
        {
            get => ctrlPreview.Mode;
            set
            {
                ctrlPreview.Mode = value;
                // The combo box has a source only when two or more modes are allowed. Setting
                // SelectedValue fires cmbMode_SelectedValueChanged, which assigns the same mode to
                // the panel again.
                if (cmbMode.DataSource != null)
                    cmbMode.SelectedValue = value;

                if (_fullScreenForm != null)
                    _fullScreenForm.Mode = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public MultiPreviewControlModes AllowedModes
        {
            get => _allowedModes;
            set
            {
                _allowedModes = value;
                // Keeps the enum items whose key is contained in the flag set. For example, a
                // value combining two modes yields two items and shows the combo box.
                var items = EnumReader.GetEnumItems<MultiPreviewControlModes>()
                    .Where(item => value.HasFlag(item.Key))
                    .ToList();

                switch (items.Count)
                {
                    case 0:
                        cmbMode.DataSource = null;
                        cmbMode.Visible = false;
                        lblMode.Visible = false;
                        break;
                    case 1:
                        cmbMode.DataSource = null;
                        cmbMode.Visible = false;
                        lblMode.Visible = false;
                        // With a single allowed mode there is nothing to choose, so that mode is
                        // forced.
                        Mode = (MultiPreviewControlModes)items[0].Key;
                        break;
                    default:
                        // DisplayMember "Value" and ValueMember "Key", set in the constructor,
                        // apply to this list.
                        var source = new BindingSource(items, null);
                        cmbMode.DataSource = source;
                        cmbMode.Visible = true;
                        lblMode.Visible = true;
                        // If the current mode is no longer allowed, the first allowed item becomes
                        // the mode.
                        if (!value.HasFlag(Mode))
                            Mode = (MultiPreviewControlModes)items[0].Key;
                        break;
                }

                if (_fullScreenForm != null)
                    _fullScreenForm.AllowedModes = value;
            }
        }

        string IBindableControl<string>.Value
        {
            get => Template;
            set => Template = value;
        }

        #endregion

        #region Events

        public event EventHandler<EventArgs> ValueChanged;

        #endregion

        /// <summary>
        /// Disposing components also disposes any fullscreen dialog still open.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// The preview fills the first row at 100 percent and the toolbar row auto-sizes. Toolbar
        /// columns hold the browse label, the browse button, the mode label, a 140-pixel combo box,
        /// the fullscreen toggle and a filler.
        /// </summary>
        private void InitializeComponent()
        {
            tlpMain = new TableLayoutPanel();
            ctrlPreview = new MultiPreviewPanelControl();
            tableLayoutPanel1 = new TableLayoutPanel();
            cmbMode = new ComboBox();
            lblBrowser = new Label();
            lblMode = new Label();
            btnBrowser = new Button();
            cbFullscreen = new CheckBox();
            tlpMain.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // tlpMain
            // 
            tlpMain.AutoSize = true;
            tlpMain.ColumnCount = 1;
            tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpMain.Controls.Add(ctrlPreview, 0, 0);
            tlpMain.Controls.Add(tableLayoutPanel1, 0, 1);
            tlpMain.Dock = DockStyle.Fill;
            tlpMain.Location = new Point(0, 0);
            tlpMain.Margin = new Padding(0);
            tlpMain.Name = "tlpMain";
            tlpMain.RowCount = 2;
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpMain.RowStyles.Add(new RowStyle());
            tlpMain.Size = new Size(790, 410);
            tlpMain.TabIndex = 0;
            // 
            // ctrlPreview
            // 
            ctrlPreview.AutoSize = true;
            ctrlPreview.Dock = DockStyle.Fill;
            ctrlPreview.Location = new Point(2, 2);
            ctrlPreview.Margin = new Padding(2, 2, 2, 2);
            ctrlPreview.Mode = MultiPreviewControlModes.ModePlain;
            ctrlPreview.Name = "ctrlPreview";
            ctrlPreview.RenderData = null;
            ctrlPreview.Size = new Size(786, 377);
            ctrlPreview.TabIndex = 1;
            ctrlPreview.Value = null;
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.AutoSize = true;
            tableLayoutPanel1.ColumnCount = 6;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 140F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(cmbMode, 3, 0);
            tableLayoutPanel1.Controls.Add(lblBrowser, 0, 0);
            tableLayoutPanel1.Controls.Add(lblMode, 2, 0);
            tableLayoutPanel1.Controls.Add(btnBrowser, 1, 0);
            tableLayoutPanel1.Controls.Add(cbFullscreen, 4, 0);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(0, 381);
            tableLayoutPanel1.Margin = new Padding(0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 1;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Size = new Size(790, 29);
            tableLayoutPanel1.TabIndex = 6;
            // 
            // cmbMode
            // 
            cmbMode.Dock = DockStyle.Fill;
            cmbMode.FormattingEnabled = true;
            cmbMode.Location = new Point(276, 3);
            cmbMode.Name = "cmbMode";
            cmbMode.Size = new Size(134, 21);
            cmbMode.TabIndex = 3;
            cmbMode.SelectedValueChanged += cmbMode_SelectedValueChanged;
            // 
            // lblBrowser
            // 
            lblBrowser.AutoSize = true;
            lblBrowser.Dock = DockStyle.Fill;
            lblBrowser.Location = new Point(3, 3);
            lblBrowser.Margin = new Padding(3);
            lblBrowser.Name = "lblBrowser";
            lblBrowser.Size = new Size(80, 23);
            lblBrowser.TabIndex = 1;
            lblBrowser.Text = "Designelement:";
            lblBrowser.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblMode
            // 
            lblMode.AutoSize = true;
            lblMode.Dock = DockStyle.Fill;
            lblMode.Location = new Point(189, 3);
            lblMode.Margin = new Padding(3);
            lblMode.Name = "lblMode";
            lblMode.Size = new Size(81, 23);
            lblMode.TabIndex = 2;
            lblMode.Text = "Ansichtsmodus:";
            lblMode.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // btnBrowser
            // 
            btnBrowser.AutoSize = true;
            btnBrowser.Dock = DockStyle.Fill;
            btnBrowser.Location = new Point(89, 3);
            btnBrowser.Name = "btnBrowser";
            btnBrowser.Size = new Size(94, 23);
            btnBrowser.TabIndex = 0;
            btnBrowser.Text = "Objekt &wählen...";
            btnBrowser.UseVisualStyleBackColor = true;
            btnBrowser.Click += btnBrowser_Click;
            // 
            // cbFullscreen
            // 
            cbFullscreen.Appearance = Appearance.Button;
            cbFullscreen.AutoSize = true;
            cbFullscreen.Dock = DockStyle.Fill;
            cbFullscreen.Location = new Point(416, 3);
            cbFullscreen.Name = "cbFullscreen";
            cbFullscreen.Size = new Size(96, 23);
            cbFullscreen.TabIndex = 4;
            cbFullscreen.Text = "Vollbild anzeigen";
            cbFullscreen.UseVisualStyleBackColor = true;
            cbFullscreen.CheckedChanged += cbFullscreen_CheckedChanged;
            // 
            // MultiPreviewControl
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(tlpMain);
            Margin = new Padding(2);
            Name = "MultiPreviewControl";
            Size = new Size(790, 410);
            tlpMain.ResumeLayout(false);
            tlpMain.PerformLayout();
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
