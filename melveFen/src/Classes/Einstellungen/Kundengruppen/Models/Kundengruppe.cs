namespace melveFen.Classes.Einstellungen.Kundengruppen.Models;

using System;
using System.Collections.Generic;
using System.Linq;
using prireTec;
using prireTec.classes.solsaTec;

/// <summary>
/// A customer group on its record (tKundenGruppe: cName, fRabatt, the default group's nStandard, nNettoPreise for net
/// prices in the web shop, the print text kKundenDrucktext) with its names in the languages in use
/// (tKundenGruppeSprache).
/// </summary>
public sealed class Kundengruppe : IKundengruppe
{
    private readonly cylatroKundengruppe _gruppe;
    private readonly HashSet<string> _geaendert = new HashSet<string>();

    internal Kundengruppe(cylatroKundengruppe gruppe, IList<KundengruppeSprache> namen)
    {
        _gruppe = gruppe;
        Namen = namen;
    }

    /// <summary>All customer groups with their names in every language in use.</summary>
    public static List<Kundengruppe> AlleLaden()
    {
        var sprachen = cylatroSpracheusedList.FindAll();
        var namen = new Dictionary<(int, int), string>();
        foreach (System.Data.DataRow zeile in DB.getDataRows("SELECT kKundenGruppe, kSprache, cName FROM tKundenGruppeSprache").Rows)
            namen[(Convert.ToInt32(zeile["kKundenGruppe"]), Convert.ToInt32(zeile["kSprache"]))] = Convert.ToString(zeile["cName"]);
        return cylatroKundengruppeList.FindAll().Select(g => new Kundengruppe(g, sprachen.Select(s => new KundengruppeSprache(g.kKundenGruppe, s.kSprache, s.cNameDeu,
            namen.TryGetValue((g.kKundenGruppe, s.kSprache), out string name) ? name : "")).ToList())).ToList();
    }

    /// <summary>A new group, named in the standard language, with an empty name in the other languages.</summary>
    public static Kundengruppe Neu(string bezeichnung)
    {
        int kStandard = cylatroSpracheusedList.Standard.kSprache;
        var gruppe = new Kundengruppe(new cylatroKundengruppe(), cylatroSpracheusedList.FindAll()
            .Select(s => new KundengruppeSprache(0, s.kSprache, s.cNameDeu, s.kSprache == kStandard ? bezeichnung : "")).ToList());
        gruppe.Bezeichnung = bezeichnung;
        return gruppe;
    }

    internal IList<KundengruppeSprache> Namen { get; }

    public bool AlleSprachenGesetztListView => Namen.All(n => !string.IsNullOrWhiteSpace(n.Bezeichnung));

    public string Bezeichnung
    {
        get { return _gruppe.cName; }
        set { Setzen("cName", value); }
    }

    public int InterneKundengruppennummer
    {
        get { return _gruppe.kKundenGruppe; }
        set { _gruppe.kKundenGruppe = value; }
    }

    public int InterneKundenDrucktextNummer
    {
        get { return _gruppe.GetInt32OrDefault("kKundenDrucktext"); }
        set { Setzen("kKundenDrucktext", value); }
    }

    public bool IstNettopreiseImWebShopAnzeigen
    {
        get { return _gruppe.GetInt32OrDefault("nNettoPreise") == 1; }
        set { Setzen("nNettoPreise", value ? 1 : 0); }
    }

    public bool IstStandard
    {
        get { return _gruppe.GetInt32OrDefault("nStandard") == 1; }
        set { Setzen("nStandard", value ? 1 : 0); }
    }

    public int IstStandardListView => IstStandard ? 1 : 0;

    public decimal Rabatt
    {
        get { return (decimal)_gruppe.fRabatt; }
        set { Setzen("fRabatt", (double)value); }
    }

    /// <summary>True when the group is new or a value or name was changed since loading or saving.</summary>
    public bool HasChanged => InterneKundengruppennummer == 0 || _geaendert.Count > 0 || Namen.Any(n => n.Bezeichnung != n.Gespeichert);

    /// <summary>Writes the group and its changed names; a name left empty is removed.</summary>
    public void Save()
    {
        _gruppe.saveInDB();
        foreach (KundengruppeSprache name in Namen.Where(n => n.Bezeichnung != n.Gespeichert || n.InterneKundengruppennummer != InterneKundengruppennummer))
        {
            name.InterneKundengruppennummer = InterneKundengruppennummer;
            var parameter = new[] { new pelriTix("@kKundenGruppe", InterneKundengruppennummer), new pelriTix("@kSprache", name.InterneSprachennummer), new pelriTix("@cName", name.Bezeichnung ?? "") };
            DB.executeCommandSQL("DELETE FROM tKundenGruppeSprache WHERE kKundenGruppe = @kKundenGruppe AND kSprache = @kSprache", parameter);
            if (!string.IsNullOrEmpty(name.Bezeichnung))
                DB.executeCommandSQL("INSERT INTO tKundenGruppeSprache (kKundenGruppe, kSprache, cName) VALUES (@kKundenGruppe, @kSprache, @cName)", parameter);
            name.Gespeichert = name.Bezeichnung;
        }

        _geaendert.Clear();
    }

    /// <summary>Removes the group with its names.</summary>
    public void Delete()
    {
        if (InterneKundengruppennummer == 0)
            return;
        DB.executeCommandSQL("DELETE FROM tKundenGruppeSprache WHERE kKundenGruppe = @kKundenGruppe", new pelriTix("@kKundenGruppe", InterneKundengruppennummer));
        _gruppe.deleteInDB();
    }

    private void Setzen(string spalte, object wert)
    {
        _gruppe.set(spalte, wert);
        _geaendert.Add(spalte);
    }
}
