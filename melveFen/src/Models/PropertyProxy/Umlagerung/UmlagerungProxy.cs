/*
 * Presents a stock transfer (Umlagerung) as read-only display properties for browse views. Most
 * values are read through the private Auftrag property from the order that belongs to the
 * transfer. Warehouse values come from the source and target warehouse of the wrapped object. Some
 * values are computed on each read: the pick-list status takes the lowest status over all
 * pick-list positions of that order, and nullable dates fall back to DateTime.MinValue.
 */
using System;
using System.ComponentModel;
using System.Linq;
using prireTec;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Verkauf;
using CYLATRO.Framework.Core.Tools.Attributes;

namespace melveFen.Models.PropertyProxy.Umlagerung
{
    [DisplayName(@"Umlagerungen")]
    public class UmlagerungProxy : PropertyProxyBaseClass<cylatroUmlagerung>
    {
        public UmlagerungProxy()
        {
            _proxyObject = new cylatroUmlagerung();
        }

        public UmlagerungProxy(int kUmlagerung)
        {
            // The loading itself happens in the cylatroUmlagerung constructor. This proxy only
            // wraps the result.
            _proxyObject = new cylatroUmlagerung(kUmlagerung);
        }

        public UmlagerungProxy(cylatroUmlagerung proxyObject)
        {
            _proxyObject = proxyObject;
        }
        
        [Description("")]
        [DisplayName(@"--Suchen--"), Visible(VisibleAttributeModes.OverviewBrowseMask)]
        public override int BrowsePK => _proxyObject.BrowsePK;

        [Description("")]
        [DisplayName(@"Umlagerungsnummer"), Visible(VisibleAttributeModes.Browse)]
        public string UmlagerungsNummer => Auftrag.cAuftragsNr;
        
        [Description("")]
        [DisplayName(@"Erstelldatum"), Visible(VisibleAttributeModes.Browse)]
        public DateTime Erstelldatum => Auftrag.dErstellt;
        
        [Description("")]
        [DisplayName(@"Versandart"), Visible(VisibleAttributeModes.Browse)]
        public cylatroVersandart Versandart => Auftrag.Versandart;
        
        [Description("")]
        [DisplayName(@"Picklistenstatus"), Visible(VisibleAttributeModes.Browse)]
        public cylatroPicklisteposstatus.Status Picklistenstatus
        {
            get
            {
                // Queries the pick-list positions by the order key on every read. The lowest
                // nStatus wins: for positions with status 2 and 5, the result is 2. With no
                // positions, the enum's default (value 0) is returned.
                var picklisteposList = cylatroPicklisteposList.FindByBestellung(Auftrag.kAuftrag);
            
                var picklistenstatus = default(cylatroPicklisteposstatus.Status);
                if (picklisteposList.Any())
                {
                    picklistenstatus = (cylatroPicklisteposstatus.Status)picklisteposList.Min(x => x.nStatus);
                }
                
                return picklistenstatus;
            }
        }
        
        [Description("")]
        [DisplayName(@"Anmerkung"), Visible(VisibleAttributeModes.Browse)]
        public string Anmerkung => Auftrag.Auftragtext.cAnmerkung;
        
        [Description("")]
        [DisplayName(@"Externe Nummer"), Visible(VisibleAttributeModes.Browse)]
        public string ExterneNummer => Auftrag.cExterneAuftragsnummer;
        
        [Description("")]
        [DisplayName(@"Druckdatum"), Visible(VisibleAttributeModes.Browse)]
        public DateTime Druckdatum => Auftrag.AuftragEckdaten.dGedruckt ?? DateTime.MinValue;
        
        [Description("")]
        [DisplayName(@"Emaildatum"), Visible(VisibleAttributeModes.Browse)]
        public DateTime Emaildatum => Auftrag.AuftragEckdaten.dGemailt ?? DateTime.MinValue;
        
        [Description("")]
        [DisplayName(@"Zusatzgewicht"), Visible(VisibleAttributeModes.Browse)]
        public decimal Zusatzgewicht => Auftrag.fZusatzGewicht;
        
        [Description("")]
        [DisplayName(@"Voraussichtliches Lieferdatum"), Visible(VisibleAttributeModes.Browse)]
        public DateTime VoraussichtlichesLieferdatum => Auftrag.dVoraussichtlichesLieferdatum ?? DateTime.MinValue;

        [Description("")]
        [DisplayName(@"Bei Amazon angemeldet"), Visible(VisibleAttributeModes.Browse)]
        public bool BeiAmazonAngemeldet
        {
            get
            {
                // A kRueckhaltegrund of 999 returns false before the warehouse is checked.
                // Otherwise the result is true exactly when the target warehouse's nFulfillment
                // equals FulfillmentTyp.Inaktiv.
                if (Auftrag.kRueckhaltegrund == 999)
                {
                    return false;
                }

                return _proxyObject.ZielLager.nFulfillment == cylatroWarenlager.FulfillmentTyp.Inaktiv;
            }
        }
        
        [Description("")]
        [DisplayName(@"Priorität"), Visible(VisibleAttributeModes.Browse)]
        public int Prioritaet => Auftrag.nLieferPrioritaet;
        
        [Description("")]
        [DisplayName(@"Umlagerungsart"), Visible(VisibleAttributeModes.Browse)]
        public string Umlagerungsart => _proxyObject.kStreckenLager == 0 ? "Direkt" : "Streckenlager";
        
        [Description("")]
        [DisplayName(@"Ist FBA-Umlagerung"), Visible(VisibleAttributeModes.Browse)]
        public bool IstFBAUmlagerung => ZielLager.IstFbaLager;
        
        [Description("")]
        [DisplayName(@"Startlager"), Visible(VisibleAttributeModes.Browse)]
        public cylatroWarenlager Startlager => _proxyObject.QuellLager;
        
        [Description("")]
        [DisplayName(@"Ziellager"), Visible(VisibleAttributeModes.Browse)]
        public cylatroWarenlager ZielLager => _proxyObject.ZielLager;

        [Description("")]
        [DisplayName(@"Umlagerungspositionen"), Visible(VisibleAttributeModes.Browse)]
        public UmlagerungPositionenProxy Umlagerungspositionen => new UmlagerungPositionenProxy(_proxyObject);

        /// <summary>
        /// Every order-based property goes through this getter. Each of them reads
        /// _proxyObject.Auftrag again instead of keeping its own copy.
        /// </summary>
        private cylatroAuftrag Auftrag => _proxyObject.Auftrag;
    }
}
