/*
 * Voucher setup message service that does nothing: ShowMessage is empty, and HasEinrichtung and
 * ValidateEinrichtung throw NotSupportedException, so only ShowMessage can be called without an
 * exception.
 */
#pragma warning disable IDE0130

namespace melveFen.ControllerClasses.ArtikelDetails;

using System;
using CYLATRO.Wawi.VoucherCloud.Contracts;

public class SilentVoucherEinrichtungMessageService : IVoucherEinrichtungMessageService
{
    public bool HasEinrichtung()
    {
        throw new NotSupportedException();
    }

    public void ShowMessage(AufrufeTyp aufrufeTyp)
    {
    }

    public bool ValidateEinrichtung(AufrufeTyp aufrufeTyp)
    {
        throw new NotSupportedException();
    }
}
#pragma warning restore IDE0130
