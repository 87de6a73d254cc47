using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using CYLATRO.Database.Update.Abstraction.Interfaces;
using CYLATRO.Database.Updater;

namespace CYLATRO.Database.Update.Abstraction.Models
{
    /// <summary>
    /// Stand und Fehler des Updates eines Mandanten; meldet jede Änderung, damit die Anzeige folgt.
    /// </summary>
    public class UpdateInfo : IUpdateInfo, INotifyPropertyChanged
    {
        private string _sourceMandant;
        private int _anzahlMandantAktuell;
        private int _anzahlMandantMax;
        private string _aktuelleVersion;
        private int _anzahlFehler;
        private UpdateModus.Modus _updateModus;
        private string _currentSql;
        private UpdateStatus.Status _updateStatus;

        public UpdateInfo()
        {
        }

        /// <param name="anzahlMandantMax">Wie viele Mandanten der Lauf aktualisiert.</param>
        public UpdateInfo(int anzahlMandantMax, UpdateModus.Modus updateModus)
        {
            _anzahlMandantMax = anzahlMandantMax;
            _updateModus = updateModus;
        }

        public UpdateInfo(string mandant, int anzahlMandantMax, UpdateModus.Modus updateModus)
            : this(anzahlMandantMax, updateModus)
        {
            Mandant = mandant;
            _sourceMandant = mandant;
        }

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

        public UpdateStatus.Status UpdateStatus
        {
            get => _updateStatus;
            set => Set(ref _updateStatus, value);
        }

        /// <summary>
        /// Der Dateiname der Sicherung, die vor dem Update angelegt wurde.
        /// </summary>
        public string BackupFile { get; set; }

        /// <summary>
        /// Der Schlüssel der letzten Meldung in dbo.tUpdateLog vor dem Update.
        /// </summary>
        public int tUpdateLogLastPrimaryKey { get; set; }

        /// <summary>
        /// Die Fehler, die beim Update des Mandanten aufgetreten sind.
        /// </summary>
        public IList<Exception> Exceptions { get; } = new List<Exception>();

        /// <summary>
        /// Der letzte Fehler; ein gesetzter Fehler kommt zu den <see cref="Exceptions"/>.
        /// </summary>
        public Exception Exception
        {
            get => Exceptions.LastOrDefault();
            set => AddException(value);
        }

        public void AddException(Exception exception)
        {
            Exceptions.Add(exception);
            AnzahlFehler = Exceptions.Count;
        }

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
