/*
 * View models for a rights list. BenutzerViewModel pairs a user name with that user's
 * Berechtigungen, a bindable collection that wraps a BerechtigungDeltaList of
 * BerechtigungenViewModel rows. Each row shows one crypto slot's module, the user who assigned it
 * and its mandant as list-view columns. Calling SyncToDatabase on Berechtigungen passes the call
 * on to the delta list, which deletes the slots of removed rows.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Windows.Forms;
using melveFen.Classes.Encryption;
using melveFen.Forms.Rechteverwaltung.Resources;
using prireTec.Collections;
using prireTec.classes.Models.Rechteverwaltung;
using prireTec.classes.solsaTec;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using CYLATRO.Framework.Core.Tools.Reflection;

namespace melveFen.Forms.Rechteverwaltung.ViewModel;

public class BenutzerViewModel
{
    private readonly string _benutzername;
    private readonly Berechtigungen _berechtigungen;

    public BenutzerViewModel(string benutzername, Berechtigungen berechtigungen)
    {
        _benutzername = benutzername;
        _berechtigungen = berechtigungen;
    }

    /// <summary>
    /// The header text comes from RechteverwaltungResources, and the column sorts ascending by user
    /// name.
    /// </summary>
    [Display(ResourceType = typeof(RechteverwaltungResources), Name = "Encryption_ListView_Benutzer_Column_Benutzer")]
    [ListViewColumn("Benutzer", Width = -1, SortOrder = SortOrder.Ascending)]
    public string Benutzer => _benutzername;

    public Berechtigungen Berechtigungen => _berechtigungen;
}

public class BerechtigungDeltaList : DeltaList<BerechtigungenViewModel>, ICanSaveToDatabase
{
    public BerechtigungDeltaList(List<BerechtigungenViewModel> berechtigungen) : base(berechtigungen)
    {
    }

    /// <summary>
    /// Only removals are written here. Each entry in DeletedItemsList has its cryptoslot deleted
    /// for the mandant's cDB. The list is then cleared so a later call does not repeat those
    /// deletes. If one delete throws, the clear is not reached.
    /// </summary>
    public void SyncToDatabase()
    {
        foreach (var item in DeletedItemsList)
        {
            item.Cryptoslot.DeleteByMandant(item.Mandant.cDB);
        }

        DeletedItemsList.Clear();
    }
}

public class Berechtigungen : BindingCollectionWrapper<BerechtigungDeltaList, BerechtigungenViewModel>, ICanSaveToDatabase
{
    public Berechtigungen(List<BerechtigungenViewModel> berechtigungen) : base(new BerechtigungDeltaList(berechtigungen))
    {
    }

    public void SyncToDatabase()
    {
        WrappedList.SyncToDatabase();
    }
}

public class BerechtigungenViewModel
{
    private readonly cylatroBenutzer _benutzer;
    private readonly CryptoSlotMandant _cryptoslotMandant;

    public BerechtigungenViewModel(CryptoSlotMandant cryptoslot)
    {
        _cryptoslotMandant = cryptoslot;
        // Takes the first user matching kBenutzerZugewiesenDurch. If there is none, it uses a new
        // cylatroBenutzer, so ZugewiesenDurch reads that object's cName instead of failing on
        // null.
        _benutzer = cylatroBenutzerList.FindByBenutzer(cryptoslot.Cryptoslot.kBenutzerZugewiesenDurch).FirstOrDefault() ?? new cylatroBenutzer();
    }

    [Display(ResourceType = typeof(RechteverwaltungResources), Name = "Encryption_ListView_Berechtigungen_Column_Modul")]
    [ListViewColumn("Modul", Width = -1, SortOrder = SortOrder.Ascending)]
    public string Modul => EnumReader.GetDisplayName<Slottype.Id>(_cryptoslotMandant.Cryptoslot.nSlotId);

    [Display(ResourceType = typeof(RechteverwaltungResources), Name = "Encryption_ListView_Berechtigungen_Column_ZugewiesenDurch")]
    [ListViewColumn("Zugewiesen durch", Width = -1)]
    public string ZugewiesenDurch => _benutzer.cName;

    [Display(ResourceType = typeof(RechteverwaltungResources), Name = "Encryption_ListView_Berechtigungen_Column_Mandant")]
    [ListViewColumn("Mandant", Width = -1)]
    public string MandantName => _cryptoslotMandant.Mandant.cName;

    public cylatroCryptoslot Cryptoslot => _cryptoslotMandant.Cryptoslot;
    public cylatroMandant Mandant => _cryptoslotMandant.Mandant;
}
