/*
 * Converts the shipping library's message-source enum into this form's own ShippingMessageSource,
 * pairing Unknown, QuadeDor, CYLATROShipping and Provider by name, one to one, with no two sources
 * merged.
 */
using CYLATROShippingMessageSource = prireTec.classes.solsaTec.Shipping.cylatroShippingmessageBase.CylatroShippingMessageSource;
 
 namespace melveFen.Forms.Versandverwaltung.Lieferscheinliste.Models.Meldungen;
 
 public static class ShippingMessageSourceMapper
 {
   [
     System.Runtime.CompilerServices.MethodImpl(
       System.Runtime.CompilerServices.MethodImplOptions.NoInlining
     )
   ]
   public static ShippingMessageSource Map(CYLATROShippingMessageSource businessMessageSource)
   {
     switch (businessMessageSource)
     {
       case CYLATROShippingMessageSource.Unknown:
         return ShippingMessageSource.Unknown;
       case CYLATROShippingMessageSource.QuadeDor:
         return ShippingMessageSource.QuadeDor;
       case CYLATROShippingMessageSource.CYLATROShipping:
         return ShippingMessageSource.CYLATROShipping;
       case CYLATROShippingMessageSource.Provider:
         return ShippingMessageSource.Provider;
       // Any value with no named case, such as an integer cast to the enum, falls back to Unknown
       // instead of throwing.
       default:
         return ShippingMessageSource.Unknown;
     }
   }
 }
