namespace melveFen.Forms.Einkauf.Lieferantenverwaltung.TorveTo.Views
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class LagerzuweisungView : UserControl
    {
        private IContainer components;
        private TableLayoutPanel _tlpLager;
        private Button _btnActivate;
        private Button _btnDeactivate;
        private Button _btnBestandsabgleich;
        private ErrorProvider _errorProvider;

        #region Actions

        public Action BestandsabgleichAction { get; set; }

        public Action ZuweisenAction { get; set; }

        public Action ZuweisungAufhebenAction { get; set; }

        #endregion

        public LagerzuweisungView()
        {
            InitializeComponent();

            InitBindings();
        }

        public bool IsActive
        {
            get => !_btnActivate.Visible && _btnDeactivate.Visible;
            set
            {
                _btnActivate.Visible   = !value;
                _btnDeactivate.Visible = value;

                _btnBestandsabgleich.Enabled = value;
            }
        }

        private void InitBindings()
        {
            _btnBestandsabgleich.Click      += OnBestandsabgleichAction;
            _btnActivate.Click              += OnZuweisenAction;
            _btnDeactivate.Click            += OnZuwseisungAufhebenAction;
        }

        public Button BtnActivate => _btnActivate;

        public Button BtnDeactivate => _btnDeactivate;

        public Button BtnBestandsabgleich => _btnBestandsabgleich;

        public ErrorProvider ErrorProvider => _errorProvider;

        private void OnBestandsabgleichAction(object sender, EventArgs eventArgs)
        {
            BestandsabgleichAction?.Invoke();
        }

        private void OnZuweisenAction(object sender, EventArgs eventArgs)
        {
            ZuweisenAction?.Invoke();
        }

        private void OnZuwseisungAufhebenAction(object sender, EventArgs eventArgs)
        {
            ZuweisungAufhebenAction?.Invoke();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._tlpLager = new System.Windows.Forms.TableLayoutPanel();
            this._btnActivate = new System.Windows.Forms.Button();
            this._btnDeactivate = new System.Windows.Forms.Button();
            this._btnBestandsabgleich = new System.Windows.Forms.Button();
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this._tlpLager.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // _tlpLager
            // 
            this._tlpLager.AutoSize = true;
            this._tlpLager.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._tlpLager.ColumnCount = 3;
            this._tlpLager.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._tlpLager.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this._tlpLager.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this._tlpLager.Controls.Add(this._btnActivate, 1, 0);
            this._tlpLager.Controls.Add(this._btnDeactivate, 1, 0);
            this._tlpLager.Controls.Add(this._btnBestandsabgleich, 2, 0);
            this._tlpLager.Dock = System.Windows.Forms.DockStyle.Fill;
            this._tlpLager.Location = new System.Drawing.Point(0, 0);
            this._tlpLager.Margin = new System.Windows.Forms.Padding(4);
            this._tlpLager.Name = "_tlpLager";
            this._tlpLager.RowCount = 1;
            this._tlpLager.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tlpLager.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this._tlpLager.Size = new System.Drawing.Size(589, 214);
            this._tlpLager.TabIndex = 1;
            // 
            // _btnActivate
            // 
            this._btnActivate.AutoSize = true;
            this._btnActivate.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._btnActivate.Dock = System.Windows.Forms.DockStyle.Top;
            this._btnActivate.Location = new System.Drawing.Point(507, 4);
            this._btnActivate.Margin = new System.Windows.Forms.Padding(4);
            this._btnActivate.Name = "_btnActivate";
            this._btnActivate.Size = new System.Drawing.Size(78, 27);
            this._btnActivate.TabIndex = 8;
            this._btnActivate.Text = "&Zuweisen";
            this._btnActivate.UseVisualStyleBackColor = true;
            // 
            // _btnDeactivate
            // 
            this._btnDeactivate.AutoSize = true;
            this._btnDeactivate.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._btnDeactivate.Dock = System.Windows.Forms.DockStyle.Top;
            this._btnDeactivate.Location = new System.Drawing.Point(350, 3);
            this._btnDeactivate.Name = "_btnDeactivate";
            this._btnDeactivate.Size = new System.Drawing.Size(150, 27);
            this._btnDeactivate.TabIndex = 8;
            this._btnDeactivate.Text = "Zuweisung &aufheben";
            this._btnDeactivate.UseVisualStyleBackColor = true;
            this._btnDeactivate.Visible = false;
            // 
            // _btnBestandsabgleich
            // 
            this._btnBestandsabgleich.AutoSize = true;
            this._btnBestandsabgleich.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._btnBestandsabgleich.Dock = System.Windows.Forms.DockStyle.Top;
            this._btnBestandsabgleich.Location = new System.Drawing.Point(4, 39);
            this._btnBestandsabgleich.Margin = new System.Windows.Forms.Padding(4);
            this._btnBestandsabgleich.Name = "_btnBestandsabgleich";
            this._btnBestandsabgleich.Size = new System.Drawing.Size(339, 27);
            this._btnBestandsabgleich.TabIndex = 9;
            this._btnBestandsabgleich.Text = "Bestände abgleichen";
            this._btnBestandsabgleich.UseVisualStyleBackColor = true;
            // 
            // _errorProvider
            // 
            this._errorProvider.ContainerControl = this;
            // 
            // LagerzuweisungView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this._tlpLager);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "LagerzuweisungView";
            this.Size = new System.Drawing.Size(589, 214);
            this._tlpLager.ResumeLayout(false);
            this._tlpLager.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
