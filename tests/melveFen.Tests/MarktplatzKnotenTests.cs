using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using melveFen.Forms.Marktplatzverwaltung.CommonForms;
using melveFen.Forms.Marktplatzverwaltung.CommonModels;
using NUnit.Framework;

namespace melveFen.Tests
{
    /// <summary>
    /// The menu tree of the marketplace management (the first commit's MarktplatzKnotenTools and MarktplatzTreeNode in the
    /// tree control): each marketplace a root in the order of the nodes, each list under its parent node, all expanded,
    /// named after its node and labelled with its entry of the window's texts; choosing a node reports it.
    /// </summary>
    [TestFixture]
    public class MarktplatzKnotenTests
    {
        [Test]
        public void MarktplatzKnotenControl_ShowsEachListUnderItsMarketplace_AndReportsTheChosenNode()
        {
            using (var form = new Form())
            {
                var control = new MarktplatzKnotenControl { Dock = DockStyle.Fill };
                form.Controls.Add(control);
                form.Show();
                var gewaehlt = new List<MarktplatzKnoten>();
                control.MarktplatzKnotenSelected += (sender, args) => gewaehlt.Add(args.MarktplatzKnoten);
                var baum = control.Controls.OfType<TreeView>().Single();

                Assert.That(baum.Nodes.Cast<MarktplatzTreeNode>().Select(knoten => knoten.MarktplatzKnoten), Is.EqualTo(new[] { MarktplatzKnoten.Amazon, MarktplatzKnoten.Ebay, MarktplatzKnoten.WeitereVerkaufskanaele, MarktplatzKnoten.Onlineshop }));
                var abgleich = baum.Nodes[0].Nodes[nameof(MarktplatzKnoten.AmazonAbgleich)];
                Assert.That(abgleich.IsExpanded, Is.True);
                Assert.That(abgleich.Nodes.Cast<MarktplatzTreeNode>().Select(knoten => knoten.MarktplatzKnoten), Is.EqualTo(new[] { MarktplatzKnoten.AmazonAbgleichBestellungen, MarktplatzKnoten.AmazonAbgleichAngebote }));
                Assert.That(abgleich.Text, Is.EqualTo("MarktplatzKnotenControl_TreeNode_Amazon_Synchronisierung"));

                baum.SelectedNode = abgleich.Nodes[1];

                Assert.That(gewaehlt.Last(), Is.EqualTo(MarktplatzKnoten.AmazonAbgleichAngebote));
                Assert.That(control.SelectedMarktplatzKnoten, Is.EqualTo(MarktplatzKnoten.AmazonAbgleichAngebote));
            }
        }
    }
}
