/*
 * Exposes display settings held in a WawiOptions object as bindable properties for a settings
 * form. Each property's getter and setter go through the base class's GetWrapped and SetWrapped
 * helpers, passing the options object and a lambda that picks the matching option. Most properties
 * pass values straight through. StoreAnyFilterPeriod is the exception: it first checks whether the
 * logged-in user is an administrator and rejects the change otherwise.
 */
using CYLATRO.Framework.UI.Wpf.Mvvm.Abstractions;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using prireTec;
using prireTec.classes.Models.GlobaleEinstellungen;

namespace melveFen.Forms.Einstellungen.Globale.Darstellung
{
    internal sealed class DarstellungEinstellungenDataSource : WrappedDataSourceBase
    {
        private readonly EBayOptions _eBayOptions;
        private readonly WawiOptions _wawiOptions;

        /// <summary>
        /// Both option objects are taken as given, with no null check, so a null WawiOptions only
        /// fails later when a property is read or written.
        /// </summary>
        public DarstellungEinstellungenDataSource(WawiOptions wawiOptions, EBayOptions eBayOptions)
        {
            _wawiOptions = wawiOptions;
            _eBayOptions = eBayOptions;
        }

        /// <summary>
        /// The three HTML editor URLs are plain strings with no format or emptiness check here, so
        /// whatever the binding supplies is handed to SetWrapped.
        /// </summary>
        public string HtmlEditorBaseUrl
        {
            get => GetWrapped(_wawiOptions, wo => wo.HtmlEditorBaseUrl);
            set => SetWrapped(_wawiOptions, wo => wo.HtmlEditorBaseUrl, value);
        }

        public string HtmlEditorCss1Url
        {
            get => GetWrapped(_wawiOptions, wo => wo.HtmlEditorCss1Url);
            set => SetWrapped(_wawiOptions, wo => wo.HtmlEditorCss1Url, value);
        }

        public string HtmlEditorCss2Url
        {
            get => GetWrapped(_wawiOptions, wo => wo.HtmlEditorCss2Url);
            set => SetWrapped(_wawiOptions, wo => wo.HtmlEditorCss2Url, value);
        }

        public bool MouseOverArtikelbilder
        {
            get => GetWrapped(_wawiOptions, wo => wo.MouseOverArtikelbilder);
            set => SetWrapped(_wawiOptions, wo => wo.MouseOverArtikelbilder, value);
        }

        public bool MerkfunktionArtikelverwaltung
        {
            get => GetWrapped(_wawiOptions, wo => wo.MerkfunktionArtikelverwaltung);
            set => SetWrapped(_wawiOptions, wo => wo.MerkfunktionArtikelverwaltung, value);
        }

        public bool MerkfunktionAuftragsverwaltung
        {
            get => GetWrapped(_wawiOptions, wo => wo.MerkfunktionAuftragsverwaltung);
            set => SetWrapped(_wawiOptions, wo => wo.MerkfunktionAuftragsverwaltung, value);
        }

        public bool MerkfunktionKundenverwaltung
        {
            get => GetWrapped(_wawiOptions, wo => wo.MerkfunktionKundenverwaltung);
            set => SetWrapped(_wawiOptions, wo => wo.MerkfunktionKundenverwaltung, value);
        }

        public bool MerkfunktionRechnungsverwaltung
        {
            get => GetWrapped(_wawiOptions, wo => wo.MerkfunktionRechnungsverwaltung);
            set => SetWrapped(_wawiOptions, wo => wo.MerkfunktionRechnungsverwaltung, value);
        }

        /// <summary>
        /// The four element counts take any int, including zero or negative values, because no
        /// range check happens before SetWrapped.
        /// </summary>
        public int ElementeInVerkaufsansicht
        {
            get => GetWrapped(_wawiOptions, wo => wo.ElementeInVerkaufsansicht);
            set => SetWrapped(_wawiOptions, wo => wo.ElementeInVerkaufsansicht, value);
        }

        public int ElementeInVersandansicht
        {
            get => GetWrapped(_wawiOptions, wo => wo.ElementeInVersandansicht);
            set => SetWrapped(_wawiOptions, wo => wo.ElementeInVersandansicht, value);
        }

        public int ElementeInMarktplatzansicht
        {
            get => GetWrapped(_wawiOptions, wo => wo.ElementeInMarktplatzansicht);
            set => SetWrapped(_wawiOptions, wo => wo.ElementeInMarktplatzansicht, value);
        }

        public int ElementeInZahlungsansicht
        {
            get => GetWrapped(_wawiOptions, wo => wo.ElementeInZahlungsansicht);
            set => SetWrapped(_wawiOptions, wo => wo.ElementeInZahlungsansicht, value);
        }

        public bool ListViewAbwechselndeZeilefarben
        {
            get => GetWrapped(_wawiOptions, wo => wo.ListViewAbwechselndeZeilefarben);
            set => SetWrapped(_wawiOptions, wo => wo.ListViewAbwechselndeZeilefarben, value);
        }

        /// <summary>
        /// Reading this setting is open to every user; only the setter is gated by the admin check.
        /// </summary>
        public bool StoreAnyFilterPeriod
        {
            get => GetWrapped(_wawiOptions, wo => wo.StoreAnyFilterPeriod);
            set
            {
                // The admin flag is read from the current user at each write, not once at
                // construction, so a user change between edits takes effect immediately.
                if (!BenutzerManager.Current.AngemeldeterBenutzer.Admin)
                {
                    var messageWindowService = this.GetDependencyResolver().GetInstance<IMessageWindowService>();
                    messageWindowService.ShowMessage(
                        "Diese Einstellung kann nur von einem Administrator geändert werden. Die Aktivierung dieser Einstellung kann die Performance Ihrer CYLATRO-Wawi beeinträchtigen.",
                        icon: MessageBoxIcon.Information);

                    // A null property name signals that every property changed, so WPF bindings
                    // re-read their values. The control then shows the unchanged stored value
                    // instead of the rejected input, for example a checkbox clicked on by a
                    // non-admin springs back to off.
                    OnPropertyChanged(null);

                    // Returning here skips SetWrapped, so the options object keeps its old value.
                    return;
                }

                // Administrators reach the same wrapped write that the other properties use.
                SetWrapped(_wawiOptions, wo => wo.StoreAnyFilterPeriod, value);
            }
        }
    }
}
