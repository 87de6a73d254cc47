using System.Drawing;
using System.Windows.Forms;
using CYLATRO.Wawi.Marketplace.Scx.Core.Contracts.Domain.Enums;
using melveFen.Forms.Marktplatzverwaltung.Resources;
using privaNix;

namespace melveFen.Forms.Marktplatzverwaltung.WeitereVerkaufskanäle.WichtigeEreignisse.Forms;

/// <summary>
/// The details of a further channel's event (in no file; written from the window controller's "show details" action,
/// which sets its severity and its text): the event's codes and messages, read-only, under an icon of its severity.
/// </summary>
public class ScxWichtigeEreignisseDetailsForm : talteNor.cylatroForm.cylatroForm
{
    private readonly cylatroDialogHeader dialogHeader = new cylatroDialogHeader { Dock = DockStyle.Top, Name = nameof(dialogHeader) };
    private readonly PictureBox pbSeverity = new PictureBox { Dock = DockStyle.Left, Width = 40, SizeMode = PictureBoxSizeMode.CenterImage, Name = nameof(pbSeverity) };
    private readonly TextBox tbText = new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Name = nameof(tbText) };
    private readonly cylatroDialogFooter dialogFooter = new cylatroDialogFooter { Dock = DockStyle.Bottom, Name = nameof(dialogFooter) };

    public ScxWichtigeEreignisseDetailsForm()
    {
        Text = MarktplatzScxResources.ScxWichtigeEreignisseMessageForm_Titel;
        dialogHeader.Text = MarktplatzScxResources.DialogHeader_Wichtige_Ereignisse_Detail_Titel;
        dialogHeader.Description = MarktplatzScxResources.DialogHeader_Wichtige_Ereignisse_Detail_Description;
        ClientSize = new Size(600, 400);
        StartPosition = FormStartPosition.CenterParent;
        Controls.Add(tbText);
        Controls.Add(pbSeverity);
        Controls.Add(dialogHeader);
        Controls.Add(dialogFooter);
        dialogFooter.Buttons.Add(new cylatroFooterItem { Type = cylatroFooterType.OK });
        var ok = dialogFooter.getButton(cylatroFooterType.OK);
        ok.DialogResult = DialogResult.OK;
        AcceptButton = ok;
    }

    /// <summary>Shows the icon of the event's severity; an unknown one shows none.</summary>
    public void SetSeverity(ScxNotificationSeverity severity)
    {
        pbSeverity.Image = severity switch
        {
            ScxNotificationSeverity.Error => SystemIcons.Error.ToBitmap(),
            ScxNotificationSeverity.Warning => SystemIcons.Warning.ToBitmap(),
            ScxNotificationSeverity.Info => SystemIcons.Information.ToBitmap(),
            _ => null
        };
    }

    public void SetText(string text)
    {
        tbText.Text = text;
    }
}
