/*
 * A generic details control that holds one INotifyPropertyChanged object and binds it through a
 * SimpleObjectBinder, which the constructor builds with this control and its ErrorProvider.
 * Setting Datasource stores the value, gives it to the binder, and then invokes the
 * DatasourceChanged callback. Subclasses can reach the protected Binder.
 */
#region Imports

using System;
using System.ComponentModel;
using System.Windows.Forms;
using privaNix;

#endregion

namespace melveFen.Forms.TorveTo.Forms
{
    [ToolboxItem(false)]
    public class DetailsControlBase<T> : cylatroUserControl where T : class, INotifyPropertyChanged
    {
        private T _datasource;

        public DetailsControlBase()
        {
            InitializeComponent();

            // Must follow InitializeComponent, so that errorProvider1 already exists.
            Binder = new melveFen.Forms.Binder.SimpleObjectBinder<T>(this, errorProvider1);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual T Datasource
        {
            get => _datasource;
            set
            {
                _datasource = value;
                Binder.DataSource = value;

                // Runs after the binder already holds the new value, and is skipped when no
                // callback is set.
                DatasourceChanged?.Invoke();
            }
        }

        protected melveFen.Forms.Binder.SimpleObjectBinder<T> Binder;
        /// <summary>
        /// A public delegate field, so assigning to it with = replaces any earlier handler.
        /// </summary>
        public Action DatasourceChanged;

        #region Disposing

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion Disposing

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            errorProvider1 = new ErrorProvider(components);
            ((ISupportInitialize)errorProvider1).BeginInit();
            SuspendLayout();
            // 
            // errorProvider1
            // 
            errorProvider1.ContainerControl = this;
            // 
            // DetailsControlBase
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            Margin = new Padding(4, 5, 4, 5);
            Name = "DetailsControlBase";
            Size = new System.Drawing.Size(1524, 768);
            ((ISupportInitialize)errorProvider1).EndInit();
            ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components;
        private ErrorProvider errorProvider1;

        #endregion Component Designer generated code
    }
}
