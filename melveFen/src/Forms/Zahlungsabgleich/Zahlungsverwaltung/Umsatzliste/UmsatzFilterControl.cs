using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;
using CYLATRO.Framework.Core.Tools.Reflection;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using talteNor.Binding;
using privaNix;
using prireTec.BusinessLayer.Zahlungsabgleich;
using CYLATRO.Infrastructure.Ioc;
using melveFen.Classes.Rechteverwaltung;
using melveFen.Forms.Zahlungsabgleich.Resources;

namespace melveFen.Forms.Zahlungsabgleich.Zahlungsverwaltung.Umsatzliste;

/// <summary>
/// A user control for managing and filtering Umsatz (sales) data.
/// </summary>
[ToolboxItem(false)]
internal partial class UmsatzFilterControl : cylatroUserControl
{
    /// <summary>
    /// A binder instance used for handling two-way data binding between the UmsatzFilterControl and its associated data model.
    /// </summary>
    private readonly ObjectBinder<UmsatzFilterControl, UmsatzFilter> _binder;

    /// <summary>
    /// True while a new <see cref="DataSource"/> is being written into the controls.
    /// </summary>
    private bool _isAssigningDataSource;

    /// <summary>
    /// Initializes an instance of the UmsatzFilterControl class.
    /// Sets up the user control interface, including initializing components,
    /// configuring numeric box limits, setting up data sources,
    /// and establishing data bindings for UI elements.
    /// </summary>
    /// <remarks>
    /// This constructor ensures the numeric box constraints for the minimum and
    /// maximum values of the "Betrag" fields accommodate all possible
    /// financial values. Additionally, it configures the dropdown lists
    /// for account balance types and filter statuses, and binds
    /// the <see cref="UmsatzFilter"/> model to the corresponding UI elements.
    /// If the control is in design mode, the constructor skips data source
    /// assignment and data binding operations.
    /// </remarks>
    public UmsatzFilterControl()
    {
        InitializeComponent();

        // Both bounds allow eight integer digits with the two decimal places set in the designer,
        // for example -99999999.99 to 99999999.99. These limits are set after InitializeComponent,
        // so a designer change to them is overwritten here.
        numBetragVon.Minimum = -99999999.99M;
        numBetragVon.Maximum = 99999999.99M;

        numBetragBis.Minimum = -99999999.99M;
        numBetragBis.Maximum = 99999999.99M;

        // In design mode the binder stays null, so DataSource and the handlers must not be used in
        // the designer.
        if (DesignMode)
        {
            return;
        }

        // The error provider lets the binder report binding errors next to the bound control.
        _binder = new ObjectBinder<UmsatzFilterControl, UmsatzFilter>(this, errorProvider1);
        // The data sources must be set before InitializeBindings, because the bound setters search
        // these lists.
        cbEingangAusgang.DataSource = EnumReader.GetValues<UmsatzFilter.FilterBuchungstyp>();
        cbStatus.DataSource = EnumReader.GetValues<UmsatzFilter.FilterStatus>();

        InitializeBindings();
    }

    /// <summary>
    /// A property to get or set the <see cref="UmsatzFilter"/> instance that is bound to
    /// the UI container through an <see cref="ObjectBinder{TControl, TEntity}"/>.
    /// This allows for data synchronization between the UI controls and the source data object.
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public UmsatzFilter? DataSource
    {
        get
        {
            return _binder.DataSource;
        }
        set
        {
            _isAssigningDataSource = true;
            try
            {
                _binder.DataSource = value;
            }
            finally
            {
                _isAssigningDataSource = false;
            }
            // Clearing the source skips the rights check, and visibility is recalculated only when
            // a filter is assigned.
            if (value is not null)
            {
                CheckRechte();
            }
        }
    }

    /// <summary>
    /// Gets or sets the transaction type filter for spending or receiving balances.
    /// </summary>
    /// <remarks>
    /// The property determines the source of the value from the selected item in the UI control, which is typically bound to an enumerator of
    /// <see cref="UmsatzFilter.FilterBuchungstyp"/>. When setting a value, the matching
    /// item in the <see cref="cbEingangAusgang"/> data source is selected. If no match is found,
    /// the first item in the data source is used as a fallback.
    /// </remarks>
    private UmsatzFilter.FilterBuchungstyp BuchungsTyp
    {
        get
        {
            // Assumes an item is always selected and that the data source holds EnumValue entries,
            // as the constructor sets them up.
            return (UmsatzFilter.FilterBuchungstyp)((EnumValue)cbEingangAusgang.SelectedItem!).Value;
        }
        set
        {
            // Falls back to the first entry when the value has no matching item, so the box always
            // shows a selection. First() throws if the data source is empty.
            cbEingangAusgang.SelectedItem = ((IEnumerable<EnumValue>)cbEingangAusgang.DataSource).FirstOrDefault(i => i.Value == (int)value) ?? ((IEnumerable<EnumValue>)cbEingangAusgang.DataSource).First();
        }
    }

