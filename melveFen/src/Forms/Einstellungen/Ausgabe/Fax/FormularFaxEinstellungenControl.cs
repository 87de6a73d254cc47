/*
 * Shows one form fax setting as a single printer drop-down tied to the setting's cFaxname. The
 * cFaxname property translates between the drop-down index and a printer's cValue. Setting either
 * the printer list or the setting reselects through cFaxname once the other is present.
 * Programmatic selection runs with _bLaden raised, so only user changes reach the setting.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using privaNix;
using prireTec.classes.Models.Ausgabe.Drucken;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.Einstellungen.Ausgabe.Fax
{
    /// <summary>
    /// Edits one form fax setting: the fax printer. A change goes straight into <see cref="DataSource" />.
    /// </summary>
    public class FormularFaxEinstellungenControl : cylatroUserControl
    {
        private readonly ComboBox cmbFaxdrucker = new ComboBox { Name = "cmbFaxdrucker", DropDownStyle = ComboBoxStyle.DropDownList, Width = 250 };
        private cylatroFormularfaxeinstellung _dataSource;
        private List<Drucker> _verfuegbareDrucker;
        private bool _bLaden;

        public FormularFaxEinstellungenControl()
        {
            var layout = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoSize = true };
            layout.Controls.Add(new Label { Text = "Faxdrucker", AutoSize = true });
            layout.Controls.Add(cmbFaxdrucker);
            Controls.Add(layout);
            cmbFaxdrucker.SelectedIndexChanged += (sender, e) =>
            {
                if (!_bLaden && _dataSource != null)
                {
                    // Stores the value the cFaxname getter reads: the selected printer's cValue,
                    // or Drucker.None's value when nothing is selected.
                    _dataSource.cFaxname = cFaxname;
                }
            };
        }

        /// <summary>The printers the setting can name.</summary>
        public List<Drucker> VerfuegbareDrucker
        {
            get { return _verfuegbareDrucker; }
            set
            {
                _verfuegbareDrucker = value;
                _bLaden = true;
                cmbFaxdrucker.Items.Clear();
                // Items show cName in list order, so the selected index maps back into
                // _verfuegbareDrucker; a null list gives an empty drop-down.
                cmbFaxdrucker.Items.AddRange((value ?? new List<Drucker>()).Select(oDrucker => oDrucker.cName).Cast<object>().ToArray());
                _bLaden = false;
                if (_dataSource != null)
                {
                    cFaxname = _dataSource.cFaxname;
                }
            }
        }

        /// <summary>The chosen fax printer (<see cref="Drucker.cValue" />).</summary>
        public string cFaxname
        {
            // Yields Drucker.None's value when nothing is selected or no printer list is set.
            get { return cmbFaxdrucker.SelectedIndex < 0 || _verfuegbareDrucker == null ? Drucker.None.cValue : _verfuegbareDrucker[cmbFaxdrucker.SelectedIndex].cValue; }
            set
            {
                _bLaden = true;
                // A name not in the list, or no list at all, gives -1, which clears the selection.
                cmbFaxdrucker.SelectedIndex = _verfuegbareDrucker?.FindIndex(oDrucker => oDrucker.cValue == value) ?? -1;
                _bLaden = false;
            }
        }

        public cylatroFormularfaxeinstellung DataSource
        {
            get { return _dataSource; }
            set
            {
                _dataSource = value;
                if (value != null)
                {
                    cFaxname = value.cFaxname;
                }
            }
        }
    }
}
