/*
 * Service for Stammdaten administration, built from a Stammdaten data gateway and an RGB color
 * translator. Its constructor rejects a null for either dependency with an ArgumentNullException
 * naming that parameter. Because both checks run before any field is assigned, a failed
 * construction never leaves a half-initialized object, and both fields are non-null in every
 * instance that exists.
 */
namespace CYLATRO.Domain.Wawi.Services.StammdatenVerwaltung
{
    using CYLATRO.Data.Contracts.Gateways.StammdatenVerwaltung;
    using CYLATRO.Data.Contracts.TransferObjects.StammdatenVerwaltung;
    using CYLATRO.Domain.Contracts.Services.StammdatenVerwaltung;
    using System;
    using System.Collections.Generic;

    internal class StammdatenVerwaltungService : DomainServiceBase, IStammdatenVerwaltungService
    {
        private readonly IRgbValueMediaColorTranslator _rgbValueMediaColorTranslator;
        private readonly IStammdatenVerwaltungDataGateway _stammdatenVerwaltungDataGateway;

        public StammdatenVerwaltungService(
            IStammdatenVerwaltungDataGateway stammdatenVerwaltungDataGateway,
            IRgbValueMediaColorTranslator rgbValueMediaColorTranslator)
        {

            if (stammdatenVerwaltungDataGateway == null)
            {
                throw new ArgumentNullException("stammdatenVerwaltungDataGateway");
            }

            if (rgbValueMediaColorTranslator == null)
            {
                throw new ArgumentNullException("rgbValueMediaColorTranslator");
            }

            _rgbValueMediaColorTranslator = rgbValueMediaColorTranslator;
            _stammdatenVerwaltungDataGateway = stammdatenVerwaltungDataGateway;
        }

        public IEnumerable<AuftragsfarbenViewDto> GetAllAvailableAuftragsfarben()
        {
            throw new NotImplementedException("AuftragsfarbenViewDto darf keinen Verweis auf PresentationCore haben ... Color Property");
        }

        public void SaveListAuftragsfarben(IEnumerable<AuftragsfarbenViewDto> allAuftragsfarben)
        {
            throw new NotImplementedException("AuftragsfarbenViewDto darf keinen Verweis auf PresentationCore haben ... Color Property");
        }
    }
}
