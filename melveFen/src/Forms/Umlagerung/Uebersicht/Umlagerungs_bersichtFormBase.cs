/*
 * Abstract WinForms base form that holds a relocation data source and list view assigned at
 * runtime, forwards the list view's workflow action, and gives layout serialization the registered
 * controls merged with the form's own.
 */
#region Imports

using System.ComponentModel;
using System.Windows.Forms;
using CYLATRO.Framework.Core.Tools.Serialization.Layout;
using talteNor.Actions;
using melveFen.Forms.Umlagerung.Controller;
using melveFen.Workflows;

#endregion

namespace melveFen.Forms.Umlagerung.Uebersicht;

public abstract class UmlagerungsÜbersichtFormBase : Form, IVerwaltungForm<UmlagerungDataSource>, ILayoutSerializableChildren
{
    #region Properties

    /// <summary>
    /// Hidden keeps the designer from writing this into generated code; null! means a subclass or
    /// caller must assign it before use.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public UmlagerungDataSource DataSource { get; set; } = null!;

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public UmlagerungDataListView UmlagerungDataListView { get; set; } = null!;

    #endregion

    #region Variables

    private readonly List<Control> _allSerializalbeControls = [];

    #endregion

    #region Methods

    /// <summary>
    /// Controls holds only direct children, so nested controls count only if added to
    /// AllSerializalbeControls; Distinct keeps one entry for a control found in both.
    /// </summary>
    IEnumerable<object> ILayoutSerializableChildren.Children => AllSerializalbeControls.Concat(Controls.Cast<Control>()).Distinct();

    public List<Control> AllSerializalbeControls => _allSerializalbeControls;

    /// <summary>
    /// Read on each access, so it throws if UmlagerungDataListView is still unassigned.
    /// </summary>
    public cylatroAction<WorkflowItems> ActionExecuteWorkflow => UmlagerungDataListView.ActionExecuteWorkflow;

    #endregion
}
