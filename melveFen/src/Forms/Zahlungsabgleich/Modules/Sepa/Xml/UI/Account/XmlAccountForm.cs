/*
 * Settings dialog form for an XML account, with a general tab and a debugging tab. The general tab
 * binds the name and description text boxes to the view model. The debugging tab's button is
 * exposed as an action that the controller subscribes to. The footer offers only accept and
 * cancel, and all visible texts come from the localized resources.
 */
using System;
using System.ComponentModel;
using CYLATRO.Wawi.Contracts;
using talteNor.Actions;
using melveFen.Forms.Binder;
using melveFen.Forms.Zahlungsabgleich.Modules.Common;
using melveFen.Forms.Zahlungsabgleich.Resources;
using privaNix;
using privaNix.Dialog;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.Xml.UI.Account
{
    internal sealed partial class XmlAccountForm : ZaBaseForm, IForm<XmlAccountForm, XmlAccountViewModel>, ILocalizable
    {
        /// <summary>
        /// Bound to the test-file button, so the controller can react to clicks without accessing
        /// the button.
        /// </summary>
        private readonly SimpleAction _actionTestdateiLaden = new SimpleAction();

        /// <summary>
        /// InitializeComponent must run first because every later step uses the controls it
        /// creates. Localization runs last so its texts replace those from the designer resources.
        /// </summary>
        public XmlAccountForm()
        {
            InitializeComponent();
            InitializeFooterButtons();
            cylatroDialogFooter1.AssignToForm(this);
            _actionTestdateiLaden.Bind(btnTestdateiLaden);
            InitializeLocalizations();
        }

        public ISimpleAction ActionTestdateiLaden => _actionTestdateiLaden;

        /// <summary>
        /// Hidden from the designer so that the view model is never written into designer code.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public XmlAccountViewModel DataSource
        {
            get => this.GetDataSource();
            set => this.SetDataSource(value);
        }

        /// <summary>
        /// Links Bezeichnung to the account name box and Beschreibung to the description box.
        /// </summary>
        protected override void InitializeBinding()
        {
            this.GetBinder()
                .Bind(model => model.Bezeichnung, tbAccountName)
                .Bind(model => model.Beschreibung, tbDescription);
        }

        private void InitializeFooterButtons()
        {
            // Clearing first leaves exactly the accept and cancel buttons, whatever the footer
            // held before.
            cylatroDialogFooter1.Buttons.Clear();
            cylatroDialogFooter1.Buttons.Add(new cylatroFooterItem {Type = cylatroFooterType.Accept});
            cylatroDialogFooter1.Buttons.Add(new cylatroFooterItem {Type = cylatroFooterType.Cancel});
        }

        public void InitializeLocalizations()
        {
            cylatroDialogHeader1.HeaderTitle = ZahlungResources.XmlAccountForm_Header_Title;
            cylatroDialogHeader1.HeaderDescription = ZahlungResources.XmlAccountForm_Header_Description;
            cylatroDialogHeader1.HelpText = ZahlungResources.XmlAccountForm_Header_Documentation;
            cylatroDialogHeader1.HelpUrl = ZahlungResources.XmlAccountForm_Header_HelpUrl;
            cylatroDialogHeader1.IconImage = Properties.Resources.jtlicon;
            // Tab Debugging
            tpDebug.Text = ZahlungResources.XmlAccountForm_TabPanel_Debugging;
            btnTestdateiLaden.Text = ZahlungResources.XmlAccountForm_Button_OpenTestfile;
            lblTestfile.Text = ZahlungResources.XmlAccountForm_Label_OpenTestfile;

            // Tab Allgemein
            tpCommon.Text = ZahlungResources.XmlAccountForm_TabPage_Common;
            lblText.Text = ZahlungResources.XmlAccountForm_Label_Common;
            lblTitle.Text = ZahlungResources.XmlAccountForm_Label_Title;
            lblDescription.Text = ZahlungResources.XmlAccountForm_Label_Description;
            // The window caption reuses the header title.
            Text = ZahlungResources.XmlAccountForm_Header_Title;
        }
    }
}
