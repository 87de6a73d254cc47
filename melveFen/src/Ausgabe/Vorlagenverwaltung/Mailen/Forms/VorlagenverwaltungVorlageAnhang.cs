using CYLATRO.Ausgabe.Vorlagen;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;

namespace melveFen.Ausgabe.Vorlagenverwaltung.Mailen.Forms;

/// <summary>
/// Repräsentiert einen Anhang der E-Mail-Vorlage innerhalb <see cref="VorlagenverwaltungVorlageMailen"/>.
/// </summary>
internal sealed class VorlagenverwaltungVorlageAnhang
{
    /// <summary>
    /// Initialisiert eine neue Instanz der Klasse <see cref="VorlagenverwaltungVorlageAnhang"/>.
    /// </summary>
    public VorlagenverwaltungVorlageAnhang(string name, IVorlageAnhang anhang)
    {
        // Uses a display name that can differ from the attachment's own name, for example the
        // "Defekt" names built in CreateAnhang.
        Name = name;
        Anhang = anhang;
    }

    /// <summary>
    /// Initialisiert eine neue Instanz der Klasse <see cref="VorlagenverwaltungVorlageAnhang"/>.
    /// </summary>
    public VorlagenverwaltungVorlageAnhang(IVorlageAnhang anhang)
    {
        // Shows the attachment's own name.
        Name = anhang.Name;
        Anhang = anhang;
    }

    /// <summary>
    /// Gets den Namen des Anhangs.
    /// </summary>
    [ListViewColumn("Name", Visibility = ListViewColumnVisibility.Always, FillsFreeSpace = true)]
    public string Name { get; }

    /// <summary>
    /// Gets die Quelle des Anhangs.
    /// </summary>
    public IVorlageAnhang Anhang { get; }
}
