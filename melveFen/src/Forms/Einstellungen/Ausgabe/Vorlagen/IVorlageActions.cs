/*
 * Template actions, plus settable lookup collections of companies, languages, customer groups,
 * platforms, warehouses, suppliers and dunning levels. Adding is one action; delete, edit,
 * edit-select, export and import each act on a cylatroFormularvorlage.
 */
using System.Collections.Generic;

using talteNor.Actions;

using prireTec.classes.solsaTec;

namespace melveFen.Forms.Einstellungen.Ausgabe.Vorlagen
{
    public interface IVorlageActions
    {
        /// <summary>
        /// Unlike the other actions, adding takes a string element instead of an existing
        /// cylatroFormularvorlage record.
        /// </summary>
        IElementAction<string> ActionAdd { get; }
        ICylatroAction<cylatroFormularvorlage> ActionDelete { get; }
        ICylatroAction<cylatroFormularvorlage> ActionEdit { get; }
        ICylatroAction<cylatroFormularvorlage> ActionEditSelect { get; }
        ICylatroAction<cylatroFormularvorlage> ActionExport { get; }
        ICylatroAction<cylatroFormularvorlage> ActionImport { get; }

        IEnumerable<cylatroFirma> Firmen { get; set; }

        IEnumerable<cylatroSpracheused> Sprachen { get; set; }

        IEnumerable<cylatroKundengruppe> Kundengruppen { get; set; }

        IEnumerable<cylatroPlattform> Plattformen { get; set; }

        IEnumerable<cylatroWarenlager> Warenlager { get; set; }

        IEnumerable<cylatroLieferant> Lieferanten { get; set; }

        IEnumerable<cylatroMahnstufe> Mahnstufen { get; set; }
    }
}
