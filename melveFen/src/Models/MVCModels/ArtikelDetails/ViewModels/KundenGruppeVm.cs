using CYLATRO.Entities.dbo.Table;
using CYLATRO.Shared.Patterns.Observable;

namespace melveFen.Models.MVCModels.ArtikelDetails.ViewModels;

/// <summary>
/// A view model representing a customer group.
/// </summary>
public sealed class KundenGruppeVm : ObservableObject, IKundenGruppeVm
{
    /// <summary>
    /// Values are copied once at construction and the properties are get-only, so later edits to
    /// the entity are not reflected in Name, Standard or Pk.
    /// </summary>
    public KundenGruppeVm(KundenGruppeEntity kundenGruppe)
    {
        this.Pk = kundenGruppe.Id;
        this.Name = kundenGruppe.Name;
        this.Standard = kundenGruppe.Standard;
        // The entity is kept so callers can reach fields this view model does not expose.
        this.Model = kundenGruppe;
    }
    
    /// <summary>
    /// The name of the customer group.
    /// </summary>
    public string Name { get; }
    
    /// <summary>
    /// Whether this is the standard customer group.
    /// </summary>
    public bool Standard { get; }
    
    /// <summary>
    /// The primary key of the customer group.
    /// </summary>
    public int Pk { get; }
    
    /// <summary>
    /// The underlying model.
    /// </summary>
    public KundenGruppeEntity Model { get; }  
}
