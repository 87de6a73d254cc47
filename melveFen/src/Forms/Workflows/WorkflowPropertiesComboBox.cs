using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CYLATRO.Data.Contracts.TransferObjects.Workflow;
using CYLATRO.Framework.Core.Tools.Attributes;
using CYLATRO.Framework.Core.Tools.Reflection;
using cyteVo;
using melveFen.Forms.Workflows.Resources;
using melveFen.Workflows.Core;

namespace melveFen.Forms.Workflows;

/// <summary>
/// The workflow property picker: a field showing the chosen property path and a drop-down tree of the properties of
/// the workflow object (<see cref="WorkflowObject"/>), each property of a class opening its own. The path is kept
/// as <see cref="NodePath"/> (the XML of <see cref="WorkflowEigenschaftList"/>) and read from an object with
/// <see cref="GetWert"/>.
/// </summary>
public class WorkflowPropertiesComboBox : UserControl, IPropertiesComboBox
{
    /// <summary>The kind of field a value of the chosen property is edited in.</summary>
    public enum ObjectBoxTyp
    {
        Unbekannt,
        Text,
        Zahl,
        Dezimal,
        Double,
        Boolean,
        Datum,
        EnumDaten
    }

    /// <summary>The side of the field the drop-down lines up with.</summary>
    public enum EDockSide
    {
        Left,
        Right
    }

    private readonly VisibleAttributeModes _modes;
    private readonly TextBox _anzeige = new TextBox { ReadOnly = true, Dock = DockStyle.Fill };
    private readonly Button _oeffnen = new Button { Text = "...", Dock = DockStyle.Right, Width = 24 };
    private readonly TreeView _baum = new TreeView { HideSelection = false };
    private readonly ToolStripDropDown _dropDown = new ToolStripDropDown { AutoSize = false, Padding = Padding.Empty };
    private WorkflowEigenschaftList _eigenschaften = new WorkflowEigenschaftList();
    private Type _workflowObject;
    private bool _freeze;

    public WorkflowPropertiesComboBox()
        : this(VisibleAttributeModes.All)
    {
    }

    /// <summary>Offers the properties whose <see cref="VisibleAttribute"/> names one of the modes (or that have none).</summary>
    public WorkflowPropertiesComboBox(VisibleAttributeModes modes)
    {
        _modes = modes;
        Height = _anzeige.PreferredHeight;
        Controls.Add(_anzeige);
        Controls.Add(_oeffnen);
        _dropDown.Items.Add(new ToolStripControlHost(_baum) { AutoSize = false, Margin = Padding.Empty });
        _dropDown.Closed += (sender, e) => DropDownClosed?.Invoke(this, EventArgs.Empty);
        _oeffnen.Click += (sender, e) => OpenDropDown();
        _anzeige.Enter += (sender, e) => ControlEnter?.Invoke(this, EventArgs.Empty);
        _baum.BeforeExpand += (sender, e) => Aufklappen(e.Node);
        _baum.NodeMouseDoubleClick += (sender, e) => Auswaehlen(e.Node);
        _baum.KeyDown += (sender, e) =>
        {
            if (e.KeyCode == Keys.Enter && _baum.SelectedNode != null)
            {
                Auswaehlen(_baum.SelectedNode);
            }
        };
    }

    public event EventHandler ControlEnter;

    public event EventHandler PropertyNodeChanged;

    public event EventHandler DropDown;

    public event EventHandler DropDownClosed;

    /// <summary>The chosen path as XML; empty where none is chosen. Another path set is reported as chosen.</summary>
    public string NodePath
    {
        get => _eigenschaften.Count == 0 ? string.Empty : _eigenschaften.ToXml();
        set
        {
            if (NodePath == (value ?? string.Empty))
            {
                return;
            }

            _eigenschaften = WorkflowEigenschaftList.FromXml(value);
            _anzeige.Text = Stage;
            if (!_freeze)
            {
                PropertyNodeChanged?.Invoke(this, EventArgs.Empty);
            }
        }
    }

    /// <summary>The size of the drop-down.</summary>
    public Size AnchorSize { get; set; } = new Size(300, 400);

