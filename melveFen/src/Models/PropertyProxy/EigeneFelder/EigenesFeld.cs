/*
 * Builds one custom field from a query row, reading the value from the column that matches the
 * row's data type.
 */
using System;
using prireTec;
using prireTec.classes.solsaTec;

namespace melveFen.Models.PropertyProxy.EigeneFelder
{
   public class EigenesFeld
   {
      public EigenesFeld(cylatroObject obj)
      {
         Id = obj.GetInt32OrDefault("kAttribut");
         Gruppe = obj.GetStringOrDefault("cGruppeName");
         Name = obj.GetStringOrDefault("cName");

         // Rows without a data type, such as those from the list query, get -1 here and an
         // empty-string Value instead of a typed one.
         int datenTyp = obj.GetInt32OrDefault("nDatenTyp", -1);
         Value = datenTyp > -1 ? GetValueFromType((cylatroFeldtypBase.FeldDatenTyp) datenTyp, obj) : string.Empty;
      }

      public int Id { get; private set; }

      public string Gruppe { get; private set; }

      public string Name { get; private set; }

      public object Value { get; private set; }

      public override string ToString()
      {
         return $"{Id}: {Gruppe} => {Name} ({Value})";
      }

      /// <summary>
      /// Only the four listed types map to a value column; for example, Decimal reads fWertDecimal.
      /// Any other type throws, which aborts the whole constructor.
      /// </summary>
      private static object GetValueFromType(cylatroFeldtypBase.FeldDatenTyp type, cylatroObject obj)
      {
         switch (type)
         {
            case cylatroFeldtypBase.FeldDatenTyp.Text:
               return obj.GetStringOrDefault("cWertVarchar");

            case cylatroFeldtypBase.FeldDatenTyp.Zahl:
               return obj.GetInt32OrDefault("nWertInt");

            case cylatroFeldtypBase.FeldDatenTyp.Decimal:
               return obj.GetDecimalOrDefault("fWertDecimal");

            case cylatroFeldtypBase.FeldDatenTyp.Date:
               return obj.GetDateTimeOrDefault("dWertDateTime");
         }

         throw new ArgumentOutOfRangeException(nameof(type), type, null);
      }
   }
}
