/*
 * A modal dialog for editing HTML in an embedded WinFormHtmlEditor. When OK is pressed, it stores
 * the markup with German umlauts, ß and the euro sign turned into named entities. The constructor
 * builds the editor, trims its toolbars and applies the stylesheet chosen in the footer combo box,
 * and each later selection reapplies it through SetCss. Callers load content with SetHtml, show
 * the dialog and then read Html, which stays empty unless OK was pressed.
 */
using System.ComponentModel;
using System.Windows.Forms;
using talteNor.cylatroForm;
using privaNix;
using SpiceLogic.WinHTMLEditor.WinForm;
using lormeDor;
using talteNor.cylatroListViewEx;
using static talteNor.cylatroListViewEx.ComboBoxDataSet;
using System.Collections.Generic;
using System;

namespace melveFen.Forms.HTMLEdit;

using ObsoleteReturnType = HtmlEditReturnType;

[Obsolete("Aktuellere Version ist der HtmlEditForm")]
public class LegacyHtmlEditForm : cylatroForm, IHtmlEditor
{
    /// <summary>
    /// Toolbar item keys removed from both editor toolbars in the constructor. RemoveByKey does
    /// nothing for a key a toolbar lacks, so one list serves both.
    /// </summary>
    private readonly string[] _buttonsToRemoveArr =
    {
        "_factoryBtnFormatReset",
        "_factoryBtnNew",
        "_factoryBtnOpen",
        "_factoryBtnSave",
        "_factoryBtnPasteFromMSWord",
        "_factoryBtnBodyStyle",
        "_factoryBtnSymbol",
    };

    /// <summary>
    /// Characters replaced by named entities on OK. Every value is plain ASCII, so no replacement
    /// produces text another would match, and the dictionary's order doesn't matter.
    /// </summary>
    private readonly Dictionary<string, string> _dctUmlaute = new()
    {
        { "Ä", "&Auml;" },
        { "Ö", "&Ouml;" },
        { "Ü", "&Uuml;" },
        { "ä", "&auml;" },
        { "ö", "&ouml;" },
        { "ü", "&uuml;" },
        { "ß", "&szlig;" },
        { "€", "&euro;" },
    };

    /// <summary>
    /// Chooses whether OK reads only the body markup or the whole document.
    /// </summary>
    private readonly ObsoleteReturnType _eReturnType;
    private readonly WinFormHtmlEditor oWinFormHtmlEditor;
    private const string LeerzeichenErsatz = "!?!l-Ll77(w)WwkK.k33vVv,.,kKk2-2!?!";
    private IContainer components;
    private TableLayoutPanel tlpMain;
    private cylatroDialogHeader cylatroDialogHeader1;
    private Panel pnMain;
    private Panel pnFooter;
    private cylatroDialogFooter cylatroDialogFooter1;
    private cylatroListViewExFilterComboBox cbCSS;
    private ToolTip ttToolTip;
    private string _html = string.Empty;

    public LegacyHtmlEditForm(ObsoleteReturnType eReturnType = ObsoleteReturnType.BodyHtml)
    {
        // Must run first, because the combo box, panel and components container used below are
        // created here.
        InitializeComponent();

        _eReturnType = eReturnType;

        cylatroDialogHeader1.HelpUrl =
            @"http://guide.example/index.php?title=Kategorie:Wawi:Einstellungen:Globale-Einstellungen";

        this.oWinFormHtmlEditor = new WinFormHtmlEditor();
        // Adding the editor to components makes the form's Dispose dispose it as well.
        this.components.Add(oWinFormHtmlEditor);
        oWinFormHtmlEditor.Dock = DockStyle.Fill;
        oWinFormHtmlEditor.Options.DefaultHtmlType = SpiceLogic.HtmlEditorControl.Domain.BOs.HtmlContentTypes.Fragment;
        this.oWinFormHtmlEditor.SpellCheckOptions.DictionaryFilePath = @".\Dictionary_files\de-DE.dic";
        oWinFormHtmlEditor.ToolbarItemOverrider.SpellCheckButtonClicked +=
            ToolbarItemOverrider_SpellCheckButtonClicked;
        // Find returns an array, and indexing it expects the spell-check button to exist on the
        // first toolbar.
        oWinFormHtmlEditor.Toolbar1.Items.Find("_factoryBtnSpellCheck", false)[0].ToolTipText =
            "Rechtschreibüberprüfung starten";

        cbCSS.Init(ComboBoxSelect.CSSDateien, true, null, "21", null, false, null);
        // Applies the stylesheet of the initially selected entry before the editor is added to the
        // panel.
        SetCss(((cylatroComboBoxFilterItem)cbCSS.SelectedItem).Value);
        this.pnMain.Controls.Add(oWinFormHtmlEditor);

        foreach (var s in _buttonsToRemoveArr)
        {
            oWinFormHtmlEditor.Toolbar1.Items.RemoveByKey(s);
            oWinFormHtmlEditor.Toolbar2.Items.RemoveByKey(s);
        }
    }

    public string Html => _html;

