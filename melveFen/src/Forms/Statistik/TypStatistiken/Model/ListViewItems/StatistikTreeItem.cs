using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using CYLATRO.Common.Forms.ListView.Common;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using melveFen.Forms.Statistik.Resources;

namespace melveFen.Forms.Statistik.TypStatistiken.Model.ListViewItems
{
    /// <summary>
    /// A row of a type statistic's template tree: a template (its own <see cref="Modulvater"/>), or under it the module
    /// and formula the template evaluates.
    /// </summary>
    public class StatistikTreeItem : ITreeViewNode
    {
        private readonly List<StatistikTreeItem> _kinder = new List<StatistikTreeItem>();

        public StatistikTreeItem(int nodeId, SubStatistikVorlage vorlage, StatistikTreeItem modulvater, string name)
        {
            NodeId = nodeId;
            Vorlage = vorlage;
            Modulvater = modulvater ?? this;
            Name = name;
            if (modulvater != null)
            {
                modulvater._kinder.Add(this);
            }
        }

        public int NodeId { get; }

        public int ParentNodeId => Modulvater.NodeId;

        [Display(ResourceType = typeof(SubStatistikResources), Name = "SubStatistikControl_GroupBox_Vorlagen_Einstellungen")]
        [ListViewColumn("Name", Width = -1)]
        public string Name { get; }

        /// <summary>The template's row: the row itself for a template, the template's row for the rows under it.</summary>
        public StatistikTreeItem Modulvater { get; }

        public SubStatistikVorlage Vorlage { get; }

        /// <summary>The row with all rows under it.</summary>
        public IEnumerable<StatistikTreeItem> LadeAlleKinder()
        {
            yield return this;
            foreach (var kind in _kinder)
            {
                foreach (var item in kind.LadeAlleKinder())
                {
                    yield return item;
                }
            }
        }
    }
}
