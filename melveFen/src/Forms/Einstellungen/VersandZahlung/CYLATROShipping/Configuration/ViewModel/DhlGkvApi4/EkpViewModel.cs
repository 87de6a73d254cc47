/*
 * Wraps an EKP record for display in a list, keeping its id and a label built from the EKP and its
 * remark.
 */
using prireTec.classes.Models.Shipping.Account.Data;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi4;

public class EkpViewModel
{
    #region Constructors
    public EkpViewModel(cylatroDhlekp model)
    {
        Id = model.kDHLEKP;
        // A blank remark gives the EKP alone, with null becoming empty; otherwise EKP "A1" and
        // remark "B" give "A1 | B".
        if (string.IsNullOrWhiteSpace(model.cAnmerkung))
        {
            DisplayName = model.cEkp ?? "";
            return;
        }
        DisplayName = model.cEkp + " | " + model.cAnmerkung;
    }
    #endregion Constructors
    #region Properties
    public int Id
    {
        get;
        private set;
    }

    public string DisplayName
    {
        get;
        private set;
    }
    #endregion Properties
}
