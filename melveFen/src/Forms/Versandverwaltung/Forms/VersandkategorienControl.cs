using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using melveFen.Classes.Versand.Auslieferung.Warenlager;
using melveFen.Forms.Versandverwaltung.Auftragsliste.Models;
using melveFen.Forms.Versandverwaltung.Resources;
using prireTec.BusinessLayer.Versandverwaltung.Auftragsliste;
using privaNix;

namespace melveFen.Forms.Versandverwaltung.Forms;

/// <summary>
/// The shipping window's category tree (in no file of the first commit; written from its texts, the <c>TreeNode_Versand_…</c>
/// keys of <see cref="VersandverwaltungResources"/>, and from the window's order handlers, which read the order list's
/// warehouse and smart pick list from its filter): the orders with their smart pick lists (deliverable, partly deliverable,
/// cancelled, drop shipping), the first three also per warehouse that is picked from. Choosing a node sets the order list's
/// filter (<see cref="AuftragFilter.Modus"/>, <see cref="AuftragFilter.WarenlagerId"/>, 0: all warehouses), on which the list
/// reloads, as the purchasing window's category tree sets its lists' filters.
/// </summary>
[ToolboxItem(false)]
public class VersandkategorienControl : cylatroUserControl
{
    private readonly TreeView kategorienTree = new()
    {
        Dock = DockStyle.Fill,
        HideSelection = false,
        ItemHeight = 30,
        Name = nameof(kategorienTree),
        ShowLines = false,
        ShowNodeToolTips = true
    };

    public VersandkategorienControl()
    {
        var lieferbar = Knoten("Lieferbar", VersandverwaltungResources.TreeNode_Versand_Lieferbar, VersandverwaltungResources.ToolTipText_TreeNode_Versand_Lieferbar, AuftragFilter.FilterModus.SmartPicklisteVollstaendig);
        var teillieferbar = Knoten("Teillieferbar", VersandverwaltungResources.TreeNode_Versand_Teillieferbar, VersandverwaltungResources.ToolTipText_TreeNode_Versand_Teillieferbar, AuftragFilter.FilterModus.SmartPicklisteTeilweise);
        var stornierte = Knoten("Stornierte", VersandverwaltungResources.TreeNode_Versand_Stornierte, VersandverwaltungResources.ToolTipText_TreeNode_Versand_Stornierte, AuftragFilter.FilterModus.SmartPicklisteStornierung);
        var dropshipping = Knoten("Dropshipping", VersandverwaltungResources.TreeNode_Versand_Dropshipping, VersandverwaltungResources.ToolTipText_TreeNode_Versand_Dropshipping, AuftragFilter.FilterModus.SmartPicklisteDropshipping);
        var auftraege = Knoten("Auftraege", VersandverwaltungResources.TreeNode_Versand_Auftrage, VersandverwaltungResources.ToolTipText_TreeNode_Versand_Auftrage, AuftragFilter.FilterModus.SmartPicklisteVollstaendig);
        auftraege.Nodes.AddRange(new[] { lieferbar, teillieferbar, stornierte, dropshipping });
        kategorienTree.Nodes.Add(auftraege);
        kategorienTree.ExpandAll();
        kategorienTree.AfterSelect += kategorienTree_AfterSelect;
        Controls.Add(kategorienTree);
        Name = nameof(VersandkategorienControl);
    }

    /// <summary>The order list whose filter the tree sets.</summary>
    public AuftragslisteDataSource Auftraege { get; set; }

    /// <summary>The smart pick list of the chosen node.</summary>
    internal AuftragFilter.FilterModus Modus => ((VSKAT)kategorienTree.SelectedNode.Tag).Modus;

    /// <summary>The warehouse of the chosen node; 0: all.</summary>
    internal int WarenlagerId => ((VSKAT)kategorienTree.SelectedNode.Tag).WarenlagerId;

    /// <summary>
    /// Puts one node per warehouse under the smart pick lists that have a warehouse's variant (all but drop shipping, which
    /// the window delivers alike from every warehouse).
    /// </summary>
    public void InitializeWarenlager(IEnumerable<AuslieferungWarenlagerBase> warenlager)
    {
        foreach (var lager in warenlager)
        {
            foreach (var name in new[] { "Lieferbar", "Teillieferbar", "Stornierte" })
            {
                var parent = kategorienTree.Nodes["Auftraege"].Nodes[name];
                var kategorie = (VSKAT)parent.Tag;
                var knoten = new TreeNode(lager.Warenlager.cName)
                {
                    Name = $"{name}_Warenlager_{lager.WarenlagerId}",
                    ToolTipText = parent.ToolTipText,
                    Tag = new VSKAT(kategorie.Modus, lager.WarenlagerId)
                };
                parent.Nodes.Add(knoten);
            }
        }
    }

    private static TreeNode Knoten(string name, string text, string toolTip, AuftragFilter.FilterModus modus)
    {
        return new TreeNode(text) { Name = name, ToolTipText = toolTip, Tag = new VSKAT(modus, 0) };
    }

    private void kategorienTree_AfterSelect(object sender, TreeViewEventArgs e)
    {
        if (Auftraege != null)
        {
            Auftraege.Filter.Modus = Modus;
            Auftraege.Filter.WarenlagerId = WarenlagerId;
        }
    }

    /// <summary>The smart pick list and warehouse of a node.</summary>
    private readonly struct VSKAT
    {
        public VSKAT(AuftragFilter.FilterModus modus, int warenlagerId)
        {
            Modus = modus;
            WarenlagerId = warenlagerId;
        }

        public AuftragFilter.FilterModus Modus { get; }

        public int WarenlagerId { get; }
    }
}
