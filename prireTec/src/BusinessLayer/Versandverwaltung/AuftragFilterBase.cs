using System.Collections.Generic;
using System.Data;
using System.Linq;
using prireTec.BusinessLayer.Verkaufsverwaltung;

namespace prireTec.BusinessLayer.Versandverwaltung
{
    /// <summary>
    /// The criteria that the shipping lists' filters add to the sales lists' (<see cref="VorgangFilter"/>): the shipping
    /// method (0 for all).
    /// </summary>
    public abstract class AuftragFilterBase : VorgangFilter
    {
        private int _versandart;
        private IList<FilterValue<int>> _versandarten;

        /// <summary>The shipping method of the rows listed; 0 for all; reported as the choice box's property.</summary>
        public int Versandart
        {
            get => _versandart;
            set => SetField(ref _versandart, value, nameof(VersandartForBinding));
        }

        /// <summary>The shipping methods to choose from (the first, key 0, stands for all), loaded when first asked for.</summary>
        public IList<FilterValue<int>> Versandarten
        {
            get
            {
                if (_versandarten == null)
                {
                    var werte = new List<FilterValue<int>> { new FilterValue<int>(0, "Alle Versandarten") };
                    foreach (DataRow row in DB.getDataRows("SELECT kVersandArt AS kWert, cName FROM dbo.tVersandArt ORDER BY cName").Rows)
                    {
                        werte.Add(new FilterValue<int>((int)row["kWert"], row["cName"] as string));
                    }
                    _versandarten = werte;
                }
                return _versandarten;
            }
        }

        /// <summary>The chosen shipping method as the choice box shows it.</summary>
        public object VersandartForBinding
        {
            get => Versandarten.FirstOrDefault(versandart => versandart.Value == Versandart) ?? Versandarten.FirstOrDefault();
            set => Versandart = (value as FilterValue<int>)?.Value ?? 0;
        }

        /// <summary>Clears the criteria, the shipping method with them, with a single search.</summary>
        public override void ClearFilter()
        {
            Suspended = true;
            try
            {
                Versandart = 0;
            }
            finally
            {
                Suspended = false;
            }
            base.ClearFilter();
        }
    }
}
