/*
 * Contract for a drop-down control that holds a node path and exposes the selected tree node,
 * property and property type, together with WinForms layout members and drop-down events. DockSide
 * reuses the EDockSide enum nested in WorkflowPropertiesComboBox, so every implementation depends
 * on that type.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CYLATRO.Data.Contracts.TransferObjects.Workflow;

namespace melveFen.Forms.Workflows;

public delegate void AfterSelectEventHandler();

public interface IPropertiesComboBox
{
    string NodePath { get; set; }

    Size AnchorSize { get; set; }

    WorkflowPropertiesComboBox.EDockSide DockSide { get; set; }

    TreeNode SelectedNode { get; }

    Type SelectedPropertyType { get; }

    NamedPropertyInfoProxy SelectedProperty { get; }

    string Stage { get; }
    Rectangle AnchorClientBounds { get; }

    Type WorkflowObject { get; set; }
    WorkflowObjectId WorkflowObjectId { get; }

    Padding Margin { get; set; }
    string Name { get; set; }
    Size Size { get; set; }
    int TabIndex { get; set; }
    bool Enabled { get; set; }

    /// <summary>
    /// Freeze is write-only here: callers can set it but cannot read it back through this
    /// interface.
    /// </summary>
    bool Freeze
    {
        set;
    }

    bool Focus();

    void CloseDropDown();

    void OpenDropDown();

    event EventHandler ControlEnter;

    event EventHandler PropertyNodeChanged;

    event EventHandler DropDown;

    event EventHandler DropDownClosed;
}
