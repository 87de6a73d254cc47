/*
 * Orders templates by name, ignoring case under the current culture.
 */
using System;
using System.Collections.Generic;

namespace melveFen.Staging.EbayVorlagenVerwaltung.Presentation
{
    /// <summary>Orders the templates by name (case ignored), then by key.</summary>
    public class EbayVorlageComparer : IComparer<Model.EbayVorlage>
    {
        public int Compare(Model.EbayVorlage x, Model.EbayVorlage y)
        {
            int byName = StringComparer.CurrentCultureIgnoreCase.Compare(x.Template.Name, y.Template.Name);
            // Two templates with the same name are ordered by key, so their order stays fixed.
            return byName != 0 ? byName : x.Template.Id.CompareTo(y.Template.Id);
        }
    }
}