    public void SetHtml(string html)
    {
        oWinFormHtmlEditor.EditorMode = SpiceLogic.HtmlEditorControl.Domain.BOs.EditorModes.Design;
        oWinFormHtmlEditor.Content.SetBodyHtml(html);
    }

    public new DialogResult ShowDialog()
    {
        // Any exception while the dialog runs is shown to the user and reported as
        // DialogResult.Abort instead of being rethrown.
        try
        {
            return base.ShowDialog();
        }
        catch (Exception exception)
        {
            cylatroErrorHandler.Show(exception);
            return DialogResult.Abort;
        }
    }

    private void SetCss(string cssurl)
    {
        // An empty value or "0" means no stylesheet, and any other value is taken as a URL.
        // Example: picking "site.css" after "0" switches to manual content, removes all head link
        // elements and inserts one link to site.css.
        if (cssurl.Length > 0 && cssurl != "0")
        {
            oWinFormHtmlEditor.Options.DefaultHtmlType =
                SpiceLogic.HtmlEditorControl.Domain.BOs.HtmlContentTypes.Manual;
            oWinFormHtmlEditor.Content.RemoveHtmlElementFromHeadByTag("link");
            oWinFormHtmlEditor.Content.InsertHtmlBetweenHead(
                "\r\n<link rel=\"stylesheet\" href=\"" + cssurl + "\" type=\"text/css\" media=\"screen\" />");
        }
        else
        {
            oWinFormHtmlEditor.Options.DefaultHtmlType = SpiceLogic.HtmlEditorControl.Domain.BOs.HtmlContentTypes.Fragment;
            oWinFormHtmlEditor.Content.RemoveHtmlElementFromHeadByTag("link");
        }
    }

    private void cylatroDialogFooter1_ClickedCancel(object sender, EventArgs e)
    {
        base.DialogResult =  DialogResult.Cancel;
        Close();
    }

    private void cylatroDialogFooter1_ClickedOK(object sender, EventArgs e)
    {
        // OK stays disabled while the HTML is read and converted.
        cylatroDialogFooter1.getButton(cylatroFooterType.OK).Enabled = false;
        oWinFormHtmlEditor.EditorMode = SpiceLogic.HtmlEditorControl.Domain.BOs.EditorModes.Design;
        _html = _eReturnType == ObsoleteReturnType.BodyHtml ? oWinFormHtmlEditor.BodyHtml : oWinFormHtmlEditor.DocumentHtml;
        // Without this step the ampersand-based replacement work could touch the &nbsp; entities;
        // they are swapped out and restored afterwards, so "ä&nbsp;" ends as "&auml;&nbsp;".
        _html = _html.Replace("&nbsp;", LeerzeichenErsatz);
        // Example: "Öl für 5 €" becomes "&Ouml;l f&uuml;r 5 &euro;".
        foreach (var keyValue in _dctUmlaute)
        {
            _html = _html.Replace(keyValue.Key, keyValue.Value);
        }

        _html = _html.Replace(LeerzeichenErsatz, "&nbsp;");
        base.DialogResult = DialogResult.OK;
        cylatroDialogFooter1.getButton(cylatroFooterType.OK).Enabled = true;
        this.Controls.Remove(oWinFormHtmlEditor);
        // The editor is disposed here, while Html keeps the converted result for the caller.
        oWinFormHtmlEditor.Dispose();
        Close();
    }

    private void cbCSS_SelectedIndexChanged(object sender, EventArgs e)
    {
        SetCss(((cylatroComboBoxFilterItem)cbCSS.SelectedItem).Value);
    }

    private void ToolbarItemOverrider_SpellCheckButtonClicked(object sender, EventArgs e)
    {
        oWinFormHtmlEditor.ForceInlineSpellCheck();
    }

