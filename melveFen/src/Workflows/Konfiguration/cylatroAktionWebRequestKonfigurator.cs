/*
 * Provides a Windows Forms panel that configures a web request workflow action. It binds text
 * boxes for URL, header and body, a request-method combobox, three checkboxes and a
 * workflow-property picker to the action through the base class's Bind helpers. The public
 * properties read and write controls that are looked up by key in the base class's dictionaries.
 * Their setters cascade: clearing WaitForResponse disables and clears SetWert, and clearing
 * SetWert disables the property picker and the response-header checkbox. Whenever the base raises
 * OnControlChanged, choosing GET resets and disables the body field.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using melveFen.Forms.Workflows;
using melveFen.Properties;
using melveFen.Workflows.Aktionen;
using melveFen.Workflows.Core;
using talteNor;
using prireTec.classes.solsaTec;
using CYLATRO.Framework.Core.Tools.Attributes;
using CYLATRO.Framework.Core.Tools.Reflection;

namespace melveFen.Workflows.Konfiguration
{
    public class cylatroAktionWebRequestKonfigurator : WorkflowAktionConfigurator
    {
        /// <summary>
        /// Converts the selected EnumValue to the int stored on the action; a null selection gives
        /// 0.
        /// </summary>
        private readonly ComboBoxBindingHelper<EnumValue, int> _cmbMethodBindingHelper =
            new ComboBoxBindingHelper<EnumValue, int>(method => method?.Value ?? 0);

        /// <summary>
        /// The constructor runs ToggleBodyControls once, after the base constructor has returned,
        /// so the body field matches the method loaded from the action before any user change. Only
        /// then does it subscribe to later control changes.
        /// </summary>
        public cylatroAktionWebRequestKonfigurator(evneRel workflow, cylatroAktion aktion) : base(workflow, aktion)
        {
            ToggleBodyControls();
            OnControlChanged += OnOnControlChanged;
        }

        /// <summary>
        /// The handler detaches itself while toggling so that a change raised by the reset or
        /// enable step does not re-enter this handler. It reattaches afterwards.
        /// </summary>
        private void OnOnControlChanged(object sender, EventArgs e)
        {
            OnControlChanged -= OnOnControlChanged;
            ToggleBodyControls();
            OnControlChanged += OnOnControlChanged;
        }

        private void ToggleBodyControls()
        {
            // Assumes the method combobox has an item selected and that its EnumInstance is a
            // WebRequestMethod.
            var method = (cylatroAktionWebRequest.WebRequestMethod)_cmbMethodBindingHelper.SelectedItem.EnumInstance;

            if (method == cylatroAktionWebRequest.WebRequestMethod.GET)
            {
                // Only GET clears the body content; switching to another method keeps whatever the
                // body already holds.
                _dotLiquidDialogItems["Body"].Reset();
            }

            // The body box is editable for every method except GET.
            _textBoxen["Body"].Enabled = method != cylatroAktionWebRequest.WebRequestMethod.GET;
        }

        /// <summary>
        /// Casts the base DataSource, so that DataSource must be a cylatroAktionWebRequest.
        /// </summary>
        public cylatroAktionWebRequest Aktion => (cylatroAktionWebRequest)DataSource;

        /// <summary>
        /// Hidden from designer serialization, like the properties below. Each one forwards to the
        /// control registered under its own name.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string Uri
        {
            get => _textBoxen["Uri"].Text;
            set => _textBoxen["Uri"].Text = value;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool UseDotLiquidUri
        {
            get => _dotLiquidDialogItems["Uri"].IsLiquidProperty;
            set => _dotLiquidDialogItems["Uri"].IsLiquidProperty = value;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string Header
        {
            get => _textBoxen["Header"].Text;
            set => _textBoxen["Header"].Text = value;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool UseDotLiquidHeader
        {
            get => _dotLiquidDialogItems["Header"].IsLiquidProperty;
            set => _dotLiquidDialogItems["Header"].IsLiquidProperty = value;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string Body
        {
            get => _textBoxen["Body"].Text;
            set => _textBoxen["Body"].Text = value;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool UseDotLiquidBody
        {
            get => _dotLiquidDialogItems["Body"].IsLiquidProperty;
            set => _dotLiquidDialogItems["Body"].IsLiquidProperty = value;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int Method
        {
            // The stored int comes from the helper's mapping, so no selection reads as 0.
            get => _cmbMethodBindingHelper.Value;
            set => _cmbMethodBindingHelper.Value = value;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool WaitForResponse
        {
            get => _checkBoxes["WaitForResponse"].Checked;
            set
            {
                // Setting the checkbox before calling EnableSetWert matters: EnableSetWert uses
                // the value directly, but it also reads SetWert from its checkbox.
                _checkBoxes["WaitForResponse"].Checked = value;
                EnableSetWert(value);
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool SetWert
        {
            get => _checkBoxes["SetWert"].Checked;
            set
            {
                // With SetWert false, the property picker is disabled, Aktion.NodePath is cleared,
                // and the header checkbox is disabled and unchecked. With SetWert true, both
                // controls are enabled again.
                _checkBoxes["SetWert"].Checked = value;
                ShowPropertiesCombobox(value);
                ShowWriteHeaderValues(value);
                if (!value)
                {
                    _checkBoxes["WriteHeaderValues"].Checked = false;
                }
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool WriteHeaderValues
        {
            get => _checkBoxes["WriteHeaderValues"].Checked;
            set => _checkBoxes["WriteHeaderValues"].Checked = value;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string NodePath
        {
            get => WorkflowPropertiesComboBox.NodePath;
            set => WorkflowPropertiesComboBox.NodePath = value;
        }

        /// <summary>
        /// Returns the picker that the binding call in initializeBindings registers under the
        /// "WorkflowProperties" key.
        /// </summary>
        private WorkflowPropertiesComboBox WorkflowPropertiesComboBox =>
            _workflowPropertiesComboBox["WorkflowProperties"];

        protected override void initializeBindings()
        {
            base.initializeBindings();

            // Looks up the workflow's object type once; it is passed to each of the three
            // DotLiquid text boxes.
            var wfObjType = evneRelObjektList.Instance.GetWorkflowObjektTyp(Workflow.WorkflowObjectId);

            BindCombobox<EnumValue, int>(nameof(Method), "Method:", () => Aktion.Method, () => Method, _cmbMethodBindingHelper, () => _cmbMethodBindingHelper.SelectedItem.DisplayName);
            // The enum values become the combobox items only after the binding is set up.
            _cmbMethodBindingHelper.DataSource = EnumReader.GetValues<cylatroAktionWebRequest.WebRequestMethod>();
            BindDotLiquidTextbox(nameof(Uri), "Url:", wfObjType, () => Aktion.UriString, () => Uri, () => Aktion.UseDotLiquidUriString, () => UseDotLiquidUri);
            BindDotLiquidTextbox(nameof(Header), "Header:", wfObjType, () => Aktion.Header, () => Header, () => Aktion.UseDotLiquidHeader, () => UseDotLiquidHeader);
            var headerPictureBox = CreateHeaderPictureBox();
            // Adds the info icon as its own labeled row between the header and body fields.
            AddControlWithLabel("Hinweis (Header):", "HeaderInformation", headerPictureBox, true, ContentAlignment.MiddleLeft);
            BindDotLiquidTextbox(nameof(Body), "Body:", wfObjType, () => Aktion.Body, () => Body, () => Aktion.UseDotLiquidBody, () => UseDotLiquidBody);
            BindCheckBox(nameof(WaitForResponse), "Auf Antwort warten:", () => Aktion.WaitForResponse, () => WaitForResponse);
            BindCheckBox(nameof(SetWert), "Wert setzen:", () => Aktion.SetWert, () => SetWert);
            BindCheckBox(nameof(WriteHeaderValues), "Response Header schreiben:", () => Aktion.WriteHeaderValues, () => WriteHeaderValues);
            // The picker is bound with VisibleAttributeModes.IntOnly; its selection becomes
            // Aktion.NodePath.
            BindWorkflowPropertiesComboBox("WorkflowProperties", "Variable:", () => Aktion.NodePath, () => NodePath, VisibleAttributeModes.IntOnly);
        }

        private PictureBox CreateHeaderPictureBox()
        {
            var toolTip = new ToolTip();
            toolTip.ToolTipTitle = string.Empty;
            // Keeps the multi-line hint visible for 10000 ms, that is 10 seconds.
            toolTip.AutoPopDelay = 10000;

            var pictureBox1 = new PictureBox();
            pictureBox1.Dock = DockStyle.Left;
            pictureBox1.Image = Properties.Resources.info;
            pictureBox1.Name = "HeaderPicture";
            pictureBox1.Size = new Size(18, 20);
            pictureBox1.SizeMode = PictureBoxSizeMode.AutoSize;
            pictureBox1.TabStop = false;

            // The escaped "\\r\\n" shows the characters backslash-r-backslash-n literally in the
            // tooltip as the line separator. The following "\n\n" are real line breaks.
            var text = "Im Feld \"Header\" können beliebige Headerfelder für den Request festgelegt werden.\n" +
                       "Formatvorgabe:\n" +
                       "Key:Value\\r\\n\n\n" +
                       "Beispiel:\n" +
                       "Accept:text/html\n" +
                       "Accept-Charset:utf-8";
            toolTip.SetToolTip(pictureBox1, text);
            // The tooltip is disposed together with the picture box it is attached to.
            pictureBox1.Disposed += (sender, e) => toolTip.Dispose();

            return pictureBox1;
        }

        private void ShowPropertiesCombobox(bool value)
        {
            WorkflowPropertiesComboBox.Enabled = value;
            _labels["WorkflowProperties"].Enabled = value;
            if (!value)
            {
                // Disabling the picker also clears the stored target path, so the action keeps no
                // value target while SetWert is off.
                Aktion.NodePath = string.Empty;
            }
        }

        private void ShowWriteHeaderValues(bool value)
        {
            _checkBoxes["WriteHeaderValues"].Enabled = value;
            _labels["WriteHeaderValues"].Enabled = value;
        }

        private void EnableSetWert(bool value)
        {
            _checkBoxes["SetWert"].Enabled = value;
            _labels["SetWert"].Enabled = value;
            if (!value)
            {
                // Writes false to the action directly, then disables the picker, which also clears
                // NodePath.
                Aktion.SetWert = false;
                ShowPropertiesCombobox(false);
            }

            // The header checkbox and its label are enabled only while waiting is on and SetWert
            // is checked.
            ShowWriteHeaderValues(value && SetWert);
            // When waiting is turned off, the action's header-writing flag is cleared as well.
            if (!value)
            {
                Aktion.WriteHeaderValues = false;
            }
        }
    }
}
