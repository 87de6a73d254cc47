/*
 * Shows the returns view as a borderless form that the view fills. The constructor builds the
 * controls and then gives the view a view model backed by a new repository. refreshData passes
 * refresh requests on to that view model.
 */
using System.Drawing;
using System.Windows.Forms;
using melveFen.Forms.Amazon.AmazonRetouren;
using prireTec.classes.Models.Amazon.Retouren;
using prireTec.classes.Models.Artikelbilder;

namespace melveFen.Forms.Amazon.AmazonRetouren
{
    public class AmazonRetour : talteNor.cylatroForm.cylatroForm, talteNor.cylatroForm.IRefreshAble
    {
        private System.ComponentModel.IContainer components;
        private AmazonRetourenView amazonRetourenView1;

        public AmazonRetour()
        {
            InitializeComponent();
            // This must follow InitializeComponent, because that is where amazonRetourenView1 is
            // created.
            amazonRetourenView1.ViewModel = new AmazonRetourenViewModel(new AmazonRetourenRepository());
        }

        public void refreshData()
        {
            amazonRetourenView1.ViewModel.RefreshData();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.amazonRetourenView1 = new AmazonRetourenView();
            this.SuspendLayout();
            // 
            // amazonRetourenView1
            // 
            this.amazonRetourenView1.Dock = DockStyle.Fill;
            this.amazonRetourenView1.Location = new Point(0, 0);
            this.amazonRetourenView1.Name = "amazonRetourenView1";
            this.amazonRetourenView1.Size = new Size(928, 511);
            this.amazonRetourenView1.TabIndex = 0;
            // 
            // AmazonRetour
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(928, 511);
            this.Controls.Add(this.amazonRetourenView1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "AmazonRetour";
            this.Text = "";
            this.ResumeLayout(false);
        }
    }

    
}
