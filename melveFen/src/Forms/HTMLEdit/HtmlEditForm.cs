/*
 * Shows a modal dialog that edits an HTML string in a web page hosted by a WebView2 control, and
 * hands the result back to callers. HtmlEditorSelector picks this dialog when its editor page
 * exists, otherwise the older form. It calls SetHtml before showing the dialog and reads Html only
 * when the dialog returns OK. On Load the form navigates to the editor page and passes the text,
 * the base path option and the chosen stylesheet to the page; the page's scripts call back through
 * HtmlEditObjectForScripting to save and close or to open HtmlEditPreview, a second modal window
 * that renders the same content. Page paths come from database options and fall back to files in a
 * folder beside the program.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows.Forms;
using melveFen.Forms.HTMLEdit.Resources;
using prireTec.classes.solsaTec;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts;
using CYLATRO.Wawi.Contracts.Windows;
using privaNix;
using Microsoft.Web.WebView2.WinForms;

namespace melveFen.Forms.HTMLEdit
{
    /// <summary>
    /// The HTML Dialog is a self-contained, modal dialog that is dispatched by other parts of
    /// this program in order to capture and return user input, i.e. the text of the input fields.
    /// </summary>
    public class HtmlEditForm : talteNor.cylatroForm.cylatroForm, IHtmlEditor, ILocalizable
    {
        /// <summary>
        /// Starts empty and SetHtml stores null as empty; the Load handler sends it to the page, OK
        /// falls back to it when the page yields nothing, and HtmlEditorSelector reads it after an
        /// OK result.
        /// </summary>
        public string Html { get; private set; } = string.Empty;
        /// <summary>
        /// Fixed per instance; CloseFormKeepChanges uses it to decide whether the edited markup is
        /// returned as is or wrapped into a full document.
        /// </summary>
        private readonly HtmlEditReturnType _eReturnType;
        /// <summary>
        /// Drives the WebView2 control: page navigation, calls into the page's script, and the
        /// EditorInitialized flag that the handlers check before talking to the page.
        /// </summary>
        private readonly WebView2Controller _webView2Controller;

        /// <summary>
        /// Folder beside the running assembly that holds the default editor and preview pages;
        /// GetEditorDirectoryPath builds its full path.
        /// </summary>
        private const string EditorDirectoryName = "ckeditor_4.13.1_full";
        private const string EditorLayoutFileName = "HtmlEdit Editor.html";
        private const string PreviewLayoutFileName = "HtmlEdit Preview.html";
        /// <summary>
        /// Keys of database options whose value, when a row exists, replaces the default page path
        /// in that folder.
        /// </summary>
        private const string EditorLayoutDbOptionName = "HtmlEditEditorPath";
        private const string PreviewLayoutDbOptionName = "HtmlEditPreviewPath";
        /// <summary>
        /// Used only in DocumentHtml mode; {0} is the only placeholder, and braces inside the
        /// inserted markup are copied verbatim because string.Format does not parse its arguments.
        /// </summary>
        private const string HtmlTemplateFormatString =
            @"<!DOCTYPE HTML PUBLIC ""-//W3C//DTD HTML 4.0 Transitional//EN"">
<html>
    <head>
        <meta content=""text/html; charset=unicode"" http-equiv = ""Content-Type"" />
    </head>
    <body>
        {0}
    </body>
</html>";
        /// <summary>
        /// Localized text that is both the first combo box entry and the value CssUrl compares
        /// against to mean that no stylesheet is wanted.
        /// </summary>
        private string NoCssUrlSelectedTerm = HtmlEditorResources.HtmlEditForm_NoCssUrlSelectedTerm_Keine_CSS_Url;

        public HtmlEditForm(HtmlEditReturnType eReturnType = HtmlEditReturnType.BodyHtml)
        {
            InitializeComponent();
            // The footer buttons must exist before InitializeLocalizations runs, because that
            // method looks them up by type to set their captions.
            InitializeFooterButtons();
            // Replaces the empty help link that InitializeComponent sets.
            cylatroDialogHeader1.HelpUrl = "http://guide.example/index.php?title=Kategorie:Wawi:Einstellungen:Globale-Einstellungen";

            _eReturnType = eReturnType;

            // The list must be filled before SelectedIndex is set, since index 0 is the no-CSS
            // entry that FillCssOptionsComboBox adds first.
            FillCssOptionsComboBox();
            cmbCssOptions.SelectedIndex = 0;

            // The scripting object lets the page's scripts reach CloseFormKeepChanges and
            // ShowPreview on this form.
            _webView2Controller = new WebView2Controller(webView2, new HtmlEditObjectForScripting(this));

            // Page setup waits for Load, so text passed to SetHtml before ShowDialog is already in
            // Html; navigation is awaited first so that InitializeEditor calls into a loaded page.
            Load += async (_, __) =>
            {
                try
                {
                    await _webView2Controller.NavigateFileAsync(DbEditorLayoutFilepath ?? EditorLayoutFilepath);
                    await _webView2Controller.InitializeEditor(Html ?? string.Empty, BaseUrl, CssUrl);
                }
                catch (Exception ex)
                {
                    // On failure the error is traced and shown, and the dialog stays open without
                    // a working editor; OK then returns the stored Html.
                    Trace.TraceError($"HtmlEdit | Failed to initialize editor: {ex}");
                    this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowError(ex);
                    return;
                }

                // The controller also exposes a failed WebView2 start through these properties,
                // and that error is shown the same way.
                if (_webView2Controller.CoreInitializationFailed)
                {
                    this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowError(_webView2Controller.CoreInitializationException);
                    return;
                }
            };

            InitializeLocalizations();
        }

        /// <summary>
        /// Hides the base method: an exception raised while the dialog runs is shown to the user
        /// and turned into DialogResult.Retry, so a caller that compares the result against OK gets
        /// the same outcome as a cancel.
        /// </summary>
        public new DialogResult ShowDialog()
        {
            try
            {
                return base.ShowDialog();
            }
            catch (Exception exception)
            {
                this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowError(exception);
                return DialogResult.Retry;
            }
        }

        /// <summary>
        /// Before the editor is up the text is only stored for the Load handler; afterwards the
        /// page is reloaded with it and the current base path and stylesheet.
        /// </summary>
        public void SetHtml(string htmlContent)
        {
            Html = htmlContent ?? string.Empty;
            if (_webView2Controller.EditorInitialized)
            {
                _webView2Controller.InitializeEditor(Html, BaseUrl, CssUrl);
            }
        }

        /// <summary>
        /// Yields the editor page path from the database option, or null when no row exists, so
        /// callers fall back to EditorLayoutFilepath; SingleOrDefault throws if the key matches
        /// more than one row.
        /// </summary>
        private static string DbEditorLayoutFilepath
        {
            get => cylatroOptionsList.FindByKey(EditorLayoutDbOptionName)
                .SingleOrDefault()
                ?.cValue;
        }

        /// <summary>Whether the editor page that the dialog runs is there (the option's path, else the file beside the program).</summary>
        internal static bool EditorLayoutExists => File.Exists(DbEditorLayoutFilepath ?? EditorLayoutFilepath);

        /// <summary>
        /// Same lookup for the preview page; ShowPreview falls back to PreviewLayoutFilepath when
        /// it is null.
        /// </summary>
        private string DbPreviewLayoutFilepath
        {
            get => cylatroOptionsList.FindByKey(PreviewLayoutDbOptionName)
                .SingleOrDefault()
                ?.cValue;
        }

        private static string EditorLayoutFilepath
        {
            get => Path.Combine(GetEditorDirectoryPath(), EditorLayoutFileName);
        }

        private string PreviewLayoutFilepath
        {
            get => Path.Combine(GetEditorDirectoryPath(), PreviewLayoutFileName);
        }

        /// <summary>
        /// Read anew from the database each time it is sent to the page along with the text and
        /// stylesheet.
        /// </summary>
        private string BaseUrl
        {
            get => cylatroOptionsList.GetFromDb(cylatroOptionsList.Keys.Basispfad);
        }

        private string CssUrl
        {
            get
            {
                // Null when nothing is selected or the no-CSS entry is chosen; any other entry is
                // returned as its own text, a value taken from the CSS file options.
                var selectedItem = cmbCssOptions.SelectedItem as string;
                return selectedItem == null || selectedItem.Equals(NoCssUrlSelectedTerm)
                    ? null
                    : selectedItem;
            }
        }

        private void FillCssOptionsComboBox()
        {
            // Options with an empty value are left out, so only real stylesheet entries follow the
            // no-CSS entry.
            var cssFiles = cylatroOptions.CSSFiles
                .Where(option => option.cValue.Length > 0)
                .Select(option => option.cValue)
                .ToArray();
            cmbCssOptions.Items.Add(NoCssUrlSelectedTerm);
            cmbCssOptions.Items.AddRange(cssFiles);
        }

        /// <summary>
        /// Opens the preview in its own modal window with its own controller; the window is
        /// disposed when it closes, and the editor's content stays as it was.
        /// </summary>
        private async void ShowPreview(string htmlContent)
        {
            using (var previewForm = new HtmlEditPreview(DbPreviewLayoutFilepath ?? PreviewLayoutFilepath))
            {
                previewForm.SetHtml(BaseUrl, CssUrl, htmlContent);
                previewForm.ShowDialog();
            }
        }

        /// <summary>
        /// Reached both from the OK button and from the page's SaveAndClose; it sets Html according
        /// to the mode, marks the result OK and closes. A return type outside the two cases leaves
        /// Html unchanged but still closes with OK.
        /// </summary>
        private void CloseFormKeepChanges(string htmlContent)
        {
            cylatroDialogFooter1.getButton(privaNix.cylatroFooterType.OK).Enabled = false;
            switch (_eReturnType)
            {
                case HtmlEditReturnType.DocumentHtml:
                    // In DocumentHtml mode the editor markup is wrapped as the body of a full
                    // document; for "<p>x</p>" the result is the template with "<p>x</p>" inside
                    // the body element.
                    Html = string.Format(HtmlTemplateFormatString, htmlContent);
                    break;
                case HtmlEditReturnType.BodyHtml:
                    Html = htmlContent;
                    break;
            }

            DialogResult = DialogResult.OK;
            cylatroDialogFooter1.getButton(privaNix.cylatroFooterType.OK).Enabled = true;
            Close();
        }

        /// <summary>
        /// Finds the folder of the running assembly from its CodeBase URI; UnescapeDataString turns
        /// escapes back into characters, so a path part "My%20App" becomes "My App" before the
        /// editor folder name is appended.
        /// </summary>
        private static string GetEditorDirectoryPath()
        {
            return Path.Combine(
                Path.GetDirectoryName(Uri.UnescapeDataString(new UriBuilder(Assembly.GetExecutingAssembly().GetName().CodeBase).Path)),
                EditorDirectoryName);
        }

        /// <summary>
        /// Cancel leaves Html as it was, and HtmlEditorSelector then returns the caller's original
        /// text.
        /// </summary>
        private void CylatroDialogFooter1_ClickedCancel(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Reads the live text from the page when it is ready; a null answer, or a page that never
        /// initialized, keeps the last stored Html.
        /// </summary>
        private async void CylatroDialogFooter1_ClickedOK(object sender, EventArgs e)
        {
            if (_webView2Controller.EditorInitialized)
            {
                string editorText = await _webView2Controller.GetTextAsync();
                CloseFormKeepChanges(editorText ?? Html);
            }
            else
            {
                CloseFormKeepChanges(Html);
            }
        }

        /// <summary>
        /// Switching stylesheets reloads the page with its current text, and an empty editor is
        /// refilled from Html. The null check matters because setting SelectedIndex in the
        /// constructor raises this event before the controller is created.
        /// </summary>
        private async void CmbCssOptions_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_webView2Controller != null && _webView2Controller.EditorInitialized)
            {
                string content = await _webView2Controller.GetTextAsync();
                if (string.IsNullOrEmpty(content))
                {
                    content = Html ?? string.Empty;
                }
                await _webView2Controller.InitializeEditor(content, BaseUrl, CssUrl);
            }
        }

        /// <summary>
        /// Replaces the designer's German captions with resource strings; it relies on the buttons
        /// added by InitializeFooterButtons.
        /// </summary>
        public void InitializeLocalizations()
        {
            this.cylatroDialogFooter1.getButton(privaNix.cylatroFooterType.OK).Text =
                HtmlEditorResources.HtmlEditForm_InitializeLocalizations_OK;
            this.cylatroDialogFooter1.getButton(privaNix.cylatroFooterType.Cancel).Text =
                HtmlEditorResources.HtmlEditForm_InitializeLocalizations_Abbrechen;

            this.cylatroDialogHeader1.Description =
                HtmlEditorResources.HtmlEditForm_InitializeLocalizations_Hier_können_Sie_den_HTML_Text_bearbeiten;
            this.cylatroDialogHeader1.HelpText =
                HtmlEditorResources.HtmlEditForm_InitializeLocalizations_Dokumentation;
            this.cylatroDialogHeader1.Text = HtmlEditorResources.HtmlEditForm_InitializeLocalizations_HTML_Editor;
            Text = HtmlEditorResources.HtmlEditForm_InitializeLocalizations_HTML_Editor;
        }

        /// <summary>
        /// Replaces whatever buttons the footer has with one OK and one Cancel item; the ClickedOK
        /// and ClickedCancel handlers wired in InitializeComponent act on them.
        /// </summary>
        private void InitializeFooterButtons()
        {
            var currentFooterButtons = cylatroDialogFooter1.Buttons;
            currentFooterButtons.Clear();
            currentFooterButtons.Add(new cylatroFooterItem()
            {
                Type = privaNix.cylatroFooterType.OK,
                Name = "OK"
            });
            currentFooterButtons.Add(new cylatroFooterItem()
            {
                Type = privaNix.cylatroFooterType.Cancel,
                Name = "Abbrechen"
            });
        }

        /// <summary>
        /// Handed to the controller for the page's scripts; ComVisible lets COM-based hosts such as
        /// WebView2 call its public methods. It holds the form, so script calls run the form's own
        /// close and preview logic.
        /// </summary>
        [ComVisible(true)]
        public class HtmlEditObjectForScripting
        {
            private readonly HtmlEditForm editor;

            public HtmlEditObjectForScripting(HtmlEditForm implementingEditor)
            {
                editor = implementingEditor;
            }

            public void SaveAndClose(string htmlContent)
            {
                editor.CloseFormKeepChanges(htmlContent);
            }

            public void OpenPreview(string htmlContent)
            {
                editor.ShowPreview(htmlContent);
            }

            /// <summary>
            /// Page script errors are only traced; nothing is shown to the user.
            /// </summary>
            public void LogError(string message, string source, string lineNumber)
            {
                Trace.WriteLine($"HtmlEdit | Error reported. Message: {message}, Source: {source}, Line: {lineNumber}");
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
                _webView2Controller?.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private TableLayoutPanel tlpMain;
        private privaNix.cylatroDialogHeader cylatroDialogHeader1;
        private System.Windows.Forms.Panel pnMain;
        private System.Windows.Forms.Panel pnFooter;
        private privaNix.cylatroDialogFooter cylatroDialogFooter1;
        private System.Windows.Forms.ToolTip ttToolTip;
        private ComboBox cmbCssOptions;
        private WebView2 webView2;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HtmlEditForm));
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.cylatroDialogHeader1 = new privaNix.cylatroDialogHeader();
            this.pnMain = new System.Windows.Forms.Panel();
            this.webView2 = new WebView2();
            this.pnFooter = new System.Windows.Forms.Panel();
            this.cmbCssOptions = new System.Windows.Forms.ComboBox();
            this.cylatroDialogFooter1 = new privaNix.cylatroDialogFooter();
            this.ttToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.tlpMain.SuspendLayout();
            this.pnMain.SuspendLayout();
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
            this.tlpMain.Margin = new System.Windows.Forms.Padding(4);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 3;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 62F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 52F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpMain.Size = new System.Drawing.Size(1136, 602);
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
            this.cylatroDialogHeader1.Size = new System.Drawing.Size(1136, 62);
            this.cylatroDialogHeader1.TabIndex = 0;
            this.cylatroDialogHeader1.Text = "HTML-Editor";
            // 
            // pnMain
            // 
            this.pnMain.Controls.Add(this.webView2);
            this.pnMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnMain.Location = new System.Drawing.Point(0, 62);
            this.pnMain.Margin = new System.Windows.Forms.Padding(0);
            this.pnMain.Name = "pnMain";
            this.pnMain.Size = new System.Drawing.Size(1136, 488);
            this.pnMain.TabIndex = 2;
            // 
            // webView2
            // 
            this.webView2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webView2.Location = new System.Drawing.Point(0, 0);
            this.webView2.MinimumSize = new System.Drawing.Size(20, 20);
            this.webView2.Name = "webView2";
            this.webView2.Size = new System.Drawing.Size(1136, 488);
            this.webView2.TabIndex = 0;
            // 
            // pnFooter
            // 
            this.pnFooter.Controls.Add(this.cmbCssOptions);
            this.pnFooter.Controls.Add(this.cylatroDialogFooter1);
            this.pnFooter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnFooter.Location = new System.Drawing.Point(0, 550);
            this.pnFooter.Margin = new System.Windows.Forms.Padding(0);
            this.pnFooter.Name = "pnFooter";
            this.pnFooter.Size = new System.Drawing.Size(1136, 52);
            this.pnFooter.TabIndex = 3;
            // 
            // cmbCssOptions
            // 
            this.cmbCssOptions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCssOptions.FormattingEnabled = true;
            this.cmbCssOptions.Location = new System.Drawing.Point(16, 11);
            this.cmbCssOptions.Name = "comboBoxCssOptions";
            this.cmbCssOptions.Size = new System.Drawing.Size(331, 24);
            this.cmbCssOptions.TabIndex = 7;
            this.cmbCssOptions.SelectedIndexChanged += new System.EventHandler(this.CmbCssOptions_SelectedIndexChanged);
            // 
            // cylatroDialogFooter1
            // 
            this.cylatroDialogFooter1.BackColor = System.Drawing.SystemColors.Control;
            this.cylatroDialogFooter1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cylatroDialogFooter1.Location = new System.Drawing.Point(0, 0);
            this.cylatroDialogFooter1.Margin = new System.Windows.Forms.Padding(0);
            this.cylatroDialogFooter1.Name = "cylatroDialogFooter1";
            this.cylatroDialogFooter1.Size = new System.Drawing.Size(1136, 52);
            this.cylatroDialogFooter1.TabIndex = 2;
            this.cylatroDialogFooter1.Text = "cylatroDialogFooter1";
            this.cylatroDialogFooter1.ClickedOK += new System.EventHandler(this.CylatroDialogFooter1_ClickedOK);
            this.cylatroDialogFooter1.ClickedCancel += new System.EventHandler(this.CylatroDialogFooter1_ClickedCancel);
            // 
            // HtmlEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1136, 602);
            this.Controls.Add(this.tlpMain);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MinimumSize = new System.Drawing.Size(1141, 624);
            this.Name = "HtmlEdit";
            this.Text = "HTML-Editor";
            this.tlpMain.ResumeLayout(false);
            this.pnMain.ResumeLayout(false);
            this.pnFooter.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The interface overload with an owner calls the base dialog directly, so unlike the
        /// parameterless ShowDialog its exceptions reach the caller.
        /// </summary>
        DialogResult IHtmlEditor.ShowDialog(IWin32Window owner)
        {
            return base.ShowDialog(owner);
        }

        #endregion
    }

    /// <summary>
    /// Wraps calls to named functions of the loaded page's script; each method forwards its
    /// arguments to RunScriptFunctionAsync and returns that task.
    /// </summary>
    public sealed class HtmlEditJavaScriptInterface
    {
        private readonly WebView2Controller _webView2Controller;

        public HtmlEditJavaScriptInterface(WebView2Controller implementingController)
        {
            _webView2Controller = implementingController;
        }

        public Task InitializeEditor(string htmlContent, string baseUrl, string cssUrl)
        {
            return _webView2Controller.RunScriptFunctionAsync("InitializeEditor", htmlContent, baseUrl, cssUrl);
        }

        public Task<string> GetTextfieldContent()
        {
            return _webView2Controller.RunScriptFunctionAsync("GetTextfieldContent");
        }

        public Task<string> GetCKEditorJSON()
        {
            return _webView2Controller.RunScriptFunctionAsync("GetEditorReadable");
        }

        public Task<string> GetEditorInstanceJSON()
        {
            return _webView2Controller.RunScriptFunctionAsync("GetEditorInstanceReadable");
        }

        public Task<string> GetReportedUserAgent()
        {
            return _webView2Controller.RunScriptFunctionAsync("GetReportedUserAgent");
        }
    }

    /// <summary>
    /// Chooses between the editor forms and runs the chosen one modally, returning the edited text.
    /// </summary>
    public static class HtmlEditorSelector
    {
        /// <summary>
        /// Gibt das Editor-Fenster zur Bearbeitung des HTML-Textes zurück.</summary>
        /// <param name="requestedReturnType">Die gewünschte Rückgabe des Editors (siehe HtmlEditReturnType).</param>
        private static IHtmlEditor GetEditor(HtmlEditReturnType requestedReturnType)
        {
            // Where the editor page is missing, the older editor on SpiceLogic's control (LegacyHtmlEditForm) edits the text.
#pragma warning disable CS0618
            return HtmlEditForm.EditorLayoutExists ? new HtmlEditForm(requestedReturnType) : new LegacyHtmlEditForm(requestedReturnType);
#pragma warning restore CS0618
        }

        /// <summary>
        /// Zeigt einen HTML-Editor an und gibt den bearbeiteten String zurück
        /// </summary>
        /// <param name="existingHtmlContent">Der HTML-String, der zu Beginn im Editor angezeigt werden soll.</param>
        /// <param name="requestedReturnType">Die gewünschte Rückgabe des Editors (siehe HtmlEditReturnType).</param>
        /// <returns>Den erstellten HTML-Text.</returns>
        public static string ShowHtmlEditor(string existingHtmlContent, HtmlEditReturnType requestedReturnType = HtmlEditReturnType.BodyHtml)
        {
            // The editor is disposed once the dialog closes; on any result other than OK the
            // original argument is returned unchanged, which may be null.
            using (var editor = GetEditor(requestedReturnType))
            {
                editor.SetHtml(existingHtmlContent ?? string.Empty);
                return editor.ShowDialog() == DialogResult.OK
                    ? editor.Html
                    : existingHtmlContent;
            }
        }

        /// <summary>
        /// Zeigt einen HTML-Editor an und gibt den bearbeiteten String zurück
        /// </summary>
        /// <param name="existingHtmlContent">Der HTML-String, der zu Beginn im Editor angezeigt werden soll.</param>
        /// <param name="owner">Das Elternfenster des Editors.</param>
        /// <param name="requestedReturnType">Die gewünschte Rückgabe des Editors (siehe HtmlEditReturnType).</param>
        /// <returns>Den erstellten HTML-Text.</returns>
        public static string ShowHtmlEditor(string existingHtmlContent, IWin32Window owner, HtmlEditReturnType requestedReturnType = HtmlEditReturnType.BodyHtml)
        {
            // Same flow, with the given window as owner of the modal dialog.
            using (var editor = GetEditor(requestedReturnType))
            {
                editor.SetHtml(existingHtmlContent ?? string.Empty);
                return editor.ShowDialog(owner) == DialogResult.OK
                    ? editor.Html
                    : existingHtmlContent;
            }
        }
    }

    /// <summary>
    /// Modal window that renders HTML in its own WebView2 page, with a single close button.
    /// </summary>
    public class HtmlEditPreview : talteNor.cylatroForm.cylatroForm
    {
        private readonly WebView2Controller _webView2Controller;

        public HtmlEditPreview(string previewLayoutFilepath)
        {
            InitializeComponent();
            closeDialogButton.Click += (sender, e) => Close();

            // No scripting object is passed, so the preview page cannot call back into the
            // program.
            _webView2Controller = new WebView2Controller(webView2, null);

            // Only navigation happens on Load, and the content comes from SetHtml; errors are
            // traced and shown, leaving an empty preview.
            Load += async (_, __) =>
            {
                try
                {
                    await _webView2Controller.NavigateFileAsync(previewLayoutFilepath);
                }
                catch (Exception ex)
                {
                    Trace.TraceError($"HtmlEdit | Failed to initialize preview: {ex}");
                    this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowError(ex);
                    return;
                }

                if (_webView2Controller.CoreInitializationFailed)
                {
                    this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowError(_webView2Controller.CoreInitializationException);
                    return;
                }
            };
        }

        public new DialogResult ShowDialog()
        {
            try
            {
                return base.ShowDialog();
            }
            catch (Exception exception)
            {
                this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowError(exception);
                return DialogResult.Retry;
            }
        }

        /// <summary>
        /// Sends the content, base path and stylesheet through the same InitializeEditor call that
        /// the editor form uses.
        /// </summary>
        public void SetHtml(string baseUrl, string cssUrl, string htmlContent)
        {
            _webView2Controller.InitializeEditor(htmlContent, baseUrl, cssUrl);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                components?.Dispose();
                // The preview disposes its controller here, whether or not the designer container
                // exists.
                _webView2Controller?.Dispose();
            }
            base.Dispose(disposing);
        }
        private System.ComponentModel.IContainer components;
        private privaNix.cylatroDialogHeader cylatroDialogHeader1;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel1;
        private privaNix.Dialog.DialogButton closeDialogButton;
        private WebView2 webView2;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.cylatroDialogHeader1 = new privaNix.cylatroDialogHeader();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.closeDialogButton = new privaNix.Dialog.DialogButton();
            this.webView2 = new WebView2();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cylatroDialogHeader1
            // 
            this.cylatroDialogHeader1.Description = string.Empty;
            this.cylatroDialogHeader1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cylatroDialogHeader1.HelpText = string.Empty;
            this.cylatroDialogHeader1.HelpUrl = null;
            this.cylatroDialogHeader1.Location = new System.Drawing.Point(0, 0);
            this.cylatroDialogHeader1.Margin = new System.Windows.Forms.Padding(0);
            this.cylatroDialogHeader1.Name = "cylatroDialogHeader1";
            this.cylatroDialogHeader1.Size = new System.Drawing.Size(1136, 62);
            this.cylatroDialogHeader1.TabIndex = 3;
            this.cylatroDialogHeader1.Text = "Vorschau des HTML Dokuments";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.cylatroDialogHeader1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.webView2, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 62F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 52F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1136, 602);
            this.tableLayoutPanel1.TabIndex = 4;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.closeDialogButton);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 553);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1130, 46);
            this.panel1.TabIndex = 4;
            // 
            // closeDialogButton
            // 
            this.closeDialogButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.closeDialogButton.Location = new System.Drawing.Point(1026, 3);
            this.closeDialogButton.Name = "closeDialogButton";
            this.closeDialogButton.Size = new System.Drawing.Size(99, 40);
            this.closeDialogButton.TabIndex = 0;
            this.closeDialogButton.Text = "Schließen";
            this.closeDialogButton.UseVisualStyleBackColor = true;
            // 
            // webView2
            // 
            this.webView2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webView2.Location = new System.Drawing.Point(3, 65);
            this.webView2.MinimumSize = new System.Drawing.Size(20, 20);
            this.webView2.Name = "webView2";
            this.webView2.Size = new System.Drawing.Size(1130, 482);
            this.webView2.TabIndex = 5;
            // 
            // HtmlEditPreview
            // 
            this.ClientSize = new System.Drawing.Size(1136, 602);
            this.Controls.Add(this.tableLayoutPanel1);
            this.MinimumSize = new System.Drawing.Size(1141, 624);
            this.Name = "HtmlEditPreview";
            this.Text = "HTML Vorschau";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
