/*
 * Declares two parameterless change delegates and the two-value BruttonNetto enum, with Brutto as
 * default.
 */
namespace melveFen.Models.MVCModels.ArtikelDetails;

public delegate void BruttoNettoRechnerChangedDelegate();

public enum BruttonNetto
{
    Brutto,
    Netto
}

public delegate void RabattErmittlerChangedDelegate();
