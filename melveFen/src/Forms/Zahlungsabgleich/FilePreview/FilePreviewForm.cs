/*
 * Dialog that previews text but saves bytes. TextContent fills the read-only text box, while the
 * footer's Save button writes BinaryContent, a separate value, to the file chosen in the save
 * dialog. DefaultFileName reads and writes the dialog's FileName, and the dialog opens on the
 * desktop.
 */
using System.ComponentModel;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CYLATRO.Ausgabe;
using privaNix;
using privaNix.Dialog;

namespace melveFen.Forms.Zahlungsabgleich.FilePreview;

public partial class FilePreviewForm : BaseForm
{
    private string _textContent;

    public FilePreviewForm()
    {
        InitializeComponent();

        // Must run before FindButton below, because the Save button exists only after this call
        // adds it; otherwise the null-forgiving lookup would yield null.
        InitializeFooterButtons();

        saveFileDialog1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);

        cylatroDialogFooter1.AssignToForm(this);
        cylatroDialogFooter1.FindButton(cylatroFooterType.Save)!
            .Click += SaveButtonOnClick;
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public byte[] BinaryContent { get; set; }
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string TextContent
    {
        get => _textContent;
        set
        {
            _textContent = value;
            // Turns bare line feeds into CRLF for display: "a\nb" shows as "a\r\nb", and an
            // existing "\r\n" stays unchanged. Null shows as empty, while the getter still returns
            // the value as assigned.
            multilineTextBox1.Text = Regex.Replace(_textContent ?? string.Empty, @"\r?\n", "\r\n");
        }
    }
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string DefaultFileName
    {
        get => saveFileDialog1.FileName;
        set => saveFileDialog1.FileName = value;
    }

    private void SaveButtonOnClick(object sender, EventArgs e)
    {
        if(saveFileDialog1.ShowDialog(this) == DialogResult.OK)
        {
            File.WriteAllBytes(saveFileDialog1.FileName, BinaryContent);
        }
    }

    private void InitializeFooterButtons()
    {
        // Clearing first leaves exactly Save and Cancel, whatever buttons the footer held before.
        cylatroDialogFooter1.Buttons.Clear();

        cylatroDialogFooter1.Buttons.Add(new cylatroFooterItem
        {
            Type = cylatroFooterType.Save,
            Name = "Speichern"
        });

        cylatroDialogFooter1.Buttons.Add(new cylatroFooterItem
        {
            Type = cylatroFooterType.Cancel
        });
    }
}
