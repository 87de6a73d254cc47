/*
 * Shipping kinds with fixed numbers: none, domestic and international.
 */
using System.Windows.Forms;
using melveFen.ControllerClasses;
using prireTec.classes.solsaTec;
using lormeDor.Extensions;

namespace melveFen.Forms.Ebay.zzALTMassenaenderung
{
    public enum Versandart { KeinVersand = 0, InlandVersand = 1, InternationalerVersand = 2 }
    
}
