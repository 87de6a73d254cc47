namespace prireTec.classes.Models.Bilder
{
    /// <summary>
    /// Ein Bild eines Artikels (tArtikelbildPlattform).
    /// </summary>
    public interface IArtikelbild
    {
        /// <summary>Das Bild (tBild.kBild).</summary>
        int kBild { get; }

        /// <summary>Das Bild in tBild (kBild), wie die Zuordnung es nennt.</summary>
        int InterneBildNummer { get; }

        /// <summary>Die Plattform der Zuordnung (kPlattform).</summary>
        solsaTec.cylatroPlattform.PlattformTyp InternerPlattformTyp { get; }

        /// <summary>Der Shop oder das Konto der Plattform (kShop; 0: die Wawi).</summary>
        int InternePlattformNummer { get; }

        /// <summary>Die Stelle des Bildes unter den Bildern des Artikels auf der Plattform (nNr).</summary>
        int Nummer { get; set; }

        /// <summary>Ob das Bild übertragen wird (nInet).</summary>
        bool Sync { get; set; }
    }
}
