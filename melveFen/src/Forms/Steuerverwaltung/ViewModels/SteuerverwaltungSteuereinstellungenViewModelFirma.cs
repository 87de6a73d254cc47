/*
 * Company node in the tax settings tree. It keeps the shared node list and finds its child zones
 * by matching their ParentNodeId to its own NodeId, so the children must be in the list when
 * IsValid is read. A company is valid when the countries without a state abbreviation, summed over
 * its zones, match the expected country count, and when a company with a positive key has a VAT
 * ID.
 */
using prireTec.classes.Models.Steuerverwaltung;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.Steuerverwaltung.ViewModels
{
    public class SteuerverwaltungSteuereinstellungenViewModelFirma : SteuerverwaltungSteuereinstellungenViewModelBase
    {
        #region private fields

        private readonly IList<SteuerverwaltungSteuereinstellungenViewModelBase> _nodes;
        private readonly int _alleLaenderAnzahl;

        private string _title;

        #endregion

        public SteuerverwaltungSteuereinstellungenViewModelFirma(
            IList<SteuerverwaltungSteuereinstellungenViewModelBase> nodes,
            int nodeId, int parentNodeId,
            SteuerverwaltungFirma firma, SteuerverwaltungLand land, int alleLaenderAnzahl) : base(nodeId, parentNodeId, firma, land)
        {
            _nodes = nodes;
            _alleLaenderAnzahl = alleLaenderAnzahl;
        }

        protected override bool Validate()
        {
            try
            {
                // For example, zones holding 3 and 24 countries without a KuerzelBundesland sum to
                // 27, which passes only if alleLaenderAnzahl is 27. A child whose Steuerzone is
                // null throws here.
                if (_nodes
                    .Where(nd => nd.ParentNodeId == NodeId)
                    .Sum(node =>
                        node.Steuerzone.Laender.Count(l => string.IsNullOrEmpty(l.KuerzelBundesland))) != _alleLaenderAnzahl)
                {
                    return false;
                }
            }
            catch (System.Exception exc)
            {
                // An exception is only traced, so the country-count check is skipped and
                // validation goes on to the VAT ID test.
                Trace.WriteLine(exc.ToString());
            }

            if (Firma.InternerFirmenschluessel > 0 && string.IsNullOrEmpty(Firma.UstIdNr))
            {
                return false;
            }

            return true;
        }

        private string GetTitle()
        {
            // The cast throws if Firma.Firma is not a cylatroFirmaBase.
            if (((cylatroFirmaBase)Firma.Firma).kFirma > 0)
            {
                // For example, an empty UstIdNr gives "Name (Land, Keine USt-IdNr)".
                return $"{Firma.Name} ({Land.Name}, {(string.IsNullOrEmpty(Firma.UstIdNr)  ? "Keine USt-IdNr" : Firma.UstIdNr)})";
            }
            return $"{Firma.Name} ({Land.Name})";
        }

        #region Properties

        /// <summary>
        /// Built on first read, so later changes to the company or country names do not update the
        /// title.
        /// </summary>
        public override string Title => _title ?? (_title = GetTitle());

        public override bool IstSteuerzone => false;

        public override SteuerverwaltungSteuerzone Steuerzone => null;

        public override bool IstFirma => true;

        #endregion

    }
}
