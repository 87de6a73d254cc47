using System.ComponentModel;
using CYLATRO.Framework.Core.Tools.Attributes;
using prireTec;

namespace melveFen.Models.PropertyProxy.Kunde;

/// <summary>
/// The customer (tKunde) as workflows, their templates and logs see it, over either of its records
/// (<see cref="KundendetailsProxy"/>, <see cref="KundeProxy"/>): its key and its customer number.
/// </summary>
/// <typeparam name="T">The wrapped customer record.</typeparam>
public abstract class KundeBaseProxy<T> : PropertyProxyBaseClass<T>
    where T : cylatroObject
{
    protected KundeBaseProxy(T proxyObject) : base(proxyObject)
    {
    }

    [Description("")]
    [DisplayName("--Suchen--")]
    [Visible(VisibleAttributeModes.Report)]
    public override int BrowsePK => kKunde;

    /// <summary>
    /// The customer number, as the workflow log names the object.
    /// </summary>
    public override string DisplayValue => cKundenNr;

    [Description("PK des Kunden")]
    [DisplayName("InterneKundennummer")]
    [Visible(VisibleAttributeModes.DropScript)]
    public int kKunde => _proxyObject.getInt("kKunde");

    [DisplayName("Kundennummer")]
    [Visible(VisibleAttributeModes.Browse | VisibleAttributeModes.Filter)]
    public string cKundenNr => _proxyObject.get("cKundenNr", true);
}
