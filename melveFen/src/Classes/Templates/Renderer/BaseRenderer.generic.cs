/*
 * Typed renderer base that adds a dataset whose variables are copied into the shared variable
 * collection. It also adds two Render overloads that set either the template or the dataset and
 * then call the base Render.
 */
using System.Collections.Generic;
using melveFen.Classes.Templates.Filter;

namespace melveFen.Classes.Templates.Renderer
{
	/// <summary>
	/// Grundlage für einen Renderer.
	/// </summary>
	/// <typeparam name="T">Der Datentyp, der vom BaseRenderer unterstützt wird</typeparam>
	internal abstract class BaseRenderer<T> : BaseRenderer
		where T : IRenderData
	{
		#region public Members (Interface, Eigenschaften)

		public T Dataset
		{
			get { return _dataset; }
			set
			{
				_dataset = value;

				// Assigning null leaves the earlier copied variables in place; a new dataset
				// writes its keys through the indexer, and keys from an earlier dataset are not
				// removed here.
				if (_dataset != null)
					foreach (KeyValuePair<string, object> item in _dataset.Variables)
						Variables[item.Key] = item.Value;
			}
		}

		#endregion

		#region protected Members

		protected BaseRenderer(FilterList oFilters_list)
			: base(oFilters_list)
		{
		}

		#endregion

		#region private Members (Datenfelder, Methoden)

		private T _dataset;

		#endregion

		#region Render 

		public string Render(string cTemplate)
		{
			Template = cTemplate;
			return Render();
		}

		public string Render(T oDataset)
		{
			Dataset = oDataset;
			return Render();
		}

		#endregion
	}
}
