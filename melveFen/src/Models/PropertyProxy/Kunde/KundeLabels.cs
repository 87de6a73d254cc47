/*
 * Lists the labels attached to a customer as LabelProxy objects for the property browser.
 */
using melveFen.Models.PropertyProxy.Label;
using prireTec;
using prireTec.classes.solsaTec;
using System.Linq;

namespace melveFen.Models.PropertyProxy.Kunde;

public class KundeLabels : PropertyProxyBaseClass<cylatroKunde>
{
    #region Constructors

    public KundeLabels(cylatroKunde proxyObject) : base(proxyObject)
    {
    }

    public KundeLabels()
    {
    }

    #endregion

    #region Properties

    [CYLATRO.Framework.Core.Tools.Attributes.Visible(CYLATRO.Framework.Core.Tools.Attributes.VisibleAttributeModes.Birdge)]
    [System.ComponentModel.DisplayName("Alle")]
    [CYLATRO.Framework.Core.Tools.Attributes.SortProperty(1)]
    public cylatroObjectList<LabelProxy> Label
    {
        get
        {
            var list = new cylatroLabelList();
            // DISTINCT over the join returns each label once even if tKundeLabel links it to the
            // customer more than once; the customer key is bound as the kKunde parameter.
            const string sql = "SELECT DISTINCT tLabel.* FROM tKundeLabel\r\nJOIN tLabel ON tLabel.kLabel = tKundeLabel.kLabel\r\nWHERE kKunde = @kKunde";
            list.fillListFromDB(sql, false, new pelriTix("kKunde", _proxyObject.kKunde));

            // The query runs on every read of Label, so the list reflects the database at that
            // moment.
            return new cylatroObjectList<LabelProxy>(list.Select(x => new LabelProxy(x)));
        }
    }

    #endregion
}
