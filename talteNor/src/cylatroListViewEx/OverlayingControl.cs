/*
 * Ties a control to a row index and a header id, with a write-back flag. All four values are plain
 * read/write properties with no checks. Only the constructor adjusts the control it is given.
 */
using System;
using System.Windows.Forms;

namespace talteNor.cylatroListViewEx
{
    public class OverlayingControl
    {
        private Control oControl = null;
        private bool bWriteback = false;
        private int nIndex = -1;
        /// <summary>
        /// The -1 defaults are never seen, because the constructor always overwrites both values.
        /// </summary>
        private int nHeaderID = -1;

        public OverlayingControl(int nIndex, int nHeaderID, Control oControl, bool bWriteback = false)
        {
            this.nIndex = nIndex;
            this.nHeaderID = nHeaderID;
            this.oControl = oControl;
            // Combo boxes of this type get their item height and control height set to 12 pixels
            // when passed in here. Other controls keep their size. A control assigned later
            // through the Control setter skips this step.
            if (this.oControl is cylatroComboBoxAmazonBase)
            {
                ((cylatroComboBoxAmazonBase)oControl).ItemHeight = 12;
                ((cylatroComboBoxAmazonBase)oControl).Height = 12;
            }
            this.bWriteback = bWriteback;
        }

        public int Index
        {
            get
            {
                return this.nIndex;
            }
            set
            {
                this.nIndex = value;
            }
        }

        public int HeaderID
        {
            get
            {
                return this.nHeaderID;
            }
            set
            {
                this.nHeaderID = value;
            }
        }

        public Control Control
        {
            get
            {
                return this.oControl;
            }
            set
            {
                this.oControl = value;
            }
        }

        public bool Writeback
        {
            get
            {
                return this.bWriteback;
            }
            set
            {
                this.bWriteback = value;
            }
        }
    }
}
