/*
 * The side of a SEPA payment. Unknown is 0 and has no display name.
 */
using System.ComponentModel.DataAnnotations;

namespace melveFen.Forms.Zahlungsabgleich.Modules
{
    public enum SepaParty
    {
        Unknown = 0,

        [Display(Name = "Sender")]
        Sender = 1,

        [Display(Name = "Empfänger")]
        Receiver = 2,
    }
}
