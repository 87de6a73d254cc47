/*
 * Edits the global-template settings of a template set: two printers with copy counts, one fax
 * printer, and the list of global templates shown in the nested list control. The DataSource
 * setter decides whether the set is handed to the binding at all: a set whose type does not allow
 * global templates is kept in a private field and null is bound instead, so the printer and fax
 * fields get no source while the getter still returns the set. Group box captions and the template
 * list are filled in either case. InitializeBinding maps the combo boxes and copy-count fields
 * onto the set. The add, import, delete and export actions are taken straight from the list
 * control, while the constructor wraps each edit action so that its arguments carry an output type
 * and a design-object selection mode.
 */
namespace melveFen.Ausgabe.Vorlagenverwaltung.Forms
{
    using talteNor.Binding;
    using talteNor.Actions;
    using melveFen.Forms.Binder;

    [global::System.ComponentModel.ToolboxItem(false)]
    internal sealed partial class VorlagenverwaltungVorlagensetGlobaleVorlageEinstellungenControl : global::privaNix.cylatroUserControl, global::privaNix.Dialog.IUserControl<VorlagenverwaltungVorlagensetGlobaleVorlageEinstellungenControl, global::CYLATRO.Ausgabe.Vorlagensets.IVorlagensettyp>, IVorlagenverwaltungVorlagensetEinstellungenControl
    {
        /// <summary>
        /// Flag tested against the set type's ErlaubteVorlagentypen to decide whether the printer
        /// and fax fields may be bound.
        /// </summary>
        private const global::CYLATRO.Ausgabe.Vorlagensets.Vorlagentypen Vorlagentyp = global::CYLATRO.Ausgabe.Vorlagensets.Vorlagentypen.GlobaleVorlagen;

        /// <summary>
        /// Holds a set only while its type does not allow global templates; the getter returns it
        /// ahead of the bound source, so callers still see the set that was assigned even though
        /// null was bound.
        /// </summary>
        private global::melveFen.Ausgabe.Vorlagenverwaltung.Forms.Data.VorlagenverwaltungVorlagenset _dummyDatasource;

        /// <summary>
        ///  Gibt oder setzt die Quelle für die Datenbindung.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(
            global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CYLATRO.Ausgabe.Vorlagensets.IVorlagensettyp DataSource
        {
            // When the field is null, the value comes from the binding infrastructure, which holds
            // the last value passed to SetDataSource.
            get => _dummyDatasource ?? this.GetDataSource<VorlagenverwaltungVorlagensetGlobaleVorlageEinstellungenControl, global::CYLATRO.Ausgabe.Vorlagensets.IVorlagensettyp>();
            set
            {
                // Cleared first so that a set kept from an earlier assignment is not returned
                // after a new set, another source type or null is assigned.
                this._dummyDatasource = null;

                if (value != null)
                {
                    // Only VorlagenverwaltungVorlagenset is inspected; any other IVorlagensettyp
                    // goes to SetDataSource unchanged and leaves the captions and the template
                    // list as they were.
                    var selectedVorlagenset =
                        value as global::melveFen.Ausgabe.Vorlagenverwaltung.Forms.Data.VorlagenverwaltungVorlagenset;

                    if (selectedVorlagenset != null)
                    {
                        // Example: if ErlaubteVorlagentypen lacks GlobaleVorlagen, the set is kept
                        // in the field and value becomes null, so the binder receives no source
                        // while DataSource still returns the set.
                        if(!selectedVorlagenset.Vorlagensettyp.ErlaubteVorlagentypen.HasFlag(Vorlagentyp))
                        {
                            this._dummyDatasource = selectedVorlagenset;
                            value = null;
                        }
                        else
                        {
                            // Allowed case: the field stays null, so the getter reads the same set
                            // back from the binding.
                            this._dummyDatasource = null;
                        }

                        // The captions are set in both branches, so the group boxes show the user
                        // and machine even when the fields below them are not bound.
                        this.gbDruckerEinstellungen.Text = $"Drucker für Benutzer {selectedVorlagenset.Benutzername} auf Rechner {selectedVorlagenset.Rechnername}";

                        this.gbFaxEinstellungen.Text = $"Faxgerät für Benutzer {selectedVorlagenset.Benutzername} auf Rechner {selectedVorlagenset.Rechnername}";

                        // The template list gets the set's VorlagenGlobal in both branches; only
                        // the printer and fax bindings depend on the flag check.
                        this.ctrlVorlagen.DataSource = selectedVorlagenset.VorlagenGlobal;
                    }
                }

                // Receives either the original value or null from the check above; null also
                // reaches here when null was assigned.
                this.SetDataSource<VorlagenverwaltungVorlagensetGlobaleVorlageEinstellungenControl, global::CYLATRO.Ausgabe.Vorlagensets.IVorlagensettyp>(
                    value);
            }
        }

