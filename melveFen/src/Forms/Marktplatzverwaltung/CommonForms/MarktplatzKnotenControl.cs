using System;
using System.Linq;
using System.Windows.Forms;
using melveFen.Classes.CustomQueryOverview;
using melveFen.Forms.Marktplatzverwaltung.CommonModels;

namespace melveFen.Forms.Marktplatzverwaltung.CommonForms;

/// <summary>
/// Der Menübaum der Marktplatzverwaltung: die Knoten aus <see cref="MarktplatzKnotenTools"/> (Texte
/// MarktplatzKnotenControl_TreeNode_… aus CommonFormsResources). Die Wahl eines Knotens meldet <see cref="SelectionChanged"/>
/// und <see cref="MarktplatzKnotenSelected"/>.
/// </summary>
public class MarktplatzKnotenControl : UserControl
{
    private readonly TreeView _treeView = new() { Dock = DockStyle.Fill, HideSelection = false };

    public MarktplatzKnotenControl()
    {
        _treeView.Nodes.AddRange(MarktplatzKnotenTools.CreateTreeStructure().OfType<TreeNode>().ToArray());
        _treeView.AfterSelect += TreeView_AfterSelect;
        Controls.Add(_treeView);
    }

    /// <summary>Die Auswahl im Baum hat sich geändert.</summary>
    public event EventHandler? SelectionChanged;

    /// <summary>Ein Knoten wurde gewählt.</summary>
    public event EventHandler<MarktplatzKnotenSelectedEventArgs>? MarktplatzKnotenSelected;

    /// <summary>Der gewählte Knoten; ohne Auswahl <see cref="MarktplatzKnoten.Undefined"/>.</summary>
    public MarktplatzKnoten SelectedMarktplatzKnoten => (_treeView.SelectedNode as MarktplatzTreeNode)?.MarktplatzKnoten ?? MarktplatzKnoten.Undefined;

    /// <summary>Die eigene Übersicht des gewählten Knotens (bei <see cref="MarktplatzKnoten.CustomListView"/>).</summary>
    public ICustomQueryOverview? SelectedCustomListView => (_treeView.SelectedNode as MarktplatzTreeNode)?.CustomListView;

    private void TreeView_AfterSelect(object? sender, TreeViewEventArgs e)
    {
        SelectionChanged?.Invoke(this, EventArgs.Empty);
        MarktplatzKnotenSelected?.Invoke(this, new MarktplatzKnotenSelectedEventArgs(SelectedMarktplatzKnoten));
    }
}
