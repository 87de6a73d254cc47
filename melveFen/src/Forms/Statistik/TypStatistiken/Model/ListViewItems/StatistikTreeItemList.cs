using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using CYLATRO.Statistik.Oeffentlich.Models;
using melveFen.Forms.Statistik.GlobaleStatistik.ChartEinstellungen;

namespace melveFen.Forms.Statistik.TypStatistiken.Model.ListViewItems
{
    /// <summary>
    /// The templates of a type statistic as its tree shows them: a row per template and under it a row with its module and
    /// formula.
    /// </summary>
    public class StatistikTreeItemList : ObservableCollection<StatistikTreeItem>
    {
        private int _naechsteId = 1;

        /// <summary>A new template under its formula's name.</summary>
        public SubStatistikVorlage AddVorlage(StatistikAuswertungsVorlage auswertungsvorlage)
        {
            return AddVorlage(auswertungsvorlage, null, auswertungsvorlage.Auswertungsformel?.Name ?? auswertungsvorlage.Name);
        }

        public SubStatistikVorlage AddVorlage(StatistikAuswertungsVorlage auswertungsvorlage, ChartErgebnisVorlage ergebnisvorlage, string name)
        {
            var vorlage = new SubStatistikVorlage(auswertungsvorlage, ergebnisvorlage, name);
            var item = new StatistikTreeItem(_naechsteId++, vorlage, null, name);
            Add(item);
            var formel = auswertungsvorlage.Auswertungsformel;
            if (formel != null)
            {
                Add(new StatistikTreeItem(_naechsteId++, vorlage, item, formel.Modul.Name + ": " + formel.Name));
            }

            return vorlage;
        }

        /// <summary>The templates in the tree's order.</summary>
        public List<SubStatistikVorlage> HoleVorlagen()
        {
            return this.Where(item => item.Modulvater == item).Select(item => item.Vorlage).ToList();
        }

        public void RemoveAll(IEnumerable<StatistikTreeItem> items)
        {
            foreach (var item in items.ToList())
            {
                Remove(item);
            }
        }
    }
}
