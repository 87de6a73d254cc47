/*
 * Keeps the payments of several payment processes and tracks which were added or removed since the
 * last accept, so a save can write only the changes. One process is current at a time, and listing
 * and removing go through it, while adding names its process explicitly. AcceptChanges clears the
 * change lists of every process once they are saved.
 */
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Zahlungen;

namespace CYLATRO.Wawi.Verkaufsverwaltung.Core.Domain.Zahlungen
{
    /// <inheritdoc cref="IVorgaengeZahlungModel"/>
    public class VorgaengeZahlungModel : IVorgaengeZahlungModel
    {
        private IZahlungsvorgang _aktuellerVorgang;

        public VorgaengeZahlungModel(IEnumerable<IZahlungsvorgang> vorgaenge)
        {
            Vorgaenge = vorgaenge.ToList();
            // The first process starts as current; with an empty list it is null, so
            // GetAlleZahlungen yields nothing and RemoveZahlung does nothing.
            _aktuellerVorgang = Vorgaenge.FirstOrDefault();
        }

        public IList<IZahlungsvorgang> Vorgaenge { get; }

        public void ChangeCurrentVorgang(IZahlungsvorgang vorgang) => _aktuellerVorgang = vorgang;

        public IEnumerable<IVorgangsZahlungModel> GetAlleZahlungen() => _aktuellerVorgang?.Zahlungen ?? Enumerable.Empty<IVorgangsZahlungModel>();

        public IList<IVorgangsZahlungModel> AddZahlung(IZahlungsvorgang vorgang, IVorgangsZahlungModel zahlung)
        {
            // The current process is not checked here, so a payment added to another process only
            // shows in GetAlleZahlungen once that process is made current.
            vorgang.Zahlungen.Add(zahlung);
            vorgang.NeueZahlungen.Add(zahlung);
            return new List<IVorgangsZahlungModel> { zahlung };
        }

        /// <summary>A payment not saved yet is only dropped; a saved one is deleted with the next save.</summary>
        public void RemoveZahlung(IVorgangsZahlungModel zahlung)
        {
            if (_aktuellerVorgang == null || !_aktuellerVorgang.Zahlungen.Remove(zahlung))
            {
                return;
            }

            if (!_aktuellerVorgang.NeueZahlungen.Remove(zahlung))
            {
                _aktuellerVorgang.EntfernteZahlungen.Add(zahlung);
            }
        }

        public void AcceptChanges()
        {
            foreach (var vorgang in Vorgaenge)
            {
                vorgang.NeueZahlungen.Clear();
                vorgang.EntfernteZahlungen.Clear();
            }
        }
    }
}
