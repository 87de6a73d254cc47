using melveFen.Ausgabe.Vorlagenverwaltung.Forms.Data;
using CYLATRO.Ausgabe.Vorlagen;
using CYLATRO.Domain.Base;
using prireTec.Collections;

namespace melveFen.Ausgabe.Vorlagenverwaltung.Speichern.Forms;

/// <summary>
/// Represents a class which stores its data into the database
/// </summary>
internal sealed class VorlagenverwaltungVorlageSpeichern : NotificationObject, ICanSaveToDatabase
{
    /// <summary>
    /// The attached <see cref="VorlagenverwaltungVorlage"/> object
    /// </summary>
    private readonly VorlagenverwaltungVorlage _vorlage;
    
    /// <summary>
    /// The <see cref="VorlageSpeichernAktion"/> to take when a filename exists
    /// </summary>
    private VorlageSpeichernAktion _aktion;

    /// <summary>
    /// The <see cref="VorlageSpeichernDateiformat"/> of the template.
    /// </summary>
    private VorlageSpeichernDateiformat _dateiformat;

    /// <summary>
    /// The filename
    /// </summary>
    private string _dateiname;

    /// <summary>
    /// Initializes a new instance of the <see cref="VorlagenverwaltungVorlageSpeichern" /> class.
    /// </summary>
    /// <param name="vorlage">The attached <see cref="VorlagenverwaltungVorlage"/></param>
    public VorlagenverwaltungVorlageSpeichern(VorlagenverwaltungVorlage vorlage)
    {
        // Later reads and writes go through this reference, so SyncToDatabase writes back into the
        // same stored template that the values were loaded from.
        _vorlage = vorlage;

        // The editable values are copied from the stored template once, here; edits stay on this
        // object until SyncToDatabase runs, so leaving the dialog without it leaves the template
        // untouched.
        Dateiname = vorlage.Vorlage.Speichern.Dateiname;
        Dateiformat = vorlage.Vorlage.Speichern.Dateiformat;
        Aktion = vorlage.Vorlage.Speichern.Aktion;
        // ListLabelTemplateGuid is read-only and is never written back, unlike the three values
        // above.
        ListLabelTemplateGuid = vorlage.Vorlage.Speichern.ListLabel.UniqueId;
    }
    

    /// <summary>
    /// Gets the <see cref="VorlagenverwaltungVorlage"/>
    /// </summary>
    public VorlagenverwaltungVorlage Vorlage => _vorlage;

    /// <summary>
    /// Gets the guid of the listlabel template the compiled file belongs to.
    /// </summary>
    public Guid ListLabelTemplateGuid { get; }
    
    /// <summary>
    /// Gets or sets the filename
    /// </summary>
    public string Dateiname
    {
        get => Get(_dateiname);
        set => Set(ref _dateiname, value);
    }

    /// <summary>
    /// The <see cref="VorlageSpeichernDateiformat"/>.
    /// </summary>
    public VorlageSpeichernDateiformat Dateiformat
    {
        get => Get(_dateiformat);
        set => Set(ref _dateiformat, value);
    }

    /// <summary>
    /// The <see cref="VorlageSpeichernAktion"/> to take when a filename exists.
    /// </summary>
    public VorlageSpeichernAktion Aktion
    {
        get => Get(_aktion);
        set => Set(ref _aktion, value);
    }

    /// <summary>
    /// Synchronize the instance to the database
    /// </summary>
    public void SyncToDatabase()
    {
        // Only the file name, format and action are copied back; ListLabelTemplateGuid is left as
        // loaded.
        _vorlage.Vorlage.Speichern.Dateiname = Dateiname;
        _vorlage.Vorlage.Speichern.Dateiformat = Dateiformat;
        _vorlage.Vorlage.Speichern.Aktion = Aktion;
        
        // MarkDirty runs after all three values are assigned, so the template is flagged only once
        // its save settings are complete.
        _vorlage.MarkDirty();
    }
}
