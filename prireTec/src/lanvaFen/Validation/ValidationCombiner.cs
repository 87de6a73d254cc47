using System;
using System.Collections.Generic;
using System.Linq;

namespace lanvaFen.Validation
{
    /// <summary>
    /// Fasst mehrere Prüfungen einer Eingabe zusammen: gültig ist sie, wenn jede Prüfung besteht; die Fehlermeldung
    /// nennt die Meldungen der Prüfungen, die nicht bestanden sind.
    /// </summary>
    public class ValidationCombiner
    {
        private readonly (Func<bool> Pruefung, string Fehlermeldung)[] _pruefungen;
        private readonly List<string> _fehler = new List<string>();

        public ValidationCombiner(params (Func<bool> Pruefung, string Fehlermeldung)[] pruefungen)
        {
            _pruefungen = pruefungen;
        }

        public bool validate()
        {
            _fehler.Clear();
            _fehler.AddRange(_pruefungen.Where(p => !p.Pruefung()).Select(p => p.Fehlermeldung));
            return _fehler.Count == 0;
        }

        public string getErrorMessage()
        {
            return string.Join(Environment.NewLine, _fehler);
        }
    }
}
