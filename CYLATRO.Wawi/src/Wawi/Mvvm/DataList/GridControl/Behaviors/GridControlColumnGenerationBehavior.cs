using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Reflection;
using CYLATRO.Wawi.Style.Behaviors;
using DevExpress.Xpf.Grid;

namespace CYLATRO.Wawi.Mvvm.DataList.GridControl.Behaviors
{
    /// <summary>
    /// Gives a grid without columns one column per public property of the rows of its data list
    /// (<see cref="DataListViewModelBase.DatasourceItemType" />), headed by the property's display name, in display
    /// order; properties whose display attribute says not to generate a field stay out.
    /// </summary>
    public class GridControlColumnGenerationBehavior : BehaviorWithDataContextBase<DevExpress.Xpf.Grid.GridControl, DataListViewModelBase>
    {
        protected override void DataContextAttached(DataListViewModelBase attachedContext)
        {
            var grid = AssociatedObject;
            if (grid.Columns.Count > 0 || attachedContext.DatasourceItemType == null)
            {
                return;
            }

            grid.AutoGenerateColumns = false;
            var properties = attachedContext.DatasourceItemType.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Select(property => (Property: property, Display: property.GetCustomAttribute<DisplayAttribute>()))
                .Where(p => p.Display?.GetAutoGenerateField() != false)
                .OrderBy(p => p.Display?.GetOrder() ?? int.MaxValue);
            foreach (var (property, display) in properties)
            {
                grid.Columns.Add(new GridColumn { FieldName = property.Name, Header = display?.GetName() ?? property.Name });
            }
        }

        protected override void DataContextDetached(DataListViewModelBase detachedContext)
        {
        }
    }
}
