using System.Runtime.Serialization;

namespace melveFen.Workflows.Aktionen;

/// <summary>
/// An action whose settings may be DotLiquid templates (each with its UseDotLiquid… switch): when it runs they are
/// rendered against the object of the event (<see cref="cylatroAktion.RenderValue{T}"/>, <see cref="cylatroAktion.Renderer"/>).
/// </summary>
[DataContract]
public abstract class cylatroLiquidableAktion : cylatroAktion
{
}
