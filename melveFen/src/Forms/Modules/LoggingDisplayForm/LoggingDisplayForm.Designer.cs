using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using privaNix;

namespace melveFen.Forms.Modules.LoggingDisplayForm
{
	public class LoggingDisplayForm : talteNor.cylatroForm.cylatroForm
	{
		private IContainer components;

		private cylatroDialogFooter _cylatroDialogFooter;

		private cylatroDialogHeader _cylatroDialogHeader;

		private Panel panel1;

		private readonly Dictionary<TabPage, string> _tabPageToMessageDict = new Dictionary<TabPage, string>();

		private readonly Dictionary<TabPage, string> _tabPageToTitleDict = new Dictionary<TabPage, string>();

		private int _state;

		private string _dialogHeaderDescriptionText;

		private string _dialogHeaderText;

		private string _initialTabText;

		private UserControl _myUserControl;

		private TabControl _tabControl;

		protected override void Dispose(bool disposing)
		{
			if (disposing
				&& components != null)
				components.Dispose();

			base.Dispose(disposing);
		}

		/// <summary>
		/// Wird aufgerufen wenn der Designer-Code initialisieren soll.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(LoggingDisplayForm));
			this._cylatroDialogFooter = new cylatroDialogFooter();
			this._cylatroDialogHeader = new cylatroDialogHeader();
			this.panel1 = new Panel();
			this.SuspendLayout();
			// 
			// _cylatroDialogFooter
			// 
			this._cylatroDialogFooter.BackColor = System.Drawing.SystemColors.Control;
			this._cylatroDialogFooter.Dock = DockStyle.Bottom;
			this._cylatroDialogFooter.Location = new System.Drawing.Point(0, 398);
			this._cylatroDialogFooter.Name = "_cylatroDialogFooter";
			this._cylatroDialogFooter.Size = new System.Drawing.Size(831, 42);
			this._cylatroDialogFooter.TabIndex = 0;
			this._cylatroDialogFooter.Text = "cylatroDialogFooter1";
			// 
			// _cylatroDialogHeader
			// 
			this._cylatroDialogHeader.BackColor = System.Drawing.Color.White;
			this._cylatroDialogHeader.Description = "";
			this._cylatroDialogHeader.Dock = DockStyle.Top;
			this._cylatroDialogHeader.HelpImage = null;
			this._cylatroDialogHeader.HelpText = "";
			this._cylatroDialogHeader.HelpUrl = "";
			this._cylatroDialogHeader.Location = new System.Drawing.Point(0, 0);
			this._cylatroDialogHeader.Margin = new Padding(0);
			this._cylatroDialogHeader.Name = "_cylatroDialogHeader";
			this._cylatroDialogHeader.Size = new System.Drawing.Size(831, 50);
			this._cylatroDialogHeader.TabIndex = 1;
			this._cylatroDialogHeader.TextImage = (System.Drawing.Image)resources.GetObject("_cylatroDialogHeader.TextImage");
			this._cylatroDialogHeader.TextResourceName = "";
			// 
			// panel1
			// 
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 50);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(831, 348);
			this.panel1.TabIndex = 2;
			// 
			// LoggingDisplayForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(831, 440);
			this.Controls.Add(this.panel1);
			this.Controls.Add(_cylatroDialogHeader);
			this.Controls.Add(this._cylatroDialogFooter);
			this.MinimumSize = new System.Drawing.Size(847, 478);
			this.Name = "LoggingDisplayForm";
			this.ResumeLayout(false);
		}

		#region Constructors

		/// <summary>
		/// Standard-Konstruktor.
		/// </summary>
		public LoggingDisplayForm(params cylatroFooterType[] footerTypes)
		{
			InitializeComponent();

			DoubleBuffered = true;

			Text = "Systemlog";

			this._cylatroDialogFooter.setButtonsDynamically(footerTypes);
		}

		#endregion

		#region Methods

		public void addListeMeldungen(string tabPageText, string dialogHeaderText, string dialogHeaderDescription, IEnumerable<string> messageEnumerable, string headerMeldung)
		{
			var msgLV = new ListeMeldungenUserControl();

			msgLV.Fill(messageEnumerable, headerMeldung);

			AddUserControl(tabPageText, dialogHeaderText, dialogHeaderDescription, msgLV);
		}

		public void addListeTitelMeldungen(string tabPageText, string dialogHeaderText, string dialogHeaderDescription, IEnumerable<TitleMessagePair> titleMessagePairEnumerable, string headerTitel, string headerMeldung)
		{
			var msgLV = new ListeTitelMeldungenUserControl();

			msgLV.Fill(titleMessagePairEnumerable, headerTitel, headerMeldung);

			AddUserControl(tabPageText, dialogHeaderText, dialogHeaderDescription, msgLV);
		}

		private void AddUserControl(string tabPageText, string dialogHeaderText, string dialogHeaderDescription, UserControl msgLV)
		{
			msgLV.Dock = DockStyle.Fill;

			switch (_state)
			{
				case 0:
					panel1.Controls.Add(_myUserControl = msgLV);
					_initialTabText = tabPageText;
					_cylatroDialogHeader.Text = _dialogHeaderText = dialogHeaderText;
					_cylatroDialogHeader.Description = _dialogHeaderDescriptionText = dialogHeaderDescription;
					break;

				default:
					if (_state == 1)
					{
						panel1.Controls.Remove(_myUserControl);
						_tabControl = new TabControl {Dock = DockStyle.Fill};

						// ReSharper disable once RedundantDelegateCreation
						_tabControl.SelectedIndexChanged += (c, e) => setDialogHeaderDescription();
						// ReSharper disable once RedundantDelegateCreation
						Shown += (c, e) => setDialogHeaderDescription();

						var tp = new TabPage
						{
							Text = _initialTabText,
							UseVisualStyleBackColor = true
						};
						_tabPageToTitleDict.Add(tp, _dialogHeaderText);
						_tabPageToMessageDict.Add(tp, _dialogHeaderDescriptionText);
						tp.Controls.Add(_myUserControl);
						_tabControl.Controls.Add(tp);
						panel1.Controls.Add(_tabControl);
					}

					var tabPage = new TabPage
					{
						Text = tabPageText,
						UseVisualStyleBackColor = true
					};
					_tabPageToTitleDict.Add(tabPage, dialogHeaderText);
					_tabPageToMessageDict.Add(tabPage, dialogHeaderDescription);

					tabPage.Controls.Add(msgLV);
					_tabControl.Controls.Add(tabPage);
					break;
			}

			++_state;
		}

		// ReSharper disable once InconsistentNaming
		private void setDialogHeaderDescription()
		{
			_cylatroDialogHeader.Text = _tabPageToTitleDict[_tabControl.SelectedTab];
			_cylatroDialogHeader.Description = _tabPageToMessageDict[_tabControl.SelectedTab];
		}

		#endregion
	}
}