    protected override void Dispose(bool disposing)
    {
        // components holds the editor and the designer-created controls, so all of them are
        // disposed here.
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }

        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
       this.components = new System.ComponentModel.Container();
       System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LegacyHtmlEditForm));
       this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
       this.components.Add(this.tlpMain);
       this.cylatroDialogHeader1 = new privaNix.cylatroDialogHeader();
       this.components.Add(this.cylatroDialogHeader1);
       this.pnMain = new System.Windows.Forms.Panel();
       this.components.Add(this.pnMain);
       this.pnFooter = new System.Windows.Forms.Panel();
       this.components.Add(this.pnFooter);
       this.cbCSS = new talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox();
       this.components.Add(this.cbCSS);
       this.cylatroDialogFooter1 = new privaNix.cylatroDialogFooter();
       this.components.Add(this.cylatroDialogFooter1);
       this.ttToolTip = new System.Windows.Forms.ToolTip(this.components);
       this.tlpMain.SuspendLayout();
       this.pnFooter.SuspendLayout();
       this.SuspendLayout();
       // 
       // tlpMain
       // 
       this.tlpMain.ColumnCount = 1;
       this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
       this.tlpMain.Controls.Add(this.cylatroDialogHeader1, 0, 0);
       this.tlpMain.Controls.Add(this.pnMain, 0, 1);
       this.tlpMain.Controls.Add(this.pnFooter, 0, 2);
       this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
       this.tlpMain.Location = new System.Drawing.Point(0, 0);
       this.tlpMain.Name = "tlpMain";
       this.tlpMain.RowCount = 3;
       this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
       this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
       this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 42F));
       this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
       this.tlpMain.Size = new System.Drawing.Size(852, 489);
       this.tlpMain.TabIndex = 0;
       // 
       // cylatroDialogHeader1
       // 
       this.cylatroDialogHeader1.BackColor = System.Drawing.Color.White;
       this.cylatroDialogHeader1.Description = "Hier können Sie den HTML-Text bearbeiten";
       this.cylatroDialogHeader1.Dock = System.Windows.Forms.DockStyle.Top;
       this.cylatroDialogHeader1.HelpText = "Dokumentation";
       this.cylatroDialogHeader1.HelpUrl = "";
       this.cylatroDialogHeader1.Location = new System.Drawing.Point(0, 0);
       this.cylatroDialogHeader1.Margin = new System.Windows.Forms.Padding(0);
       this.cylatroDialogHeader1.Name = "cylatroDialogHeader1";
       this.cylatroDialogHeader1.Size = new System.Drawing.Size(852, 50);
       this.cylatroDialogHeader1.TabIndex = 0;
       this.cylatroDialogHeader1.Text = "HTML-Editor";
       this.cylatroDialogHeader1.HelpText = "Dokumentation";
       // 
       // pnMain
       // 
       this.pnMain.Dock = System.Windows.Forms.DockStyle.Fill;
       this.pnMain.Location = new System.Drawing.Point(0, 50);
       this.pnMain.Margin = new System.Windows.Forms.Padding(0);
       this.pnMain.Name = "pnMain";
       this.pnMain.Size = new System.Drawing.Size(852, 397);
       this.pnMain.TabIndex = 2;
       // 
       // pnFooter
       // 
       this.pnFooter.Controls.Add(this.cbCSS);
       this.pnFooter.Controls.Add(this.cylatroDialogFooter1);
       this.pnFooter.Dock = System.Windows.Forms.DockStyle.Fill;
       this.pnFooter.Location = new System.Drawing.Point(0, 447);
       this.pnFooter.Margin = new System.Windows.Forms.Padding(0);
       this.pnFooter.Name = "pnFooter";
       this.pnFooter.Size = new System.Drawing.Size(852, 42);
       this.pnFooter.TabIndex = 3;
       // 
       // cbCSS
       // 
       this.cbCSS.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
       this.cbCSS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
       this.cbCSS.FormattingEnabled = true;
       this.cbCSS.ItemHeight = 17;
       this.cbCSS.ListViewEx = null;
       this.cbCSS.Location = new System.Drawing.Point(12, 9);
       this.cbCSS.Name = "cbCSS";
       this.cbCSS.Size = new System.Drawing.Size(249, 23);
       this.cbCSS.TabIndex = 6;
       this.cbCSS.SelectedIndexChanged += new System.EventHandler(this.cbCSS_SelectedIndexChanged);
       // 
       // cylatroDialogFooter1
       // 
       this.cylatroDialogFooter1.BackColor = System.Drawing.SystemColors.Control;
       this.cylatroDialogFooter1.Buttons.Add(((privaNix.cylatroFooterItem)(resources.GetObject("cylatroDialogFooter1.Buttons"))));
       this.cylatroDialogFooter1.Buttons.Add(((privaNix.cylatroFooterItem)(resources.GetObject("cylatroDialogFooter1.Buttons1"))));
       this.cylatroDialogFooter1.Dock = System.Windows.Forms.DockStyle.Fill;
       this.cylatroDialogFooter1.Location = new System.Drawing.Point(0, 0);
       this.cylatroDialogFooter1.Margin = new System.Windows.Forms.Padding(0);
       this.cylatroDialogFooter1.Name = "cylatroDialogFooter1";
       this.cylatroDialogFooter1.Size = new System.Drawing.Size(852, 42);
       this.cylatroDialogFooter1.TabIndex = 2;
       this.cylatroDialogFooter1.Text = "cylatroDialogFooter1";
       this.cylatroDialogFooter1.ClickedOK += new System.EventHandler(this.cylatroDialogFooter1_ClickedOK);
       this.cylatroDialogFooter1.ClickedCancel += new System.EventHandler(this.cylatroDialogFooter1_ClickedCancel);
       // 
       // HTMLEdit
       // 
       this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
       this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
       this.ClientSize = new System.Drawing.Size(852, 489);
       this.Controls.Add(this.tlpMain);
       this.MinimumSize = new System.Drawing.Size(860, 516);
       this.Name = "HTMLEdit";
       this.Text = "HTML-Editor";
       this.tlpMain.ResumeLayout(false);
       this.pnFooter.ResumeLayout(false);
       this.ResumeLayout(false);
   }

   /// <summary>
   /// The interface's ShowDialog calls the base directly, so it bypasses the exception handling of
   /// the public ShowDialog above.
   /// </summary>
   DialogResult IHtmlEditor.ShowDialog(IWin32Window owner)
   {
       return base.ShowDialog(owner);
   }
}
