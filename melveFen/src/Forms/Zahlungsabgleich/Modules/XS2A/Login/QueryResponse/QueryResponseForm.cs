/*
 * A modal dialog that shows a bank's query message and takes either typed text or one pick from a
 * list. The constructor builds the controls and attaches the footer to the form. InitializeBinding
 * binds the message and response text boxes to the data source. Depending on
 * ChooseFromMultipleMode, it then fills and shows the list or the text box and hides the other.
 * Picking in the list writes the chosen model back to the data source, and the controller reads it
 * there after the dialog closes.
 */
using System.ComponentModel;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using talteNor.Binding;
using privaNix;
using privaNix.Dialog;
using melveFen.Forms.Binder;
using melveFen.Forms.Zahlungsabgleich.Resources;

namespace melveFen.Forms.Zahlungsabgleich.Modules.XS2A.Login.QueryResponse
{
    internal class QueryResponseForm : BaseForm, IForm<QueryResponseForm, QueryResponseDataSource>
    {
        private IContainer components;
        private cylatroDialogHeader dialogHeader;
        private cylatroDialogFooter dialogFooter;
        private TableLayoutPanel tableLayoutPanel1;
        private GroupBox groupBoxMessage;
        private TextBox textMessage;
        private GroupBox groupBoxUserResponse;
        private TextBox textUserResponse;
        private GroupBox groupBoxQueryChoices;
        private ListBox listboxQueryChoices;

        #region Constructors

        [MethodImpl(MethodImplOptions.NoInlining)]
        public QueryResponseForm()
        {
            InitializeComponent();

            // Must follow InitializeComponent, because dialogFooter is only created there.
            dialogFooter.AssignToForm(this);
        }

        #endregion Constructors

        #region Overrides

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void InitializeBinding()
        {
            base.InitializeBinding();

            // DataSource must already be set when this runs, since the mode branch below reads it.
            var binder = this.GetBinder();

            binder.Bind(model => model.Message, textMessage);
            binder.Bind(model => model.UserResponse, textUserResponse);

            if (DataSource.ChooseFromMultipleMode)
            {
                listboxQueryChoices.DataSource = DataSource.QueryChoiceModels;
                listboxQueryChoices.DisplayMember = nameof(QueryChoiceModel.DisplayString);
                // Index 0 agrees with the data source, whose setter already picked the first
                // choice.
                listboxQueryChoices.SelectedIndex = 0;
                // The handler is attached after the initial selection, so setting up the list does
                // not write back to the data source.
                listboxQueryChoices.SelectedIndexChanged += (_, _) =>
                    DataSource.SelectedQueryChoice = (QueryChoiceModel)listboxQueryChoices.SelectedItem;

                // Only one of the two input groups stays visible, matching what the controller
                // reads back.
                groupBoxUserResponse.Visible = false;
            }
            else
            {
                groupBoxQueryChoices.Visible = false;
            }

            // A blank heading leaves the header text from the designer resources and the empty
            // description set there.
            if (!string.IsNullOrWhiteSpace(DataSource.QueryHeading))
            {
                dialogHeader.Text = DataSource.QueryHeading;
                dialogHeader.Description = ZahlungResources.QueryResponseForm_InitializeBinding_Ihre_Bank_erfordert_für_den_XS2A_Login_eine_zusätzliche_Eingabe_;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Overrides

        #region Methods

        /// <summary>
        /// Hidden from the designer and the property grid, so the value is never serialized into
        /// InitializeComponent.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public QueryResponseDataSource DataSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => this.GetDataSource();
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => this.SetDataSource(value);
        }

        #endregion Methods

        #region Windows Forms Designer

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(QueryResponseForm));
            this.dialogHeader = new privaNix.cylatroDialogHeader();
            this.dialogFooter = new privaNix.cylatroDialogFooter();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBoxMessage = new System.Windows.Forms.GroupBox();
            this.textMessage = new System.Windows.Forms.TextBox();
            this.groupBoxUserResponse = new System.Windows.Forms.GroupBox();
            this.textUserResponse = new System.Windows.Forms.TextBox();
            this.groupBoxQueryChoices = new System.Windows.Forms.GroupBox();
            this.listboxQueryChoices = new System.Windows.Forms.ListBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.groupBoxMessage.SuspendLayout();
            this.groupBoxUserResponse.SuspendLayout();
            this.groupBoxQueryChoices.SuspendLayout();
            this.SuspendLayout();
            // 
            // dialogHeader
            // 
            resources.ApplyResources(this.dialogHeader, "dialogHeader");
            this.dialogHeader.Description = "";
            this.dialogHeader.HelpText = "#952";
            this.dialogHeader.HelpUrl = null;
            this.dialogHeader.Name = "dialogHeader";
            // 
            // dialogFooter
            // 
            this.dialogFooter.BackColor = System.Drawing.SystemColors.Control;
            this.dialogFooter.Buttons.Add((privaNix.cylatroFooterItem)resources.GetObject("dialogFooter.Buttons"));
            this.dialogFooter.Buttons.Add((privaNix.cylatroFooterItem)resources.GetObject("dialogFooter.Buttons1"));
            resources.ApplyResources(this.dialogFooter, "dialogFooter");
            this.dialogFooter.Name = "dialogFooter";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.groupBoxMessage, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.groupBoxUserResponse, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.groupBoxQueryChoices, 0, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // groupBoxMessage
            // 
            resources.ApplyResources(this.groupBoxMessage, "groupBoxMessage");
            this.groupBoxMessage.Controls.Add(this.textMessage);
            this.groupBoxMessage.Name = "groupBoxMessage";
            this.groupBoxMessage.TabStop = false;
            // 
            // textMessage
            // 
            this.textMessage.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.textMessage, "textMessage");
            this.textMessage.Name = "textMessage";
            this.textMessage.ReadOnly = true;
            // 
            // groupBoxUserResponse
            // 
            resources.ApplyResources(this.groupBoxUserResponse, "groupBoxUserResponse");
            this.groupBoxUserResponse.Controls.Add(this.textUserResponse);
            this.groupBoxUserResponse.Name = "groupBoxUserResponse";
            this.groupBoxUserResponse.TabStop = false;
            // 
            // textUserResponse
            // 
            resources.ApplyResources(this.textUserResponse, "textUserResponse");
            this.textUserResponse.Name = "textUserResponse";
            // 
            // groupBoxQueryChoices
            // 
            this.groupBoxQueryChoices.Controls.Add(this.listboxQueryChoices);
            resources.ApplyResources(this.groupBoxQueryChoices, "groupBoxQueryChoices");
            this.groupBoxQueryChoices.Name = "groupBoxQueryChoices";
            this.groupBoxQueryChoices.TabStop = false;
            // 
            // listboxQueryChoices
            // 
            resources.ApplyResources(this.listboxQueryChoices, "listboxQueryChoices");
            this.listboxQueryChoices.FormattingEnabled = true;
            this.listboxQueryChoices.Name = "listboxQueryChoices";
            // 
            // QueryResponseForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.dialogFooter);
            this.Controls.Add(this.dialogHeader);
            this.Name = "QueryResponseForm";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.groupBoxMessage.ResumeLayout(false);
            this.groupBoxMessage.PerformLayout();
            this.groupBoxUserResponse.ResumeLayout(false);
            this.groupBoxUserResponse.PerformLayout();
            this.groupBoxQueryChoices.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Windows Forms Designer
    }
}
