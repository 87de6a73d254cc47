/*
 * Code-behind for a modal WPF control that exposes visibility flags and a subtitle text to its
 * XAML through INotifyPropertyChanged, and sets up a shipping method combo box and a pick position
 * list. Each setter stores its value and then raises PropertyChanged by name. Some setters also
 * update or notify dependent properties: the pick and pack flags drive the subtitle text and its
 * visibility, and five flags drive the computed legend visibility. Shipping box visibility also
 * depends on the warehouse's shipping setting and on the mode held in _mode.
 * InitialisiereOberflaeche builds the controls in a fixed order and ends by calling
 * EazyShippingInit.
 */
using HsKmwk0EAfhbGTCp4E;
using prireTec;
using prireTec.classes.solsaTec;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;
using lormeDor;
using mellaRel.Properties;
using GarrovanJTLxEvravan.Dialoge;
using Microsoft.Win32;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Threading;
using WMS.Controls;
using WMS.Core.Hilfsklassen;
using WMS.Multitenant;
using WMS.Properties;
using melveFen.PrintExtension;

namespace WMS.Views.WA
{
    public partial class EazyShipping : ModalUserControl, INotifyPropertyChanged
    {
        private cylatroPicklisteposList _picklistepositionen;
        /// <summary>
        /// Read-only after construction; the vShowtbVersand getter reads it to hide the shipping
        /// box in the AufrufDurchWE mode.
        /// </summary>
        private readonly Mode _mode;
        private FilterChangedEventArgs FilterEventArgs;
        private SearchItem _lastArt;
        private DateTime _lastScan;
        private int _lastScanArt;
        private Visibility _vShowPickPos;
        private Visibility _vShowPack;
        private Visibility _vShowVerpackstatus;
        private Visibility _vShowTextUntertitel;
        private Visibility _vShowAuftragDet;
        private Visibility _vShowArtikelDet;
        private Visibility _vShowStueckliste;
        private Visibility _vShowFreiPos;
        private Visibility _vShowLagerAktiv;
        private Visibility _vShowVariation;
        private Visibility _vShowInAktiv;
        private Visibility _vShowPl;
        private Visibility _vShowArtikel;
        private Visibility _vShowtbVersand;
        private string _cTextUntertitel;
        private Message _messagePicklistepos;

        /// <summary>
        /// Every setter below passes its own name as a string literal, so renaming a property
        /// without changing that literal leaves its bindings without updates.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        #region Prop´s

        private ObservableCollection<PaketeInfo> VerpackteArtikel { get; set; }

        public Visibility vShowPickPos
        {
            get => _vShowPickPos;
            // The field is assigned first because the checks below read the flag back through its
            // getter.
            set
            {
                _vShowPickPos = value;
                // Only this setter and the vShowPack setter write the subtitle text, so when both
                // run, the text of the later call stays; setting this flag to anything but Visible
                // clears the text to "", even while vShowPack is Visible.
                cTextUntertitel = vShowPickPos == Visibility.Visible
                    ? (string)DataModel.Instance.GetText(203000202)
                    : "";
                // Visibility is recomputed from both flags. For example, with this flag Collapsed
                // and vShowPack Visible, the subtitle area stays Visible, although its text was
                // just cleared.
                if (vShowPack == Visibility.Visible || vShowPickPos == Visibility.Visible)
                {
                    vTextUntertitel = Visibility.Visible;
                }
                else
                {
                    vTextUntertitel = Visibility.Collapsed;
                }

                OnPropertyChanged("vShowPickPos");
            }
        }

        public Visibility vShowPack
        {
            get => _vShowPack;

            set
            {
                _vShowPack = value;
                // Mirrors the vShowPickPos setter with a different text id; whichever of the two
                // setters runs last decides the subtitle text.
                cTextUntertitel = vShowPack == Visibility.Visible
                    ? (string)DataModel.Instance.GetText(203000203)
                    : "";
                if (vShowPack == Visibility.Visible || vShowPickPos == Visibility.Visible)
                {
                    vTextUntertitel = Visibility.Visible;
                }
                else
                {
                    vTextUntertitel = Visibility.Collapsed;
                }

                OnPropertyChanged("vShowPack");
            }
        }

        public Visibility vVerpackstatus
        {
            get => _vShowVerpackstatus;
            set
            {
                _vShowVerpackstatus = value;
                OnPropertyChanged("vVerpackstatus");
            }
        }

        public Visibility vTextUntertitel
        {
            get => _vShowTextUntertitel;
            set
            {
                _vShowTextUntertitel = value;
                OnPropertyChanged("vTextUntertitel");
            }
        }

        public Visibility vShowAuftragDet
        {
            get => _vShowAuftragDet;
            set
            {
                _vShowAuftragDet = value;
                OnPropertyChanged("vShowAuftragDet");
            }
        }


        public Visibility vShowArtikelDet
        {
            get => _vShowArtikelDet;
            set
            {
                _vShowArtikelDet = value;
                OnPropertyChanged("vShowArtikelDet");
            }
        }

        public Visibility vShowStueckliste
        {
            get => _vShowStueckliste;
            set
            {
                _vShowStueckliste = value;
                OnPropertyChanged("vShowStueckliste");

                // Raised as well so views bound to the computed legend visibility re-evaluate
                // whenever a legend flag changes.
                OnPropertyChanged("vShowLegend");
            }
        }

        public Visibility vShowFreiPos
        {
            get => _vShowFreiPos;

            set
            {
                _vShowFreiPos = value;
                OnPropertyChanged("vShowFreiPos");

                OnPropertyChanged("vShowLegend");
            }
        }

