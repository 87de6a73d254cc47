/*
 * Drop-down control bound to the values EnumReader returns for VersandDurch, exposing the selected
 * entry.
 */
using System.ComponentModel;
using System.Windows.Forms;
using privaNix;
using CYLATRO.Framework.Core.Tools.Reflection;

namespace melveFen.Forms.Amazon.AmazonBusiness
{
    [ToolboxItem(false)]
    public partial class VersandDruchAendern : cylatroUserControl
    {
        public VersandDruchAendern()
        {
            InitializeComponent();
            cbVersandDurch.DataSource = EnumReader.GetValues<prireTec.classes.solsaTec.cylatroPf_amazon_angebot_extBase.VersandDurch>();
        }

        /// <summary>
        /// The DropDownList style limits choices to the bound list, and this cast expects its items
        /// to be EnumValue.
        /// </summary>
        public EnumValue VersandDurch => (EnumValue)cbVersandDurch.SelectedItem;
    }
}
