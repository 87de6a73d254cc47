/*
 * Wraps a set entity and its settings entity for the template management. Name, flags and printer
 * settings are written straight into those entities, and each write raises a change notice.
 * Templates are not stored here. The constructor takes the unassigned templates of the shared list
 * whose set id matches. Each kind's list filters that shared list by this set; it is built on
 * first use and then kept. Attachments come from a second shared list, filtered by the set's type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Ausgabe.Contracts;
using CYLATRO.Ausgabe.Vorlagen.Standardvorlagen;
using CYLATRO.Ausgabe.Vorlagensets;
using CYLATRO.Database.Entities.Report;
using CYLATRO.Domain.Base;
using prireTec;

namespace melveFen.Ausgabe.Vorlagenverwaltung.Forms.Data;

/// <summary>
/// A template set as the template management shows it: its name, whether it is the default of its type, the printers
/// of the user on this computer, and its templates of each kind.
/// </summary>
internal sealed class VorlagenverwaltungVorlagenset : NotificationObject, IVorlagensettyp, IVorlagenset, IVorlagensetEntities
{
    private readonly VorlagensetEntity _entity;
    private readonly VorlagensetEinstellungEntity _einstellung;
    private readonly IDruckerRepository _drucker;
    private readonly IStandardvorlagenRepository _standardvorlagen;
    private readonly IList<VorlagenverwaltungVorlage> _alleVorlagen;
    private readonly IList<VorlagenverwaltungVorlageBinaer> _alleBinaer;
    /// <summary>
    /// One list per kind is kept, so repeated reads return the same list with its check result and
    /// handler.
    /// </summary>
    private readonly Dictionary<Vorlagentypen, VorlagenverwaltungVorlagenList> _vorlagen = new Dictionary<Vorlagentypen, VorlagenverwaltungVorlagenList>();
    /// <summary>
    /// Built on first read of VorlagenBinär, passing this set, so attachments of the groups above
    /// the type are included.
    /// </summary>
    private VorlagenverwaltungVorlagenBinaerList _vorlagenBinaer;

    public VorlagenverwaltungVorlagenset(VorlagensetEntity entity, VorlagensetEinstellungEntity einstellung, IDruckerRepository drucker, IStandardvorlagenRepository standardvorlagen, VorlagenverwaltungFilter filter, IList<VorlagenverwaltungVorlage> alleVorlagen, IList<VorlagenverwaltungVorlageBinaer> alleBinaer)
    {
        _entity = entity;
        _einstellung = einstellung;
        _drucker = drucker;
        _standardvorlagen = standardvorlagen;
        Filter = filter;
        _alleVorlagen = alleVorlagen;
        _alleBinaer = alleBinaer;

        // Id 0 has no stored templates, so nothing is claimed. Only templates without a set are
        // taken, so a template another wrapper has claimed stays with it.
        if (entity.Id != 0)
        {
            foreach (VorlagenverwaltungVorlage vorlage in alleVorlagen.Where(vorlage => vorlage.Vorlagenset == null && vorlage.Vorlage.VorlagensetId == entity.Id))
            {
                vorlage.Vorlagenset = this;
            }
        }
    }

    public int Id => _entity.Id;

    /// <summary>The set's name; an empty one is refused.</summary>
    public string Name
    {
        get => _entity.Name;
        set
        {
            // A blank name throws before the comparison; an unchanged name returns without a
            // notice.
            if (string.IsNullOrWhiteSpace(value))
            {
                throw new ArgumentException("Der Name eines Vorlagensets darf nicht leer sein.", nameof(value));
            }

            if (_entity.Name == value)
            {
                return;
            }

            _entity.Name = value;
            OnPropertyChanged();
        }
    }

    /// <summary>
    /// The type is cast from the value stored in the entity.
    /// </summary>
    public Vorlagensettyp Vorlagensettyp => (Vorlagensettyp)_entity.Vorlagensettyp;

    public bool IstStandard
    {
        get => _entity.IstStandard;
        set
        {
            if (_entity.IstStandard == value)
            {
                return;
            }

            _entity.IstStandard = value;
            OnPropertyChanged();
        }
    }

    public bool IstGlobal
    {
        get => _entity.IstGlobal;
        set
        {
            if (_entity.IstGlobal == value)
            {
                return;
            }

            _entity.IstGlobal = value;
            OnPropertyChanged();
        }
    }

    public VorlagenverwaltungFilter Filter { get; }

    /// <summary>The user whose printers the set's settings are.</summary>
    public string Benutzername => BenutzerManager.Current.AngemeldeterBenutzer?.cName;

    /// <summary>The computer of the set's settings.</summary>
    public string Rechnername => _einstellung.Rechnername;

    /// <summary>
    /// A new list is built on each read: the three special entries first, then the repository's
    /// printers. The fax list starts with None and offers no AusVorlage.
    /// </summary>
    public IList<Drucker> VerfügbareDrucker => new[] { Drucker.Standarddrucker, Drucker.AusVorlage, Drucker.None }.Concat(_drucker.GetAll()).ToList();

    public IList<Drucker> VerfügbareFaxdrucker => new[] { Drucker.None, Drucker.Standarddrucker }.Concat(_drucker.GetAll()).ToList();

    public Drucker Drucker1
    {
        // Printers are stored by their Value in the settings and looked up again through the
        // repository on read; setting null stores null.
        get => _drucker.Get(_einstellung.Druckername1);
        set => SetEinstellung(() => _einstellung.Druckername1 = value?.Value);
    }

    public int Drucker1AnzahlExemplare
    {
        get => _einstellung.Kopien1;
        set => SetEinstellung(() => _einstellung.Kopien1 = value);
    }

    public Drucker Drucker2
    {
        get => _drucker.Get(_einstellung.Druckername2);
        set => SetEinstellung(() => _einstellung.Druckername2 = value?.Value);
    }

    public int Drucker2AnzahlExemplare
    {
        get => _einstellung.Kopien2;
        set => SetEinstellung(() => _einstellung.Kopien2 = value);
    }

    /// <summary>The fax device.</summary>
    public Drucker Fax
    {
        get => _drucker.Get(_einstellung.Faxname);
        set => SetEinstellung(() => _einstellung.Faxname = value?.Value);
    }

    /// <summary>All templates of the set.</summary>
    public IEnumerable<VorlagenverwaltungVorlage> Vorlagen => _alleVorlagen.Where(vorlage => vorlage.Vorlagenset == this).ToList();

    /// <summary>
    /// These properties all go through Liste, so each read of a kind returns the same cached list.
    /// </summary>
    public VorlagenverwaltungVorlagenList VorlagenDrucken => Liste(Vorlagentypen.Drucken);

    public VorlagenverwaltungVorlagenList VorlagenEtiketten => Liste(Vorlagentypen.Etiketten);

    public VorlagenverwaltungVorlagenList VorlagenFaxen => Liste(Vorlagentypen.Faxen);

    public VorlagenverwaltungVorlagenList VorlagenMailen => Liste(Vorlagentypen.Mailen);

    public VorlagenverwaltungVorlagenList VorlagenSpeichern => Liste(Vorlagentypen.Speichern);

    public VorlagenverwaltungVorlagenList VorlagenExportieren => Liste(Vorlagentypen.Exportieren);

    public VorlagenverwaltungVorlagenList VorlagenZugferd => Liste(Vorlagentypen.ZUGFeRD);

    public VorlagenverwaltungVorlagenList VorlagenGlobal => Liste(Vorlagentypen.GlobaleVorlagen);

    /// <summary>The attachments of the set's type and of the groups above it.</summary>
    public VorlagenverwaltungVorlagenBinaerList VorlagenBinär => _vorlagenBinaer ??= new VorlagenverwaltungVorlagenBinaerList(Vorlagensettyp, this, _alleBinaer);

    /// <summary>
    /// These give the wrapped entities themselves, not copies.
    /// </summary>
    VorlagensetEntity IVorlagensetEntities.Vorlagenset => _entity;

    VorlagensetEinstellungEntity IVorlagensetEntities.Einstellung => _einstellung;

    public override string ToString() => Name;

    /// <summary>The templates of a kind in this set.</summary>
    internal VorlagenverwaltungVorlagenList Liste(Vorlagentypen vorlagentyp)
    {
        // The first call for a kind builds the list, which runs its first check; later calls
        // return the cached one.
        if (!_vorlagen.TryGetValue(vorlagentyp, out VorlagenverwaltungVorlagenList liste))
        {
            liste = new VorlagenverwaltungVorlagenList(this, vorlagentyp, _alleVorlagen, _standardvorlagen);
            _vorlagen[vorlagentyp] = liste;
        }

        return liste;
    }

    /// <summary>
    /// The caller's member name fills propertyName, so each printer setter reports itself. The
    /// write runs before the notice, so handlers see the new value. Unlike Name, no equality check
    /// is made.
    /// </summary>
    private void SetEinstellung(Action setzen, [System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
    {
        setzen();
        OnPropertyChanged(propertyName);
    }
}
