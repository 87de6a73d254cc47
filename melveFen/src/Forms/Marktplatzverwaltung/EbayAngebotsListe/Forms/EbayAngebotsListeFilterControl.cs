using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using melveFen.Forms.Marktplatzverwaltung.Resources;
using prireTec.BusinessLayer.Marktplatzverwaltung.EbayAngebotsListe;
using privaNix;

namespace melveFen.Forms.Marktplatzverwaltung.EbayAngebotsListe.Forms
{
    /// <summary>
    /// The filter row above an eBay listing list (<see cref="EbayAngebotsListeControlBase"/>): each list adds the groups of
    /// fields it offers (<see cref="AddFilterStyle"/>), which set the criteria of its <see cref="EbayAngeboteFilter"/>; the
    /// buttons load the list again or clear the criteria. The account is chosen from the filter's eBay accounts; the template
    /// name, the title, the article number or eBay number, and the listing's errors are searched. The groups whose fields no
    /// file names (Zustand, Angeboteinstellungen, AngeboteinstellungenLoeschen, Abrechnung, Berichtszeitraum, NichtLaufend)
    /// add none.
    /// </summary>
    [ToolboxItem(false)]
    public class EbayAngebotsListeFilterControl : cylatroUserControl
    {
        private readonly FlowLayoutPanel _panel = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoSize = true, WrapContents = true };
        private readonly Button _buttonRefresh = new Button { Image = melveFen.Properties.Resources.refresh, Size = new System.Drawing.Size(20, 21) };
        private readonly Button _buttonClear = new Button { Size = new System.Drawing.Size(20, 21) };
        private readonly List<SearchTextBox> _searchTextBoxes = new List<SearchTextBox>();
        private readonly List<EbayAngebotsFilterStyle> _filterStyles = new List<EbayAngebotsFilterStyle>();
        private ComboBox _comboBoxEbayUsers;
        private SearchTextBox _searchTextBoxVorlagenname;
        private SearchTextBox _searchTextBoxAngebotstitel;
        private SearchTextBox _searchTextBoxAngebotsnummer;
        private SearchTextBox _searchTextBoxFehler;
        private EbayAngeboteFilter _dataSource;

        public EbayAngebotsListeFilterControl()
        {
            AutoSize = true;
            Controls.Add(_panel);
            _panel.Controls.Add(_buttonRefresh);
            _panel.Controls.Add(_buttonClear);
            _buttonRefresh.Click += (sender, e) => _dataSource?.Refresh();
            _buttonClear.Click += (sender, e) => Leeren();
        }

        /// <summary>Adds the group's fields before the buttons; a group is added once.</summary>
        public void AddFilterStyle(EbayAngebotsFilterStyle filterStyle)
        {
            if (_filterStyles.Contains(filterStyle))
                return;
            _filterStyles.Add(filterStyle);
            switch (filterStyle)
            {
                case EbayAngebotsFilterStyle.EbayKonto:
                    _comboBoxEbayUsers = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 150 };
                    _comboBoxEbayUsers.SelectionChangeCommitted += (sender, e) =>
                    {
                        if (_dataSource != null)
                            _dataSource.EbayUserForBinding = _comboBoxEbayUsers.SelectedItem;
                    };
                    Hinzufuegen(_comboBoxEbayUsers);
                    break;
                case EbayAngebotsFilterStyle.VorlagenName:
                    _searchTextBoxVorlagenname = Suchfeld(MarktplatzEbayResources.EbayAngebotsListeFilterControl_SearchTextBox_Vorname, text => _dataSource.Vorlagenname = text);
                    break;
                case EbayAngebotsFilterStyle.Name:
                    _searchTextBoxAngebotstitel = Suchfeld(MarktplatzEbayResources.EbayZuAktualisierendeAngebotsListeFilterControl_SearchTextBox_Angebotstitel, text => _dataSource.Angebotstitel = text);
                    break;
                case EbayAngebotsFilterStyle.SKUMarketplaceItemID:
                    _searchTextBoxAngebotsnummer = Suchfeld(MarktplatzEbayResources.EbayAngebotsListeFilterControl_SearchTextBox_Angebotsnummer, text => _dataSource.Angebotsnummer = text);
                    break;
                case EbayAngebotsFilterStyle.Fehler:
                    _searchTextBoxFehler = Suchfeld(MarktplatzEbayResources.EbayAngebotsListeFilterControl_SearchTextBox_Fehler, text => _dataSource.Fehler = text);
                    break;
            }
        }

        /// <summary>The list's criteria; the account box offers the filter's accounts.</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public EbayAngeboteFilter DataSource
        {
            get => _dataSource;
            set
            {
                _dataSource = value;
                if (_comboBoxEbayUsers != null)
                {
                    _comboBoxEbayUsers.DataSource = value?.EbayUsers;
                    _comboBoxEbayUsers.SelectedItem = value?.EbayUserForBinding;
                }
                Zeigen(_searchTextBoxVorlagenname, value?.Vorlagenname);
                Zeigen(_searchTextBoxAngebotstitel, value?.Angebotstitel);
                Zeigen(_searchTextBoxAngebotsnummer, value?.Angebotsnummer);
                Zeigen(_searchTextBoxFehler, value?.Fehler);
            }
        }

        private SearchTextBox Suchfeld(string cueText, Action<string> setzen)
        {
            var searchTextBox = new SearchTextBox { CueText = cueText, Width = 150 };
            searchTextBox.Search += (sender, e) =>
            {
                if (_dataSource != null)
                    setzen(searchTextBox.Text);
            };
            _searchTextBoxes.Add(searchTextBox);
            Hinzufuegen(searchTextBox);
            return searchTextBox;
        }

        private void Hinzufuegen(Control control)
        {
            _panel.Controls.Add(control);
            _panel.Controls.SetChildIndex(control, _panel.Controls.Count - 3);
        }

        private static void Zeigen(SearchTextBox searchTextBox, string text)
        {
            if (searchTextBox != null)
                searchTextBox.Text = text ?? string.Empty;
        }

        /// <summary>Clears the criteria and the fields; every search box forgets its last search.</summary>
        private void Leeren()
        {
            _dataSource?.ClearFilter();
            if (_comboBoxEbayUsers != null)
                _comboBoxEbayUsers.SelectedItem = null;
            foreach (var searchTextBox in _searchTextBoxes)
                searchTextBox.ClearSearchCache();
        }
    }
}
