/*
 * Loads the order list by querying the repository with the filter passed to the base class and
 * wrapping each order in a view model, together with the rounding option and country service.
 */
using prireTec.BusinessLayer.Verkaufsverwaltung.Auftragsliste;
using prireTec.classes;
using prireTec.DbaLayer.Verkaufsverwaltung.Repository;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Stammdaten.Core.Contracts.Globalization;
using System;
using System.Linq;
using System.Threading;
using System.Collections.Generic;

namespace melveFen.Forms.Verkaufsverwaltung.Auftragsliste.Models
{
    public class AuftragslisteDataSource : VerwaltungDataSourceBase<AuftragViewModel, AuftragFilter>
    {
        #region ... Variablen ...

        private readonly AuftragRepository _repository = new AuftragRepository();

        /// <summary>
        /// Resolved only when the first view model is built, then shared by all later ones.
        /// </summary>
        private readonly Lazy<ICountryService> _countryService = new Lazy<ICountryService>(() => ObjectExtensions.DefaultDependencyResolver.GetInstance<ICountryService>());

        #endregion

        #region ... Konstruktor(en) ...

        public AuftragslisteDataSource() : base(new AuftragFilter())
        {
        }

        #endregion

        #region ... Laden/Speichern ...

        protected override IEnumerable<AuftragViewModel> GetDataInternal(CancellationToken cancellationToken)
        {
            // Read once into a local so every view model of one load uses the same rounding
            // setting, although Select builds them only during enumeration.
            bool rappenrundung = GlobalOptions.Rappenrundung;
            return _repository.FindAll(Filter, cancellationToken).Select(auftrag => new AuftragViewModel(auftrag, rappenrundung, _countryService.Value));
        }

        #endregion
    }
}
