/*
 * Presents a shipper account model as a read only view model for lists and selection. Each
 * property reads through to the wrapped model on access, and the account type is converted with
 * AccountTypesMapper.FromDb. Equality and hashing use Id, except when both ids are 0, where
 * DisplayName decides.
 */
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.ViewModel.Enums;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.ViewModel.Mapper;
using prireTec.classes.Models.Shipping.Account;
using CYLATRO.Shared.Patterns.Observable;
using System;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared
{
    public class SlimShipperAccountViewModel: ObservableObject
    {
        private readonly ICylatroShipperAccountModel _model;

        public SlimShipperAccountViewModel(ICylatroShipperAccountModel model)
        {
            _model = model;
        }

        public string DisplayName => _model.cDisplayName;

        public AccountTypes ShipperAccountType => AccountTypesMapper.FromDb(_model.ShipperAccountType);

        public int Id => _model.Id;

        public bool Testaccount => _model.TestAccount;

        public ICylatroShipperAccountModel Model => _model;

        /// <summary>
        /// Checks only the suffix of cEkp: a value ending in 0111 or 0112 returns true, and a null
        /// cEkp returns false.
        /// </summary>
        public bool IsDhlKurierDienstAccount =>
            Model.cEkp != null && (Model.cEkp.EndsWith("0111") || Model.cEkp.EndsWith("0112"));
        /// <summary>
        /// Same suffix test with 0106, 0107 and 0108; for example, a value ending in 0107 returns
        /// true.
        /// </summary>
        public bool IsDhlTaggleichDienstAccount =>
            Model.cEkp != null && (Model.cEkp.EndsWith("0106") || Model.cEkp.EndsWith("0107") || Model.cEkp.EndsWith("0108"));

        public override bool Equals(object obj)
        {
            if (!(obj is SlimShipperAccountViewModel vm))
                return false;

            // Two accounts with id 0 compare by DisplayName, so two such accounts with the same
            // name are equal; an id of 0 against a nonzero id falls through to the Id check and is
            // unequal.
            if (Id == 0 && vm.Id == 0)
                return DisplayName == vm.DisplayName;

            return Id == vm.Id;
        }

        /// <summary>
        /// For id 0, throws if DisplayName is null; equal objects share the Id and, for id 0, the name, so
        /// their hashes match.
        /// </summary>
        public override int GetHashCode() => Id != 0 ? Id.GetHashCode() : DisplayName.GetHashCode();
    }
}
