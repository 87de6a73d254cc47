/*
 * Holds editable copies of a template's Zugferd header, body, footer, file name and action, so a
 * dialog can change them without touching the template itself. The constructor copies the values
 * in, and each property setter changes only its local field through Set. Every property
 * notification marks the copy as changed. SyncToDatabase writes the values back and records
 * whether anything was edited.
 */
using System.Runtime.CompilerServices;
using melveFen.Ausgabe.Vorlagenverwaltung.Forms.Data;
using CYLATRO.Ausgabe.Vorlagen;
using CYLATRO.Domain.Base;
using prireTec.Collections;

namespace melveFen.Ausgabe.Vorlagenverwaltung.Zugferd.Forms
{
    internal sealed class VorlagenverwaltungVorlageZugferd : NotificationObject, ICanSaveToDatabase
    {
        private readonly VorlagenverwaltungVorlage _vorlage;

        private VorlageZugferdAktion _aktion;
        private string _body;
        private string _dateiname;
        private string _footer;
        private string _header;
        /// <summary>
        /// Set by OnPropertyChanged and never cleared in this class. After the first edit, every
        /// later SyncToDatabase call also calls Touch.
        /// </summary>
        private bool _dirty;

        public VorlagenverwaltungVorlageZugferd(VorlagenverwaltungVorlage vorlage)
        {
            _vorlage = vorlage;
            _header = vorlage.Vorlage.Zugferd.Template.Header;
            _body = vorlage.Vorlage.Zugferd.Template.Body;
            _footer = vorlage.Vorlage.Zugferd.Template.Footer;
            _dateiname = vorlage.Vorlage.Zugferd.Dateiname;
            _aktion = vorlage.Vorlage.Zugferd.Aktion;
        }

        public string Header
        {
            get => Get(_header, nameof(Header));
            set => Set(ref _header, value, nameof(Header));
        }

        public string Body
        {
            get => Get(_body, nameof(Body));
            set => Set(ref _body, value, nameof(Body));
        }

        public string Footer
        {
            get => Get(_footer, nameof(Footer));
            set => Set(ref _footer, value, nameof(Footer));
        }

        public string Dateiname
        {
            get => Get(_dateiname, nameof(Dateiname));
            set => Set(ref _dateiname, value, nameof(Dateiname));
        }

        public VorlageZugferdAktion Aktion
        {
            get => Get(_aktion, nameof(Aktion));
            set => Set(ref _aktion, value, nameof(Aktion));
        }

        public VorlagenverwaltungVorlage Vorlage => _vorlage;

        protected override void OnPropertyChanged([CallerMemberName] string? propertyName = null)
        {
            // The flag is set before the base call, so handlers reacting to the notification
            // already see the copy as changed.
            _dirty = true;
            base.OnPropertyChanged(propertyName);
        }

        /// <summary>
        /// All five values are written back whether or not they changed. Touch on the template
        /// metadata runs only after an edit, while MarkDirty on the parent runs on every call.
        /// </summary>
        public void SyncToDatabase()
        {
            _vorlage.Vorlage.Zugferd.Template.Header = _header;
            _vorlage.Vorlage.Zugferd.Template.Body = _body;
            _vorlage.Vorlage.Zugferd.Template.Footer = _footer;
            _vorlage.Vorlage.Zugferd.Dateiname = _dateiname;
            _vorlage.Vorlage.Zugferd.Aktion = _aktion;

            if (_dirty)
            {
                ((IVorlageMetadata)_vorlage.Vorlage.Zugferd.Template).Touch();
            }

            _vorlage.MarkDirty();
        }
    }
}
