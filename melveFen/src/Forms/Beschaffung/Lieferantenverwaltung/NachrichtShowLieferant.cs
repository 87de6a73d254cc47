/*
 * Shows one message sent to a supplier, read-only: the subject and text come from the
 * cylatroMessages passed in. A check box swaps the plain text box for a WebBrowser that renders
 * the text as HTML, and a button writes the text to a temporary .html file and hands it to
 * Process.Start. The browser is built only on the first check and is then just shown or hidden.
 * All captions come from LieferantenverwaltungResources through InitializeLocalizations, which the
 * constructor calls last.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

using CYLATRO.Wawi.Contracts;

using privaNix;

using melveFen.Forms.Beschaffung.Lieferantenverwaltung.Resources;

using prireTec.classes.solsaTec;

namespace melveFen.Forms.Beschaffung.Lieferantenverwaltung;

/// <summary>
/// Zeigt eine an den Lieferanten gesendete Nachricht (<see cref="cylatroMessages"/>): Betreff und Text, der Text
/// wahlweise als HTML dargestellt oder im Browser geöffnet. Geschrieben aus den Texten der Ressourcenklasse.
/// </summary>
public class NachrichtShowLieferant : cylatroDialog, ILocalizable
{
    private readonly cylatroMessages muster;
    private readonly cylatroDialogHeader pnlHeader = new cylatroDialogHeader { Dock = DockStyle.Top, Height = 50 };
    private readonly Label lblBetreff = new Label { Left = 10, Top = 60, AutoSize = true };
    private readonly TextBox txtBetreff = new TextBox { Left = 90, Top = 57, Width = 530, ReadOnly = true };
    private readonly Label lblNachricht = new Label { Left = 10, Top = 90, AutoSize = true };
    private readonly TextBox txtNachricht = new TextBox { Left = 90, Top = 87, Width = 530, Height = 300, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both };
    private readonly CheckBox chkHtml = new CheckBox { Left = 90, Top = 395, AutoSize = true };
    private readonly Button btnHtml = new Button { Left = 530, Top = 392, Width = 90 };
    private readonly cylatroDialogFooter cylatroDialogFooter1 = new cylatroDialogFooter { Dock = DockStyle.Bottom, Height = 36 };
    /// <summary>
    /// Stays null until HTML view is first switched on, so a message that is only read as plain
    /// text never creates a browser.
    /// </summary>
    private WebBrowser wbNachricht;

    public NachrichtShowLieferant(cylatroMessages muster)
    {
        this.muster = muster;
        ClientSize = new System.Drawing.Size(640, 470);
        Controls.AddRange(new Control[] { lblBetreff, txtBetreff, lblNachricht, txtNachricht, chkHtml, btnHtml, pnlHeader, cylatroDialogFooter1 });
        // The footer's buttons are cleared, so the close button added next is its only one.
        cylatroDialogFooter1.Buttons.Clear();
        cylatroDialogFooter1.Buttons.Add(new cylatroFooterItem { Type = cylatroFooterType.Cancel, Name = LieferantenverwaltungResources.NachrichtShowLieferant_Button_Close });
        cylatroDialogFooter1.ClickedCancel += (sender, e) => Close();
        chkHtml.CheckedChanged += chkHtml_CheckedChanged;
        btnHtml.Click += btnHtml_Click;

        txtBetreff.Text = muster.sBereff;
        txtNachricht.Text = muster.sMessage;

        // The captions are set once every control exists.
        InitializeLocalizations();
    }

    private void chkHtml_CheckedChanged(object sender, EventArgs e)
    {
        // The browser is built once, with the text box's bounds so it takes its exact place, and a
        // null message shows as an empty page.
        if (chkHtml.Checked && wbNachricht == null)
        {
            wbNachricht = new WebBrowser { Bounds = txtNachricht.Bounds };
            Controls.Add(wbNachricht);
            wbNachricht.DocumentText = muster.sMessage ?? string.Empty;
        }

        if (wbNachricht != null)
        {
            wbNachricht.Visible = chkHtml.Checked;
        }

        // Exactly one of the two views is visible: the text box when unchecked, the browser when
        // checked.
        txtNachricht.Visible = !chkHtml.Checked;
    }

    private void btnHtml_Click(object sender, EventArgs e)
    {
        // die Nachricht als HTML-Datei im Standardbrowser öffnen
        var datei = Path.Combine(Path.GetTempPath(), "Nachricht_" + muster.kMessages + ".html");
        // The name carries kMessages, so opening the same message again overwrites its earlier
        // file, and a null message writes an empty file.
        File.WriteAllText(datei, muster.sMessage ?? string.Empty);
        Process.Start(datei);
    }

    public void InitializeLocalizations()
    {
        Text = LieferantenverwaltungResources.NachrichtShowLieferant_Header_Und_Form_Text;
        pnlHeader.Text = LieferantenverwaltungResources.NachrichtShowLieferant_Header_Und_Form_Text;
        pnlHeader.Description = LieferantenverwaltungResources.NachrichtShowLieferant_Header_Description;
        pnlHeader.HelpText = LieferantenverwaltungResources.NachrichtShowLieferant_Header_HelpText;
        lblBetreff.Text = LieferantenverwaltungResources.NachrichtShowLieferant_Label_Betreff;
        lblNachricht.Text = LieferantenverwaltungResources.NachrichtShowLieferant_Label_Nachricht;
        chkHtml.Text = LieferantenverwaltungResources.NachrichtShowLieferant_CheckBox_HTML_Anzeigen;
        btnHtml.Text = LieferantenverwaltungResources.NachrichtShowLieferant_Button_HTML;
    }
}