        /// <summary>
        ///  Aktion für das Hinzufügen eines Elements.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(
            global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::talteNor.Actions.IElementAction<VorlagenverwaltungActionAddElementArgs> ActionAdd => this.ctrlVorlagen.ActionAdd;

        /// <summary>
        ///  Aktion für das Importieren von Vorlagen.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(
            global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::talteNor.Actions.IElementAction<VorlagenverwaltungActionImportElementArgs> ActionImport => this.ctrlVorlagen.ActionImport;

        /// <summary>
        ///  Aktion für das Löschen eines Elements.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(
            global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::talteNor.Actions.IElementAction<VorlagenverwaltungActionArgs> ActionDelete => this.ctrlVorlagen.ActionDelete;

        /// <summary>
        ///  Aktion für das Bearbeiten eines Elements.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(
            global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::talteNor.Actions.IElementAction<VorlagenverwaltungActionEditElementArgs> ActionEdit { get; }

        /// <summary>
        ///  Aktion für das Bearbeiten (mit Browser) eines Elements.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(
            global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::talteNor.Actions.IElementAction<VorlagenverwaltungActionEditElementArgs> ActionEditSelect { get; }

        /// <summary>
        ///  Aktion für das Exportieren von Vorlagen.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(
            global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::talteNor.Actions.IElementAction<VorlagenverwaltungActionArgs> ActionExport => this.ctrlVorlagen.ActionExport;

        /// <summary>
        ///  Aktion für das Bearbeiten eines Elements per Mail.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(
            global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::talteNor.Actions.IElementAction<VorlagenverwaltungActionEditElementArgs> ActionEditMail { get; }

        /// <summary>
        ///  Aktion für das Bearbeiten (mit Browser) eines Elements per Mail.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(
            global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::talteNor.Actions.IElementAction<VorlagenverwaltungActionEditElementArgs> ActionEditMailSelect { get; }

        /// <summary>
        ///  Aktion für das Speichern eines Elements.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(
            global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::talteNor.Actions.IElementAction<VorlagenverwaltungActionEditElementArgs> ActionEditSpeichern { get; }

