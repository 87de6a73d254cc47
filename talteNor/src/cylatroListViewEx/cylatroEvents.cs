/*
 * Defines argument classes for list view events: item creation, refresh, sort, column click and
 * reorder, key press, check change, sub-item click and end of sub-item editing. It also defines a
 * configuration exception. Most classes are snapshots filled in their constructors.
 * SubItemEventArgs instead reads Index and Object from its item on every access. The cancel flags
 * and display texts are writable, so a handler can pass values back. Objects always come from
 * ListViewItem.Tag cast to cylatroObject.
 */
using System;
using System.Windows.Forms;
using prireTec;

namespace talteNor.cylatroListViewEx
{
    /// <summary>
    /// EventArgs Argument für den ListViewItemCreatedEvent
    /// </summary>
    public class cylatroListViewItemCreated : EventArgs
    {
        public ListViewItem Item { get; private set; }
        public cylatroObject Object { get; private set; }
        public int Index { get; private set; }


        /// <summary>
        /// Tag is taken only when it is a cylatroObject; otherwise Object stays null. Index is
        /// read once here and does not follow later reordering.
        /// </summary>
        public cylatroListViewItemCreated(ListViewItem lvi)
            : base()
        {
            Item = lvi;
            if (lvi.Tag != null && lvi.Tag is cylatroObject)
            {
                Object = (cylatroObject)lvi.Tag;
            }
            Index = lvi.Index;
        }
    }

    /// <summary>
    /// EventArgs Argument für den DataRefreshedEvent
    /// </summary>
    public class cylatroDataRefreshed : EventArgs
    {

        /// <summary>
        /// Setzt den Status der Eventargumente
        /// </summary>
        public cylatroDataRefreshed() : base()
        { }

    }

    /// <summary>
    /// EventArgs Argument für den HeaderSortedevent
    /// </summary>
    public class cylatroHeaderSorted : EventArgs
    {
        /// <summary>
        /// Carries no data beyond EventArgs; cylatroDataRefreshed, cylatroAfterColumnClick and
        /// cylatroDataRefreshed's neighbours below are equally empty.
        /// </summary>
        public cylatroHeaderSorted() : base()
        {}
    }

    /// <summary>
    /// Pairs a ListViewItem with a sub-item index. Index and Object are computed from the item on
    /// each read, so they follow later changes to the item's position or Tag.
    /// </summary>
    public class SubItemEventArgs : EventArgs
    {
        /// <summary>
        /// These stay at -1 and null when the parameterless constructor is used.
        /// </summary>
        private int nSubItemIndex = -1;
        private ListViewItem oItem = null;

        /// <summary>
        /// Die ID des SubItems
        /// </summary>
        public int SubItem
        {
            get
            {
                return nSubItemIndex;
            }
        }

        /// <summary>
        /// Gibt das ListViewItem zurück in welchem sich das SubItem befindet
        /// </summary>
        public ListViewItem Item
        {
            get
            {
                return oItem;
            }
        }

        /// <summary>
        /// Needs Item to be set. After the parameterless constructor Item is null, and this getter
        /// then throws NullReferenceException.
        /// </summary>
        public int Index
        {
            get
            {
                return Item.Index;
            }
        }

        /// <summary>
        /// Das cylatroObject welches dem ListViewItem entspricht
        /// </summary>
        public cylatroObject Object
        {
            get
            {
                if (Item.Tag != null)
                {
                    // The cast has no type check, so a Tag of another type throws
                    // InvalidCastException. A null Tag yields null.
                    return (cylatroObject)Item.Tag;
                }
                return null;
            }
        }

        /// <summary>
        /// Setzt die Eventargumente des SubItems auf das angegebene ListViewItem und die angegeben SubItem ID
        /// </summary>
        /// <param name="item">Das ListViewItem in dem sich das Sub Item befindet</param>
        /// <param name="subItem">Die ID des SubItems um welches es geht</param>
        public SubItemEventArgs(ListViewItem item, int subItem)
            : base()
        {
            this.nSubItemIndex = subItem;
            this.oItem = item;
        }

        /// <summary>
        /// Leaves SubItem at -1 and Item at null. Only SubItem is then safe to read.
        /// </summary>
        public SubItemEventArgs()
            : base()
        {
            
        }

    }

    public class cylatroAfterColumnClick : EventArgs
    {
        public cylatroAfterColumnClick() : base()
        {}
    }

    public class cylatroAfterColumnReordered : EventArgs
    {
        private ColumnHeader oHeader = null;
        public ColumnHeader Header
        {
            get { return this.oHeader; }
        }

        /// <summary>
        /// Stores the header as given; null is accepted.
        /// </summary>
        public cylatroAfterColumnReordered(ColumnHeader oHeader) : base()
        {
            this.oHeader = oHeader;
        }

    }

    /// <summary>
    /// Wraps a Keys value. Enter and Delete compare the whole value, so a key combined with
    /// modifier flags does not match. For example, Keys.Return | Keys.Shift gives Enter == false.
    /// </summary>
    public class cylatroKeyPressed : EventArgs
    {
        private Keys oKey;
        public Keys Key
        {
            get
            {
                return oKey;
            }
        }

        public bool Enter
        {
            get { return (Key == Keys.Return); }
        }

        public bool Delete
        {
            get { return (Key == Keys.Delete); }
        }

        public cylatroKeyPressed(Keys oKey)
            : base()
        {
            this.oKey = oKey;
        }
    }

    public class cylatroItemCheckedEventArgs : EventArgs
    {
        private int nIndex = -1;
        private ListViewItem oItem = null;
        private cylatroObject oObject = null;

