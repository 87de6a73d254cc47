using System;
using System.Reflection;
using drariLin.Core.Net;
using drariLin.Core.Other;
using prireTec.classes.solsaTec;

namespace drariLin.Core.Controller
{
    /// <summary>
    /// Routes "/controller/action" to the public method "actionAction" of the class
    /// drariLin.Controller.Controller (names in any case; both parts default to "index"). An
    /// unknown controller goes to Error, an unknown action answers the request error. Before the
    /// action, a scanned input (cEingabe) is looked up as an article or package into the session,
    /// and a quantity (fMenge) is kept there in pieces.
    /// </summary>
    public static class Handler
    {
        public static void Run(HttpServer oServer, HttpRequest oRequest, HttpResponse oResponse)
        {
            string[] aParts = oRequest.Page.Trim('/').Split('/');
            string cController = aParts[0].Length > 0 ? aParts[0] : "index";
            string cAction = aParts.Length > 1 && aParts[1].Length > 0 ? aParts[1] : "index";

            Type oType = typeof(Handler).Assembly.GetType("drariLin.Controller." + cController, false, true);
            if (oType == null || !typeof(Base).IsAssignableFrom(oType))
            {
                oType = typeof(drariLin.Controller.Error);
                cAction = "index";
            }

            Base oBase = (Base)Activator.CreateInstance(oType);
            oBase.Initialize(cController, oServer, oRequest, oResponse);
            LeseEingabe(oRequest);

            MethodInfo oAction = oType.GetMethod(cAction + "Action", BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase, null, Type.EmptyTypes, null);
            if (oAction == null)
            {
                oBase.SetRequestError(cAction);
                return;
            }
            oAction.Invoke(oBase, null);
        }

        /// <summary>
        /// A scan names an article by one of its numbers or a package by its EAN/UPC; a package sets
        /// the factor (pieces per package) that a quantity is multiplied by, e.g. 3 packages of 12 give 36.
        /// </summary>
        private static void LeseEingabe(HttpRequest oRequest)
        {
            Session oSession = oRequest.Session;
            if (oRequest.Query.ContainsKey(RequestParameter.cEingabe))
            {
                int nFehler;
                oSession.cEingabe = oRequest[RequestParameter.cEingabe].asString().Trim();
                oSession.oArtikel = new jallaZa();
                oSession.nGebindeFaktor = oSession.oArtikel.FillWMSFromNumberOrGebinde(oSession.cEingabe, out nFehler)
                    ? oSession.oArtikel.GetInt32OrDefault("fAnzahl", 1)
                    : 1;
                oSession.nArtikelFehlercode = nFehler;
            }
            if (oRequest.Query.ContainsKey(RequestParameter.fMenge))
                oSession.fMenge = oRequest[RequestParameter.fMenge].asDecimal() * Math.Max(oSession.nGebindeFaktor, 1);
        }
    }
}
