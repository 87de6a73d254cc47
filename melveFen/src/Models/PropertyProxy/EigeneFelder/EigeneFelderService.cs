/*
 * Runs a subclass's two SQL queries through the object list, wraps each row as a custom field, and
 * can reshape a field sequence into a two-level map keyed by group and field name. Get delegates
 * to GetAll for ids of zero or less, so in that case callers get the definitions without values.
 */
using System.Collections.Generic;
using System.Linq;
using lanvaFen;
using prireTec;
using prireTec.classes.AttributeMaps;
using CYLATRO.Shared.Extensions;
using prireTec.classes.solsaTec;

namespace melveFen.Models.PropertyProxy.EigeneFelder
{
   public abstract class EigeneFelderService
   {
      private readonly string _getAllQuery;

      private readonly string _getQuery;

      protected EigeneFelderService(string getAllQuery, string getQuery)
      {
         // Both queries are required up front because any call to Get may fall back to the list
         // query.
         CodeGuard.ArgumentNotNullOrEmpty(getAllQuery, nameof(getAllQuery));
         CodeGuard.ArgumentNotNullOrEmpty(getQuery, nameof(getQuery));

         this._getAllQuery = getAllQuery;
         this._getQuery = getQuery;
      }

      public IEnumerable<EigenesFeld> GetAll()
      {
         var list = new cylatroObjectList<cylatroObject>();
         list.fillListFromDB(this._getAllQuery);
         return list.Select(x => new EigenesFeld(x))
                    .ToList();
      }

      public IEnumerable<EigenesFeld> Get(int kategorieId)
      {
         if (kategorieId <= 0)
         {
            return this.GetAll();
         }

         var list = new cylatroObjectList<cylatroObject>();
         // The id is bound to the @id parameter of the value query.
         list.fillListFromDB(this._getQuery, MissingPropertiesMode.CaseWarning, new pelriTix("id", kategorieId));
         return list.Select(x => new EigenesFeld(x))
                    .ToList();
      }

      public AttributeMap ToGroupedMap(IEnumerable<EigenesFeld> items)
      {
         var fields = new AttributeMap();
         // The result maps each group name to a map from field name to value; both keys pass
         // through the same DotLiquid replacement, so templates must look up the transformed
         // names.
         foreach (var group in items.GroupBy(x => x.Gruppe))
         {
            var map = new AttributeMap();
            foreach (var field in group)
            {
               map.Add(cylatroString.ReplaceForDotliquid(field.Name), field.Value);
            }

            fields.Add(cylatroString.ReplaceForDotliquid(group.Key), map);
         }

         return fields;
      }
   }
}
