using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace CYLATRO.Database.Update.Abstraction.Models
{
    /// <summary>
    /// Stand und Fehler des Updates eines Mandanten; meldet jede Änderung, damit die Anzeige folgt.
    /// </summary>
    public class UpdateInfo : INotifyPropertyChanged
    {
        private string _sourceMandant;
        private int _anzahlMandantAktuell;
        private int _anzahlMandantMax;
        private string _aktuelleVersion;
        private int _anzahlFehler;
        private UpdateModus.Modus _updateModus;
        private string _currentSql;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Der Name der Mandantendatenbank.
        /// </summary>
        public string Mandant { get; set; }

        /// <summary>
        /// Die Datenbank, die gerade aktualisiert wird.
        /// </summary>
        public string SourceMandant
        {
            get => _sourceMandant;
            set => Set(ref _sourceMandant, value);
        }

        public int AnzahlMandantAktuell
        {
            get => _anzahlMandantAktuell;
            set => Set(ref _anzahlMandantAktuell, value);
        }

        public int AnzahlMandantMax
        {
            get => _anzahlMandantMax;
            set => Set(ref _anzahlMandantMax, value);
        }

        public string AktuelleVersion
        {
            get => _aktuelleVersion;
            set => Set(ref _aktuelleVersion, value);
        }

        public int AnzahlFehler
        {
            get => _anzahlFehler;
            set => Set(ref _anzahlFehler, value);
        }

        public UpdateModus.Modus UpdateModus
        {
            get => _updateModus;
            set => Set(ref _updateModus, value);
        }

        /// <summary>
        /// Das SQL, das gerade ausgeführt wird.
        /// </summary>
        public string CurrentSql
        {
            get => _currentSql;
            set => Set(ref _currentSql, value);
        }

        /// <summary>
        /// Die Fehler, die beim Update des Mandanten aufgetreten sind.
        /// </summary>
        public IList<Exception> Exceptions { get; } = new List<Exception>();

        private void Set<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
            {
                return;
            }

            field = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
