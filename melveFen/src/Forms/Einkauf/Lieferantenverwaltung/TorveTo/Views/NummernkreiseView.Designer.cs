namespace melveFen.Forms.Einkauf.Lieferantenverwaltung.TorveTo.Views
{
    using System.ComponentModel;
    using System.Windows.Forms;

    [ToolboxItem(false)]
    public class NummernkreiseView : UserControl
    {
        private IContainer components;

        private melveFen.Forms.TorveTo.Forms.FormBase _nummernkreiseForm;

        public NummernkreiseView()
        {
            InitializeComponent();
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this._nummernkreiseForm = new melveFen.Forms.TorveTo.Forms.FormBase();
            this.SuspendLayout();
            // 
            // _nummernkreiseForm
            // 
            this._nummernkreiseForm.AutoSize = true;
            this._nummernkreiseForm.Dock = System.Windows.Forms.DockStyle.Fill;
            this._nummernkreiseForm.IsEnabled = true;
            this._nummernkreiseForm.Location = new System.Drawing.Point(0, 0);
            this._nummernkreiseForm.Margin = new System.Windows.Forms.Padding(1);
            this._nummernkreiseForm.Name = "_nummernkreiseForm";
            this._nummernkreiseForm.Size = new System.Drawing.Size(350, 277);
            this._nummernkreiseForm.TabIndex = 2;
            // 
            // NummernkreiseView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._nummernkreiseForm);
            this.Name = "NummernkreiseView";
            this.Size = new System.Drawing.Size(350, 277);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
