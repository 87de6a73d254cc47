/*
 * Loads, creates, writes and deletes customer print texts through direct SQL on tKundenDrucktext
 * and tKundenDrucktextSprache. AlleLaden and Neu give every print text one KundenDrucktextSprache
 * entry per language in use, whether or not a row exists for it. Save turns these entries back
 * into rows, keeping only the non-empty ones. The key stays 0 until the first Save inserts the
 * head row and stores the generated key.
 */
namespace melveFen.Classes.Einstellungen.KundenDrucktexte.Models;

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using prireTec;
using prireTec.classes.solsaTec;

/// <summary>
/// A customer print text (tKundenDrucktext: kKundenDrucktext, cName) with its texts per language in use
/// (tKundenDrucktextSprache); customers (tKunde) and customer groups (tKundenGruppe) name it by kKundenDrucktext.
/// </summary>
internal sealed class KundenDrucktext : IKundenDrucktext
{
    /// <summary>
    /// The five text columns in insert order. Save's werte array lists the texts in this same
    /// order, because value i goes to column i.
    /// </summary>
    private static readonly string[] Spalten = { "cAngebotstext", "cAuftragstext", "cGutschrifttext", "cLieferscheintext", "cRechnungstext" };

    internal KundenDrucktext(int kKundenDrucktext, string bezeichnung, IList<KundenDrucktextSprache> texte)
    {
        InterneKundenDrucktextNummer = kKundenDrucktext;
        Bezeichnung = bezeichnung;
        Texte = texte;
    }

    /// <summary>All print texts with their texts in every language in use.</summary>
    internal static List<KundenDrucktext> AlleLaden()
    {
        // Read once. Each print text gets one entry per language found here.
        var sprachen = cylatroSpracheusedList.FindAll();
        // Reads all language rows in one query and matches them in memory below, instead of
        // running one query per print text.
        List<DataRow> texte = DB.getDataRows("SELECT * FROM tKundenDrucktextSprache").Rows.Cast<DataRow>().ToList();
        return DB.getDataRows("SELECT kKundenDrucktext, cName FROM tKundenDrucktext ORDER BY cName").Rows.Cast<DataRow>().Select(zeile =>
        {
            int kKundenDrucktext = Convert.ToInt32(zeile["kKundenDrucktext"]);
            return new KundenDrucktext(kKundenDrucktext, Convert.ToString(zeile["cName"]), sprachen.Select(s =>
            {
                // Without a row for this print text and language, text is null and all five texts
                // become empty. For example, a language added later loads with empty texts.
                DataRow text = texte.FirstOrDefault(t => Convert.ToInt32(t["kKundenDrucktext"]) == kKundenDrucktext && Convert.ToInt32(t["kSprache"]) == s.kSprache);
                return new KundenDrucktextSprache
                {
                    InterneKundenDrucktextNummer = kKundenDrucktext, InterneSprachenNummer = s.kSprache,
                    Angebotstext = Text(text, "cAngebotstext"), Auftragstext = Text(text, "cAuftragstext"), Gutschrifttext = Text(text, "cGutschrifttext"),
                    Lieferscheintext = Text(text, "cLieferscheintext"), Rechnungstext = Text(text, "cRechnungstext")
                };
            }).ToList());
        }).ToList();
    }

    /// <summary>A new print text, with empty texts in every language in use.</summary>
    internal static KundenDrucktext Neu(string bezeichnung)
    {
        return new KundenDrucktext(0, bezeichnung, cylatroSpracheusedList.FindAll().Select(s => new KundenDrucktextSprache { InterneSprachenNummer = s.kSprache }).ToList());
    }

    internal IList<KundenDrucktextSprache> Texte { get; }

    public bool AlleSprachenGesetztListView => Texte.All(t => !t.IstLeer);

    public string Bezeichnung { get; set; }

    public int InterneKundenDrucktextNummer { get; set; }

    /// <summary>Writes the print text and its texts in every language; a language without any text is removed.</summary>
    internal void Save()
    {
        // Key 0 inserts and takes the generated key from OUTPUT INSERTED, so a second Save updates
        // instead of inserting again.
        if (InterneKundenDrucktextNummer == 0)
            InterneKundenDrucktextNummer = Convert.ToInt32(DB.getScalar("INSERT INTO tKundenDrucktext (cName) OUTPUT INSERTED.kKundenDrucktext VALUES (@cName)", new pelriTix("@cName", Bezeichnung ?? "")));
        else
            DB.executeCommandSQL("UPDATE tKundenDrucktext SET cName = @cName WHERE kKundenDrucktext = @kKundenDrucktext",
                new pelriTix("@cName", Bezeichnung ?? ""), new pelriTix("@kKundenDrucktext", InterneKundenDrucktextNummer));
        foreach (KundenDrucktextSprache text in Texte)
        {
            text.InterneKundenDrucktextNummer = InterneKundenDrucktextNummer;
            // Each language row is deleted and written again. An empty entry is not reinserted, so
            // clearing all texts of a language removes its row.
            DB.executeCommandSQL("DELETE FROM tKundenDrucktextSprache WHERE kKundenDrucktext = @kKundenDrucktext AND kSprache = @kSprache",
                new pelriTix("@kKundenDrucktext", InterneKundenDrucktextNummer), new pelriTix("@kSprache", text.InterneSprachenNummer));
            if (text.IstLeer)
                continue;
            string[] werte = { text.Angebotstext, text.Auftragstext, text.Gutschrifttext, text.Lieferscheintext, text.Rechnungstext };
            // Only the fixed column names are joined into the statement, giving (kKundenDrucktext,
            // kSprache, cAngebotstext, ..., cRechnungstext) with matching @-named parameters. All
            // values go in as parameters, with null sent as an empty string.
            DB.executeCommandSQL("INSERT INTO tKundenDrucktextSprache (kKundenDrucktext, kSprache, " + string.Join(", ", Spalten) + ") VALUES (@kKundenDrucktext, @kSprache, "
                    + string.Join(", ", Spalten.Select(s => "@" + s)) + ")",
                new[] { new pelriTix("@kKundenDrucktext", InterneKundenDrucktextNummer), new pelriTix("@kSprache", text.InterneSprachenNummer) }
                    .Concat(Spalten.Select((s, i) => new pelriTix("@" + s, werte[i] ?? ""))).ToArray());
        }
    }

    /// <summary>Removes the print text with its texts.</summary>
    internal void Delete()
    {
        // A print text that was never saved has no rows to remove.
        if (InterneKundenDrucktextNummer == 0)
            return;
        var schluessel = new pelriTix("@kKundenDrucktext", InterneKundenDrucktextNummer);
        // The language rows are deleted before the head row they belong to.
        DB.executeCommandSQL("DELETE FROM tKundenDrucktextSprache WHERE kKundenDrucktext = @kKundenDrucktext", schluessel);
        DB.executeCommandSQL("DELETE FROM tKundenDrucktext WHERE kKundenDrucktext = @kKundenDrucktext", new pelriTix("@kKundenDrucktext", InterneKundenDrucktextNummer));
    }

    /// <summary>
    /// This is the name shown by the list box and combo box that hold these objects.
    /// </summary>
    public override string ToString() => Bezeichnung;

    private static string Text(DataRow zeile, string spalte)
    {
        // Returns empty for a missing row, a missing column or a database null, and otherwise the
        // value as a string.
        return zeile == null || !zeile.Table.Columns.Contains(spalte) || zeile[spalte] is DBNull ? "" : Convert.ToString(zeile[spalte]);
    }
}
