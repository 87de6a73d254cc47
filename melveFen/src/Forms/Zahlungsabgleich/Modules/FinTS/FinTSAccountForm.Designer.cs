using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using privaNix;

namespace melveFen.Forms.Zahlungsabgleich.Modules.FinTS
{
	public partial class FinTSAccountForm
	{
		private IContainer components;

		private cylatroDialogFooter footer;

		private cylatroDialogHeader dlgHeader;

		private ErrorProvider errorProvider;

		private FinTSAccountControl settingsControl;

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
			components = new Container();
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(FinTSAccountForm));
			footer = new cylatroDialogFooter();
			dlgHeader = new cylatroDialogHeader();
			errorProvider = new ErrorProvider(components);
			settingsControl = new FinTSAccountControl();
			((ISupportInitialize)errorProvider).BeginInit();
			base.SuspendLayout();
			footer.BackColor = SystemColors.Control;
			footer.Buttons.Add((cylatroFooterItem)componentResourceManager.GetObject("footer.Buttons"));
			footer.Buttons.Add((cylatroFooterItem)componentResourceManager.GetObject("footer.Buttons1"));
			componentResourceManager.ApplyResources(footer, "footer");
			footer.Name = "footer";
			dlgHeader.BackColor = Color.White;
			dlgHeader.Description = "Hier können Sie FinTS-Parameter anpassen. Bitte beachten Sie dabei, dass es sich hierbei ausschließlich um erfahrenen Anwendern vorbehaltene Einstellungen handelt. Bei falsche Einstellungen können Sie Ihre Bankverbindung verlieren.";
			componentResourceManager.ApplyResources(dlgHeader, "dlgHeader");
			dlgHeader.HelpText = "Klicken Sie auf P für direkte Hilfe zum Formular.";
			dlgHeader.HelpUrl = "";
			dlgHeader.Name = "dlgHeader";
			errorProvider.ContainerControl = this;
			componentResourceManager.ApplyResources(settingsControl, "settingsControl");
			settingsControl.Datasource = null;
			settingsControl.Name = "settingsControl";
			componentResourceManager.ApplyResources(this, "$this");
			base.AutoScaleMode = AutoScaleMode.Font;
			base.Controls.Add(settingsControl);
			base.Controls.Add(dlgHeader);
			base.Controls.Add(footer);
			base.Name = "FinTSAccountFrom";
			((ISupportInitialize)errorProvider).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
