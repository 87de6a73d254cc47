using System.Collections.Generic;
using System.Linq;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Das Picken gewählter Aufträge aus der Versandverwaltung und den Umlagerungen: die Pickliste entsteht nur aus diesen Aufträgen.
    /// </summary>
    public partial class cylatroPicklistevorlage
    {
        /// <summary>Die Aufträge (kBestellung), aus denen <see cref="Reservieren"/> die Pickliste anlegt; null: alle passenden.</summary>
        public IReadOnlyCollection<int> Auftraege { get; set; }

        /// <summary>Die Bedingung auf die <see cref="Auftraege"/> mit ihren Parametern; ohne sie keine.</summary>
        private string AuftraegeBedingung(out pelriTix[] aParameter)
        {
            aParameter = (Auftraege ?? new int[0]).Distinct().Select((kBestellung, i) => new pelriTix("@kAuftrag" + i, kBestellung)).ToArray();
            if (Auftraege == null)
                return "";
            return aParameter.Length == 0 ? "AND 1 = 0 " : "AND tBestellung.kBestellung IN (" + string.Join(", ", aParameter.Select(oParameter => oParameter.ParameterName)) + ") ";
        }
    }
}
