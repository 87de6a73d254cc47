/*
 * Kinds of Zahlungsausgang, where Rechnungskorrektur is the default (0).
 */
namespace melveFen.Forms.Zahlungsabgleich.Zahlungsausgang
{
    public enum ZahlungsausgangTyp
    {
        Rechnungskorrektur,
        Storno,
        Rueckueberweisung
    }
}
