/*
 * Declares the fields of an edit form derived from cylatroForm and overrides its Dispose. The
 * fields are more than a hundred controls: a cylatroTabControl, six TabPage fields, text boxes,
 * numeric up-downs, check boxes and filter combo boxes. After them come a cylatroWarenlager, a
 * cylatroWarenlagerfulfillmentdienstleister and two flags. None of the fields has an initializer,
 * so every reference starts as null and both flags start as false. Dispose releases the components
 * container and then passes control to the base form.
 */
#region

using System.ComponentModel;
using System.Data.Odbc;
using System.Windows.Forms;
using privaNix;
using talteNor.cylatroForm;
using talteNor.cylatroListViewEx;
using prireTec;
using prireTec.classes.solsaTec;

#endregion

namespace melveFen.Forms.WarenLagerVerwaltung.WarenLagerVerwaltung
{
    public partial class WarenLagerEdit : cylatroForm
    {

        #region Fields

        /// <summary>
        /// The numbers in the control names say nothing about which page a control sits on or in
        /// what order it appears. Only the code that creates the control, adds it to a parent and
        /// sets its Dock or position decides that.
        /// </summary>
        private cylatroTabControl tabControl;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private TextBox textBox1;
        private TextBox textBox2;
        private TextBox textBox3;
        private cylatroListViewExFilterComboBox filterComboBox1;
        private GroupBox groupBox2;
        private TextBox textBox4;
        private TextBox textBox5;
        private TextBox textBox6;
        private TextBox textBox7;
        private TextBox textBox8;
        private TextBox textBox9;
        private Label label9;
        private TextBox textBox10;
        private Label label10;
        private cylatroListViewExFilterComboBox filterComboBox2;
        private TextBox textBox11;
        private TextBox textBox12;
        private Label label12;
        private TextBox textBox13;
        private TextBox textBox14;
        private Label label13;
        private Label label14;
        private Label label15;
        private Label label16;
        private Panel panel2;
        private CheckBox checkBox1;
        private Label label17;
        private Label label18;
        private Label label19;
        private cylatroListViewExFilterComboBox filterComboBox3;
        private Label label20;
        private cylatroListViewExFilterComboBox filterComboBox4;
        private Panel panel3;
        private TableLayoutPanel tableLayoutPanel2;
        private Label label21;
        private Label label22;
        private Label label23;
        private Label label24;
        private Label label25;
        private cylatroListViewExFilterComboBox filterComboBox5;
        private cylatroListViewExFilterComboBox filterComboBox6;
        private cylatroListViewExFilterComboBox filterComboBox7;
        private cylatroListViewExFilterComboBox filterComboBox8;
        private cylatroListViewExFilterComboBox filterComboBox9;
        private TextBox textBox15;
        private TextBox textBox16;
        private TextBox textBox17;
        private TextBox textBox18;
        private TextBox textBox19;
        /// <summary>
        /// A NumericUpDown starts with Minimum 0, Maximum 100 and no decimal places. A value
        /// outside that range can only be shown after Minimum or Maximum is widened, because
        /// assigning such a value to Value throws ArgumentOutOfRangeException.
        /// </summary>
        private NumericUpDown numericUpDown1;
        private NumericUpDown numericUpDown2;
        private NumericUpDown numericUpDown3;
        private NumericUpDown numericUpDown4;
        private NumericUpDown numericUpDown5;
        private cylatroListViewExFilterComboBox filterComboBox10;
        private cylatroListViewExFilterComboBox filterComboBox11;
        private cylatroListViewExFilterComboBox filterComboBox12;
        private cylatroListViewExFilterComboBox filterComboBox13;
        private cylatroListViewExFilterComboBox filterComboBox14;
        private Panel panel4;
        private Panel panel5;
        private Panel panel6;
        private Panel panel7;
        private Panel panel8;
        private Label label26;
        private Label label27;
        private Label label28;
        private Label label29;
        private Label label30;
        private Label label31;
        private cylatroListViewExFilterComboBox filterComboBox15;
        private TabPage tabPage3;
        private GroupBox groupBox10;
        private cylatroListViewExFilterComboBox filterComboBox16;
        private Label label32;
        private Button button1;
        private Button button2;
        private Label label33;
        private cylatroListViewExFilterComboBox filterComboBox17;
        private TabPage tabPage4;
        /// <summary>
        /// This list view is declared with the library's cylatroListViewEx type, not with the plain
        /// WinForms ListView. The filter combo boxes above use the matching
        /// cylatroListViewExFilterComboBox type.
        /// </summary>
        private cylatroListViewEx listViewEx1;
        private Button button3;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem toolStripMenuItem1;
        private cylatroCheckBox cylatroCheckBox1;
        /// <summary>
        /// A ToolTip is a Component, not a Control. It is never in the form's Controls collection,
        /// so base.Dispose does not reach it through the control tree. It is released only if it
        /// was added to the components container.
        /// </summary>
        private ToolTip toolTip1;
        private cylatroDialogFooter dialogFooter;
        private Panel panel9;
        private TabPage tabPage5;
        private CheckBox checkBox26;
        private CheckBox checkBox27;
        private CheckBox checkBox28;
        private CheckBox checkBox29;
        private CheckBox checkBox30;
        private CheckBox checkBox31;
        private CheckBox checkBox32;
        private TabPage tabPage6;
        private CheckBox checkBox33;
        private CheckBox checkBox34;
        private ComboBox comboBox1;
        private ComboBox comboBox2;
        private CheckBox checkBox35;
        private GroupBox groupBox17;
        private FlowLayoutPanel flowLayoutPanel1;
        private CheckBox checkBox36;
        private Label label34;
        private CheckBox checkBox37;
        private CheckBox checkBox38;
        private CheckBox checkBox39;
        private CheckBox checkBox40;
        private CheckBox checkBox41;
        /// <summary>
        /// Neither this field nor fulfillmentDienstleister is released by Dispose, because only
        /// components is disposed there.
        /// </summary>
        private cylatroWarenlager warenlager;
        /// <summary>
        /// Like warenlager, this field has no initializer and stays null until it is assigned. Code
        /// that reads it before then gets a NullReferenceException.
        /// </summary>
        private cylatroWarenlagerfulfillmentdienstleister fulfillmentDienstleister;
        /// <summary>
        /// A plain bool that starts as false. It is not reset anywhere in this declaration, so its
        /// value lasts for the whole lifetime of the form instance.
        /// </summary>
        private bool isInitialized;
        /// <summary>
        /// Starts as false like isInitialized, and nothing here clears it again once it has been
        /// set.
        /// </summary>
        private bool isChanged;

        #endregion // Fields

        #region Methods

        #region Dispose

        /// <summary>
        /// NoInlining keeps the JIT from inlining this method, so it always runs as its own stack
        /// frame.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit Dispose, when disposing is true. On the
            // finalizer path they may already have been finalized and must not be touched. The
            // null check covers a form where no container was ever assigned.
            if (disposing && (components != null))
            {
                // Disposing a System.ComponentModel.Container disposes every component that was
                // added to it. Controls placed directly on the form are not released here; they go
                // with the form's own control tree in base.Dispose.
                components.Dispose();
            }
            // Called last, on both the explicit and the finalizer path, so the base form still
            // runs its own cleanup after this class has released what it holds.
            base.Dispose(disposing);
        }
        #endregion

        #endregion // Methods

    }
}
