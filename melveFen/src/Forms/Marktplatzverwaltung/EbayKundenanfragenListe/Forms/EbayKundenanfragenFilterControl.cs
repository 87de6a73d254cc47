/*
 * Builds the filter row in code: a sender search box and two buttons, all of which act on the
 * EbayKundenanfrageFilter assigned through DataSource. A search writes the box text into the
 * filter's Absender, the refresh button calls Refresh, and the clear button calls ClearFilter and
 * then clears the box's search cache. While no filter is assigned, the search and the buttons
 * change no filter.
 */
using System.ComponentModel;
using System.Windows.Forms;
using melveFen.Forms.Marktplatzverwaltung.Resources;
using prireTec.BusinessLayer.Marktplatzverwaltung.EbayKundenanfragenListe;
using privaNix;

namespace melveFen.Forms.Marktplatzverwaltung.EbayKundenanfragenListe.Forms;

/// <summary>
/// The filter row above the eBay customer questions list: the search for the sender, and the buttons that load the list
/// again or clear the search.
/// </summary>
[ToolboxItem(false)]
public class EbayKundenanfragenFilterControl : cylatroUserControl
{
    /// <summary>
    /// The only input of the row; its text reaches the filter only when the box raises Search.
    /// </summary>
    private readonly SearchTextBox _searchTextBoxAbsender = new SearchTextBox { Width = 150 };
    private EbayKundenanfrageFilter? _dataSource;

    public EbayKundenanfragenFilterControl()
    {
        AutoSize = true;
        var panel = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoSize = true };
        var buttonRefresh = new Button { Image = melveFen.Properties.Resources.refresh, Size = new System.Drawing.Size(20, 21) };
        var buttonClear = new Button { Size = new System.Drawing.Size(20, 21) };
        panel.Controls.Add(_searchTextBoxAbsender);
        panel.Controls.Add(buttonRefresh);
        panel.Controls.Add(buttonClear);
        Controls.Add(panel);
        _searchTextBoxAbsender.CueText = MarktplatzEbayResources.EbayKundenanfragenListeFilterControl_SearchTextBox_Absender;
        // The handlers read _dataSource when the event fires, so assigning another filter later
        // redirects them without subscribing again.
        _searchTextBoxAbsender.Search += (sender, e) =>
        {
            if (_dataSource != null)
                _dataSource.Absender = _searchTextBoxAbsender.Text;
        };
        buttonRefresh.Click += (sender, e) => _dataSource?.Refresh();
        buttonClear.Click += (sender, e) =>
        {
            _dataSource?.ClearFilter();
            // This runs even when no filter is assigned.
            _searchTextBoxAbsender.ClearSearchCache();
        };
    }

    /// <summary>The list's criteria.</summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public EbayKundenanfrageFilter? DataSource
    {
        get => _dataSource;
        set
        {
            _dataSource = value;
            // A null filter or a null Absender shows an empty box, so the text of a previously
            // assigned filter does not stay visible.
            _searchTextBoxAbsender.Text = value?.Absender ?? string.Empty;
        }
    }
}
