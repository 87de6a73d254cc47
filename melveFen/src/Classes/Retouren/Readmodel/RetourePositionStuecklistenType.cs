/*
 * Classifies a return position by its parts-list role. Unknown is the zero default.
 */
namespace melveFen.Classes.Retouren.Readmodel;

public enum RetourePositionStuecklistenType
{
    Unknown,
    None,
    Stueckliste,
    Komponente
}
