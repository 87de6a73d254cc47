/*
 * Gives forms a common base that loads data bindings into the controls when the form is first
 * shown, and adds keyboard handling. Escape closes the form when CloseOnEscape is set, and Alt
 * plus a digit from 1 to 9 focuses the n-th visible ListView. The constructor wires the KeyPress
 * and Shown handlers, so subclasses fill oDataBindingHandler before the form is shown and
 * processDataBindings then pushes those bindings into the controls. ListView selection walks the
 * control tree depth-first in tab order with one shared countdown.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using privaNix;
using prireTec;
using mellaRel;

namespace talteNor.cylatroForm
{
    public class cylatroForm : cylatroDialog
    {
        /// <summary>
        /// Shared with subclasses; bindings they register here reach the controls only when the
        /// Shown event runs processDataBindings.
        /// </summary>
        protected cylatroDataBindingHandler oDataBindingHandler = new cylatroDataBindingHandler();

        public cylatroForm()
        {
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8f, FontStyle.Regular,GraphicsUnit.Point, ((byte)(0)));
            this.KeyPress += new KeyPressEventHandler(cylatroForm_KeyPress);

            // Shown is raised when the form is first displayed, so the bindings are loaded after
            // the controls exist, and the form is then brought in front.
            this.Shown += new System.EventHandler(this.processDataBindings);

        }

        public void setVerificationEvents()
        {
        }

        /// <summary>
        /// Laden der Datenbindungen in die Controls
        /// </summary>
        protected void processDataBindings(object sender, EventArgs e)
        {
            oDataBindingHandler.loadIntoControls();
            BringToFront();
        }


        void cylatroForm_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Keys.Escape has the value 27, which converts to the Escape character that KeyPress
            // reports; Handled stops further processing of the key.
            if (CloseOnEscape && e.KeyChar == Convert.ToChar(Keys.Escape))
            {
                this.Close();
                e.Handled = true;
            }
        }






        #region Suchen und Select

        /// <summary>
        /// Searches visible children depth-first, sorted by TabIndex, with controls that are not
        /// tab stops placed last at 9999. idx is shared by reference through the recursion and
        /// drops by one at each ListView, so the ListView met while it equals 1 is selected.
        /// Example for idx 3: ListView A, then a panel holding B and C, gives A to 2, B to 1, C
        /// selected. Children of a ListView are not searched, and false comes back when there are
        /// fewer ListViews than idx.
        /// </summary>
        private static bool SelectListView(Control parent, ref int idx)
        {
            foreach (Control oControl in parent.Controls.Cast<Control>().Where( oControl => oControl.Visible ).OrderBy( oControl => oControl.TabStop ? oControl.TabIndex : 9999 ))
            {
                if (oControl is ListView)
                {
                    ListView lv = oControl as ListView;
                    if (idx == 1)
                    {
                        lv.Select();
                        return true;
                    }
                    idx--;
                }
                else if (SelectListView(oControl, ref idx))
                    return true;
            }
            return false;

        }

        /// <summary>
        /// Does nothing when no ListView sits at that position.
        /// </summary>
        private void SelectListView(int idx)
        {
            SelectListView(this, ref idx);

        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Alt+1 to Alt+9 map straight to the ListView index; the key is marked handled even
            // when nothing is selected, and the base handler still runs so KeyDown subscribers are
            // raised.
            if (e.Alt)
            {
                switch (e.KeyCode)
                {
                    case Keys.D1:
                        SelectListView(1);
                        e.Handled = true;
                        break;
                    case Keys.D2:
                        SelectListView(2);
                        e.Handled = true;
                        break;
                    case Keys.D3:
                        SelectListView(3);
                        e.Handled = true;
                        break;
                    case Keys.D4:
                        SelectListView(4);
                        e.Handled = true;
                        break;
                    case Keys.D5:
                        SelectListView(5);
                        e.Handled = true;
                        break;
                    case Keys.D6:
                        SelectListView(6);
                        e.Handled = true;
                        break;
                    case Keys.D7:
                        SelectListView(7);
                        e.Handled = true;
                        break;
                    case Keys.D8:
                        SelectListView(8);
                        e.Handled = true;
                        break;
                    case Keys.D9:
                        SelectListView(9);
                        e.Handled = true;
                        break;
                }
            }
            base.OnKeyDown(e);
        }
        #endregion
    }
}
