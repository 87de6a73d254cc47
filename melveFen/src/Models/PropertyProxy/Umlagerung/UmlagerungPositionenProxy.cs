/*
 * Wraps a cylatroUmlagerung for display and exposes four position lists of the order reached
 * through its Auftrag property, each marked visible in detail and browse views. One of three
 * constructors sets the wrapped object: a new empty instance, one built from a key, or an instance
 * passed in.
 */
using prireTec.classes.solsaTec;
using System.ComponentModel;
using prireTec.classes.solsaTec.Verkauf;
using CYLATRO.Framework.Core.Tools.Attributes;

namespace melveFen.Models.PropertyProxy.Umlagerung;

public class UmlagerungPositionenProxy : PropertyProxyBaseClass<cylatroUmlagerung>
{
    public UmlagerungPositionenProxy()
    {
        _proxyObject = new cylatroUmlagerung();
    }

    public UmlagerungPositionenProxy(int kUmlagerung)
    {
        _proxyObject = new cylatroUmlagerung(kUmlagerung);
    }

    public UmlagerungPositionenProxy(cylatroUmlagerung proxyObject)
    {
        _proxyObject = proxyObject;
    }

    [Description("")]
    [DisplayName("Positionen")]
    [Visible(VisibleAttributeModes.DetailView | VisibleAttributeModes.BrowseView)]
    public cylatroAuftragpositionList Positionen => Auftrag.PositionenFürAusgabe;

    [Description("")]
    [DisplayName("OffenePositionen")]
    [Visible(VisibleAttributeModes.DetailView | VisibleAttributeModes.BrowseView)]
    public cylatroAuftragpositionList OffenePositionen => Auftrag.OffenePositionen;

    [Description("")]
    [DisplayName("Artikelpositionen")]
    [Visible(VisibleAttributeModes.DetailView | VisibleAttributeModes.BrowseView)]
    public cylatroAuftragpositionList ArtikelPositionen => Auftrag.ArtikelPositionen;

    [Description("")]
    [DisplayName("OffeneArtikelpositionen")]
    [Visible(VisibleAttributeModes.DetailView | VisibleAttributeModes.BrowseView)]
    public cylatroAuftragpositionList OffeneArtikelPositionen => Auftrag.OffeneArtikelPositionen;

    /// <summary>
    /// This is read anew on each access, so every position property shows whatever order the
    /// wrapped object holds at that moment. Nothing is cached here.
    /// </summary>
    private cylatroAuftrag Auftrag => _proxyObject.Auftrag;
}