    /// <summary>
    /// Gets or sets the filter status of the UmsatzFilter instance.
    /// This property manages the current state filter within the associated UI item.
    /// </summary>
    /// <remarks>
    /// Accessing this property retrieves the filter status from the selected
    /// item in the associated UI component. When setting the property, the value
    /// is assigned to the selected item in the dropdown UI component,
    /// and the selection is updated in the UI.
    /// If the provided value corresponds to a predefined
    /// enumeration, the appropriate item in the dropdown is selected.
    /// If no match is found, the first item in the dropdown
    /// is defaulted to.
    /// </remarks>
    private UmsatzFilter.FilterStatus Status
    {
        get
        {
            // Same precondition as BuchungsTyp: a selected EnumValue item must exist, or the cast
            // fails.
            return (UmsatzFilter.FilterStatus)((EnumValue)cbStatus.SelectedItem!).Value;
        }
        set
        {
            // Unknown status values fall back to the first enum entry rather than clearing the
            // selection.
            cbStatus.SelectedItem = ((IEnumerable<EnumValue>)cbStatus.DataSource).FirstOrDefault(i => i.Value == (int)value) ?? ((IEnumerable<EnumValue>)cbStatus.DataSource).First();
        }
    }

    /// <summary>
    /// Gets or sets the timeframe for filtering balance entries, represented by the
    /// <see cref="ZahlungsabgleichZeitraum"/>.
    /// This property interacts with an underlying two-way data bound user interface
    /// control called <see cref="zahlungsabgleichZeitraumPicker1"/> to retrieve or specify
    /// the selected value.
    /// </summary>
    private ZahlungsabgleichZeitraum Zeitraum
    {
        get
        {
            return zahlungsabgleichZeitraumPicker1.Value;
        }
        set
        {
            zahlungsabgleichZeitraumPicker1.Value = value;
        }
    }

    /// <summary>
    /// Gets or sets the minimum amount (BetragVon) for filtering operations.
    /// </summary>
    /// <remarks>
    /// The property determines the starting value of the range used for filtering or segmenting. It works in conjunction with its counterpart, <see cref="BetragBis"/>,
    /// to define a specific monetary range. The property reads values
    /// from and writes values to the <see cref="numBetragVon"/>
    /// numeric input control.
    /// If a value is assigned that exceeds <see cref="BetragBis"/>, a
    /// validation message is displayed using the
    /// <see cref="IMessageWindowService"/>. In such cases,
    /// the assignment is aborted to maintain valid filtering constraints.
    /// </remarks>
    private decimal BetragVon
    {
        get
        {
            return numBetragVon.Value;
        }
        set
        {
            // Outside a DataSource assignment, compares against the value the "bis" box shows at
            // that moment. For example, with
            // "bis" at 20, assigning 50 shows the warning and leaves "von" unchanged, and the
            // binder gets no exception.
            if (!_isAssigningDataSource && value > BetragBis)
            {
                this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(ZahlungResources.UmsatzFilterControl_BetragVon__Betrag_von__ist_größer_als__Betrag_bis__, ZahlungResources.UmsatzFilterControl_BetragVon_Ungültige_Einschränkung, MessageBoxButton.OK, MessageBoxIcon.Warning, false);
                return;
            }

            numBetragVon.Value = value;
        }
    }

    /// <summary>
    /// Gets or sets the maximum value allowed for betrag (amount).
    /// The property validates that the provided value is not less than the
    /// minimum amount defined by <see cref="BetragVon"/>.
    /// If the provided value violates the validation, a message is displayed,
    /// and the amount remains unchanged.
    /// </summary>
    /// <remarks>
    /// The property serves as the endpoint of a range where the value
    /// represents the final limit of the range. It is inherently
    /// tied to the <see cref="BetragVon"/> property, as both form a cohesive
    /// set of constraints for the range to ensure consistency and
    /// logical boundaries. Use this property along with
    /// <see cref="BetragVon"/> to define and enforce a range.
    /// </remarks>
    private decimal BetragBis
    {
        get
        {
            return numBetragBis.Value;
        }
        set
        {
            // Mirror of the BetragVon check. With "von" at 100, assigning 30 warns and keeps the
            // old "bis" value, and equal values pass.
            if (value < BetragVon)
            {
                this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(ZahlungResources.UmsatzFilterControl_BetragBis__Betrag_bis__ist_kleiner_als__Betrag_von__, ZahlungResources.UmsatzFilterControl_BetragBis_Ungültige_Einschränkung, MessageBoxButton.OK, MessageBoxIcon.Warning, false);
                return;
            }

            numBetragBis.Value = value;
        }
    }

    /// <summary>
    /// Gets or sets the payment sender identifier.
    /// This property represents the unique identifier or name associated with the source of the payment.
    /// </summary>
    private string Zahlungssender
    {
        get
        {
            return stbZahlungssender.Text;
        }
        set
        {
            stbZahlungssender.Text = value;
        }
    }

    /// <summary>
    /// Gets or sets the transaction identifier, which uniquely identifies a specific transaction.
    /// </summary>
    private string TransaktionsId
    {
        get
        {
            return stbTransaktionsId.Text;
        }
        set
        {
            stbTransaktionsId.Text = value;
        }
    }

