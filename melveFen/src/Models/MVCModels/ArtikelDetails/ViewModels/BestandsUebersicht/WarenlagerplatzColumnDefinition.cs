/*
 * Defines a read-only row type with a name and a count, shown as two non-editable list view
 * columns that share the free width. It also defines a binding list of those rows that the list
 * view can use as its collection.
 */
using System.Collections.Generic;
using System.ComponentModel;
using CYLATRO.Common.Forms.ListView.Common;
using CYLATRO.Shared.Patterns.Observable;
using CYLATRO.Common.Forms.ListView.Events;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;

namespace melveFen.Models.MVCModels.ArtikelDetails.ViewModels.BestandsUebersicht
{
	public class WarenlagerplatzColumnDefinition(string name, decimal anzahl) : ObservableObject
	{
		[ListViewColumn("Name", IsEditable = false, FillsFreeSpace = true)]
		public string Name { get; } = name;

		[ListViewColumn("Anzahl", IsEditable = false, FillsFreeSpace = true)]
		public decimal Anzahl { get; } = anzahl;
	}

	internal sealed class WarenlagerPlatzColumnList : BindingList<WarenlagerplatzColumnDefinition>, IListViewCollection
	{
		public WarenlagerPlatzColumnList()
			: base(new List<WarenlagerplatzColumnDefinition>())
		{
		}

		public WarenlagerPlatzColumnList(IList<WarenlagerplatzColumnDefinition> items)
			: base(items)
		{
		}

		/// <summary>
		/// The handler body is empty, so column generation triggers no action here.
		/// </summary>
		public void ColumnsGenerated(object sender, ColumnsGeneratedEventArgs args) { }
	}
}
