using System.Linq;
using System.Windows.Forms;
using melveFen.Forms.Marktplatzverwaltung.CommonForms;
using melveFen.Forms.Marktplatzverwaltung.CommonModels;
using NUnit.Framework;

namespace melveFen.Tests
{
    /// <summary>
    /// The menu tree of the marketplace management (MarktplatzKnotenTools, the first commit's): each marketplace a root in
    /// the order of the nodes, each list under its parent node, all expanded, named after its node and labelled with its
    /// entry of the window's texts.
    /// </summary>
    [TestFixture]
    public class MarktplatzKnotenTests
    {
        [Test]
        public void CreateTreeStructure_PutsEachListUnderItsMarketplace_Expanded_WithTheTextOfItsNode()
        {
            var baum = MarktplatzKnotenTools.CreateTreeStructure().ToList();

            Assert.That(baum.Select(knoten => knoten.MarktplatzKnoten), Is.EqualTo(new[] { MarktplatzKnoten.Amazon, MarktplatzKnoten.Ebay, MarktplatzKnoten.WeitereVerkaufskanaele, MarktplatzKnoten.Onlineshop }));
            var abgleich = baum[0].Nodes[nameof(MarktplatzKnoten.AmazonAbgleich)];
            Assert.That(abgleich.IsExpanded, Is.True);
            Assert.That(abgleich.Nodes.Cast<MarktplatzTreeNode>().Select(knoten => knoten.MarktplatzKnoten), Is.EqualTo(new[] { MarktplatzKnoten.AmazonAbgleichBestellungen, MarktplatzKnoten.AmazonAbgleichAngebote }));
            Assert.That(abgleich.Text, Is.EqualTo("MarktplatzKnotenControl_TreeNode_Amazon_Synchronisierung"));
            Assert.That(baum[3].Nodes.Cast<TreeNode>().Select(knoten => knoten.Name), Is.EqualTo(new[] { "OnlineshopFehlerhafteBestellungen", "OnlineshopNeukunden" }));
        }
    }
}
