using System.Collections.Generic;
using System.ComponentModel;
using prireTec.classes.Models.Warengruppe;
using prireTec.classes.solsaTec;

namespace prireTec.classes.Models.Attribute
{
    /// <summary>
    /// Ein eigenes Feld (tAttribut mit nIstFreifeld = 1) mit seinem Namen, Feldtyp, Ausgabeweg, seiner Werteliste und den
    /// Warengruppen, für deren Artikel es gilt.
    /// </summary>
    public interface IFreifeld : INotifyPropertyChanged
    {
        /// <summary>kAttribut; 0, solange das Feld nicht gespeichert ist.</summary>
        int FreifeldKey { get; }

        cylatroAttributBase.Bezugstyp Bezugstyp { get; }

        string FreifeldName { get; set; }

        string Gruppe { get; set; }

        int FeldTypKey { get; set; }

        cylatroAttributBase.AttributAusgabeweg Ausgabeweg { get; set; }

        int Sortierung { get; set; }

        /// <summary>Die Auswahlwerte des Feldes, in ihrer Reihenfolge.</summary>
        IList<string> Werte { get; set; }

        /// <summary>Die Warengruppen, für deren Artikel das Feld gilt; <see cref="DefaultWarengruppe"/> steht für die Artikel ohne Warengruppe.</summary>
        ICollection<IWarengruppe> WarengruppenSichtbarkeiten { get; }

        bool AktivFuerArtikelOhneWarengruppe { get; set; }
    }
}
