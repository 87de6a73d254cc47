/*
 * Abstract base view model for tree nodes that wrap an IBlocklyItem and expose its name for
 * editing in a list view. The constructor registers two rules on Name: it must not be empty, and
 * no sibling in the shared data source (a node with an equal ParentID) may have the same name.
 * Validating a name also revalidates that node's siblings, so a duplicate error appears or clears
 * on both nodes. A reentrancy flag stops that sibling pass from recursing. Directory nodes get an
 * SVG icon and all other nodes get none.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using CYLATRO.Mvvm.ViewModels;
using CYLATRO.Shared.Extensions;
using CYLATRO.Wawi.Blockly.Core.Contracts.Models;
using CYLATRO.Wawi.Blockly.Properties;
using CYLATRO.Wawi.ListView.Contracts.Annotations;
using System;
using System.Linq;
using CYLATRO.Mvvm.DataSource;

namespace CYLATRO.Wawi.Blockly.UI.ViewModels;

internal abstract class TreeNodeViewModel : ViewModelBase
{
    private bool _isExpanded;
    /// <summary>
    /// Current-culture, case-sensitive comparison, so "Foo" and "foo" count as different names.
    /// </summary>
    private readonly IEqualityComparer<string> _equalityComparerImplementation = StringComparer.CurrentCulture;
    public virtual bool IsEditable { get; } = true;
    private bool _inValidation;

    private readonly IDataSource<TreeNodeViewModel> _dataSource;

    protected TreeNodeViewModel()
    {
        AddValidationRule(NameNotEmptyRule);
        AddValidationRule(NameNotDuplicatedRule);
    }

    protected TreeNodeViewModel(IBlocklyItem directory, IDataSource<TreeNodeViewModel> dataSource)
        : this()
    {
        _dataSource = dataSource;
        Model = directory;
    }

    [ListViewColumnSettings(false, false, 0, double.NaN)]
    public IBlocklyItem Model { get; }

    [Display(ResourceType = typeof(BlocklyUIRessources), Name = nameof(BlocklyUIRessources.TreeNodeViewModel_Name))]
    [ListViewColumnSettings(true, false, 0, double.NaN)]
    [Editable(true)]
    [ListViewColumnEditable(nameof(IsEditable))]
    public virtual string Name
    {
        get => Model.Name;
        // Name has no backing field: reads and writes go straight to the wrapped model.
        set
        {
            Model.Name = value;
            RaisePropertyChanged(nameof(Name));
        }
    }

    public virtual bool IsExpanded
    {
        get => _isExpanded;
        set => SetField(ref _isExpanded, value);
    }

    public abstract object ID { get; }
    public abstract object ParentID { get; }

    public object? ImageSource
    {
        // Builds a new image source on every read.
        get => this switch
        {
            DirectoryTreeNodeViewModel => new DevExpress.Xpf.Core.SvgImageSourceExtension()
                { Uri = new Uri("pack://application:,,,/CYLATRO.Wawi.Blockly;component/UI/Icon/BlocklyDirectoryIcon.svg") }.ProvideValue(null),
            _ => null
        };
    }

    private PropertyValidationResult NameNotEmptyRule(string arg)
    {
        // Each rule receives the name of the property being validated and acts only when that
        // property is Name.
        if (nameof(Name).Equals(arg, StringComparison.InvariantCulture) && string.IsNullOrEmpty(Name))
        {
            return new PropertyValidationResult(arg, BlocklyUIRessources.BlocklyTreeNodeViewModel_Required_Name);
        }

        return PropertyValidationResult.Success;
    }

    private PropertyValidationResult NameNotDuplicatedRule(string arg)
    {
        if (nameof(Name).Equals(arg, StringComparison.InvariantCulture) && !_dataSource.IsNullOrEmpty())
        {
            // Collects siblings, including this node itself. Nodes with a null ParentID are
            // filtered out, so a node whose own ParentID is null has no siblings here.
            var parentNode = _dataSource.Where(x => x.ParentID != null && x.ParentID.Equals(ParentID)).ToList();
            var filteredResults =
                parentNode.Where(x => _equalityComparerImplementation.Equals(x.Name, Name)).ToList();
            // Example: siblings A, B and B. Validating either B finds two matches, so it fails and
            // revalidates only the other B, which then shows the same error.
            if (filteredResults.Count() > 1)
            {
                ValidateSiblings(filteredResults);
                return new PropertyValidationResult(arg,
                    BlocklyUIRessources.BlocklyTreeNodeViewModel_Required_NameNotDuplicated);
            }
            // With no duplicate, all siblings are revalidated, so a node that clashed with this
            // node's old name can clear its error.
            ValidateSiblings(parentNode);
        }
        return PropertyValidationResult.Success;
    }

    private void ValidateSiblings(ICollection<TreeNodeViewModel> siblingList)
    {
        // This flag is set on this node and its siblings while they validate, so their rules skip
        // this method and do not loop back.
        if (_inValidation)
            return;
        var others = siblingList.Where(x => x != this).ToList();
        try
        {
            _inValidation = true;
            others.ForEach(x => x._inValidation = true);
            others.ForEach(x => x.Validate());
        }
        finally
        {
            // The flags are cleared in finally, so a Validate call that throws does not leave
            // nodes stuck and skipped by later sibling passes.
            _inValidation = false;
            others.ForEach(x => x._inValidation = false);
        }
    }
}
