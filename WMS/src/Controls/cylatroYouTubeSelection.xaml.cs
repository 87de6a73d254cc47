/*
 * Shows help videos from `GlobalWMS.Instance.lYouTubeInfos`, filtered by application area. Each
 * area button carries an `eButtons` value in its `Tag`. A button stays visible only if some video
 * lists that value. `wpVideos` holds one result control per video that matches the active area, or
 * every video when the area is `Alle`. Clicking a button sets the active area, refills the videos
 * and copies the button text into the title. The constructor must call `loadButtons` before
 * `setTitel` and the visibility loop, because `lButtons` is null until then.
 */
using WMS.Core;
using WMS.Views;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Linq;

namespace WMS.Controls
{
    /// <summary>
    /// Interaktionslogik für cylatroYouTubeSelection.xaml
    /// </summary>
    public partial class cylatroYouTubeSelection
    {
        /// <summary>
        /// The list is read once, when the control is constructed.
        /// </summary>
        private readonly List<YouTubeMisc.YouTubeInfo> lYouTubeInfos = GlobalWMS.Instance.lYouTubeInfos;
        /// <summary>
        /// This is the active filter; the constructor sets it and `Bnt_OnClick` changes it.
        /// </summary>
        private eButtons eActivDialog;

        /// <summary>
        ///     Youtube Videos Selektion
        /// </summary>
        /// <param name="oMain"></param>
        /// <param name="eActivDialog"></param>
        public cylatroYouTubeSelection(MainView oMain, eButtons eActivDialog = eButtons.Alle) : base(oMain)
        {
            InitializeComponent();
            this.eActivDialog = eActivDialog;

            loadButtons();
            setTitel(eActivDialog);
            setYouTubeUrls();

            //Buttons auf sichtbar prüfen
            foreach (var oButton in lButtons)
            {
                // Each button starts collapsed and is shown once any video's `eButtonList`
                // contains its tag.
                oButton.Visibility = Visibility.Collapsed;

                foreach (var eButton in lYouTubeInfos.SelectMany(oInfo => oInfo.eButtonList).Where(eButton => (eButtons) oButton.Tag == eButton))
                {
                    oButton.Visibility = Visibility.Visible;
                    break;
                }
            }
        }

        /// <summary>
        ///     Titel setzen
        /// </summary>
        /// <param name="eActivDialog"></param>
        private void setTitel(eButtons eActivDialog)
        {
            // If several buttons match, the last one sets the title. With `Alle`, none matches,
            // because `bnt_0` is not in `lButtons`, so the title keeps its existing text.
            foreach (var oButton in lButtons.Where(oButton => (eButtons) oButton.Tag == eActivDialog))
            {
                cTitel.Text = oButton.Text;
            }
        }

        private List<cylatroButton> lButtons;

        /// <summary>
        ///     Buttons aus der KonOberfläche laden
        /// </summary>
        private void loadButtons()
        {
            btAbbrechen.Text = "Schließen";

            //Schriftartgröße optimiernen
            bnt_1.FontSize = bnt_2.FontSize = bnt_3.FontSize = bnt_4.FontSize = bnt_5.FontSize = bnt_6.FontSize = bnt_7.FontSize = bnt_8.FontSize = bnt_9.FontSize = bnt_10.FontSize = bnt_11.FontSize = bnt_12.FontSize = bnt_13.FontSize = bnt_14.FontSize = bnt_15.FontSize = bnt_16.FontSize = bnt_17.FontSize = bnt_18.FontSize = bnt_19.FontSize = bnt_20.FontSize = bnt_21.FontSize =12d;
            
            // `bnt_0` is tagged here but left out of `lButtons`, so the visibility loop and
            // `setTitel` never touch it.
            bnt_0.Text = "Alle";
            bnt_0.Tag = eButtons.Alle;
            
            bnt_1.Text = "Wareneingang";
            bnt_1.Tag = eButtons.Wareneingang;

            bnt_2.Text = "Freier Wareneingang";
            bnt_2.Tag = eButtons.Freier_Wareneingang;

            bnt_3.Text = "Picklisten";
            bnt_3.Tag = eButtons.Picklisten;

            bnt_4.Text = "Boxen füllen";
            bnt_4.Tag = eButtons.BoxenFüllen;

            bnt_5.Text = "Boxen Übersicht";
            bnt_5.Tag = eButtons.BoxenÜbersicht;

            bnt_6.Text = "Boxen verpacken";
            bnt_6.Tag = eButtons.BoxenVerpacken;

            bnt_7.Text = "Eazy Shipping";
            bnt_7.Tag = eButtons.EazyShipping;

            bnt_8.Text = "Auftragsübersicht";
            bnt_8.Tag = eButtons.AuftragsÜbersicht;

            bnt_9.Text = "Umlagerung";
            bnt_9.Tag = eButtons.Umlagerung;

            bnt_10.Text = "Plusbuchung";
            bnt_10.Tag = eButtons.Plusbuchung;

            bnt_11.Text = "Minusbuchung";
            bnt_11.Tag = eButtons.Minusbuchung;

            bnt_12.Text = "Lagerplatzübersicht";
            bnt_12.Tag = eButtons.LagerPlatzÜbersicht;

            bnt_13.Text = "Artikelübersicht";
            bnt_13.Tag = eButtons.ArtikelÜbersicht;

            bnt_14.Text = "Bewegungshistorie";
            bnt_14.Tag = eButtons.BewegungsHistorie;

            bnt_15.Text = "Inventur";
            bnt_15.Tag = eButtons.Inventur;

            bnt_16.Text = "Lager";
            bnt_16.Tag = eButtons.Lager;

            bnt_17.Text = "Lager Assistent";
            bnt_17.Tag = eButtons.Lagerassistent;

            bnt_18.Text = "Lagerplatz anlegen";
            bnt_18.Tag = eButtons.LagerPlatzAnlegen;

            bnt_19.Text = "Boxen";
            bnt_19.Tag = eButtons.Boxen;

            bnt_20.Text = "Vorlagenverwaltung";
            bnt_20.Tag = eButtons.Vorlagenverwaltung;

            bnt_21.Text = "Arbeitsplatz";
            bnt_21.Tag = eButtons.Arbeitsplatz;

            bnt_22.Text = "Dashboard";
            bnt_22.Tag = eButtons.Dashboard;

            bnt_23.Text = "Mobile App";
            bnt_23.Tag = eButtons.Mobile_App;

            // `bnt_0` is absent from this list.
            lButtons = new List<cylatroButton>{bnt_1,bnt_2,bnt_3,bnt_4,bnt_5,bnt_6,bnt_7,bnt_8,bnt_9,bnt_10,bnt_11,bnt_12,bnt_13,bnt_14,bnt_15,bnt_16,bnt_17,bnt_18,bnt_19,bnt_20,bnt_21,bnt_22,bnt_23};
        }

