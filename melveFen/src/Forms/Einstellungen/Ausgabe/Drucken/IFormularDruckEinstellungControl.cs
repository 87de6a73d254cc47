/*
 * Control contract whose form print setting is read and replaced through DataSource.
 */
using prireTec.classes.solsaTec;

namespace melveFen.Forms.Einstellungen.Ausgabe.Drucken
{
    public interface IFormularDruckEinstellungControl
    {
        cylatroFormulardruckeinstellung DataSource { get; set; }
    }
}
