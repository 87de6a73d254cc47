/*
 * Declares an enum without members, so its only value is the default 0.
 */
namespace CYLATRO.Data.Contracts.TransferObjects.BenutzerEinstellungen
{
    public enum SuchfilterTyp
    {
    }
}
