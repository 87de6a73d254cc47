/*
 * Shows, as a read-only property of an article proxy, the labels linked to that article. The
 * labels are loaded from the database with a join each time the property is read, and each one is
 * wrapped as a LabelProxy.
 */
using System.ComponentModel;
using System.Linq;
using melveFen.database.propertyProxyHelper;
using melveFen.Models.PropertyProxy.Label;
using prireTec;
using prireTec.classes.solsaTec;
using CYLATRO.Framework.Core.Tools.Attributes;
using CYLATRO.GUI.MVVM.proxies;
using CYLATRO.GUI.MVVM.viewmodel.property_proxy;
using CYLATRO.GUI.MVVM.visitor;
using CYLATRO.Hosting.Application.Services.VisitorService;
using CYLATRO.Wawi.Contracts.Visitors;

namespace melveFen.Models.PropertyProxy.Artikel.Label
{
    public class ArtikelLabels : PropertyProxyBaseClass<Artikel.Artikel>
    {
        /// <summary>
        /// The getter reads the primary key from the article passed here, so this constructor is
        /// the one that gives the property data.
        /// </summary>
        public ArtikelLabels(Artikel.Artikel proxyObject) : base(proxyObject)
        {
        }

        public ArtikelLabels()
        {
        }

        [Visible(VisibleAttributeModes.Visible | VisibleAttributeModes.ReadOnly)]
        [DisplayName("Alle")]
        [SortPropertyAttribute(1)]
        public cylatroObjectList<LabelProxy> Label
        {
            get
            {
                var lList  = new cylatroLabelList();
                // DISTINCT makes a label linked to the article more than once appear only once.
                var labelQuery = "SELECT DISTINCT tLabel.* FROM dbo.tArtikelLabel\r\nJOIN tLabel ON tLabel.kLabel = tArtikelLabel.kLabel\r\nWHERE kArtikel = @kArtikel";
                lList.fillListFromDB(labelQuery, false,
                    new prireTec.pelriTix("kArtikel", (object)_proxyObject.BrowsePK));
                // Each read queries again and builds new LabelProxy objects, so separate reads
                // never share instances.
                return new cylatroObjectList<LabelProxy>(lList.Select(x => new LabelProxy(x))); 
            }
        }
    }
}
