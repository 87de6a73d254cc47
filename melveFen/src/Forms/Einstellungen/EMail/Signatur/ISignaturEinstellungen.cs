/*
 * Contract for e-mail signature settings: two ISignaturEinstellungenControl parts and a settable
 * cylatroEmaileinstellung DataSource, the same type each part carries.
 */
using prireTec.classes.solsaTec;

namespace melveFen.Forms.Einstellungen.EMail.Signatur
{
    public interface ISignaturEinstellungen
    {
        ISignaturEinstellungenControl SMIMEEinstellungen { get; }
        ISignaturEinstellungenControl SignaturBefehlEinstellungen { get; }
        cylatroEmaileinstellung DataSource { get; set; }
    }
}