        /// <summary>
        ///     Youtubevideos in den einzelnen Controlls ausgeben
        /// </summary>
        private void setYouTubeUrls()
        {
            // Clearing first lets repeated calls from `Bnt_OnClick` replace the shown videos
            // instead of appending to them.
            wpVideos.Children.Clear();

            foreach (var oInfo in lYouTubeInfos)
            {
                foreach (var eButton in oInfo.eButtonList)
                {
                    //geht es an den richtigen Dialog?
                    if (eActivDialog == eButton || eActivDialog == eButtons.Alle)
                    {
                        // The break adds each video at most once. For example, a video listing
                        // both `Picklisten` and `Boxen` is added a single time, even when the
                        // filter is `Alle`.
                        addUrlToWp(oInfo);
                        break;
                    }
                }
            }
        }

        /// <summary>
        ///     YouTube Info hinzufügen
        /// </summary>
        /// <param name="oInfo"></param>
        private void addUrlToWp(WMS.Controls.YouTubeMisc.YouTubeInfo oInfo)
        {
            var oYouTubeResult = new YouTubeResultControl(GlobalWMS.Instance.MainView)
            {
                Info = oInfo
            };

            wpVideos.Children.Add(oYouTubeResult);
        }

        #region KnowledgeBaseEnum

        /// <summary>
        /// Values 1 to 23 match the `bnt_` number each is assigned to in `loadButtons`. `Alle` (99)
        /// makes `setYouTubeUrls` skip filtering.
        /// </summary>
        public enum eButtons
        {
            Wareneingang = 1,
            Freier_Wareneingang = 2,
            Picklisten = 3,
            BoxenFüllen = 4,
            BoxenÜbersicht = 5,
            BoxenVerpacken = 6,
            EazyShipping = 7,
            AuftragsÜbersicht = 8,
            Umlagerung = 9,
            Plusbuchung = 10,
            Minusbuchung = 11,
            LagerPlatzÜbersicht = 12,
            ArtikelÜbersicht = 13,
            BewegungsHistorie = 14,
            Inventur = 15,
            Lager = 16,
            Lagerassistent = 17,
            LagerPlatzAnlegen = 18,
            Boxen = 19,
            Vorlagenverwaltung = 20,
            Arbeitsplatz = 21,
            Dashboard = 22,
            Mobile_App = 23,
            Alle = 99
        }

        #endregion

        private void Bnt_OnClick(object sender, RoutedEventArgs e)
        {
            // The handler relies on the sender being a `cylatroButton` whose `Tag` holds an
            // `eButtons` value, as `loadButtons` assigns; any other `Tag` makes the unboxing cast
            // throw.
            var oButton = (cylatroButton) sender;

            eActivDialog = (eButtons) oButton.Tag;
            setYouTubeUrls();
            cTitel.Text = oButton.Text;
        }

        private void btAbbrechen_Click(object sender, RoutedEventArgs e)
        {
            // Closing only ends the dialog; the shared video list is not changed.
            Close();
        }
    }
}