    public EDockSide DockSide { get; set; }

    public TreeNode SelectedNode => _baum.SelectedNode;

    public Type SelectedPropertyType => Eigenschaft()?.PropertyType;

    public NamedPropertyInfoProxy SelectedProperty => Eigenschaft() is PropertyInfo property ? new NamedPropertyInfoProxy(property) : null;

    /// <summary>The chosen path as it is shown.</summary>
    public string Stage => _eigenschaften.GetDisplayValues();

    public Rectangle AnchorClientBounds => ClientRectangle;

    /// <summary>The class of the workflow object whose properties are offered.</summary>
    public Type WorkflowObject
    {
        get => _workflowObject;
        set
        {
            _workflowObject = value;
            _baum.Nodes.Clear();
            if (value != null)
            {
                _baum.Nodes.AddRange(Knoten(value));
            }
        }
    }

    public WorkflowObjectId WorkflowObjectId => _workflowObject == null ? 0 : evneRelObjektList.Instance.GetWorkflowObjektId(_workflowObject);

    /// <summary>While frozen, a chosen property is not reported.</summary>
    public bool Freeze
    {
        set => _freeze = value;
    }

    /// <summary>The value at the chosen path, read from the object; null where no path is chosen.</summary>
    public object GetWert(object value)
    {
        return _eigenschaften.Count == 0 ? null : _eigenschaften.Wert(value, false);
    }

    public void OpenDropDown()
    {
        _dropDown.Size = AnchorSize;
        _baum.Size = AnchorSize;
        var x = DockSide == EDockSide.Right ? Width - AnchorSize.Width : 0;
        DropDown?.Invoke(this, EventArgs.Empty);
        _dropDown.Show(this, new Point(x, Height));
    }

    public void CloseDropDown()
    {
        _dropDown.Close();
    }

    /// <summary>The nodes of the class's properties; a property of a class gets a placeholder until it is opened.</summary>
    private TreeNode[] Knoten(Type typ)
    {
        return PropertyFinder.Instance.GetProperties(typ, _modes)
            .Select(info => info.PropertyInfo)
            .Select(property =>
            {
                var knoten = new TreeNode(property.DisplayName() ?? property.Name) { Name = property.Name, Tag = property };
                if (HatEigenschaften(property.PropertyType))
                {
                    knoten.Nodes.Add(new TreeNode(WorkflowVerwaltungResources.WorkflowPropertiesComboBox_Lade));
                }

                return knoten;
            })
            .ToArray();
    }

    private static bool HatEigenschaften(Type typ)
    {
        return typ.IsClass && typ != typeof(string) && !typeof(System.Collections.IEnumerable).IsAssignableFrom(typ);
    }

    private void Aufklappen(TreeNode knoten)
    {
        if (knoten.Nodes.Count == 1 && knoten.Nodes[0].Tag == null)
        {
            knoten.Nodes.Clear();
            knoten.Nodes.AddRange(Knoten(((PropertyInfo)knoten.Tag).PropertyType));
        }
    }

    /// <summary>Takes the node's path (each step with the class it is read from) and reports it.</summary>
    private void Auswaehlen(TreeNode knoten)
    {
        var schritte = new List<TreeNode>();
        for (var schritt = knoten; schritt != null; schritt = schritt.Parent)
        {
            schritte.Insert(0, schritt);
        }

        _eigenschaften = new WorkflowEigenschaftList(schritte.Select(schritt => new WorkflowEigenschaft(((PropertyInfo)schritt.Tag).Name,
            (schritt.Parent == null ? _workflowObject : ((PropertyInfo)schritt.Parent.Tag).PropertyType).FullName)));
        _anzeige.Text = Stage;
        CloseDropDown();
        if (!_freeze)
        {
            PropertyNodeChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>The property at the end of the chosen path, followed through the classes from the workflow object.</summary>
    private PropertyInfo Eigenschaft()
    {
        PropertyInfo property = null;
        var typ = _workflowObject;
        foreach (var eigenschaft in _eigenschaften)
        {
            property = typ?.GetProperty(eigenschaft.PropertyName);
            typ = property?.PropertyType;
        }

        return property;
    }
}
