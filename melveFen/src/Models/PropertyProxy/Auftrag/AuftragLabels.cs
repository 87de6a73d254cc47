/*
 * Exposes the labels attached to one Auftrag as a grid and filter property, querying them from the
 * database on every read and wrapping each label row in a LabelProxy.
 */
using System.ComponentModel;
using System.Linq;
using melveFen.Models.PropertyProxy.Label;
using prireTec;
using prireTec.classes.solsaTec;
using CYLATRO.Framework.Core.Tools.Attributes;

namespace melveFen.Models.PropertyProxy.Auftrag
{
    	public class AuftragLabels : PropertyProxyBaseClass<Auftrag>
	{
		public AuftragLabels(Auftrag proxyObject) : base(proxyObject)
		{
		}

		public AuftragLabels() : base()
		{
		}

		[DisplayName("Alle")]
		[Visible(VisibleAttributeModes.Grid | VisibleAttributeModes.Filter)]
		[SortProperty(1)]
		public cylatroObjectList<LabelProxy> Label
		{
			get
			{
				var list = new cylatroLabelList();
				// DISTINCT keeps a label linked to the order more than once from appearing twice,
				// and selecting only tLabel columns lets the rows fill label objects.
				var sql = "SELECT DISTINCT tLabel.* FROM Verkauf.tAuftragLabel\r\n" +
				          "JOIN tLabel ON tLabel.kLabel = tAuftragLabel.kLabel\r\n" +
				          "WHERE kAuftrag = @kAuftrag";
				list.fillListFromDB(sql, false, new pelriTix("kAuftrag", _proxyObject.BrowsePK));
				return new cylatroObjectList<LabelProxy>(list.Select(x => new LabelProxy(x)));
			}
		}
	}
}
