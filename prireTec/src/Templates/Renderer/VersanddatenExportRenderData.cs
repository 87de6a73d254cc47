using System;
using System.Collections.Generic;
using System.Linq;
using prireTec.classes.solsaTec;

namespace prireTec.Templates.Renderer
{
    /// <summary>
    /// Die Daten, mit denen eine Versanddaten-Exportvorlage für einen Lieferschein gerendert wird: der Lieferschein, seine
    /// Pakete und der Logistiker des ersten Pakets (die Namen, die melveFen's VersanddatenRenderData einer Vorlage gibt).
    /// </summary>
    public class VersanddatenExportRenderData : IRenderData
    {
        public VersanddatenExportRenderData(cylatroLieferschein lieferschein, cylatroVersand[] pakete)
        {
            Lieferschein = lieferschein;
            Pakete = pakete;
            Logistiker = pakete.Length > 0 ? pakete[0].Logistiker : null;
        }

        public cylatroLieferschein Lieferschein { get; }

        public cylatroVersand[] Pakete { get; }

        public cylatroLogistik Logistiker { get; }

        public IEnumerable<KeyValuePair<string, object>> Variables
        {
            get
            {
                yield return new KeyValuePair<string, object>("Lieferschein", Lieferschein);
                yield return new KeyValuePair<string, object>("Pakete", Pakete);
                yield return new KeyValuePair<string, object>("Logistiker", Logistiker);
            }
        }

        public IEnumerable<Type> Filters => Enumerable.Empty<Type>();
    }
}
