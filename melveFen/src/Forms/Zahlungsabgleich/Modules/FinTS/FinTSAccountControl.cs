/*
 * A user control for one FinTS account: a password box and a checkbox whose values are tied to a
 * FinTSAccountDatasource through an ObjectBinder. The constructor must run InitializeComponent
 * first, because the binder needs the errorProvider created there. The bindings are registered
 * before any datasource is assigned. The Datasource setter then hands the object to the binder and
 * shows or hides the password group.
 */
using System.ComponentModel;
using System.Windows.Forms;
using talteNor.Binding;
using privaNix;

namespace melveFen.Forms.Zahlungsabgleich.Modules.FinTS
{
	public partial class FinTSAccountControl : cylatroUserControl
	{
		private readonly ObjectBinder<FinTSAccountControl, FinTSAccountDatasource> binder;

		public FinTSAccountDatasource Datasource
		{
			get
			{
				return binder.DataSource;
			}
			set
			{
				binder.DataSource = value;
				// A null datasource leaves the password group's visibility as it was. Otherwise,
				// HasPassword is read only at this moment.
				if (value != null)
				{
					gbPassword.Visible = value.HasPassword;
				}
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string PasswordGroupBoxDisplayText
		{
			get
			{
				return gbPassword.Text;
			}
			set
			{
				gbPassword.Text = value;
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string Password
		{
			get
			{
				return tbPassword.Text;
			}
			set
			{
				tbPassword.Text = value;
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool VorgemerkteUmsaetzeAbholen
		{
			get
			{
				return cbReadOut.Checked;
			}
			set
			{
				cbReadOut.Checked = value;
			}
		}

		public FinTSAccountControl()
		{
			InitializeComponent();
			binder = new ObjectBinder<FinTSAccountControl, FinTSAccountDatasource>(this, errorProvider);
			InitializeBindings();
			tbInfo.Text = "";
		}

		private void InitializeBindings()
		{
			// Each Bind call pairs a datasource property with the control property of the same
			// meaning, and lists the input controls involved, if any.
			binder.Bind<string>((FinTSAccountDatasource x) => x.Password, (FinTSAccountControl x) => x.Password, new Control[]
			{
				tbPassword
			});
			// No control is listed here, because the text only sets the password group box
			// caption.
			binder.Bind<string>((FinTSAccountDatasource x) => x.PasswordGroupBoxDisplayString, (FinTSAccountControl x) => x.PasswordGroupBoxDisplayText, new Control[0]);
			binder.Bind<bool>((FinTSAccountDatasource x) => x.VorgemerkteUmsaetzeAbholen, (FinTSAccountControl x) => x.VorgemerkteUmsaetzeAbholen, new Control[]
			{
				cbReadOut
			});
		}
	}
}
