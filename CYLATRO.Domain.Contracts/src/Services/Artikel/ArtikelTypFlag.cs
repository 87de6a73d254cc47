/*
 * Bit flags for an article's type and stock traits that combine with bitwise OR, for example
 * Stueckliste | MitLagerbestand gives 130.
 */
using System;

namespace CYLATRO.Domain.Contracts.Services.Artikel
{
    [Flags]
    public enum ArtikelTypFlag
    {
        /// <summary>
        /// Because None is zero, HasFlag(None) returns true for every value.
        /// </summary>
        None = 0,
        Stueckliste = 2,
        StuecklistenKind = 4,
        KonfigArtikelVater = 8,
        KonfigArtikelKind = 16,
        VarkombiVater = 32,
        VarkombiKind = 64,
        MitLagerbestand = 128,
        SeriennummerArtikel = 512,
        StueckzahlTeilbar = 1024,
        Mhd = 2048,
        Charge = 4096,
        EinfacheVariation = 8192,
        LagerbestandInVariationen = 16384
    }
}
