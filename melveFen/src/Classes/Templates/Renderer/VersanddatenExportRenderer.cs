/*
 * Renderer for shipping-data export templates, using numeric, text and date filters plus date and
 * directory variables. CreateDummy builds a sample renderer from the first delivery note found.
 * VersanddatenRenderData exposes a delivery note, its packages and the first package's carrier as
 * the template variables Lieferschein, Pakete and Logistiker.
 */
using System.Collections.Generic;
using System.Linq;
using melveFen.Classes.Templates.Filter;
using melveFen.Classes.Templates.Renderer;
using melveFen.Classes.Templates.Variables;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.Templates.Renderer
{
	internal class VersanddatenExportRenderer : BaseRenderer<VersanddatenRenderData>
	{
		/// <summary>
		/// Static, so every instance shares one filter list and the filter types are registered
		/// once.
		/// </summary>
		private static readonly FilterList _filters = new FilterList()
	                                                  {
	                                                      typeof (NumericFilters),
	                                                      typeof (TextFilters),
	                                                      typeof (DateTimeFilters)
	                                                  };

		public static VersanddatenExportRenderer CreateDummy()
		{
			var lieferschein = cylatroLieferscheinList.FindAll().FirstOrDefault();
			// With no delivery note, one new shipment object is used so Pakete has one entry; the
			// Lieferschein variable stays null.
			var pakete = lieferschein == null ? new[]
			                                    {
			                                        new cylatroVersand()
			                                    } : lieferschein.Versand.ToArray();

			var r = new VersanddatenExportRenderer(string.Empty)
			        {
			            Dataset = new VersanddatenRenderData(lieferschein, pakete)
			        };
			
			return r;
		}

		public VersanddatenExportRenderer(string cTemplate)
			: base(_filters)
		{
			Variables.Add(new DatumVariable());
			Variables.Add(new VerzeichnisseVariable());
			
			Template = cTemplate;
		}
		public VersanddatenExportRenderer()
			: this(string.Empty)
		{
		}
	}

	internal class VersanddatenRenderData : IRenderData
	{
		public VersanddatenRenderData(cylatroLieferschein lieferschein, cylatroVersand[] pakete)
		{
			Lieferschein = lieferschein;
			Pakete = pakete;
			// An empty package array leaves Logistiker null; with three packages, only the first
			// one's carrier is used.
			Logistiker = pakete.Length > 0 ? pakete[0].Logistiker : null;
		}

		public IEnumerable<KeyValuePair<string, object>> Variables
		{
			get
			{
				yield return new KeyValuePair<string, object>("Lieferschein", Lieferschein);
				yield return new KeyValuePair<string, object>("Pakete", Pakete);
				yield return new KeyValuePair<string, object>("Logistiker", Logistiker);
			}
		}

		private readonly cylatroLieferschein	Lieferschein;
		private readonly cylatroVersand[]		Pakete;
		private readonly cylatroLogistik		Logistiker;

	}
}
