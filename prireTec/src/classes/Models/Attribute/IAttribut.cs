using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using prireTec.classes.solsaTec;

namespace prireTec.classes.Models.Attribute
{
    /// <summary>
    /// Ein Attribut (tAttribut mit nIstFreifeld = 0) mit seinen Namen je Sprache, seinem Feldtyp, seiner Gruppe und den
    /// Shops, an die es geht.
    /// </summary>
    public interface IAttribut : INotifyPropertyChanged
    {
        /// <summary>kAttribut; 0, solange das Attribut nicht gespeichert ist.</summary>
        int AttributKey { get; }

        cylatroAttributBase.Bezugstyp Bezugstyp { get; }

        string Gruppe { get; set; }

        /// <summary>tAttribut.cBeschreibung.</summary>
        string Beschreibung { get; set; }

        int FeldTypKey { get; set; }

        int Sortierung { get; set; }

        /// <summary>Ein mehrsprachiges Attribut hat einen Namen je verwendeter Sprache, sonst nur den sprachunabhängigen.</summary>
        bool IsMehrsprachig { get; set; }

        /// <summary>Die Namen je Sprache.</summary>
        List<IAttributSprache> AttributSpracheList { get; }

        /// <summary>Der Name in der Standardsprache (der sprachunabhängige, wenn das Attribut einsprachig ist).</summary>
        IAttributSprache StandardSprache { get; }

        string StandardSpracheName { get; set; }

        /// <summary>Die Shops, an die das Attribut geht.</summary>
        ObservableCollection<AttributShop> AttributShops { get; }
    }
}
