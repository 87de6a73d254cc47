/*
 * Contract for one signature settings control: a settable cylatroEmaileinstellung DataSource and a
 * read-only SimpleValidator typed to that same class.
 */
using prireTec.classes.solsaTec;
using prireTec.classes.Models.Validation;

namespace melveFen.Forms.Einstellungen.EMail.Signatur
{
    public interface ISignaturEinstellungenControl
    {
        cylatroEmaileinstellung DataSource { get; set; }
        SimpleValidator<cylatroEmaileinstellung> Validator { get; }
    }
}