    /// <summary>
    /// Gets or sets the purpose/reference of the transaction.
    /// </summary>
    private string Verwendungszweck
    {
        get
        {
            return stbVerwendungszweck.Text;
        }
        set
        {
            stbVerwendungszweck.Text = value;
        }
    }
    /// <summary>
    /// A protected method to check whether the required authorization
    /// for a specific benefit or access level is granted.
    /// This method is used to verify user permissions or
    /// access control logic in the given context.
    /// </summary>
    protected bool CheckRecht(BenutzerRecht recht) => DesignMode || Rechte.Instance.CheckRecht(recht);

    /// <summary>
    /// Validates and applies access permissions to specific UI elements based on operational rights.
    /// Adjusts the visibility of the input controls to reflect the authenticated user's permissions.
    /// </summary>
    /// <remarks>
    /// This method determines access rights by checking specific operational permissions: <see cref="BenutzerRecht.AllgemeinaSichtWaehrungsumrechnung"/> and
    /// <see cref="BenutzerRecht.Zahlungen2"/>. If the user holds exactly one of
    /// these two permissions, the associated UI element is hidden.
    /// </remarks>
    private void CheckRechte()
    {
        // Hides the direction box only when exactly one of the two rights is held, so holding both
        // or neither keeps it at its current visibility.
        if (CheckRecht(BenutzerRecht.Zahlungen2)
            && !CheckRecht(BenutzerRecht.AllgemeinaSichtWaehrungsumrechnung)
        )
        {
            cbEingangAusgang.Visible = false;
        }
        else if (!CheckRecht(BenutzerRecht.Zahlungen2)
            && CheckRecht(BenutzerRecht.AllgemeinaSichtWaehrungsumrechnung)
        )
        {
            cbEingangAusgang.Visible = false;
        }
    }

    /// <summary>
    /// Configures data bindings between the <see cref="UmsatzFilter"/> object and the associated
    /// control elements, enabling automatic synchronization of values in both directions.
    /// </summary>
    private void InitializeBindings()
    {
        _binder.Bind(filter => filter.BuchungsTyp, control => control.BuchungsTyp, cbEingangAusgang);
        _binder.Bind(filter => filter.Status, control => control.Status, cbStatus);
        _binder.Bind(filter => filter.Zeitraum, control => control.Zeitraum, zahlungsabgleichZeitraumPicker1);
        // The amount setters check against the other box's current value, so the order in which
        // the binder writes BetragVon and BetragBis decides which of the two values is checked
        // first.
        _binder.Bind(filter => filter.BetragVon, control => control.BetragVon, numBetragVon);
        _binder.Bind(filter => filter.BetragBis, control => control.BetragBis, numBetragBis);
        _binder.Bind(filter => filter.Zahlungssender, control => control.Zahlungssender, stbZahlungssender);
        _binder.Bind(filter => filter.TransaktionsId, control => control.TransaktionsId, stbTransaktionsId);
        _binder.Bind(filter => filter.Verwendungszweck, control => control.Verwendungszweck, stbVerwendungszweck);
        // The account box takes its items from the filter's SichtbareKonten and shows each account
        // by its Name.
        _binder.Bind(filter => filter.Konto, cbFilterKonto, filter => filter.SichtbareKonten, nameof(FilterKonto.Name));
    }

    /// <summary>
    /// Clears the filter criteria associated with the current <see cref="DataSource"/>
    /// and performs necessary checks and refreshes.
    /// </summary>
    private void btnDeleteFilters_Click_1(object sender, EventArgs e)
    {
        // Clearing can reset values tied to rights, so visibility is checked again afterwards.
        // This requires DataSource to be set before the button is usable.
        DataSource!.ClearFilter();
        CheckRechte();
    }

    /// <summary>
    /// Triggered when a search event occurs. Refreshes the associated <see cref="DataSource"/>.
    /// </summary>
    private void stbGeneric_Search(object sender, EventArgs e)
    {
        // All three search boxes share this handler. Each search reloads with the whole current
        // filter, not just the box that raised it.
        DataSource!.Refresh();
    }

    /// <summary>
    /// Handles the DropDown event for the FilterKonto ComboBox.
    /// Adjusts the dropdown width to match the content width of the combo box.
    /// </summary>
    private void cbFilterKonto_DropDown(object sender, EventArgs e)
    {
        // The three DropDown handlers only forward to the shared width adjustment.
        Global.AdjustDropDownWidthComboBox_DropDown(sender, e);
    }

    /// <summary>
    /// Handles the DropDown event for the "EingangAusgang" combobox.
    /// </summary>
    private void cbEingangAusgang_DropDown(object sender, EventArgs e)
    {
        Global.AdjustDropDownWidthComboBox_DropDown(sender, e);
    }

    /// <summary>
    /// Handles the DropDown event of a ComboBox control.
    /// Adjusts the dropdown width based on the content width of the combobox.
    /// </summary>
    private void cbStatus_DropDown(object sender, EventArgs e)
    {
        Global.AdjustDropDownWidthComboBox_DropDown(sender, e);
    }
}
