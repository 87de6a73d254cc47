/*
 * Tree node types for the management tree: a fixed root node and script nodes. A script node's
 * parent ID is its directory key reference, which places it under its directory, and it keeps a
 * link to its open tab.
 */
using CYLATRO.Keys;
using CYLATRO.Mvvm.DataSource;
using CYLATRO.Wawi.Blockly.Core.Contracts.Keys;
using CYLATRO.Wawi.Blockly.Core.Contracts.Models;
using CYLATRO.Wawi.Blockly.UI.ViewModels;

namespace CYLATRO.Wawi.Blockly.UI.ViewModels;

internal sealed class RootTreeNodeViewModel : TreeNodeViewModel
{
    /// <summary>
    /// Shared object used as the root ID, so the root matches only this exact instance.
    /// </summary>
    public static readonly object RootNodeKey = new();
    public override string Name
    {
        get => "Ordner";
        set { }
    }

    public override bool IsEditable => false;
    public override object ID => RootNodeKey;

    public override object ParentID => null;

    public override bool IsExpanded
    {
        get => true;
        // The assigned value is ignored, so the root always reports expanded; raising the change
        // makes a bound view read true again.
        set => RaisePropertyChanged(nameof(IsExpanded));
    }
}

internal class ScriptTreeNodeViewModel : TreeNodeViewModel
{
    private readonly IBlocklyScript _model;

    /// <summary>
    /// Set when the script opens in a tab, so a later open can activate that tab instead of
    /// creating another.
    /// </summary>
    private ManagementTabViewModel _tabViewModel;

    public ScriptTreeNodeViewModel(IBlocklyScript model, IDataSource<TreeNodeViewModel> datasource):base(model, datasource)
    {
        _model = model;
    }

    public override object ID => _model.Key;
    public override object ParentID => _model.DirectoryKey.Reference;

    public ManagementTabViewModel TabViewModel
    {
        get => _tabViewModel;
        set => SetField(ref _tabViewModel, value);
    }
}