        private bool bChecked = false;

        public int Index
        {
            get { return nIndex; }
        }

        public ListViewItem Item
        {
            get { return oItem; }
        }

        public cylatroObject Object
        {
            get { return oObject; }
        }

        public bool Checked
        {
            get { return bChecked; }
        }

        /// <summary>
        /// Index, item and object are passed separately and are not checked against each other or
        /// against Item.Index and Item.Tag.
        /// </summary>
        public cylatroItemCheckedEventArgs(
            ListViewItem Item,
            int Index,
            cylatroObject Object,
            bool Checked)
        {
            nIndex = Index;
            oItem = Item;
            oObject = Object;

            bChecked = Checked;
        }
    }

    public class cylatroSubItemEventArgs : EventArgs
    {
        private int nSubItemIndex = -1;
        private int nIndex = -1;
        private ListViewItem oItem = null;
        private cylatroObject oObject = null;
        private MouseButtons oButton = MouseButtons.Left;
        private cylatroListViewExHeader oHeader = null;

        /// <summary>
        /// False by default. It is the only writable member, so it is the only value a handler can
        /// hand back.
        /// </summary>
        private bool bCancel = false;
        public bool Cancel
        {
            get { return this.bCancel; }
            set { this.bCancel = value; }
        }

        public int SubItem
        {
            get { return this.nSubItemIndex; }
        }

        public int Index
        {
            get { return this.nIndex; }
        }

        public ListViewItem Item
        {
            get { return oItem; }
        }

        public cylatroListViewExHeader Header
        {
            get { return oHeader; }
        }

        public cylatroObject Object
        {
            get { return oObject; }
        }

        public MouseButtons MouseButton
        {
            get { return oButton; }
        }

        /// <summary>
        /// Index is a separate argument and is not read from Item, so it can differ from
        /// Item.Index.
        /// </summary>
        public cylatroSubItemEventArgs(
            ListViewItem Item, int SubItem, int Index,
            cylatroObject Object,
            MouseButtons Button,
            cylatroListViewExHeader Header)
        {
            this.nSubItemIndex = SubItem;
            this.nIndex = Index;
            this.oItem = Item;
            this.oObject = Object;
            this.oButton = Button;
            this.oHeader = Header;
        }
    }

    /// <summary>
    /// Extends SubItemEventArgs with the edited text, the mapped text and a cancel flag. Its own
    /// Index and Object hide the base members. Here they are captured once in the constructor,
    /// while the base versions are read live from the item.
    /// </summary>
    public class cylatroSubItemEndEditingEventArgs : SubItemEventArgs
    {
        private string _text = string.Empty;
        /// <summary>
        /// Stays null until a handler sets a reason.
        /// </summary>
        private string cCancelReason = null;
        private bool _cancel = true;
        private int nIndex = -1;

        private cylatroObject oObject = null;
        private cylatroListViewExHeader oHeader = null;
        private cylatroMember oMember = null;

        private string cDisplayAfterValueMappings = string.Empty;

        public cylatroSubItemEndEditingEventArgs(ListViewItem item, int subItem, string display, string cAfterValueMappings, bool cancel, cylatroListViewExHeader Header)
            :
            base(item, subItem)
        {
            // The constructor always overwrites the field defaults with the caller's display text
            // and cancel value.
            this._text = display;
            this._cancel = cancel;
            // Read once. Unlike the base class's live Index, it does not follow the item if it
            // moves later.
            this.nIndex = item.Index;
            // Requires item.Tag to be a cylatroObject and Header to be non-null; otherwise the
            // constructor throws before the member lookup.
            this.oObject = (cylatroObject)item.Tag;
            this.oHeader = Header;

            // Looks up the member named by the header on the tagged object. The result is stored
            // once and is not refreshed if the header or object changes.
            this.oMember = this.oObject.getMember(this.oHeader.Member);

            this.cDisplayAfterValueMappings = cAfterValueMappings;
        }

        public cylatroMember Member
        {
            get { return this.oMember; }
        }

        public string DisplayTextAfterValueMapping
        {
            get { return this.cDisplayAfterValueMappings; }
            set { this.cDisplayAfterValueMappings = value; }
        }

        public string DisplayText
        {
            get
            {
                return this._text;
            }
            set
            {
                this._text = value;
            }
        }

        public string CancelReason
        {
            get
            {
                return this.cCancelReason;
            }
            // Setting any reason, even null, also forces Cancel to true. To go on after setting a
            // reason, Cancel must be set to false afterwards.
            set
            {
                this.cCancelReason = value;
                this._cancel = true;
            }
        }

        public bool Cancel
        {
            get
            {
                return this._cancel;
            }
            set
            {
                this._cancel = value;
            }
        }

        public int Index
        {
            get { return this.nIndex; }
        }

        public cylatroListViewExHeader Header
        {
            get { return this.oHeader; }
        }

        public cylatroObject Object
        {
            get { return this.oObject; }
        }
    }

    /// <summary>
    /// Spezielle Exception bei Konfigurationsfehler der cylatroListViewEx
    /// </summary>
    public class cylatroListViewExConfigurationException : Exception
    {

        public cylatroListViewExConfigurationException()
            : base()
        {

        }

        public cylatroListViewExConfigurationException(string message)
            : base(message)
        {

        }

        public cylatroListViewExConfigurationException(string message, Exception inner)
            : base(message, inner)
        {

        }

        /// <summary>
        /// Serialization constructor, the standard pattern that lets the runtime rebuild the
        /// exception from SerializationInfo.
        /// </summary>
        protected
        cylatroListViewExConfigurationException(
            System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {

        }

    }
}
