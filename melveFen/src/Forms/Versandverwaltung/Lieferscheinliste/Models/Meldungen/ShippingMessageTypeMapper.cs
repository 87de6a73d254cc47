/*
 * Translates the shipping library's message-type enum into the local ShippingMessageType severity,
 * pairing Unknown, Info, Warning, Error and Fatal by name so that no level is merged or shifted.
 */
using CYLATROShippingMessageType = prireTec.classes.solsaTec.Shipping.cylatroShippingmessageBase.CylatroShippingMessageType;
 
 namespace melveFen.Forms.Versandverwaltung.Lieferscheinliste.Models.Meldungen;
 
 public static class ShippingMessageTypeMapper
 {
   /// <summary>
   /// NoInlining keeps this method a separate call that the JIT will not fold into its callers.
   /// </summary>
   [
     System.Runtime.CompilerServices.MethodImpl(
       System.Runtime.CompilerServices.MethodImplOptions.NoInlining
     )
   ]
   public static ShippingMessageType Map(CYLATROShippingMessageType businessType)
   {
     switch (businessType)
     {
       case CYLATROShippingMessageType.Unknown:
         return ShippingMessageType.Unknown;
       case CYLATROShippingMessageType.Info:
         return ShippingMessageType.Info;
       case CYLATROShippingMessageType.Warning:
         return ShippingMessageType.Warning;
       case CYLATROShippingMessageType.Error:
         return ShippingMessageType.Error;
       case CYLATROShippingMessageType.Fatal:
         return ShippingMessageType.Fatal;
       // Undefined values, for example an out-of-range cast, map to Unknown rather than raising an
       // exception.
       default:
         return ShippingMessageType.Unknown;
     }
   }
 }
