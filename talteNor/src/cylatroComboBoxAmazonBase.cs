/*
 * An owner-drawn, read-only drop-down list whose rows are painted as an optional bitmap followed
 * by text, with a light gray background for the selected row and white for the others. updateItems
 * rebuilds the list from lObject, wrapping each object in a cylatroComboBoxItemAmazon. OnDrawItem
 * then paints each row according to its runtime type: a filter item shows its Name, an Amazon item
 * shows its Text, and any other object shows its ToString. If painting a row throws, the control's
 * own Text is drawn at the row's top-left corner instead.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace talteNor
{
    [System.ComponentModel.Browsable(false)]
    public class cylatroComboBoxAmazonBase : cylatroComboBoxExt
    {
        public bool ItemHasObjectInTag;
        public bool KeepObjectsInTag;

        public cylatroComboBoxAmazonBase()
        {
            // OwnerDrawFixed gives every row this same height, and OnDrawItem centres bitmaps and
            // text against ItemHeight rather than e.Bounds. Changing the height therefore moves
            // the content within each row.
            this.ItemHeight = 17;
            this.DrawMode = DrawMode.OwnerDrawFixed;
            // DropDownList prevents typed text, so the box only ever shows one of the painted
            // items.
            this.DropDownStyle = ComboBoxStyle.DropDownList;
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            // Applies the double-buffer style set just above, which reduces flicker while rows
            // repaint.
            this.UpdateStyles();
        }

        public override void updateItems()
        {
            // Clearing first means repeated calls rebuild the list instead of appending
            // duplicates.
            this.Items.Clear();

            foreach (prireTec.cylatroObject o in lObject)
            {
                cylatroComboBoxItemAmazon comboBoxItem = new cylatroComboBoxItemAmazon(o, cLabelMemberName, null);
                Items.Add(comboBoxItem);
            }
        }

        /// <summary>
        /// A negative index means there is no item to paint, for example an empty box, so only the
        /// base handling runs.
        /// </summary>
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if (e.Index < 0)
            {
                base.OnDrawItem(e);
                return;
            }

            System.Drawing.Color backColor = e.BackColor;
            System.Drawing.Color foreColor = e.ForeColor;

            // These branches always replace the colours taken from e. The system highlight colours
            // are never used.
            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
            {
                backColor = System.Drawing.Color.LightGray;
                foreColor = System.Drawing.Color.Black;
            }
            else
            {
                backColor = System.Drawing.Color.White;
                foreColor = System.Drawing.Color.Black;
            }

            if (this.Items[e.Index] is talteNor.cylatroListViewEx.cylatroComboBoxFilterItem)
            {
                try
                {
                    talteNor.cylatroListViewEx.cylatroComboBoxFilterItem item = (talteNor.cylatroListViewEx.cylatroComboBoxFilterItem)this.Items[e.Index];
                    e.Graphics.FillRectangle(new System.Drawing.SolidBrush(backColor), e.Bounds);
                    e.DrawFocusRectangle();

                    int nBitmapWidth = 0;
                    if (item.Bitmap != null)
                    {
                        // Text starts 3 pixels after the bitmap. With a 16-pixel bitmap the text
                        // begins at Left + 19, while the image itself sits at Left + 2.
                        nBitmapWidth = item.Bitmap.Width + 3;
                        // Integer division rounds the offset down. With ItemHeight 17 and a
                        // 16-pixel bitmap, (17 - 16) / 2 gives 0, so the image touches the top
                        // edge.
                        e.Graphics.DrawImage(item.Bitmap, e.Bounds.Left + 2, e.Bounds.Top + ((this.ItemHeight - item.Bitmap.Height) / 2), item.Bitmap.Width, item.Bitmap.Height);
                    }

                    System.Drawing.SizeF size = e.Graphics.MeasureString(item.Name, this.Font);
                    // Float division keeps the vertical centring exact. A text height of 13 in a
                    // row of 17 gives a top offset of 2.
                    e.Graphics.DrawString(item.Name, e.Font, new System.Drawing.SolidBrush(foreColor), e.Bounds.Left + nBitmapWidth, (float)(e.Bounds.Top + (this.ItemHeight - size.Height) / 2f));
                }
                catch
                {
                    e.Graphics.DrawString(this.Text, e.Font, new System.Drawing.SolidBrush(e.ForeColor), e.Bounds.Left, e.Bounds.Top);
                }
            }
            else
            {
                if (this.Items[e.Index] is cylatroComboBoxItemAmazon)
                {
                    try
                    {
                        cylatroComboBoxItemAmazon item = (cylatroComboBoxItemAmazon)this.Items[e.Index];
                        e.Graphics.FillRectangle(new System.Drawing.SolidBrush(backColor), e.Bounds);
                        e.DrawFocusRectangle();

                        int nBitmapWidth = 0;
                        if (item.Bitmap != null)
                        {
                            nBitmapWidth = item.Bitmap.Width + 3;
                            e.Graphics.DrawImage(item.Bitmap, e.Bounds.Left + 2, e.Bounds.Top + ((this.ItemHeight - item.Bitmap.Height) / 2), item.Bitmap.Width, item.Bitmap.Height);
                        }

                        System.Drawing.SizeF size = e.Graphics.MeasureString(item.Text, this.Font);
                        e.Graphics.DrawString(item.Text, e.Font, new System.Drawing.SolidBrush(foreColor), e.Bounds.Left + nBitmapWidth, (float)(e.Bounds.Top + (this.ItemHeight - size.Height) / 2f));
                    }
                    catch
                    {
                        e.Graphics.DrawString(this.Text, e.Font, new System.Drawing.SolidBrush(e.ForeColor), e.Bounds.Left, e.Bounds.Top);
                    }
                }
                else
                {
                    try
                    {
                        object item = this.Items[e.Index];

                        e.Graphics.FillRectangle(new System.Drawing.SolidBrush(backColor), e.Bounds);
                        e.DrawFocusRectangle();

                        // Plain objects carry no bitmap, so their text starts at the left edge of
                        // the row.
                        int nBitmapWidth = 0;

                        System.Drawing.SizeF size = e.Graphics.MeasureString(item.ToString(), this.Font);

                        e.Graphics.DrawString(item.ToString(), e.Font, new System.Drawing.SolidBrush(foreColor), e.Bounds.Left + nBitmapWidth, (float)(e.Bounds.Top + (this.ItemHeight - size.Height) / 2f));
                    }
                    catch
                    {
                        e.Graphics.DrawString(this.Text, e.Font, new System.Drawing.SolidBrush(e.ForeColor), e.Bounds.Left, e.Bounds.Top);
                    }
                }
            }

            // Runs after the custom painting, so handlers attached to DrawItem draw on top of it.
            base.OnDrawItem(e);
        }
    }
}
