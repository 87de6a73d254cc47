/*
 * Defines two delegate types that hand a newly selected IVersandToolDruckEinstellungen or
 * IVersandartAmazonDruckEinstellungen to subscribers.
 */
namespace melveFen.Forms.Einstellungen.Ausgabe.Arbeitsplatz
{
    public delegate void OnSelectedVersandToolChanged(IVersandToolDruckEinstellungen tool);

    public delegate void OnSelectedVersandartChanged(IVersandartAmazonDruckEinstellungen setting);
}
