/*
 * Edits the special-price settings of an article: an activation checkbox with a start date, an
 * optional end date and an optional stock-count limit. The constructor builds the controls, sets
 * texts, creates the view-model binder and three checkbox binders, and then registers the
 * bindings. The private properties between the view model and the controls carry the coupling
 * rules: the stock checkbox is enabled only while activation is checked and the view model allows
 * a stock limit. Several of these properties dereference DataSource with the null-forgiving
 * operator, so they need a DataSource assigned.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using talteNor.Binding;
using melveFen.Forms.Binder;
using melveFen.Models.MVCModels.ArtikelDetails.ViewModels.Sonderpreise;
using melveFen.Forms.ArtikelVerwaltung.Resources;
using privaNix;
using CYLATRO.Wawi.Contracts;

namespace melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Sonderpreise;

/// <summary>
/// Tab "Preise" (Einstellungen)
/// </summary>
[ToolboxItem(false)]
public class ArtikelSonderpreiseEinstellungenControl : cylatroUserControl, ILocalizable
{
    /// <summary>
    /// The binder is given errorProvider1, the same provider that the EnabledChanged handlers below
    /// clear.
    /// </summary>
    private readonly SimpleViewModelBinder<ArtikelSonderpreiseEinstellungenViewModel> _binder;
    private readonly CheckBoxEnabledBinder _checkBoxBinderChkAktivieren;
    private readonly CheckBoxEnabledBinder _checkBoxBinderChkEnde;
    private readonly CheckBoxEnabledBinder _checkBoxBinderChkLageranzahl;
    private IContainer components;
    private GroupBox groupBox1;
    private FlowLayoutPanel flowLayoutPanel1;
    private CheckBox chkAktivieren;
    private DateTimePicker dateTimeStart;
    private CheckBox chkEnde;
    private DateTimePicker dateTimeEnde;
    private CheckBox chkLageranzahl;
    private NumericUpDown numLageranzahl;
    private ErrorProvider errorProvider1;

    /// <summary>
    /// Konstruktor.
    /// </summary>
    public ArtikelSonderpreiseEinstellungenControl()
    {
        InitializeComponent();
        // In the designer only the layout is built, so this binder and the three checkbox binders
        // stay null.
        if (DesignMode)
        {
            return;
        }

        // The resource texts replace the German defaults written in InitializeComponent.
        InitializeLocalizations();
        _binder = new SimpleViewModelBinder<ArtikelSonderpreiseEinstellungenViewModel>(this, errorProvider1);

        _checkBoxBinderChkAktivieren = new CheckBoxEnabledBinder(chkAktivieren);
        _checkBoxBinderChkAktivieren.BindEnabled(dateTimeStart);
        // When a picker gets disabled, its handler clears the errors, so no marker stays next to
        // an input the user cannot edit.
        dateTimeStart.EnabledChanged += dateTimeStart_EnabledChanged;

        _checkBoxBinderChkEnde = new CheckBoxEnabledBinder(chkEnde);
        _checkBoxBinderChkEnde.BindEnabled(dateTimeEnde);
        dateTimeEnde.EnabledChanged += dateTimeEnde_EnabledChanged;

        _checkBoxBinderChkLageranzahl = new CheckBoxEnabledBinder(chkLageranzahl);
        _checkBoxBinderChkLageranzahl.BindEnabled(numLageranzahl);

        InitializeBindings();
    }

    #region Relevante Properties

    /// <summary>
    /// Datenquelle
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public ArtikelSonderpreiseEinstellungenViewModel? DataSource
    {
        get => _binder.DataSource;
        set
        {
            _binder.DataSource = value;

            if (value != null)
            {
                // Both pickers share the view model's lower limit. A DateTimePicker raises its
                // Value when a larger MinDate is set, so a bound date earlier than MinDate shows
                // as MinDate.
                dateTimeStart.MinDate = value.MinDate;
                dateTimeEnde.MinDate = value.MinDate;
            }
        }
    }

    private DateTime Startdatum
    {
        get => dateTimeStart.Value;
        set => dateTimeStart.Value = value;
    }

    private int Lageranzahl
    {
        // The cast drops any fraction of the decimal. With the default zero decimal places, the
        // value is already whole.
        get => (int)numLageranzahl.Value;
        // The value must lie between 0 and the Maximum of 10000. For example, 12000 makes
        // NumericUpDown throw ArgumentOutOfRangeException.
        set => numLageranzahl.Value = value;
    }

    private bool IstMitLageranzahl
    {
        get => chkLageranzahl.Checked;
        set => chkLageranzahl.Checked = value;
    }

    private bool DarfMitLageranzahlSetzen
    {
        // Reads the permission straight from the view model. IstAktiviert's setter also reads it,
        // so that setter throws without a DataSource.
        get => DataSource!.DarfMitLageranzahlSetzen;
        set
        {
            // Example: with the permission true and activation unchecked, the checkbox stays
            // disabled. It becomes enabled once IstAktiviert is set to true, because that setter
            // applies the same AND from the other side.
            chkLageranzahl.Enabled = value && IstAktiviert;
            if (!value)
            {
                // Here value is false, so this unchecks the limit and resets the count to 0
                // instead of leaving an old limit behind.
                chkLageranzahl.Checked = value;
                Lageranzahl = 0;
            }
        }
    }

    private DateTime Endedatum
    {
        get => dateTimeEnde.Value;
        set => dateTimeEnde.Value = value;
    }

    private bool IstMitEndedatum
    {
        get => chkEnde.Checked;
        set => chkEnde.Checked = value;
    }

    private bool IstAktiviert
    {
        get => chkAktivieren.Checked;
        set
        {
            chkAktivieren.Checked = value;
            chkEnde.Enabled = value;
            chkLageranzahl.Enabled = value && DarfMitLageranzahlSetzen;
        }
    }

    #endregion Relevante Properties

    #region Ereignisse

    private void dateTimeEnde_EnabledChanged(object? sender, EventArgs e)
    {
        if (!dateTimeEnde.Enabled)
        {
            // Clear removes every error shown by the provider, not only the error of this picker.
            errorProvider1.Clear();
        }
    }

    private void dateTimeStart_EnabledChanged(object? sender, EventArgs e)
    {
        if (!dateTimeStart.Enabled)
        {
            errorProvider1.Clear();
        }
    }

    #endregion Ereignisse

    private void InitializeBindings()
    {
        if (DesignMode)
        {
            return;
        }

        // Each call pairs a view-model property with the matching private property and its
        // control. The private setters hold the enable and reset rules.
        _binder.Bind(() => DataSource!.IstAktiviert, () => IstAktiviert, chkAktivieren);
        _binder.Bind(() => DataSource!.Startdatum, () => Startdatum, dateTimeStart);
        _binder.Bind(() => DataSource!.IstMitEndedatum, () => IstMitEndedatum, chkEnde);
        _binder.Bind(() => DataSource!.Endedatum, () => Endedatum, dateTimeEnde);
        _binder.Bind(() => DataSource!.IstMitLageranzahl, () => IstMitLageranzahl, chkLageranzahl);
        _binder.Bind(() => DataSource!.Lageranzahl, () => Lageranzahl, numLageranzahl);
        _binder.Bind(() => DataSource!.DarfMitLageranzahlSetzen, () => DarfMitLageranzahlSetzen, chkLageranzahl);
    }

    #region ILocalizable

    /// <inheritdoc />
    public void InitializeLocalizations()
    {
        groupBox1.Text = Artikeldetails.TabAllgemein_Preise_InitializeLocalizations_GroupBoxEinstellungen_Ueberschrift;
        chkAktivieren.Text = Artikeldetails.TabAllgemein_Preise_InitializeLocalizations_CheckBoxAktivieren_Text;
        chkEnde.Text = Artikeldetails.TabAllgemein_Preise_InitializeLocalizations_CheckBoxEnde_Text;
        chkLageranzahl.Text = Artikeldetails.TabAllgemein_Preise_InitializeLocalizations_CheckBoxLageranzahl_Text;
    }

    #endregion

    /// <summary>
    /// Releases the unmanaged resources used by the control and its child controls and optionally releases the managed resources.
    /// </summary>
    /// <param name="disposing">
    /// <c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.
    /// </param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            // components owns errorProvider1, which was created with it in InitializeComponent.
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// Both pickers start with a 1970 MinDate, which the DataSource setter replaces. numLageranzahl
    /// is capped at 10000.
    /// </summary>
    private void InitializeComponent()
    {
        components = new Container();
        groupBox1 = new GroupBox();
        flowLayoutPanel1 = new FlowLayoutPanel();
        chkAktivieren = new CheckBox();
        dateTimeStart = new DateTimePicker();
        chkEnde = new CheckBox();
        dateTimeEnde = new DateTimePicker();
        chkLageranzahl = new CheckBox();
        numLageranzahl = new NumericUpDown();
        errorProvider1 = new ErrorProvider(components);
        groupBox1.SuspendLayout();
        flowLayoutPanel1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)numLageranzahl).BeginInit();
        ((System.ComponentModel.ISupportInitialize)errorProvider1).BeginInit();
        SuspendLayout();
        //
        // groupBox1
        //
        groupBox1.AutoSize = true;
        groupBox1.Controls.Add(flowLayoutPanel1);
        groupBox1.Dock = DockStyle.Top;
        groupBox1.Location = new System.Drawing.Point(0, 0);
        groupBox1.MinimumSize = new System.Drawing.Size(0, 48);
        groupBox1.Name = "groupBox1";
        groupBox1.Size = new System.Drawing.Size(786, 48);
        groupBox1.TabIndex = 0;
        groupBox1.TabStop = false;
        groupBox1.Text = "Einstellungen";
        //
        // flowLayoutPanel1
        //
        flowLayoutPanel1.AutoSize = true;
        flowLayoutPanel1.Controls.Add(chkAktivieren);
        flowLayoutPanel1.Controls.Add(dateTimeStart);
        flowLayoutPanel1.Controls.Add(chkEnde);
        flowLayoutPanel1.Controls.Add(dateTimeEnde);
        flowLayoutPanel1.Controls.Add(chkLageranzahl);
        flowLayoutPanel1.Controls.Add(numLageranzahl);
        flowLayoutPanel1.Dock = DockStyle.Top;
        flowLayoutPanel1.Location = new System.Drawing.Point(3, 16);
        flowLayoutPanel1.Name = "flowLayoutPanel1";
        flowLayoutPanel1.Size = new System.Drawing.Size(780, 29);
        flowLayoutPanel1.TabIndex = 0;
        //
        // chkAktivieren
        //
        chkAktivieren.AutoSize = true;
        chkAktivieren.Location = new System.Drawing.Point(3, 5);
        chkAktivieren.Margin = new Padding(3, 5, 3, 3);
        chkAktivieren.Name = "chkAktivieren";
        chkAktivieren.Size = new System.Drawing.Size(160, 17);
        chkAktivieren.TabIndex = 0;
        chkAktivieren.Text = "Sonderpreise aktivieren vom";
        chkAktivieren.UseVisualStyleBackColor = true;
        //
        // dateTimeStart
        //
        dateTimeStart.Format = DateTimePickerFormat.Short;
        dateTimeStart.Location = new System.Drawing.Point(169, 3);
        dateTimeStart.Margin = new Padding(3, 3, 20, 3);
        dateTimeStart.MinDate = new DateTime(1970, 1, 1, 0, 0, 0, 0);
        dateTimeStart.Name = "dateTimeStart";
        dateTimeStart.Size = new System.Drawing.Size(92, 20);
        dateTimeStart.TabIndex = 0;
        //
        // chkEnde
        //
        chkEnde.AutoSize = true;
        chkEnde.Location = new System.Drawing.Point(284, 5);
        chkEnde.Margin = new Padding(3, 5, 3, 3);
        chkEnde.Name = "chkEnde";
        chkEnde.Size = new System.Drawing.Size(106, 17);
        chkEnde.TabIndex = 2;
        chkEnde.Text = "Bis einschließlich";
        chkEnde.UseVisualStyleBackColor = true;
        //
        // dateTimeEnde
        //
        dateTimeEnde.Format = DateTimePickerFormat.Short;
        dateTimeEnde.Location = new System.Drawing.Point(396, 3);
        dateTimeEnde.Margin = new Padding(3, 3, 20, 3);
        dateTimeEnde.MinDate = new DateTime(1970, 1, 1, 0, 0, 0, 0);
        dateTimeEnde.Name = "dateTimeEnde";
        dateTimeEnde.Size = new System.Drawing.Size(92, 20);
        dateTimeEnde.TabIndex = 1;
        //
        // chkLageranzahl
        //
        chkLageranzahl.AutoSize = true;
        chkLageranzahl.Location = new System.Drawing.Point(511, 5);
        chkLageranzahl.Margin = new Padding(3, 5, 3, 3);
        chkLageranzahl.Name = "chkLageranzahl";
        chkLageranzahl.Size = new System.Drawing.Size(168, 17);
        chkLageranzahl.TabIndex = 2;
        chkLageranzahl.Text = "Bis Anzahl im Lager kleiner als";
        chkLageranzahl.UseVisualStyleBackColor = true;
        //
        // numLageranzahl
        //
        numLageranzahl.Location = new System.Drawing.Point(685, 3);
        numLageranzahl.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
        numLageranzahl.Name = "numLageranzahl";
        numLageranzahl.Size = new System.Drawing.Size(92, 20);
        numLageranzahl.TabIndex = 5;
        //
        // errorProvider1
        //
        errorProvider1.ContainerControl = this;
        //
        // ArtikelSonderpreiseEinstellungenControl
        //
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        AutoSize = true;
        Controls.Add(groupBox1);
        Name = "ArtikelSonderpreiseEinstellungenControl";
        Size = new System.Drawing.Size(786, 48);
        groupBox1.ResumeLayout(false);
        groupBox1.PerformLayout();
        flowLayoutPanel1.ResumeLayout(false);
        flowLayoutPanel1.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)numLageranzahl).EndInit();
        ((System.ComponentModel.ISupportInitialize)errorProvider1).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }
}
