#nullable enable

using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Reflection;
using CYLATRO.Wawi.ListView.Contracts.Annotations;

namespace CYLATRO.PPS.Facilities.ViewModels;

/// <summary>
/// A column of the producers' grid as the row type's attributes give it: the property shown, its head (the
/// <see cref="DisplayAttribute"/>'s text), whether it shows at first and is offered in the layout, its place, width and
/// first sort direction (<see cref="ListViewColumnSettingsAttribute"/>, <see cref="ListViewSortDirectionAttribute"/>).
/// </summary>
public class ProducerColumn
{
	public string FieldName { get; private set; } = string.Empty;

	public string Header { get; private set; } = string.Empty;

	public bool IsVisible { get; private set; }

	public bool IsLayoutVisible { get; private set; }

	public int LayoutIndex { get; private set; }

	public double Width { get; private set; }

	public ListSortDirection? SortDirection { get; private set; }

	/// <summary>
	/// The columns of <paramref name="rowType"/> in their order; a property marked as not to be generated is none.
	/// </summary>
	public static IReadOnlyList<ProducerColumn> Of(Type rowType) => rowType.GetProperties()
		.Select(property => (Property: property, Settings: property.GetCustomAttribute<ListViewColumnSettingsAttribute>(), Display: property.GetCustomAttribute<DisplayAttribute>()))
		.Where(c => c.Settings != null && c.Display?.GetAutoGenerateField() != false)
		.Select(c => new ProducerColumn
		{
			FieldName       = c.Property.Name,
			Header          = c.Display?.GetName() ?? c.Property.Name,
			IsVisible       = c.Settings!.IsVisible,
			IsLayoutVisible = c.Settings.IsLayoutVisible,
			LayoutIndex     = c.Settings.LayoutIndex,
			Width           = c.Settings.Width,
			SortDirection   = c.Property.GetCustomAttribute<ListViewSortDirectionAttribute>()?.Direction
		})
		.OrderBy(c => c.LayoutIndex)
		.ToList();
}
