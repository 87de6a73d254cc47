/*
 * Hosts a DotLiquid template editor with a live preview and a property explorer, all fed by the
 * same render data. Template text changes restart a 500 ms timer, and each tick copies the editor
 * text into the preview. Double-clicking an item in the property explorer inserts its text or path
 * into the editor. The info label's inline anchor markup is turned into clickable links by the
 * SetText extension. Hovering a link shows its target as a tooltip, and clicking it opens the
 * target through the shell.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text.RegularExpressions;
using prireTec.Templates.Renderer;
using privaNix.Dialog;
using privaNix;
using melveFen.Forms.Templates.TemplateEditor;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using CYLATRO.Framework.Core.Tools.Attributes;

namespace melveFen.Forms.Templates
{
    public class TemplateEditorDialog : BaseForm
    {
        /// <summary>
        /// Backing store for RenderData, which also forwards the value to the preview and the
        /// property explorer.
        /// </summary>
        private IRenderData _renderer;

        private IContainer components;
        private cylatroDialogHeader ctrlHeader;
        private cylatroDialogFooter ctrlFooter;
        private ToolTip toolTip1;
        private SplitContainer scMain;
        private GroupBox gbTemplate;
        private TableLayoutPanel tlpTemplate;
        private Panel pnlInfo;
        private HoverableLinkLabel llInfo;
        private GroupBox gbVorschau;
        private CYLATRO.Wawi.Style.Controls.DotLiquidTextControl.PlainTemplateControl ctrlTemplate;
        private TemplateEditor.Preview.MultiPreviewControl ctrlPreview;
        private System.Windows.Forms.Timer refreshTimer;
        private SplitContainer splitContainerMain;
        private PropertyExplorerControl propertyExplorerControl;

        public TemplateEditorDialog()
        {
            InitializeComponent();
            InitializeFooterButtons();

            // The designer creates the timer without starting it, so the preview is only refreshed
            // once the first text change starts the timer.
            refreshTimer.Stop();

            // following lines replace `Link` tags from the text with proper links
            llInfo.SetText(llInfo.Text);
            // Each hover change replaces the label's tooltip with the hovered link's target.
            llInfo.HoveredLinkChanged += linkLabel1_HoveredLinkChanged;

            // Hands the form to the footer that InitializeFooterButtons has just filled with
            // Cancel and Save.
            ctrlFooter.AssignToForm(this);

            propertyExplorerControl.PropertyDoubleClicked += PropertyExplorerControl_MouseDoubleClick;
        }

        private void PropertyExplorerControl_MouseDoubleClick(object obj)
        {
            // Path objects also give the caret selection to apply after inserting. Any other
            // object is inserted as its ToString text.
            if (obj is ICanReturnDotLiquidPath path) {
                ctrlTemplate.InsertText(path.DotLiquidPath, path.SelectionStart, path.SelectionLength);
            } else {
                ctrlTemplate.InsertText(obj.ToString());
            }
        }

        private void linkLabel1_HoveredLinkChanged(object sender, HoveredLinkChangedEventArgs e)
        {
            // When no link is hovered, the tooltip text becomes null.
            toolTip1.SetToolTip((Control) sender, e.HoveredLink?.LinkData as string);
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            var label = (LinkLabel)sender;
            // A link that fails to open is only traced, and the dialog stays usable.
            try
            {
                // If e.Link is not in Links, IndexOf returns -1 and the indexer throws, which the
                // catch below traces.
                label.Links[label.Links.IndexOf(e.Link)].Visited = true;
                // With UseShellExecute, the operating system opens the target with its associated
                // program, for example a browser for a web address.
                Process.Start(new ProcessStartInfo
                {
                    FileName = e.Link.LinkData.ToString(),
                    UseShellExecute = true
                });
            }
            catch (Exception ex)
            {
                Trace.WriteLine($"Fehler beim Öffnen des Links ${e.Link.LinkData} - ${ex.Message}");
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IRenderData RenderData
        {
            get => _renderer;
            set
            {
                _renderer = value;
                // RenderData may be set before the child controls exist, so each is null-checked.
                if (ctrlPreview != null)
                {
                    ctrlPreview.RenderData = value;
                }
                propertyExplorerControl?.SetRenderData(value);
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string Content
        {
            // Reads the editor's current text, not the preview's copy, so it is up to date even
            // while the refresh timer is still pending.
            get => ctrlTemplate.Text;
            // The preview gets the template directly here, so it does not wait for the timer.
            set
            {
                // Unlike RenderData, no null checks are needed here, because the constructor
                // always creates both controls before this setter can be called.
                ctrlTemplate.Text = value;
                ctrlPreview.Template = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Func<IRenderData, string, string> Renderer
        {
            // The preview owns the render delegate; this dialog keeps no copy and only passes it
            // through.
            get => ctrlPreview.Renderer;
            set => ctrlPreview.Renderer = value;
        }

        /// <summary>
        /// Restarting the timer moves the next tick to 500 ms after the latest change, so typing
        /// does not re-render on every keystroke.
        /// </summary>
        private void ctrlTemplate_OnTextHasChanged()
        {
            refreshTimer.Stop();
            refreshTimer.Start();
        }

        private void refreshTimer_Tick(object sender, EventArgs e)
        {
            ctrlPreview.Template = ctrlTemplate.Text;
        }

        /// <summary>
        /// Runs after InitializeComponent, because ctrlFooter only exists once the designer code
        /// has created it.
        /// </summary>
        private void InitializeFooterButtons()
        {
            // Clearing first leaves exactly Cancel and Save in the footer.
            ctrlFooter.Buttons.Clear();

            ctrlFooter.Buttons.Add(new cylatroFooterItem
            {
                Type = cylatroFooterType.Cancel
            });

            ctrlFooter.Buttons.Add(new cylatroFooterItem
            {
                Type = cylatroFooterType.Save
            });
        }

        /// <summary>
        /// components owns toolTip1 and refreshTimer, so both are disposed with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: the header is docked at the top and the footer at the bottom. A
        /// horizontal split fills the rest, with the template editor and property explorer side by
        /// side above the preview. It also wires LinkClicked, OnTextHasChanged and the 500 ms timer
        /// tick.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ctrlHeader = new privaNix.cylatroDialogHeader();
            this.ctrlFooter = new privaNix.cylatroDialogFooter();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.scMain = new System.Windows.Forms.SplitContainer();
            this.splitContainerMain = new System.Windows.Forms.SplitContainer();
            this.gbTemplate = new System.Windows.Forms.GroupBox();
            this.tlpTemplate = new System.Windows.Forms.TableLayoutPanel();
            this.pnlInfo = new System.Windows.Forms.Panel();
            this.llInfo = new HoverableLinkLabel();
            this.ctrlTemplate = new CYLATRO.Wawi.Style.Controls.DotLiquidTextControl.PlainTemplateControl();
            this.propertyExplorerControl = new melveFen.Forms.Templates.TemplateEditor.PropertyExplorerControl();
            this.gbVorschau = new System.Windows.Forms.GroupBox();
            this.ctrlPreview = new melveFen.Forms.Templates.TemplateEditor.Preview.MultiPreviewControl();
            this.refreshTimer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.scMain)).BeginInit();
            this.scMain.Panel1.SuspendLayout();
            this.scMain.Panel2.SuspendLayout();
            this.scMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).BeginInit();
            this.splitContainerMain.Panel1.SuspendLayout();
            this.splitContainerMain.Panel2.SuspendLayout();
            this.splitContainerMain.SuspendLayout();
            this.gbTemplate.SuspendLayout();
            this.tlpTemplate.SuspendLayout();
            this.pnlInfo.SuspendLayout();
            this.gbVorschau.SuspendLayout();
            this.SuspendLayout();
            // 
            // ctrlHeader
            // 
            this.ctrlHeader.Description = "Hier können Sie einen Template-Wert mit Hilfe von DotLiquid bearbeiten.";
            this.ctrlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.ctrlHeader.HelpText = "Dokumentation";
            this.ctrlHeader.HelpUrl = null;
            this.ctrlHeader.Location = new System.Drawing.Point(0, 0);
            this.ctrlHeader.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlHeader.Name = "ctrlHeader";
            this.ctrlHeader.Size = new System.Drawing.Size(1024, 41);
            this.ctrlHeader.TabIndex = 0;
            this.ctrlHeader.Text = "Template bearbeiten";
            // 
            // ctrlFooter
            // 
            this.ctrlFooter.BackColor = System.Drawing.SystemColors.Control;
            this.ctrlFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ctrlFooter.Location = new System.Drawing.Point(0, 677);
            this.ctrlFooter.Margin = new System.Windows.Forms.Padding(2);
            this.ctrlFooter.Name = "ctrlFooter";
            this.ctrlFooter.Size = new System.Drawing.Size(1024, 34);
            this.ctrlFooter.TabIndex = 1;
            this.ctrlFooter.Text = "cylatroDialogFooter1";
            // 
            // scMain
            // 
            this.scMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scMain.Location = new System.Drawing.Point(0, 41);
            this.scMain.Margin = new System.Windows.Forms.Padding(2);
            this.scMain.Name = "scMain";
            this.scMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // scMain.Panel1
            // 
            this.scMain.Panel1.Controls.Add(this.splitContainerMain);
            // 
            // scMain.Panel2
            // 
            this.scMain.Panel2.Controls.Add(this.gbVorschau);
            this.scMain.Size = new System.Drawing.Size(1024, 636);
            this.scMain.SplitterDistance = 471;
            this.scMain.SplitterWidth = 3;
            this.scMain.TabIndex = 2;
            // 
            // splitContainerMain
            // 
            this.splitContainerMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerMain.Location = new System.Drawing.Point(0, 0);
            this.splitContainerMain.Name = "splitContainerMain";
            // 
            // splitContainerMain.Panel1
            // 
            this.splitContainerMain.Panel1.Controls.Add(this.gbTemplate);
            // 
            // splitContainerMain.Panel2
            // 
            this.splitContainerMain.Panel2.Controls.Add(this.propertyExplorerControl);
            this.splitContainerMain.Size = new System.Drawing.Size(1024, 471);
            this.splitContainerMain.SplitterDistance = 727;
            this.splitContainerMain.TabIndex = 1;
            // 
            // gbTemplate
            // 
            this.gbTemplate.AutoSize = true;
            this.gbTemplate.Controls.Add(this.tlpTemplate);
            this.gbTemplate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbTemplate.Location = new System.Drawing.Point(0, 0);
            this.gbTemplate.Margin = new System.Windows.Forms.Padding(2);
            this.gbTemplate.Name = "gbTemplate";
            this.gbTemplate.Padding = new System.Windows.Forms.Padding(2);
            this.gbTemplate.Size = new System.Drawing.Size(727, 471);
            this.gbTemplate.TabIndex = 0;
            this.gbTemplate.TabStop = false;
            this.gbTemplate.Text = "Template";
            // 
            // tlpTemplate
            // 
            this.tlpTemplate.AutoSize = true;
            this.tlpTemplate.ColumnCount = 1;
            this.tlpTemplate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpTemplate.Controls.Add(this.pnlInfo, 0, 0);
            this.tlpTemplate.Controls.Add(this.ctrlTemplate, 0, 1);
            this.tlpTemplate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpTemplate.Location = new System.Drawing.Point(2, 15);
            this.tlpTemplate.Margin = new System.Windows.Forms.Padding(2);
            this.tlpTemplate.Name = "tlpTemplate";
            this.tlpTemplate.RowCount = 2;
            this.tlpTemplate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tlpTemplate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpTemplate.Size = new System.Drawing.Size(723, 454);
            this.tlpTemplate.TabIndex = 0;
            // 
            // pnlInfo
            // 
            this.pnlInfo.BackColor = System.Drawing.Color.Khaki;
            this.pnlInfo.Controls.Add(this.llInfo);
            this.pnlInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlInfo.Location = new System.Drawing.Point(2, 2);
            this.pnlInfo.Margin = new System.Windows.Forms.Padding(2);
            this.pnlInfo.Name = "pnlInfo";
            this.pnlInfo.Size = new System.Drawing.Size(719, 28);
            this.pnlInfo.TabIndex = 2;
            // 
            // llInfo
            // 
            this.llInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.llInfo.Location = new System.Drawing.Point(0, 0);
            this.llInfo.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.llInfo.Name = "llInfo";
            this.llInfo.Size = new System.Drawing.Size(719, 28);
            this.llInfo.TabIndex = 1;
            this.llInfo.TabStop = true;
            this.llInfo.Text = "Sie können hier einen Wert mit Hilfe der DotLiquid-Templatesprache ändern. Hilfe dazu finden Sie <a href=\"https://help.example/dotliquid-guide\">auf unserer Homepage</a>.";
            this.llInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.llInfo.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // ctrlTemplate
            // 
            this.ctrlTemplate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlTemplate.Location = new System.Drawing.Point(3, 35);
            this.ctrlTemplate.Name = "ctrlTemplate";
            this.ctrlTemplate.ShowLineNumbers = true;
            this.ctrlTemplate.Size = new System.Drawing.Size(717, 416);
            this.ctrlTemplate.TabIndex = 3;
            this.ctrlTemplate.OnTextHasChanged += new System.Action(this.ctrlTemplate_OnTextHasChanged);
            // 
            // propertyExplorerControl
            // 
            this.propertyExplorerControl.AutoSize = true;
            this.propertyExplorerControl.CollapsedInfoDialog = true;
            this.propertyExplorerControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propertyExplorerControl.Location = new System.Drawing.Point(0, 0);
            this.propertyExplorerControl.Name = "propertyExplorerControl";
            this.propertyExplorerControl.Size = new System.Drawing.Size(293, 471);
            this.propertyExplorerControl.TabIndex = 0;
            // 
            // gbVorschau
            // 
            this.gbVorschau.AutoSize = true;
            this.gbVorschau.Controls.Add(this.ctrlPreview);
            this.gbVorschau.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbVorschau.Location = new System.Drawing.Point(0, 0);
            this.gbVorschau.Margin = new System.Windows.Forms.Padding(2);
            this.gbVorschau.Name = "gbVorschau";
            this.gbVorschau.Padding = new System.Windows.Forms.Padding(2);
            this.gbVorschau.Size = new System.Drawing.Size(1024, 162);
            this.gbVorschau.TabIndex = 0;
            this.gbVorschau.TabStop = false;
            this.gbVorschau.Text = "Vorschau";
            // 
            // ctrlPreview
            // 
            this.ctrlPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlPreview.EnableFullscreen = true;
            this.ctrlPreview.Location = new System.Drawing.Point(2, 15);
            this.ctrlPreview.Margin = new System.Windows.Forms.Padding(2);
            this.ctrlPreview.Mode = melveFen.Forms.Templates.TemplateEditor.Preview.MultiPreviewControlModes.ModePlain;
            this.ctrlPreview.Name = "ctrlPreview";
            this.ctrlPreview.RenderData = null;
            this.ctrlPreview.RenderDataBrowser = null;
            this.ctrlPreview.Renderer = null;
            this.ctrlPreview.Size = new System.Drawing.Size(1020, 145);
            this.ctrlPreview.TabIndex = 0;
            this.ctrlPreview.Template = null;
            // 
            // refreshTimer
            // 
            this.refreshTimer.Interval = 500;
            this.refreshTimer.Tick += new System.EventHandler(this.refreshTimer_Tick);
            // 
            // TemplateEditorDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 711);
            this.Controls.Add(this.scMain);
            this.Controls.Add(this.ctrlFooter);
            this.Controls.Add(this.ctrlHeader);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MinimumSize = new System.Drawing.Size(1040, 750);
            this.Name = "TemplateEditorDialog";
            this.Text = "Template bearbeiten";
            this.scMain.Panel1.ResumeLayout(false);
            this.scMain.Panel2.ResumeLayout(false);
            this.scMain.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scMain)).EndInit();
            this.scMain.ResumeLayout(false);
            this.splitContainerMain.Panel1.ResumeLayout(false);
            this.splitContainerMain.Panel1.PerformLayout();
            this.splitContainerMain.Panel2.ResumeLayout(false);
            this.splitContainerMain.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).EndInit();
            this.splitContainerMain.ResumeLayout(false);
            this.gbTemplate.ResumeLayout(false);
            this.gbTemplate.PerformLayout();
            this.tlpTemplate.ResumeLayout(false);
            this.pnlInfo.ResumeLayout(false);
            this.gbVorschau.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }

    public static class LinkLabelExtensions
    {
        /// <summary>
        /// Group 1 is the double-quoted href and group 2 is the link text; because both use .+?, an
        /// empty href or empty text makes the match fail.
        /// </summary>
        private static readonly Regex DecomposeAnchorRegex = new Regex("<a href=\\\"(.+?)\\\">(.+?)</a>", RegexOptions.Compiled);
        /// <summary>
        /// Matches each "&lt;a " up to the nearest "&lt;/a&gt;". Since "." excludes newlines, an
        /// anchor that spans lines is not found.
        /// </summary>
        private static readonly Regex FindAnchorRegex = new Regex("(<a .*?</a>)", RegexOptions.Compiled);

        public static void SetText(this LinkLabel linkLabel, string text)
        {
            // The capacity is only an initial size; the list grows if there are more than five
            // anchors.
            var contents = new List<LinkContent>(capacity: 5);
            var removedLength = 0;
            // Anchor indexes are found in the original text, but the label shows the cleaned text.
            // Each replaced anchor shortens it by its markup length. For example, an anchor of 18
            // characters with link text "ab" at index 3 removes 16 characters, so a later anchor
            // at original index 30 starts at 14.
            var cleanedUpText = FindAnchorRegex.Replace(text, match =>
            {
                // Only anchors replaced before this one have been counted in removedLength, so the
                // offset holds while the regex scans left to right.
                var index = match.Index - removedLength;

                var anchorMatch = DecomposeAnchorRegex.Match(match.Value);
                if (anchorMatch.Success)
                {
                    var target = anchorMatch.Groups[1].Value;
                    var content = anchorMatch.Groups[2].Value;

                    contents.Add(new LinkContent(index, content.Length, target));
                    removedLength += match.Length - content.Length;

                    return content;
                }

                // An anchor that lacks the href form stays as literal text and adds nothing to
                // removedLength, so later offsets still line up.
                return match.Value;
            });

            linkLabel.Text = cleanedUpText;

            // The offsets are positions in the cleaned text, which is why the links are added only
            // after Text is set.
            foreach (var content in contents)
            {
                linkLabel.Links.Add(content.StartIndex, content.Length, content.Target);
            }
        }

        /// <summary>
        /// One link's start and length in the cleaned text, plus the target that becomes the link's
        /// LinkData.
        /// </summary>
        private struct LinkContent
        {
            public LinkContent(int startIndex, int length, string target)
            {
                StartIndex = startIndex;
                Length = length;
                Target = target;
            }

            public int StartIndex { get; }
            public int Length { get; }
            public string Target { get; }
        }
    }

    /// <summary>
    /// Carries the link now under the pointer; HoveredLink is null when no link is hovered, which
    /// the tooltip handler relies on.
    /// </summary>
    public class HoveredLinkChangedEventArgs : EventArgs
    {
        public HoveredLinkChangedEventArgs(LinkLabel.Link link)
        {
            HoveredLink = link;
        }

        public LinkLabel.Link HoveredLink { get; }
    }
}
