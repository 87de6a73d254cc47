/*
 * A dialog that hosts FinTSAccountControl and forwards Datasource to it, so callers set and read
 * the values through the form.
 */
using System.Windows.Forms;
using talteNor.cylatroForm;
using privaNix;

namespace melveFen.Forms.Zahlungsabgleich.Modules.FinTS
{
	public partial class FinTSAccountForm : cylatroForm
	{
		public FinTSAccountDatasource Datasource
		{
			get
			{
				return settingsControl.Datasource;
			}
			set
			{
				settingsControl.Datasource = value;
			}
		}

		public FinTSAccountForm()
		{
			InitializeComponent();
			InitializeFooter();
		}

		private void InitializeFooter()
		{
			// Giving the footer buttons these results lets a modal dialog close with OK or Cancel.
			footer.getButton(cylatroFooterType.Ok).DialogResult = DialogResult.OK;
			footer.getButton(cylatroFooterType.Cancel).DialogResult = DialogResult.Cancel;
		}
	}
}
