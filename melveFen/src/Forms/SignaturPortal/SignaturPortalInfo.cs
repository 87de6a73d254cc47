/*
 * An info dialog that closes through its OK button or, because of form-level key preview, the
 * Escape key.
 */
using System;
using System.Windows.Forms;

namespace melveFen.Forms.SignaturPortal
{
	public partial class SignaturPortalInfo : Form
	{

		public SignaturPortalInfo()
		{
			InitializeComponent();
		}

		private void SignaturPortalInfo_KeyPress(object sender, KeyPressEventArgs e)
		{
			if(e.KeyChar == Convert.ToChar(Keys.Escape)) Close();
		}
	}
}
