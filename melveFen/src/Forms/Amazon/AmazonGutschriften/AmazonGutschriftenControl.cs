/*
 * Hosts a single AmazonGutschriftenView that fills the control. Its DataSource property passes
 * straight through to the view's ListDatasource and is hidden from designer serialization.
 */
using System.ComponentModel;
using privaNix;

namespace melveFen.Forms.Amazon.AmazonGutschriften
{
    [ToolboxItem(false)]
    public partial class AmazonGutschriftenControl : cylatroUserControl
    {
        public AmazonGutschriftenControl()
        {
            InitializeComponent();
        }


        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AmazonGutschriftenDataSource DataSource
        {
            get => amazonGutschriftenView1.ListDatasource;
            set => amazonGutschriftenView1.ListDatasource = value;
        }
    }
}
