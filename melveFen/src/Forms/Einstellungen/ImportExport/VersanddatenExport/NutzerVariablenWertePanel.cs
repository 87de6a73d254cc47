/*
 * A user control lists and edits one export user variable's values per company in a virtual list
 * view. Setting DataSource first drops placeholder entries from the previous variable. It then
 * makes sure the new variable holds one default entry with company key 0 and one entry per active
 * company. Delete (button or Delete key) resets the selected value, and Enter starts in-place
 * editing. Company entries are added only when DataSource changes, so setting AktiveFirmen
 * afterwards updates only the column mappings.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using privaNix;
using melveFen.Forms.Binder;
using talteNor.Actions;
using talteNor.cylatroListViewEx;
using prireTec;
using prireTec.Collections;
using prireTec.classes.solsaTec;
using mellaRel.StructsAndEnums;
using JetBrains.Annotations;

#endregion

namespace melveFen.Forms.Einstellungen.ImportExport.VersanddatenExport
{
    internal partial class NutzerVariablenWertePanel : cylatroUserControl
    {
        /// <summary>
        /// Marks a company entry without a real value: RemoveAllValues drops entries holding it,
        /// and the Wert column shows it as blank.
        /// </summary>
        private const string LeerSollteNieZuSehenSein = "SOLLTE NIE ZU SEHEN SEIN";
        private readonly cylatroAction<cylatroExportnutzervariablewert> _mDeleteAction;
        private readonly cylatroAction<cylatroExportnutzervariablewert> _mEditAction;

        private readonly cylatroListViewExBinder<cylatroExportnutzervariablewert> _mListViewBind;

        /// <summary>
        /// When null, ValueFillCompanys adds only the default entry.
        /// </summary>
        [CanBeNull] private IList<cylatroFirma> _mFirmen;

        [CanBeNull] private cylatroExportnutzervariable _mSource;

        public NutzerVariablenWertePanel()
        {
            InitializeComponent();

            //Action erstellen
            _mDeleteAction = cylatroActionFactory.ForSingleArgument<cylatroExportnutzervariablewert>();
            _mEditAction = cylatroActionFactory.ForSingleArgument<cylatroExportnutzervariablewert>();

            //List-View erstellen
            _mListViewBind = new cylatroListViewExBinder<cylatroExportnutzervariablewert>(cylatroListViewEx1);
            // The actions are created above because the binder and the key bindings need them
            // already.
            _mListViewBind.BindAction(_mDeleteAction, _mEditAction);
            _mListViewBind.BindKeyDelete(_mDeleteAction);
            _mListViewBind.BindKeyEnter(_mEditAction);

            //Delete Button Binden
            _mDeleteAction.Bind(button1);

            //Event hinzufügen
            _mDeleteAction.Run += (c, args) => { ClearValue(args.SelectedItems[0]); };
            _mEditAction.Run += (c, args) => { _mListViewBind.StartEditingOfSelectedItem(); };

            // In the designer, LoadHeaders is skipped and the list view gets no column setup.
            if (LicenseManager.UsageMode !=
                System.ComponentModel.LicenseUsageMode.Designtime)
            {
                LoadHeaders();
            }
        }

        [CanBeNull]
        public cylatroExportnutzervariable DataSource
        {
            get { return _mSource; }
            set
            {
                // Assigning the same variable again returns here, so its placeholders are not
                // stripped and refilled.
                if (ReferenceEquals(_mSource, value))
                {
                    return;
                }

                //Platzhalter der alten Daten entfernen
                if (!(_mSource == null))
                {
                    // RemoveAllValues reads DataSource, so it has to run before _mSource is
                    // replaced.
                    RemoveAllValues();
                }
                _mSource = value;

                //Neue Daten schreiben
                if (!(_mSource == null))
                {
                    // Example: with companies keyed 5 and 7 and Werte holding only key 5, this
                    // adds key 0 with empty text and key 7 with the placeholder.
                    ValueFillCompanys();
                }

                // A null source binds an empty collection, so the list shows no rows.
                _mListViewBind.DataSource = _mSource == null
                    ? new brireRix<cylatroExportnutzervariablewert>()
                    : new brireRix<cylatroExportnutzervariablewert>
                        (_mSource.Werte);
            }
        }

        public IList<cylatroFirma> AktiveFirmen
        {
            get { return _mFirmen; }
            set
            {
                if (ReferenceEquals(_mFirmen, value))
                {
                    return;
                }

                _mFirmen = value;
                // This reloads the column mappings only and adds no entries to the current
                // DataSource's Werte.
                LoadHeaders();
            }
        }

        private void LoadHeaders()
        {
            //Firmen
            {
                //Daten Vorbereiten
                var firma = _mListViewBind.AvailableHeaders["Firma"];
                firma.Size = 200;
                firma.Clickable = false;
                // Key 0 is the default entry that ValueFill creates for a null company.
                firma.ValueMappings.pushValue(0, "Standard");

                //Daten den möglichen Wert zuweisen
                if (_mFirmen != null)
                {
                    foreach (var oFirma in _mFirmen)
                    {
                        firma.ValueMappings.pushValue(oFirma.kFirma, oFirma.cName);
                    }
                }
            }

            //Wert
            {
                //Daten Vorbereiten
                var wert = _mListViewBind.AvailableHeaders["Wert"];
                wert.Size = 600;
                // Maps the placeholder text to a blank shown value.
                wert.ValueMappings.pushValue(LeerSollteNieZuSehenSein, string.Empty);
                wert.Clickable = false;
                wert.EditMode = cylatroListViewExHeader.cylatroListViewExHeaderSelect.IntNumberEdit;

                //Sichtbare Spalten setzen
                _mListViewBind.SelectHeaders("Firma", "Wert");
            }
        }

        private void ValueFillCompanys()
        {
            ValueFill(DataSource, null);

            if (_mFirmen != null)
            {
                foreach (var oFirma in _mFirmen)
                {
                    ValueFill(DataSource, oFirma);
                }
            }
        }

        private void ValueFill(cylatroExportnutzervariable oVariable, cylatroFirma oFirma)
        {
            var kFirma = GetKFirmaByFirma(oFirma);

            //Prüfen ob ein Werte für die Firma benötigt wird
            if (oVariable.Werte.All(oCandidate => oCandidate.kFirma != kFirma))
            {
                //Fehlender Wert wird angelegt
                oVariable.Werte.Add(new cylatroExportnutzervariablewert
                {
                    kFirma = kFirma,
                    cWert = oFirma == null ? string.Empty : LeerSollteNieZuSehenSein
                });
            }
        }

        private void RemoveAllValues()
        {
            // Entries the user set to a real value survive this step; company entries left
            // untouched are removed.
            DataSource.Werte.RemoveAll(oCandidate => oCandidate.cWert == LeerSollteNieZuSehenSein);
        }

        private void ClearValue(cylatroExportnutzervariablewert oValue)
        {
            //Prüfung
            if (oValue == null)
            {
                //Nichts zu tun!
                return;
            }

            // The default entry is cleared to empty, while a company entry goes back to the
            // placeholder and is dropped at the next DataSource change.
            oValue.cWert = oValue.kFirma == 0 ? string.Empty : LeerSollteNieZuSehenSein;
        }

        private static long GetKFirmaByFirma(cylatroFirma oFirma)
        {
            // A null company maps to key 0, the default entry.
            return oFirma == null ? 0 : oFirma.kFirma;
        }
    }
}
