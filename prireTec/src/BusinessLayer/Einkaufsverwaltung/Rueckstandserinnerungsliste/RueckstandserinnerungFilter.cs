using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CYLATRO.Framework.Core.Tools.Reflection;
using prireTec.classes.solsaTec;

namespace prireTec.BusinessLayer.Einkaufsverwaltung.Rueckstandserinnerungsliste
{
    /// <summary>
    /// The back-order reminder list's criteria: the supplier and the state of the reminded order, and the user's own query of a custom list.
    /// </summary>
    public class RueckstandserinnerungFilter : FilterBase
    {
        private string _customSqlText;

        public string CustomSqlText
        {
            get => _customSqlText;
            set => SetField(ref _customSqlText, value);
        }

        private RueckstandserinnerungLieferant _lieferant;

        /// <summary>The supplier whose reminders are listed; null or key 0 for all.</summary>
        public RueckstandserinnerungLieferant Lieferant
        {
            get => _lieferant;
            set => SetField(ref _lieferant, value);
        }

        private EnumValue _status;

        /// <summary>The state of the reminded orders that are listed; null or value -1 for all.</summary>
        public EnumValue Status
        {
            get => _status;
            set => SetField(ref _status, value);
        }

        /// <summary>The suppliers to choose from (the first, key 0, stands for all), loaded when first asked for.</summary>
        public IList<RueckstandserinnerungLieferant> Lieferanten => _lieferanten ??= RueckstandserinnerungLieferant.Laden();

        private IList<RueckstandserinnerungLieferant> _lieferanten;

        /// <summary>
        /// The states to choose from: "all" (value -1), then the states that the reminded orders have, loaded when first
        /// asked for.
        /// </summary>
        public IList<EnumValue> Statusse => _statusse ??= LadeStatusse();

        private IList<EnumValue> _statusse;

        private static IList<EnumValue> LadeStatusse()
        {
            var statusse = new List<EnumValue> { new EnumValue(-1, "Alle Status") };
            foreach (DataRow row in DB.getDataRows(@"SELECT DISTINCT tLieferantenBestellung.nStatus FROM tLieferantenBestellung
                                                     JOIN tLieferantenBestellungErinnerung ON tLieferantenBestellungErinnerung.kLieferantenBestellung = tLieferantenBestellung.kLieferantenBestellung
                                                     WHERE tLieferantenBestellung.nStatus IS NOT NULL ORDER BY tLieferantenBestellung.nStatus").Rows)
            {
                var status = (galviVia.Status)Convert.ToInt32(row["nStatus"]);
                statusse.Add(new EnumValue((int)status, status.ToString()) { EnumInstance = status });
            }
            return statusse;
        }
    }
}
