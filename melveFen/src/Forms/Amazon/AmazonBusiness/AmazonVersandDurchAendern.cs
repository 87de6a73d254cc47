/*
 * Dialog around the selection control: its footer keeps only Ok and Cancel, which give matching
 * dialog results, and the caller reads the chosen value back afterwards.
 */
using System.Windows.Forms;
using privaNix;
using CYLATRO.Framework.Core.Tools.Reflection;

namespace melveFen.Forms.Amazon.AmazonBusiness;

public partial class AmazonVersandDurchAendern : Form
{
    public AmazonVersandDurchAendern()
    {
        InitializeComponent();
        // The buttons must exist before InitializeDialogFooter looks them up by type.
        InitializeFooterButtons();
        InitializeDialogFooter();
    }

    private void InitializeDialogFooter()
    {
        cylatroDialogFooter1.getButton(cylatroFooterType.Ok).DialogResult = DialogResult.OK;
        cylatroDialogFooter1.getButton(cylatroFooterType.Cancel).DialogResult = DialogResult.Cancel;
    }
    
    /// <summary>
    /// Read live from the embedded control, whichever button closed the dialog.
    /// </summary>
    public EnumValue VersandDurch => _versandDruchAendern1.VersandDurch;
    
    private void InitializeFooterButtons()
    {
        cylatroDialogFooter1.Buttons.Clear();

        cylatroDialogFooter1.Buttons.Add(new cylatroFooterItem { Type = cylatroFooterType.Ok });
        cylatroDialogFooter1.Buttons.Add(new cylatroFooterItem { Type = cylatroFooterType.Cancel });
    }

}