        /// <summary>
        /// Computed from five flags with no setter of its own; each flag setter raises it by
        /// name so bindings to it refresh when any flag changes.
        /// </summary>
        public Visibility vShowLegend =>
            vShowFreiPos == Visibility.Visible || vShowStueckliste == Visibility.Visible ||
            vShowLagerAktiv == Visibility.Visible || vShowVariation == Visibility.Visible ||
            vShowInAktiv == Visibility.Visible
                ? Visibility.Visible
                : Visibility.Collapsed;

        public Visibility vShowLagerAktiv
        {
            get => _vShowLagerAktiv;
            set
            {
                _vShowLagerAktiv = value;
                // Raises vShowLagerAktiv so a binding to vShowLagerAktiv itself is notified by
                // this setter.
                OnPropertyChanged("vShowLagerAktiv");

                OnPropertyChanged("vShowLegend");
            }
        }

        public Visibility vShowVariation
        {
            get => _vShowVariation;
            set
            {
                _vShowVariation = value;
                OnPropertyChanged("vShowVariation");

                OnPropertyChanged("vShowLegend");
            }
        }

        public Visibility vShowInAktiv
        {
            get => _vShowInAktiv;
            set
            {
                _vShowInAktiv = value;
                // Raises vShowInAktiv so a binding to vShowInAktiv itself is notified by this
                // setter.
                OnPropertyChanged("vShowInAktiv");

                OnPropertyChanged("vShowLegend");
            }
        }

        public Visibility vShowPl
        {
            get => _vShowPl;
            set
            {
                _vShowPl = value;
                OnPropertyChanged("vShowPl");
            }
        }

        public Visibility vShowArtikel
        {
            get => _vShowArtikel;
            set
            {
                _vShowArtikel = value;
                OnPropertyChanged("vShowArtikel");
            }
        }

        public Visibility vShowtbVersand
        {
            get
            {
                // The stored value is ignored here and Collapsed is returned when shipping is
                // inactive for the user's warehouse or the control runs in the AufrufDurchWE mode.
                if (!DataModel.Instance.Benutzer.Warenlager.VersandAktiv || _mode == Mode.AufrufDurchWE)
                {
                    return Visibility.Collapsed;
                }

                return _vShowtbVersand;
            }
            set
            {
                // When shipping is inactive, the value is dropped and no notification is raised,
                // so the field keeps its earlier value.
                if (DataModel.Instance.Benutzer.Warenlager.VersandAktiv)
                {
                    _vShowtbVersand = value;
                    OnPropertyChanged("vShowtbVersand");
                }
            }
        }

        public string cTextUntertitel
        {
            get => _cTextUntertitel;
            set
            {
                _cTextUntertitel = value;
                OnPropertyChanged("cTextUntertitel");
            }
        }

        #endregion Prop´s

        private void InitialisiereOberflaeche()
        {
            // Must come first, because cbVersandart, lvPickpos and btEdit, used below, are created
            // by the XAML initialization.
            InitializeComponent();

            var lst = new cylatroVersandartList();
            lst.Laden(uMWNCA6QZCrWViBp2Y.nqREoNCRdbTIFpJUlA.CXNpaPmr19(143734), true, new pelriTix[0]);
            // Runs after the shipping method list is loaded and before any entry is added to
            // cbVersandart.
            LeereVersandarten();

            // The first entry carries the value "-1" and no tag, ahead of the real methods. Each
            // later entry carries its kVersandart as a string (for example 7 becomes "7") and the
            // cylatroVersandart object as its tag.
            var item = new ComboBoxItem((string)DataModel.Instance.GetText(203000204), "-1", null);
            cbVersandart.Items.Add(item);
            foreach (var versandart in lst)
            {
                item = new ComboBoxItem(versandart.cName, versandart.kVersandart.ToString(),
                    versandart);
                cbVersandart.Items.Add(item);
            }

            var lw = new cylatroWarenlager();
            lw.Laden(DataModel.Instance.Benutzer.kWarenlager);

            // The filter for the eUmlagerungsgrund column offers two choices; their values are the
            // enum members' integer values as strings, matching the string value format used by
            // the other combo box items.
            lvPickpos.RegisterComboBoxFilter("eUmlagerungsgrund", new List<ComboBoxItem>
            {
                new ComboBoxItem(
                    (string)DataModel.Instance.GetText(203000247),
                    ((int)cylatroEnums.eUmlagerungsgrund.WE).ToString(), null),

                new ComboBoxItem(
                    (string)DataModel.Instance.GetText(203000248),
                    ((int)cylatroEnums.eUmlagerungsgrund.Manuell).ToString(), null)
            });

            // OnPickposFilterChanged is wired up before any items source is set.
            lvPickpos.RegisterMyFilterChanged(OnPickposFilterChanged);

            // An empty list gives the view a source before any pick positions are loaded.
            lvPickpos.ItemsSource = new cylatroPicklisteposList();

            // btEdit is locked only when the user lacks the FreiArtikel right; otherwise its state
            // is left unchanged.
            if (!DataModel.Instance.HasRight(BenutzerRecht.FreiArtikel))
                btEdit.Gesperrt = true;

            // Makes WPF re-query the CanExecute state of commands now that the controls and the
            // right check above are in place.
            CommandManager.InvalidateRequerySuggested();

            // Registered as a background job instead of being called inline, so this method does
            // not wait for it.
            BackgroundTasks.Instance.RegisterBgAsync(new Action(LadeVersandartenImHintergrund));

            // Called last, after the combo box, list filters, items source and button lock are set
            // up.
            EazyShippingInit();
        }
    }
}
