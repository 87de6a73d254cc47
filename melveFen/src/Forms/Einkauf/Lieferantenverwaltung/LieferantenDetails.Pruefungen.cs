/*
 * Tests whether a company or a warehouse is the default one stored on the supplier held in
 * nativeLief, by comparing its key with the supplier's matching default number.
 */
using System.Windows.Forms;
using CYLATRO.Domain.CentralAPI.Services.DTO.DefinitionResult;
using CYLATRO.Domain.CentralAPI.Services.QuickSearches;
using CYLATRO.Extensions.Core;
using melveFen.ComponentsWrapper;
using melveFen.ComponentsWrapper.Component;
using melveFen.Forms.Binder;
using melveFen.Forms.PopupMenu.SummaryPopup;
using melveFen.Helper;
using melveFen.Helper.Decimals;
using melveFen.Models;
using talteNor.cylatroForm;
using prireTec;
using prireTec.checkout.position;
using prireTec.classes.Controller;
using prireTec.classes.solsaTec;
using prireTec.classes.cylatroDBListClasses;
using prireTec.Query;
using prireTec.suppliers.shippingcenter;
using CYLATRO.Mvvm.Common;

namespace melveFen.Forms.Einkauf.Lieferantenverwaltung
{
    public partial class LieferantenDetails : cylatroForm
    {
        /// <summary>
        /// True only when kFirma equals the supplier's nStandardFirma, so the match rests on the
        /// key alone.
        /// </summary>
        private bool IstStandardFirma(cylatroFirma oFirma)
        {
            return oFirma.kFirma == nativeLief.nStandardFirma;
        }

        /// <summary>
        /// Same key test for warehouses, comparing kWarenLager with nStandardLager.
        /// </summary>
        private bool IstStandardLager(cylatroWarenlager oWarenlager)
        {
            return oWarenlager.kWarenLager == nativeLief.nStandardLager;
        }
    }
}
