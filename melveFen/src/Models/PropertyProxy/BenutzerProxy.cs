using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using melveFen.Models.PropertyProxy.Firma;
using CYLATRO.Framework.Core.Tools.Attributes;
using prireTec.classes.solsaTec;

namespace melveFen.Models.PropertyProxy;

/// <summary>
/// Read-only view over one cylatroBenutzer for the generic grids: every property only reads the wrapped
/// record, and the attributes supply the column label and the grid modes that show it.
/// </summary>
public class BenutzerProxy : PropertyProxyBaseClass<cylatroBenutzer>
{
    /// <summary>
    /// Parameterless construction, as grids may need, wraps a cylatroBenutzer built with 0 rather than
    /// leaving _proxyObject null.
    /// </summary>
    public BenutzerProxy() : this(new cylatroBenutzer(0)) { }

    public BenutzerProxy(cylatroBenutzer benutzer)
    {
        _proxyObject = benutzer;
    }

    /// <summary>
    /// An empty DisplayName would leave the search column without a label, hence the placeholder
    /// text.
    /// </summary>
    [Description("")]
    [DisplayName("--Suchen--")]
    [Visible(BrowseVisible = true)]
    public override int BrowsePK => _proxyObject.BrowsePK;

    [Display(Description = "PK des Benutzers")]
    [DisplayName("InterneBenutzernummer")]
    [Visible(BrowseVisible = true, DeleteVisible = true, InsertVisible = true)]
    public int InterneBenutzernummer => _proxyObject.kBenutzer;

    [DisplayName("Firma")]
    [Visible(BrowseVisible = true, DeleteVisible = true, InsertVisible = true)]
    public FirmaProxy Firma => new FirmaProxy(_proxyObject.Firma);

    [DisplayName("Name")]
    [Visible(BrowseVisible = true, DeleteVisible = true, InsertVisible = true)]
    public string Name => _proxyObject.cName;

    [DisplayName("Login")]
    [Visible(BrowseVisible = true, DeleteVisible = true, InsertVisible = true)]
    public string Login => _proxyObject.cLogin;

    [DisplayName("Abteilung")]
    [Visible(BrowseVisible = true, DeleteVisible = true, InsertVisible = true)]
    public string Abteilung => _proxyObject.cAbteilung;

    [DisplayName("EMail")]
    [Visible(BrowseVisible = true, DeleteVisible = true, InsertVisible = true)]
    public string EMail => _proxyObject.cEMail;

    [DisplayName("Hinweis")]
    [Visible(BrowseVisible = true, DeleteVisible = true, InsertVisible = true)]
    public string Hinweis => _proxyObject.cHinweis;

    [DisplayName("Telefon")]
    [Visible(BrowseVisible = true, DeleteVisible = true, InsertVisible = true)]
    public string Telefon => _proxyObject.cTel;

    [DisplayName("Mobil")]
    [Visible(BrowseVisible = true, DeleteVisible = true, InsertVisible = true)]
    public string Mobil => _proxyObject.cMobil;

    [DisplayName("Aktiv")]
    [Visible(BrowseVisible = true, DeleteVisible = true, InsertVisible = true)]
    public bool Aktiv => _proxyObject.nAktiv;
}
