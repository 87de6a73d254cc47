using System;
using System.ComponentModel;
using System.Windows.Forms;

using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts;
using CYLATRO.Wawi.Contracts.Windows;

using talteNor;

using privaNix;

using melveFen.Forms.Beschaffung.Lieferantenauswahl.Resources;
using melveFen.Forms.Beschaffung.Lieferantenverwaltung.Resources;

using prireTec;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.Beschaffung.Lieferantenverwaltung;

public partial class NachrichtLogLieferant : cylatroDialog, ILocalizable
{
    private string kLieferant;

    public NachrichtLogLieferant(string kLieferant)
    {
        InitializeComponent();

        InitializeFooterButtons();

        this.kLieferant = kLieferant;

        pnlHeader.HelpUrl = "http://guide.example/index.php?title=Kategorie:Wawi:Einstellungen:Textvorlagen";

        // listview confihurieren
        lvMessages.ListViewID = 38;
        lvMessages.SettingsColumnAvailable = mellaRel.StructsAndEnums.SettingsColumn.Off;
        lvMessages.addSQLPK("tMessages.kMessages");
        lvMessages.setSQLFrame(@"#SELECT# 
                                    FROM tMessages
                                    #WHERE# 
                                    #GROUPBY#");
        // header einelnen felder
        var lstHeader = new System.Collections.Generic.List<cylatroListViewHeader>();
        var header    = new cylatroListViewHeader(
            1, 0, LieferantenverwaltungResources.NachrichtLogLieferant_ListviewExHeader_Betreff, "tMessages.sBereff", true, talteNor.OrderBy.SortierungNone)
        {
            Removable = false,
            Sortable  = true,
            Size      = 250
        };

        lstHeader.Add(header);
        header = new cylatroListViewHeader(
            2, 1, LieferantenverwaltungResources.NachrichtLogLieferant_ListViewExHeader_Als_Mail, "tMessages.sSentMailDate", true, talteNor.OrderBy.SortierungAbsteigend)
        {
            Removable = false,
            Sortable  = true
        };

        lstHeader.Add(header);
        header = new cylatroListViewHeader(
            3, 2, LieferantenverwaltungResources.NachrichtLogLieferant_ListViewExHeader_Als_Fax, "tMessages.sSentFaxDate", true, talteNor.OrderBy.SortierungAbsteigend)
        {
            Removable = false,
            Sortable  = true
        };

        lstHeader.Add(header);
        lvMessages.setListViewHeader(lstHeader, lvMessages.ListViewID);

        // filter
        int.TryParse(kLieferant, out var kLieferantId);
        var flt = new cylatroFilter("kLieferant =" + kLieferantId);
        lvMessages.addFilter(flt);

        // summary
        var lstSummary = new System.Collections.Generic.List<cylatroListViewSummary>();
        lstSummary.Add(
            new cylatroListViewSummary(
                1,
                (LieferantenauswahlResources.NachrichtLogLieferant_NachrichtLogLieferant_Anzahl_Nachrichten),
                "tMessages.kMessages",
                "count(*)",
                true, false));
        lvMessages.setListViewSummary(lstSummary);
        lvMessages.SummaryControl = lblSummary;

        // anzeige refreshen
        lvMessages.generateEnabledHeaders();
        lvMessages.showHeaders();
        lvMessages.refreshData();

        InitializeLocalizations();
    }

    private void btnClose_Click(object sender, EventArgs e)
    {
        DialogResult = DialogResult.Cancel;
        Close();
    }

    private void contextMenuStrip1_Closed(object sender, ToolStripDropDownClosedEventArgs e)
    {
        if (contextMenuStrip1.Items[contextMenuStrip1.Items.Count - 1].Text.Contains("kopieren"))
        {
            contextMenuStrip1.Items.RemoveAt(contextMenuStrip1.Items.Count - 1);
        }
    }

    private void contextMenuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
    {
        if (e.ClickedItem == contextMenuStrip1.Items[contextMenuStrip1.Items.Count - 1])
        {
            if ((string)e.ClickedItem.Tag != "" && (string)e.ClickedItem.Tag != null)
            {
                // schreibe Text in die Zwischenablage
                try
                {
                    Clipboard.SetText((string)e.ClickedItem.Tag);
                }
                catch (System.Runtime.InteropServices.ExternalException)
                {
                        // do nothing
                }
            }
        }
        else
        {
            if (e.ClickedItem.Name == "tsmiDelete")
            {
                btnDelete_Click(this, new EventArgs());
            }
            else if (e.ClickedItem.Name == "tsmiShow")
            {
                btnEinsehen_Click(this, new EventArgs());
            }
        }
    }

    private void btnDelete_Click(object sender, EventArgs e)
    {
        if (lvMessages.SelectedIndices.Count == 0)
        {
            return;
        }

        var commands = string.Empty;
        foreach (int index in lvMessages.SelectedIndices)
        {
            var item = lvMessages.getDataRow(index);

            // Command zusammenbauen
            if (int.TryParse(item.getPK("tMessages.kMessages"), out var kMessages))
            {
                commands += "DELETE FROM tMessages WHERE kMessages = " + kMessages + ";" + "\r\n";
            }
        }

        // execute 
        DB.executeCommandSQL(commands, Array.Empty<prireTec.pelriTix>());

        // Refresh
        lvMessages.refreshData();
    }

    private void btnEinsehen_Click(object sender, EventArgs e)
    {
        if (lvMessages.SelectedIndices.Count != 1)
        {
            ObjectExtensions.GetDependencyResolver(this).GetInstance<IMessageWindowService>().ShowMessage(LieferantenverwaltungResources.NachrichtLogLieferant_MessageBox_Genau_Eine_Nachricht, false);
            return;
        }

        var musterrow = lvMessages.getDataRow(lvMessages.SelectedIndices[0]);
        var muster = new cylatroMessages();
        int id = 0;
        int.TryParse(musterrow.getPK("tMessages.kMessages"), out id);
        muster.fillFromDB(id);

        using (var show = new NachrichtShowLieferant(muster))
        {
            show.ShowDialog();
        }
    }

    private void lvMessages_MouseDoubleClick(object sender, MouseEventArgs e)
    {
        btnEinsehen_Click(this, new EventArgs());
    }

    public void InitializeLocalizations()
    {
        tsmiDelete.Text  = LieferantenverwaltungResources.NachrichtLogLieferant_ToolStrip_Loeschen;
        tsmiShow.Text    = LieferantenverwaltungResources.NachrichtLogLieferant_ToolStrip_Nachricht_Einsehen;
        btnEinsehen.Text = LieferantenverwaltungResources.NachrichtLogLieferant_Button_Oeffnen;
        pnlHeader.Description = LieferantenverwaltungResources.NachrichtLogLieferant_HeaderDescription_Nachrichten_An_Lieferanten;
        pnlHeader.HelpText    = LieferantenverwaltungResources.NachrichtLogLieferant_Header_HelpText_Hilfe;
        pnlHeader.Text        = LieferantenverwaltungResources.NachrichtLogLieferant_Header_Text_Nachrichten_Des_Lieferanten;
        pnlHeader.HelpText    = LieferantenverwaltungResources.NachrichtLogLieferant_Header_HelpText_Dokumentation;
        lblSummary.Text       = LieferantenverwaltungResources.NachrichtLogLieferant_Label_CylatroSummary;
        btnDelete.Text        = LieferantenverwaltungResources.NachrichtLogLieferant_Button_Loeschen;
        Text                  = LieferantenverwaltungResources.NachrichtLogLieferant_Header_Fenster_Text;
    }

    private void InitializeFooterButtons()
    {
        cylatroDialogFooter1.Buttons.Clear();
        cylatroDialogFooter1.Buttons.Add(
            new cylatroFooterItem()
            {
                Type = cylatroFooterType.Cancel,
                Name = "Schließen"
            });
    }
}
