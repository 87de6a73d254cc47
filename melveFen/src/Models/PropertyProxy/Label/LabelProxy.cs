/*
 * Wraps a cylatroLabel for a PropertyGrid, showing a search key and read-only name and color that
 * are read straight from the wrapped label on each access. The label is either created empty,
 * created and loaded by key, or supplied by the caller.
 */
using System.ComponentModel;

using prireTec.classes.solsaTec;
using cylatroLabel = prireTec.classes.solsaTec.cylatroLabel;
using CYLATRO.Framework.Core.Tools.Attributes;

namespace melveFen.Models.PropertyProxy.Label;

/// <summary>
/// Represents a proxy of the cylatroLabel class with properties that are visible in the PropertyGrid
/// </summary>
public class LabelProxy : PropertyProxyBaseClass<cylatroLabel>
{
    /// <summary>
    /// Default constructor
    /// </summary>
    public LabelProxy()
    {
        _proxyObject = new cylatroLabel();
    }

    public LabelProxy(int kLabel)
    {
        _proxyObject = new cylatroLabel();
        // Loads the new label's fields by the given key before any getter can read it.
        _proxyObject.fillFromDB(kLabel);
    }

    public LabelProxy(cylatroLabel proxyObject)
    {
        _proxyObject = proxyObject;
    }

    [Visible(VisibleAttributeModes.Search)]
    [DisplayName("--Suchen--")]
    [Description("")]
    public override int BrowsePK
    {
        // The getter passes the wrapped label's key through unchanged.
        get => _proxyObject.BrowsePK;
    }

    [Visible(VisibleAttributeModes.ReadOnly)]
    [DisplayName("Name")]
    public virtual string Name
    {
        get => _proxyObject.cName;
    }

    [Visible(VisibleAttributeModes.ReadOnly)]
    [DisplayName("Farbe")]
    public virtual string Color
    {
        get => _proxyObject.cColor;
    }
}
