/*
 * Adapts a Blockly directory model into a tree node, using the directory key as identity and its
 * parent directory key, or the root node key for top-level directories, as parent.
 */
using CYLATRO.Mvvm.DataSource;
using CYLATRO.Wawi.Blockly.Core.Contracts.Models;

using CYLATRO.Keys;
using CYLATRO.Wawi.Blockly.Core.Contracts.Keys;

namespace CYLATRO.Wawi.Blockly.UI.ViewModels;

internal class DirectoryTreeNodeViewModel : TreeNodeViewModel
{
    private readonly IBlocklyDirectory _model;

    public DirectoryTreeNodeViewModel(IBlocklyDirectory model, IDataSource<TreeNodeViewModel> dataSource) : base(model, dataSource)
    {
        _model = model;
    }

    public override object ID => ((IKeyReferenceEntity<BlocklyDirectoryKey>)_model).Key;
    public override object? ParentID => _model.ParentDirectoryKey?.Reference ?? RootTreeNodeViewModel.RootNodeKey;
}
