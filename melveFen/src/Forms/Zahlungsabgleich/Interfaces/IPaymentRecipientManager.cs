/*
 * Returns SEPA recipients as an IList; CommitSEPARecipients takes no arguments, so it works on
 * state the manager holds.
 */
using System.Collections.Generic;

namespace melveFen.Forms.Zahlungsabgleich.Interfaces;

public interface IPaymentRecipientManager
{
    IList<SEPAPaymentRecipient> GetSEPARecipients();
    void CommitSEPARecipients();
}
