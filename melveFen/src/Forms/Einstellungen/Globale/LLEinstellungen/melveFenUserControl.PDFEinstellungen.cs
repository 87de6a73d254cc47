/*
 * Lays out the PDF export options of List & Label in a three-column table and binds them to a
 * PDFEinstellungenDataSource. The constructor builds the controls, sets their texts from the
 * resources and ties the browse button to the Durchsuchen action, which is handed out so that code
 * outside the control can react to it. InitializeBinding, an override of the base class, ties the
 * two check boxes and two text boxes to the source's four properties. It also makes the program
 * row and the parameter box depend on the post-processing box.
 */
using System.ComponentModel;
using System.Windows.Forms;
using CYLATRO.Wawi.Contracts;
using privaNix;
using privaNix.Dialog;
using talteNor.Actions;
using melveFen.Forms.Binder;
using melveFen.Forms.Einstellungen.Resources;

namespace melveFen.Forms.Einstellungen.Globale.LLEinstellungen;

/// <summary>
/// The PDF settings of List &amp; Label: PDF/A mode, and the program that is started on each created PDF with its
/// parameters.
/// </summary>
[ToolboxItem(false)]
internal class PDFEinstellungen : cylatroUserControl, IUserControl<PDFEinstellungen, PDFEinstellungenDataSource>, ILocalizable
{
    /// <summary>
    /// The action behind the "..." button. The control only raises it; the file is chosen
    /// elsewhere.
    /// </summary>
    private readonly SimpleAction _durchsuchen = new();
    private readonly CheckBox cbPdfA = new() { AutoSize = true };
    private readonly CheckBox cbPostProcessing = new() { AutoSize = true };
    private readonly Label lblProgramm = new() { AutoSize = true, Anchor = AnchorStyles.Left };
    private readonly TextBox tbProgramm = new() { Dock = DockStyle.Fill };
    /// <summary>
    /// The "..." text is replaced by the resource text in InitializeLocalizations.
    /// </summary>
    private readonly Button btnDurchsuchen = new() { Text = "..." };
    private readonly Label lblParameter = new() { AutoSize = true, Anchor = AnchorStyles.Left };
    private readonly TextBox tbParameter = new() { Dock = DockStyle.Fill };
    private readonly Label lblHinweis = new() { AutoSize = true };

    public PDFEinstellungen()
    {
        // Five rows: PDF/A, post-processing, program with its browse button, parameters, and the
        // hint.
        var tlpMain = new TableLayoutPanel { ColumnCount = 3, RowCount = 5, Dock = DockStyle.Fill };
        // The first and last columns size to their label and button, and the middle column takes
        // the remaining width, so the text boxes stretch with the control.
        tlpMain.ColumnStyles.Add(new ColumnStyle());
        tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        tlpMain.ColumnStyles.Add(new ColumnStyle());
        tlpMain.Controls.Add(cbPdfA, 0, 0);
        // The check boxes and the hint span all three columns, so their longer texts are not
        // squeezed into the label column.
        tlpMain.SetColumnSpan(cbPdfA, 3);
        tlpMain.Controls.Add(cbPostProcessing, 0, 1);
        tlpMain.SetColumnSpan(cbPostProcessing, 3);
        tlpMain.Controls.Add(lblProgramm, 0, 2);
        tlpMain.Controls.Add(tbProgramm, 1, 2);
        tlpMain.Controls.Add(btnDurchsuchen, 2, 2);
        tlpMain.Controls.Add(lblParameter, 0, 3);
        tlpMain.Controls.Add(tbParameter, 1, 3);
        tlpMain.Controls.Add(lblHinweis, 0, 4);
        tlpMain.SetColumnSpan(lblHinweis, 3);
        Controls.Add(tlpMain);

        // The texts are set before the action is bound. Only the action's link to the button is
        // made here; the data binding waits for InitializeBinding.
        InitializeLocalizations();
        _durchsuchen.Bind(btnDurchsuchen);
    }

    /// <summary>
    /// Set only at runtime, never by the designer.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public new PDFEinstellungenDataSource DataSource
    {
        get => this.GetDataSource();
        set => this.SetDataSource(value);
    }

    /// <summary>
    /// The "..." button of the program path; the host picks the file.
    /// </summary>
    public ISimpleAction Durchsuchen => _durchsuchen;

    public void InitializeLocalizations()
    {
        cbPdfA.Text = GlobaleEinstellungenResources.TapPage_PdfEinstellungen_Label_PdfA_Modus;
        cbPostProcessing.Text = GlobaleEinstellungenResources.TapPage_PdfEinstellungen_CheckBox_Postprocessing;
        lblProgramm.Text = GlobaleEinstellungenResources.TapPage_PdfEinstellungen_Label_Programm;
        btnDurchsuchen.Text = GlobaleEinstellungenResources.TapPage_PdfEinstellungen_Button_Durchsuchen;
        lblParameter.Text = GlobaleEinstellungenResources.TapPage_PdfEinstellungen_Label_Parameter;
        lblHinweis.Text = GlobaleEinstellungenResources.TapPage_PdfEinstellungen_Label_Hinweis;
    }

    protected override void InitializeBinding()
    {
        // Each call ties one data source property to one control; PdfA and PostProcessing are
        // booleans, and Programm and Parameter are strings.
        this.GetBinder().Bind(data => data.PdfA, cbPdfA);
        this.GetBinder().Bind(data => data.PostProcessing, cbPostProcessing);
        this.GetBinder().Bind(data => data.Programm, tbProgramm);
        this.GetBinder().Bind(data => data.Parameter, tbParameter);
        // Program and parameters only count while post-processing is on.
        this.GetBinder().BindEnabled(cbPostProcessing, tbProgramm, btnDurchsuchen, tbParameter);
    }
}
