/*
 * Explicit values start at 1, so the default value 0 matches no named status.
 */
namespace CYLATRO.Wawi.Kundenverwaltung.Contracts.VatCheck
{
   public enum UstidPruefungStatus
   {
      NotChecked = 1,
      Valid = 2,
      Invalid = 3,
      Error = 4,
      Outdated = 5
   }
}
