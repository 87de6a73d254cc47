/*
 * Wraps a WinForms HTML editor control in a dialog that edits HTML and hands the result back as
 * text through the HTML property. The constructor builds the editor, strips unwanted toolbar
 * buttons and applies the stylesheet chosen in the CSS combo box. Callers then pass content with
 * SetHTML, call ShowDialog and read HTML when the result is OK. On OK, the body or full document
 * HTML, chosen by the return type, gets German umlauts, ß and € turned into named entities, and
 * the editor is disposed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using talteNor.cylatroListViewEx;
using privaNix;
using lormeDor;
using SpiceLogic.HtmlEditorControl.Domain.BOs;
using SpiceLogic.WinHTMLEditor.WinForm;

namespace melveFen.Forms.HTMLEdit
{
    public partial class HTMLEdit : talteNor.cylatroForm.cylatroForm
    {
        public enum HTMLEditReturnType
        {
            AsHTMLCode,
            BodyHtml,
        }
        #region "Felder"
        /// <summary>
        /// Fixed at construction; the OK handler uses it to decide whether HTML holds only the body
        /// or the whole document.
        /// </summary>
        private readonly HTMLEditReturnType _eReturnType;
        private string _html = "";
        /// <summary>
        /// Toolbar item keys removed from both toolbars. RemoveByKey does nothing for a key a
        /// toolbar lacks, so one list can serve both toolbars.
        /// </summary>
        private readonly string[] _buttonsToRemoveArr = {
            "_factoryBtnFormatReset",
            "_factoryBtnNew", 
            "_factoryBtnOpen", 
            "_factoryBtnSave", 
            "_factoryBtnPasteFromMSWord",
            "_factoryBtnBodyStyle",
            "_factoryBtnSymbol"
        };
        private readonly WinFormHtmlEditor oWinFormHtmlEditor;
        /// <summary>
        /// Marker that temporarily replaces every "&amp;nbsp;" during umlaut substitution. It
        /// contains none of the dictionary's characters, so the substitution loop leaves it intact.
        /// </summary>
        private const string LeerzeichenErsatz = "!?!l-Ll77(w)WwkK.k33vVv,.,kKk2-2!?!";
        private readonly Dictionary<string, string> _dctUmlaute = new Dictionary<string, string>{
            { "Ä","&Auml;" },
            { "Ö","&Ouml;" },
            { "Ü","&Uuml;" },
            { "ä","&auml;" },
            { "ö","&ouml;" },
            { "ü","&uuml;" },
            { "ß","&szlig;" },
            { "€","&euro;" }
        };
        #endregion
        #region "Eigenschaften"
        /// <summary>
        /// Stays empty until OK is clicked; closing with Cancel leaves it unchanged.
        /// </summary>
        public string HTML => _html;
        #endregion
        #region "Konstruktor"
        /// <summary>
        /// Defaults to body HTML; AsHTMLCode also returns the head, including any stylesheet link
        /// set by SetCss.
        /// </summary>
        public HTMLEdit(HTMLEditReturnType eReturnType = HTMLEditReturnType.BodyHtml)
        {
            InitializeComponent();
            _eReturnType = eReturnType;
            cylatroDialogHeader1.HelpUrl = "http://help.example/index.php?title=Einstellungen:Globale-Einstellungen";
            oWinFormHtmlEditor = new WinFormHtmlEditor();
            components.Add(oWinFormHtmlEditor);
            oWinFormHtmlEditor.Dock = DockStyle.Fill;
            oWinFormHtmlEditor.Options.DefaultHtmlType = HtmlContentTypes.FragmentHtml;
            oWinFormHtmlEditor.SpellCheckOptions.DictionaryFilePath = @".\Dictionary_files\de-DE.dic";

            oWinFormHtmlEditor.ToolbarItemOverrider.SpellCheckButtonClicked += ToolbarItemOverrider_SpellCheckButtonClicked;
            // Takes the first search result by index, so the spell check button must exist on
            // Toolbar1 or this line throws.
            oWinFormHtmlEditor.Toolbar1.Items.Find("_factoryBtnSpellCheck", false)[0].ToolTipText = "Rechtschreibüberprüfung starten";
            cbCSS.Init(talteNor.cylatroListViewEx.ComboBoxDataSet.ComboBoxSelect.CSSDateien, true, null, "21", null, false, null);
            // Applies the combo box's initial selection before the user can change it. This relies
            // on Init leaving an item selected.
            SetCss(((cylatroComboBoxFilterItem)cbCSS.SelectedItem).Value);
            pnMain.Controls.Add(oWinFormHtmlEditor);
            foreach (var oButton in _buttonsToRemoveArr)
            {
                oWinFormHtmlEditor.Toolbar1.Items.RemoveByKey(oButton);
                oWinFormHtmlEditor.Toolbar2.Items.RemoveByKey(oButton);
            }
        }
        #endregion
        #region "Methoden"
        public void SetHTML(string html)
        {
            // Switches to WYSIWYG before loading the body, just as the OK handler does before
            // reading it.
            oWinFormHtmlEditor.EditorMode = EditorModes.WYSIWYG_MODE;
            oWinFormHtmlEditor.Content.SetBodyHtml(html);
        }
        /// <summary>
        /// Hides the base ShowDialog, so only calls made through an HTMLEdit reference get this
        /// handling. Any exception while the dialog runs is shown through the error handler and
        /// reported as Retry instead of being thrown on.
        /// </summary>
        public new DialogResult ShowDialog()
        {
            try
            {
                return base.ShowDialog();
            }
            catch (Exception e)
            {
                cylatroErrorHandler.Show(e);
                return DialogResult.Retry;
            }
        }
        private void SetCss(string cssurl)
        {
            // Example: "0" or an empty value removes any link from the head and falls back to
            // fragment HTML. A URL switches to a full document and replaces all existing link
            // elements with a single stylesheet link, so repeated selections do not pile up links.
            if (cssurl.Length > 0 && cssurl != "0")
            {
                oWinFormHtmlEditor.Options.DefaultHtmlType = HtmlContentTypes.HtmlDocument;
                oWinFormHtmlEditor.Content.RemoveHtmlElementFromHeadByTag("link");
                oWinFormHtmlEditor.Content.InsertHtmlBetweenHead("\r\n<link rel=\"stylesheet\" href=\"" + cssurl + "\" type=\"text/css\" media=\"screen\" />");
            }
            else
            {
                oWinFormHtmlEditor.Options.DefaultHtmlType = HtmlContentTypes.FragmentHtml;
                oWinFormHtmlEditor.Content.RemoveHtmlElementFromHeadByTag("link");
            }
        }
        #endregion
        #region "Ereignisse"
            #region "Dialog"
        private void cylatroDialogFooter1_ClickedCancel(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void cylatroDialogFooter1_ClickedOK(object sender, EventArgs e)
        {
            // The OK button stays disabled while the result is built and is enabled again before
            // the dialog closes.
            cylatroDialogFooter1.getButton(cylatroFooterType.Ok).Enabled = false;
            oWinFormHtmlEditor.EditorMode = EditorModes.WYSIWYG_MODE;
            // Picks BodyHtml or DocumentHtml according to the return type passed to the
            // constructor.
            _html = _eReturnType == HTMLEditReturnType.BodyHtml ? oWinFormHtmlEditor.BodyHtml : oWinFormHtmlEditor.DocumentHtml;
            // Example: "Größe&nbsp;€" becomes "Gr&ouml;&szlig;e&nbsp;&euro;".
            _html = _html.Replace("&nbsp;", LeerzeichenErsatz);
            foreach (var oKeyValuePair in _dctUmlaute)
            {
                _html = _html.Replace(oKeyValuePair.Key, oKeyValuePair.Value);
            }
            // Turns each marker back into "&nbsp;", so existing non-breaking space entities come
            // out unchanged.
            _html = _html.Replace(LeerzeichenErsatz, "&nbsp;");
            DialogResult = DialogResult.OK;
            cylatroDialogFooter1.getButton(cylatroFooterType.Ok).Enabled = true;
            Controls.Remove(oWinFormHtmlEditor);
            // The editor is disposed only after its HTML has been copied into _html, so the HTML
            // property stays readable after the dialog closes.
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
            #endregion
        #endregion
    }
}
