/*
 * Turns one collective account record into a list row by copying its cName and cKonto once, so the
 * row does not follow later changes to the record.
 */
using CYLATRO.Data.Contracts.TransferObjects.Steuer;

namespace CYLATRO.Wawi.SammelkontenVerwaltung.Presentation
{
    /// <summary>
    /// One row of the collective accounts list.
    /// </summary>
    public class SammelkontenItemViewModel
    {
        public SammelkontenItemViewModel(SteuerSammelkontenVerwaltungDto sammelkonto)
        {
            Name = sammelkonto.cName;
            Konto = sammelkonto.cKonto;
        }

        public string Name { get; }

        public string Konto { get; }
    }
}
