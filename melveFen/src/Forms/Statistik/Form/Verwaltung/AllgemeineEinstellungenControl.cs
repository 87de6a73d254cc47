/*
 * Builds the general statistics settings panel, with grouping, fanning-out, a Top/Flop limit with
 * a count, a time span template and a list of optional settings built at run time. Three
 * ObjectBinder instances link it to three objects: the datasource of available choices, the
 * settings model, and that model's time span view model. Each binding pairs a model member with a
 * property of this control, and the control's property setters move values into the combo boxes,
 * the check box and the numeric field. Changes to grouping, fanning-out and optional settings go
 * out through three element actions that callers reach through public properties.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using log4net;
using CYLATRO.Framework.Core.Tools.Reflection;
using talteNor;
using talteNor.Actions;
using talteNor.Binding;
using privaNix;
using CYLATRO.Statistik.Oeffentlich.Baukaesten;
using CYLATRO.Statistik.Oeffentlich.Baukaesten.Zeitraeume;
using CYLATRO.Statistik.Oeffentlich.Baukaesten.Zeitraeume.Vordefiniert;
using CYLATRO.Statistik.Oeffentlich.Baukaesten.ZeitraumTemplates;
using CYLATRO.Statistik.Oeffentlich.Bausteine.Auswahl;
using CYLATRO.Statistik.Oeffentlich.Models;
using melveFen.Forms.Statistik.Form.Models;
using melveFen.Forms.Statistik.Form.Verwaltung.Models;
using melveFen.Forms.Statistik.Resources;
using CYLATRO.Wawi.Contracts;

namespace melveFen.Forms.Statistik.Form.Verwaltung
{
    [ToolboxItem(false)]
    public partial class AllgemeineEinstellungenControl : cylatroUserControl, ILocalizable
    {
        /// <summary>
        /// Shared by all instances; the property setters log each value they are given.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(AllgemeineEinstellungenControl));

        /// <summary>
        /// Holds the datasource of available groupings and fanning-outs, which fill the two combo
        /// boxes.
        /// </summary>
        private readonly ObjectBinder<AllgemeineEinstellungenControl, AllgemeineEinstellungenDatasource> _binder;
        /// <summary>
        /// Holds the settings model: the check box, the limit type, the count, the optional
        /// settings, the grouping and the fanning-out.
        /// </summary>
        private readonly ObjectBinder<AllgemeineEinstellungenControl, AllgemeineEinstellungenModel> _vorlagenBinder;
        /// <summary>
        /// Binds only the template type of the model's Zeitraum; its DataSource is replaced from
        /// the AllgemeineEinstellungenDatasource setter.
        /// </summary>
        private readonly ObjectBinder<AllgemeineEinstellungenControl, ZeitraumTemplateViewModel> _zeitraumBinder;

        /// <summary>
        /// Fired from property setters after each assignment, whether or not the value differs from
        /// the previous one.
        /// </summary>
        private readonly ElementAction<BausteinAuswahlFeld> _gruppierungChangedAction = ActionFactory.Create<BausteinAuswahlFeld>();
        private readonly ElementAction<BausteinAuswahlFeld> _auffaecherungChangedAction = ActionFactory.Create<BausteinAuswahlFeld>();
        private readonly ElementAction<BausteinOptionaleEinstellung> _optionaleEinstellungValueChangedAction = ActionFactory.Create<BausteinOptionaleEinstellung>();


        /// <summary>
        /// Binder.
        /// </summary>
        private readonly ComboBoxBindingHelper<BausteinAuswahlFeld, BausteinAuswahlFeld> _gruppierungComboboxBinder = new ComboBoxBindingHelper<BausteinAuswahlFeld, BausteinAuswahlFeld>(item => item);
        /// <summary>
        /// Uses the item itself as the key, so Value and SelectedItem refer to the same
        /// BausteinAuswahlFeld.
        /// </summary>
        private readonly ComboBoxBindingHelper<BausteinAuswahlFeld, BausteinAuswahlFeld> _auffaecherungenComboboxBinder = new ComboBoxBindingHelper<BausteinAuswahlFeld, BausteinAuswahlFeld>(item => item);
        /// <summary>
        /// Uses the item's AuswahlTyp as the key; a null item maps to SortierungsTyp.Keine, so the
        /// key is still defined when nothing is selected.
        /// </summary>
        private readonly ComboBoxBindingHelper<AuswahlEinschraenkungsModel, SortierungsTyp> _auswahlEinschraenkungComboboxBinder = new ComboBoxBindingHelper<AuswahlEinschraenkungsModel, SortierungsTyp>(item => item?.AuswahlTyp ?? SortierungsTyp.Keine);
        /// <summary>
        /// Uses the template itself as the key; AusgewaehlterZeitraum maps it to its
        /// ZeitraumTemplateTyp.
        /// </summary>
        private readonly ComboBoxBindingHelper<IZeitraumTemplate, IZeitraumTemplate> _cbBinderZeitraum = new ComboBoxBindingHelper<IZeitraumTemplate, IZeitraumTemplate>(item => item);


        /// <summary>
        /// InitializeComponent must run first, because every binder is given errorProvider1, which
        /// it creates.
        /// </summary>
        public AllgemeineEinstellungenControl()
        {
            InitializeComponent();
            _binder = new ObjectBinder<AllgemeineEinstellungenControl, AllgemeineEinstellungenDatasource>(this, errorProvider1);
            _vorlagenBinder = new ObjectBinder<AllgemeineEinstellungenControl, AllgemeineEinstellungenModel>(this, errorProvider1);
            _zeitraumBinder = new ObjectBinder<AllgemeineEinstellungenControl, ZeitraumTemplateViewModel>(this, errorProvider1);
            if(!DesignMode)
                InitializeBindings();

            // Runs even in design mode and replaces the texts that InitializeComponent set.
            InitializeLocalizations();
        }

        /// <summary>
        /// True only when both controls are enabled. The setter keeps the count field disabled
        /// while "Keine" is selected: setting true with Top enables both, but setting true with
        /// Keine leaves nudAnzahl disabled, so the getter then returns false.
        /// </summary>
        private bool KannAuswahlEingeschraenktWerden
        {
            get => cbAuswahlBegrenzen.Enabled && nudAnzahl.Enabled;
            set
            {
                cbAuswahlBegrenzen.Enabled = value;
                nudAnzahl.Enabled = value && AuswahlEinschraenkung != SortierungsTyp.Keine;
            }
        }

        /// <summary>
        /// The getter rebuilds the list from the Tag of each check box and combo box in the table,
        /// in Controls order, and skips labels; the Tags hold the setting objects that the setter
        /// attached.
        /// </summary>
        private List<BausteinOptionaleEinstellung> OptionaleEinstellungen
        {
            get
            {
                var einstellungen = new List<BausteinOptionaleEinstellung>();
                foreach (var control in tlpOptionaleEinstellungen.Controls)
                {
                    if(control is CheckBox checkBox)
                        einstellungen.Add((BausteinOptionaleEinstellungBoolean)checkBox.Tag);
                    if (control is ComboBox comboBox)
                        einstellungen.Add((BausteinOptionaleEinstellungEnum)comboBox.Tag);
                }

                return einstellungen;
            }

            set
            {
                // Copies the old controls to a list first, so that they are disposed after removal
                // and not while the table's own collection is being enumerated.
                var alteControls = tlpOptionaleEinstellungen.Controls.Cast<Control>().ToList();
                tlpOptionaleEinstellungen.Controls.Clear();
                foreach (var altesControl in alteControls)
                    altesControl.Dispose();
                // Clears the row styles so each new setting gets exactly one AutoSize row plus one
                // filler row at the end.
                tlpOptionaleEinstellungen.RowStyles.Clear();
                if (value != null && value.Any())
                {
                    // Index i gives each setting its own row. A boolean gets a check box in column
                    // 0; an enum gets a label in column 0 and a combo box in column 1. Any other
                    // subtype gets no control but still gets a row.
                    for (var i = 0; i < value.Count; i++)
                    {
                        var einstellung = value[i];

                        if (einstellung is BausteinOptionaleEinstellungBoolean boolean)
                        {
                            var checkBox = new CheckBox()
                            {
                                Text = boolean.Name,
                                Tag = boolean,
                                Checked = boolean.Aktiv,
                                Dock = DockStyle.Top,
                                TextAlign = ContentAlignment.MiddleLeft
                            };
                            // Writes the new state back into the setting object before firing the
                            // action, so subscribers read the updated Aktiv value.
                            checkBox.CheckedChanged += delegate(object sender, EventArgs args)
                            {
                                boolean.Aktiv = checkBox.Checked;
                                _optionaleEinstellungValueChangedAction.Fire(boolean);
                            };
                            tlpOptionaleEinstellungen.Controls.Add(checkBox, 0, i);
                        }
                        else if (einstellung is BausteinOptionaleEinstellungEnum enumeration)
                        {
                            var comboBox = new ComboBox()
                            {
                                Text = enumeration.Name,
                                Tag = enumeration,
                                Dock = DockStyle.Top,
                                DropDownStyle = ComboBoxStyle.DropDownList,
                                // Its own binding context fills the list at once, so the stored
                                // value is selected below and adding the box keeps it.
                                BindingContext = new BindingContext()
                            };
                            // Keys entries by EnumValue.Value, so assigning enumeration.Wert
                            // selects the entry with that integer.
                            var bindingHelper = new ComboBoxBindingHelper<EnumValue, int>(item => item.Value);
                            bindingHelper.Bind(comboBox, "DisplayName");
                            bindingHelper.DataSource = enumeration.AlleWerte;
                            bindingHelper.Value = enumeration.Wert;
                            // Subscribed after the initial selection, so setting the stored value
                            // does not write it back or fire the action.
                            comboBox.SelectedIndexChanged += delegate(object sender, EventArgs args)
                            {
                                enumeration.Wert = bindingHelper.SelectedItem.Value;
                                _optionaleEinstellungValueChangedAction.Fire(enumeration);
                            };

                            var label = new Label()
                            {
                                Text = enumeration.Name,
                                AutoSize = true,
                                Dock = DockStyle.Fill,
                                TextAlign = ContentAlignment.MiddleLeft
                            };

                            tlpOptionaleEinstellungen.Controls.Add(label, 0, i);
                            tlpOptionaleEinstellungen.Controls.Add(comboBox, 1, i);
                        }

                        // One AutoSize row per setting; for three settings the table ends with
                        // four row styles, counting the filler.
                        var rowStyle= new RowStyle(SizeType.AutoSize);
                        tlpOptionaleEinstellungen.RowStyles.Add(rowStyle);
                    }

                    // The 100 percent filler row takes up any leftover height below the settings.
                    var filler= new RowStyle(SizeType.Percent, 100f);
                    tlpOptionaleEinstellungen.RowStyles.Add(filler);
                    // The group box is shown only when at least one setting exists; null or an
                    // empty list hides it.
                    gbOptionaleEinstellungen.Visible = true;
                }
                else
                {
                    gbOptionaleEinstellungen.Visible = false;
                }
            }
        }

        /// <summary>
        /// The getter reads the type of the selected template. The setter selects the first
        /// template of that type, or null when the list has none.
        /// </summary>
        private ZeitraumTemplateTyp AusgewaehlterZeitraum
        {
            get => _cbBinderZeitraum.SelectedItem.ZeitraumTemplateTyp;
            set
            {
                Logger.Info($"cbZeitraum: [{(int)value}] {value}");
                _cbBinderZeitraum.SelectedItem = _cbBinderZeitraum.DataSource.FirstOrDefault(x => x.ZeitraumTemplateTyp == value);
            }
        }

        /// <summary>
        /// Forwards to _zeitraumBinder, which binds ZeitraumTemplateTyp to AusgewaehlterZeitraum.
        /// </summary>
        private ZeitraumTemplateViewModel ZeitraumDataSource
        {
            get => _zeitraumBinder.DataSource;
            set => _zeitraumBinder.DataSource = value;
        }


        /// <summary>
        /// Binds each combo box with "Name" as its display member, then fills the limit list with
        /// three fixed entries before any model binding is created.
        /// </summary>
        private void InitializeBindings()
        {
            //cbStatistikGruppierung
            _gruppierungComboboxBinder.Bind(cbStatistikGruppierung, "Name");
            //cbAuffächerung
            _auffaecherungenComboboxBinder.Bind(cbAuffaecherungen, "Name");
            //cbZeitraum
            _cbBinderZeitraum.Bind(cbZeitEinheit, "Name");
            //cbBegrenzung
            _auswahlEinschraenkungComboboxBinder.Bind(cbAuswahlBegrenzen, "Name");

            //Befüllen cbBegrenzung
            _auswahlEinschraenkungComboboxBinder.DataSource = new List<AuswahlEinschraenkungsModel>
                                                                  {
                                                                      new AuswahlEinschraenkungsModel(SortierungsTyp.Keine, StatistikResources.AuswahlEinschraenkung_Keine),
                                                                      new AuswahlEinschraenkungsModel(SortierungsTyp.Top, StatistikResources.AuswahlEinschraenkung_Top),
                                                                      new AuswahlEinschraenkungsModel(SortierungsTyp.Flop, StatistikResources.AuswahlEinschraenkung_Flop)
                                                                  };

            _binder.Bind(ds => ds.VerfuegbareGruppierungen, ctrl => ctrl.VerfuegbareGruppierungen);
            _binder.Bind(ds => ds.VerfuegbareAuffaecherungen, ctrl => ctrl.VerfuegbareAuffaecherungen);

            _vorlagenBinder.Bind(ds => ds.AlleDatenAusgeben, ctrl => ctrl.AlleDatenAusgeben, cbBeachteNull);
            // The AuswahlEinschraenkung setter looks up entries with First, so the limit list
            // above must already be filled when this binding writes a value.
            _vorlagenBinder.Bind(ds => ds.SortierungsTyp, ctrl => ctrl.AuswahlEinschraenkung, cbAuswahlBegrenzen);
            _vorlagenBinder.Bind(ds => ds.Anzahl, ctrl => ctrl.AnzahlWerte, nudAnzahl);
            _vorlagenBinder.Bind(ds => ds.OptionaleEinstellungen, ctrl => ctrl.OptionaleEinstellungen);

            _vorlagenBinder.Bind(ds => ds.Gruppierung, ctrl => ctrl.Gruppierung, cbStatistikGruppierung);
            _vorlagenBinder.Bind(ds => ds.KannAuswahlEingeschraenktWerden, ctrl => ctrl.KannAuswahlEingeschraenktWerden);

            _vorlagenBinder.Bind(ds => ds.Auffaecherung, ctrl => ctrl.Auffaecherung, cbAuffaecherungen);

            _zeitraumBinder.Bind(ds => ds.ZeitraumTemplateTyp, ctrl => ctrl.AusgewaehlterZeitraum, cbZeitEinheit);



            //  QS-565 Temporärer Fix für eine Fehlermeldung, die sehr selten auftritt. Im Pfad der Group (und vermutlich auch in dem der Serie ) soll das Datum mit eingebracht werden.
            _cbBinderZeitraum.DataSource = RelativZeitraumTemplateCollection.LadeAlleUnterstuetzteZeitraeume(null);

            // The handler is attached only after the template list is loaded.
            _cbBinderZeitraum.ComboBox.SelectedIndexChanged += ZeitraumComboBox_SelectedIndexChanged;
        }

        /// <summary>
        /// Passes the selected template to zeitraumControl1 on every index change, including
        /// changes made by the property setters.
        /// </summary>
        private void ZeitraumComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            zeitraumControl1.SetzeZeit(_cbBinderZeitraum.SelectedItem);
        }


        /// <summary>
        /// Supplies the lists of available groupings and fanning-outs; it is hidden from designer
        /// serialization.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AllgemeineEinstellungenDatasource DataSource
        {
            get => _binder.DataSource;
            set => _binder.DataSource = value;
        }

        /// <summary>
        /// The setter first hands the model to its binder, then its Zeitraum to the time span
        /// binder, then selects the matching template, and finally gives zeitraumControl1 the same
        /// Zeitraum. A non-null model must have a non-null Zeitraum, because its type is read
        /// directly. Null clears both binders and the control's DataSource and leaves the combo
        /// selection as it is.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AllgemeineEinstellungenModel AllgemeineEinstellungenDatasource
        {
            get => _vorlagenBinder.DataSource;
            set
            {
                _vorlagenBinder.DataSource = value;
                ZeitraumDataSource = value?.Zeitraum;

                if (value != null)
                {
                    _cbBinderZeitraum.SelectedItem = _cbBinderZeitraum.DataSource.FirstOrDefault(x => x.ZeitraumTemplateTyp == value.Zeitraum.ZeitraumTemplateTyp);
                }

                zeitraumControl1.DataSource = value?.Zeitraum;
            }
        }


        /// <summary>
        /// The getter returns Keine when nothing is selected. The setter's First throws when value
        /// is not one of the three entries, and it enables the count field only for Top or Flop.
        /// </summary>
        private SortierungsTyp AuswahlEinschraenkung
        {
            get
            {
                
                if (_auswahlEinschraenkungComboboxBinder.SelectedItem is null)
                    return SortierungsTyp.Keine;

                return _auswahlEinschraenkungComboboxBinder.Value;
            }
            set
            {
                Logger.Info($"cbTop/Flop: {value}");
                _auswahlEinschraenkungComboboxBinder.SelectedItem = _auswahlEinschraenkungComboboxBinder.DataSource.First(x => x.AuswahlTyp == value);

                nudAnzahl.Value = nudAnzahl.Value;
                nudAnzahl.Enabled = value != SortierungsTyp.Keine;
            }
        }
        /// <summary>
        /// The getter casts the combo box DataSource back to a List; a different collection type
        /// would fail the cast.
        /// </summary>
        private List<BausteinAuswahlFeld> VerfuegbareGruppierungen
        {
            get => (List<BausteinAuswahlFeld>)_gruppierungComboboxBinder.DataSource;
            set => _gruppierungComboboxBinder.DataSource = value;
        }
        private List<BausteinAuswahlFeld> VerfuegbareAuffaecherungen
        {
            get => (List<BausteinAuswahlFeld>)_auffaecherungenComboboxBinder.DataSource;
            set => _auffaecherungenComboboxBinder.DataSource = value;
        }
        /// <summary>
        /// The value must not be null, because the log line reads Gruppierungsspalte. The action
        /// fires after the combo box takes the value.
        /// </summary>
        private BausteinAuswahlFeld Gruppierung
        {
            get => _gruppierungComboboxBinder.Value;
            set
            {
                Logger.Info($"cbGruppierung: [{(int)value.Gruppierungsspalte}] {value.Gruppierungsspalte}");
                _gruppierungComboboxBinder.Value = value;
                {
                    _gruppierungChangedAction.Fire(value);
                }
            }
        }
        /// <summary>
        /// Follows the same rules as Gruppierung: non-null value, log, assign, then fire.
        /// </summary>
        private BausteinAuswahlFeld Auffaecherung
        {
            get => _auffaecherungenComboboxBinder.Value;
            set
            {
                Logger.Info($"cbAuffächerung: [{(int)value.Gruppierungsspalte}] {value.Gruppierungsspalte}");
                _auffaecherungenComboboxBinder.Value = value;
                _auffaecherungChangedAction.Fire(value);
            }
        }
        /// <summary>
        /// Maps directly to the check state of cbBeachteNull.
        /// </summary>
        private bool AlleDatenAusgeben
        {
            get => cbBeachteNull.Checked;
            set
            {
                Logger.Info($"cbAlles beachten: {value}");
                cbBeachteNull.Checked = value;
            }
        }

        /// <summary>
        /// The getter truncates the decimal to int. The setter clamps to the range the designer
        /// set, 1 to 10000, because NumericUpDown.Value rejects values out of range: 0 becomes 1,
        /// 20000 becomes 10000, and 50 stays 50.
        /// </summary>
        private int AnzahlWerte
        {
            get => (int)nudAnzahl.Value;
            set
            {
                Logger.Info($"Anzahl Top/FLop: {value}");

                if (value < nudAnzahl.Minimum)
                {
                    nudAnzahl.Value = nudAnzahl.Minimum;
                    return;
                }

                if (value > nudAnzahl.Maximum)
                {
                    nudAnzahl.Value = nudAnzahl.Maximum;
                    return;
                }

                nudAnzahl.Value = value;
            }
        }



        /// <summary>
        /// Callers subscribe here; the private fields are fired by the Gruppierung, Auffaecherung
        /// and optional-setting handlers.
        /// </summary>
        public IElementAction<BausteinAuswahlFeld> GruppierungChangedAction => _gruppierungChangedAction;
        public IElementAction<BausteinAuswahlFeld> AuffaecherungChangedAction => _auffaecherungChangedAction;
        public IElementAction<BausteinOptionaleEinstellung> OptionaleEinstellungValueChangedAction => _optionaleEinstellungValueChangedAction;

        #region ILocalizable

        /// <summary>
        /// Replaces the designer texts with resource strings. The optional settings take their
        /// texts from their models, and the limit entries take theirs from InitializeBindings.
        /// </summary>
        public void InitializeLocalizations()
        {
            gbFilterkriterum.Text = StatistikResources.AllgemeineEinstellungen_GroupBox_Filterkriterium;
            cbBeachteNull.Text = StatistikResources.AllgemeineEinstellungen_CheckBox_Alles_Beachten;
            lblEinteilungsName.Text = StatistikResources.AllgemeineEinstellungen_Label_Gruppierung;
            lblSeries.Text = StatistikResources.AllgemeineEinstellungen_Label_Auffaecherung;
            label1.Text = StatistikResources.AllgemeineEinstellungen_Label_Begrenzen;
            gbZeitraum.Text = StatistikResources.AllgemeineEinstellungen_GroupBox_Zeitraum;
            lblTime.Text = StatistikResources.AllgemeineEinstellungen_Label_Einschraenkung;
            gbOptionaleEinstellungen.Text = StatistikResources.AllgemeineEinstellungen_GroupBox_OptionaleEinstellungen;

        }

        #endregion
    }
}