        /// <summary>
        ///  Aktion für das Speichern eines Elements (mit Browser).
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(
            global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::talteNor.Actions.IElementAction<VorlagenverwaltungActionEditElementArgs> ActionEditSpeichernSelect { get; }

        /// <summary>
        ///  Initialisierung der Datenbindung.
        /// </summary>
        protected override void InitializeBinding()
        {
            // The base setup runs first, before this control's bindings are added through the
            // binder it provides.
            base.InitializeBinding();

            var binder = this.GetBinder<VorlagenverwaltungVorlagensetGlobaleVorlageEinstellungenControl, global::CYLATRO.Ausgabe.Vorlagensets.IVorlagensettyp>();

            // Binds the selected item to Drucker1, fills the list from VerfügbareDrucker and shows
            // each printer by its Name. Every lambda here casts the source to
            // VorlagenverwaltungVorlagenset, a cast that fails if another IVorlagensettyp
            // implementation reaches the binder.
            binder.Bind<global::CYLATRO.Ausgabe.Contracts.Drucker>(
             datasource => ((global::melveFen.Ausgabe.Vorlagenverwaltung.Forms.Data.VorlagenverwaltungVorlagenset)datasource).Drucker1,
             this.cmbDrucker1,
             datasource => ((global::melveFen.Ausgabe.Vorlagenverwaltung.Forms.Data.VorlagenverwaltungVorlagenset)datasource).VerfügbareDrucker,
             nameof(global::CYLATRO.Ausgabe.Contracts.Drucker.Name));

            // The copy count for the first printer follows the value of the numeric field.
            binder.Bind(
             datasource => ((global::melveFen.Ausgabe.Vorlagenverwaltung.Forms.Data.VorlagenverwaltungVorlagenset)datasource).Drucker1AnzahlExemplare,
             this.nudDrucker1AnzahlExemplare);

            // Second printer, from the same VerfügbareDrucker list as the first.
            binder.Bind<global::CYLATRO.Ausgabe.Contracts.Drucker>(
             datasource => ((global::melveFen.Ausgabe.Vorlagenverwaltung.Forms.Data.VorlagenverwaltungVorlagenset)datasource).Drucker2,
             this.cmbDrucker2,
             datasource => ((global::melveFen.Ausgabe.Vorlagenverwaltung.Forms.Data.VorlagenverwaltungVorlagenset)datasource).VerfügbareDrucker,
             nameof(global::CYLATRO.Ausgabe.Contracts.Drucker.Name));

            // The copy count for the second printer is bound the same way as the first.
            binder.Bind(
             datasource => ((global::melveFen.Ausgabe.Vorlagenverwaltung.Forms.Data.VorlagenverwaltungVorlagenset)datasource).Drucker2AnzahlExemplare,
             this.nudDrucker2AnzahlExemplare);

            // The fax combo box takes its list from VerfügbareFaxdrucker rather than from the
            // printer list, and its selected item is stored in Fax.
            binder.Bind<global::CYLATRO.Ausgabe.Contracts.Drucker>(
             datasource => ((global::melveFen.Ausgabe.Vorlagenverwaltung.Forms.Data.VorlagenverwaltungVorlagenset)datasource).Fax,
             this.cmbFaxDrucker1,
             datasource => ((global::melveFen.Ausgabe.Vorlagenverwaltung.Forms.Data.VorlagenverwaltungVorlagenset)datasource).VerfügbareFaxdrucker,
             nameof(global::CYLATRO.Ausgabe.Contracts.Drucker.Name));
        }

            /// <summary>
            ///  Konstruktor.
            /// </summary>
            public VorlagenverwaltungVorlagensetGlobaleVorlageEinstellungenControl()
        {
            // Creates ctrlVorlagen and the other controls; it must run before any line below
            // touches ctrlVorlagen.
            this.InitializeComponent();

            // Turns on the global-templates button in the nested list control.
            this.ctrlVorlagen.EnableButtonGlobaleVorlagen();

            // Proxy wraps the list control's edit action, and the lambda turns each incoming
            // argument into edit arguments of type Drucken with DefaultDesignObject. The next five
            // proxies follow the same pattern: Mail variants use Mailen, Speichern variants use
            // Speichern, and each Select variant uses BrowseDesignObject instead.
            this.ActionEdit = global::talteNor.Actions.ActionFactory.Proxy(this.ctrlVorlagen.ActionEdit,
                e => new VorlagenverwaltungActionEditElementArgs(e, VorlagenverwaltungActionEditElementType.Drucken,
                        VorlagenverwaltungActionEditElementArgs.DesignObjectSelectionModes.DefaultDesignObject));

            // Same output type as ActionEdit, but with BrowseDesignObject as the selection mode.
            this.ActionEditSelect = global::talteNor.Actions.ActionFactory.Proxy(this.ctrlVorlagen.ActionEditSelect,
                e => new VorlagenverwaltungActionEditElementArgs(e, VorlagenverwaltungActionEditElementType.Drucken,
                        VorlagenverwaltungActionEditElementArgs.DesignObjectSelectionModes.BrowseDesignObject));

            // Mailen with DefaultDesignObject.
            this.ActionEditMail = global::talteNor.Actions.ActionFactory.Proxy(this.ctrlVorlagen.ActionEditMail,
                e => new VorlagenverwaltungActionEditElementArgs(e, VorlagenverwaltungActionEditElementType.Mailen,
                        VorlagenverwaltungActionEditElementArgs.DesignObjectSelectionModes.DefaultDesignObject));

            // Mailen with BrowseDesignObject.
            this.ActionEditMailSelect = global::talteNor.Actions.ActionFactory.Proxy(
                this.ctrlVorlagen.ActionEditMailSelect,
                e => new VorlagenverwaltungActionEditElementArgs(e, VorlagenverwaltungActionEditElementType.Mailen,
                        VorlagenverwaltungActionEditElementArgs.DesignObjectSelectionModes.BrowseDesignObject));

            // Speichern with DefaultDesignObject.
            this.ActionEditSpeichern = global::talteNor.Actions.ActionFactory.Proxy(
                this.ctrlVorlagen.ActionEditSpeichern,
                e => new VorlagenverwaltungActionEditElementArgs(e, VorlagenverwaltungActionEditElementType.Speichern,
                        VorlagenverwaltungActionEditElementArgs.DesignObjectSelectionModes.DefaultDesignObject));

            // Speichern with BrowseDesignObject; these get-only properties can only be assigned
            // here in the constructor.
            this.ActionEditSpeichernSelect = global::talteNor.Actions.ActionFactory.Proxy(
                this.ctrlVorlagen.ActionEditSpeichernSelect,
                e => new VorlagenverwaltungActionEditElementArgs(e, VorlagenverwaltungActionEditElementType.Speichern,
                        VorlagenverwaltungActionEditElementArgs.DesignObjectSelectionModes.BrowseDesignObject));
        }
    }
}
