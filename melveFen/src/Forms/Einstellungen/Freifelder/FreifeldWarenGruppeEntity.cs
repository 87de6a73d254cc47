/*
 * Holds one pairing of a custom field key with a product group key, both set at construction.
 */
namespace melveFen.Forms.Einstellungen.Freifelder;

internal class FreifeldWarenGruppeEntity
{
    public FreifeldWarenGruppeEntity(int freifeldKey, int warengruppeKey)
    {
        kAttribut = freifeldKey;
        kWarengruppe = warengruppeKey;
    }

    public int kAttribut { get; set; }
    public int kWarengruppe { get; set; }
}
