using System;
using System.Windows.Forms;
using System.Drawing;

namespace talteNor.cylatroListViewEx
{
    /// <summary>
    /// Manager für die cylatroListViewExToolTip, welcher einen Tooltip mit dem angegebenen Text anzeigt.
    /// </summary>
    static class cylatroListViewExToolTipManager
    {

        /// <summary>
        /// Zeigt einen Tooltip mit dem angegebenen Text an.
        /// </summary>
        /// <param name="cText">Der Text der angezeigt werden soll.</param>
        /// <param name="oControl">Das Control im welchen hover der Tooltip angezeigt werden soll</param>
        /// <param name="nDuration">Die Dauer in Millisekunden des angezeigten Tooltips als int.</param>
        /// <param name="oPoint">Eine Gültige Point</param>
        /// <param name="oImage">Optionales Bild des Tooltips</param>
        public static void Show(string cText, Control oControl, Point oPoint, int nDuration, Image oImage = null)
        {
            // A new tooltip instance is created on every call and is never disposed here.
            cylatroListViewExToolTip oToolTip = new cylatroListViewExToolTip();
            oToolTip.ShowAlways = false;
            oToolTip.ReshowDelay = 500;
            oToolTip.AutoPopDelay = 5000;
            oToolTip.InitialDelay = 1000;

            if (oImage != null)
            {
                oToolTip.ToolTipImage = oImage;
            }
            // SetToolTip also registers the text for hover, so the control keeps showing it after
            // the timed Show ends.
            oToolTip.SetToolTip(oControl, cText);
            oToolTip.Show(cText, oControl, oPoint, nDuration);
        }
    }


    /// <summary>
    /// Abgewandelte Form der ToolTips um die Auflösung und die Unschärfe zu beseitigen
    /// </summary>
    public class cylatroListViewExToolTip : ToolTip
    {
        private const int BORDER_THICKNESS = 2;
        private const int PADDING = 6;

        private System.Drawing.StringFormat myTextFormat = new System.Drawing.StringFormat();
        private Rectangle myImageRectangle = new Rectangle();
        private Rectangle myTextRectangle = new Rectangle();
        private Rectangle myToolTipRectangle = new Rectangle();
        private Brush myBackColorBrush = new SolidBrush(Color.White);
        private Brush myTextBrush = new SolidBrush(Color.Black);
        private Brush oBorderBrush = new SolidBrush(Color.Blue);
        private static Font myFont = new Font("Arial", 8);

        private Size oSize = new Size(200, 60);

        private int nImageWidth = 15;

        private Image oImage = mellaRel.Properties.Resources.jtlicon;

        public Image ToolTipImage
        {
            get
            {
                return oImage;
            }
            set
            {
                oImage = value;
            }
        }

        /// <summary>
        /// Owner drawing uses the Popup and Draw handlers below; IsBalloon is set afterwards.
        /// </summary>
        public cylatroListViewExToolTip()
            : base()
        {
            this.OwnerDraw = true;
            this.myTextFormat.FormatFlags = StringFormatFlags.LineLimit;
            this.myTextFormat.Alignment = StringAlignment.Near;
            this.myTextFormat.LineAlignment = StringAlignment.Center;
            this.myTextFormat.Trimming = StringTrimming.None;
            this.Popup += new PopupEventHandler(CustomizedToolTip_Popup);
            this.Draw += new DrawToolTipEventHandler(CustomizedToolTip_Draw);
            this.IsBalloon = true;
        }

        private void CustomizedToolTip_Popup(object sender, PopupEventArgs e)
        {
            try
            {
                if (this.OwnerDraw)
                {
                    // Every tooltip gets the fixed 200x60 size, and the image area becomes square
                    // with the tooltip height, so longer text is cut by LineLimit.
                    e.ToolTipSize = this.oSize;
                    this.nImageWidth = this.oSize.Height;
                }
            }
            catch(Exception)
            { }
        }

        private void CustomizedToolTip_Draw(object sender, DrawToolTipEventArgs e)
        {
            try
            {
                e.Graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;

                myToolTipRectangle.Size = e.Bounds.Size;

                //TOOL TIP ERHAELT BORDER
                e.Graphics.FillRectangle(oBorderBrush, myToolTipRectangle);

                //INFLATE IMAGE RECTANGLE
                myImageRectangle = Rectangle.Inflate(myToolTipRectangle, -BORDER_THICKNESS, -BORDER_THICKNESS);

                //FILL THE IMAGE RECTANGLE WITH BACK COLOR
                e.Graphics.FillRectangle(myBackColorBrush, myImageRectangle);

                Image oImage = this.oImage;

                //DETECT .NET IMAGE
                if (oImage != null)
                {
                    myImageRectangle.Width = nImageWidth;
                    //SET THE TEXT RECTANGLE WIDTH AFTER SETTING THE IMAGE RECTANGLE WIDTH                   
                    myTextRectangle = new Rectangle(myImageRectangle.Right, myImageRectangle.Top, myToolTipRectangle.Width - myImageRectangle.Right - BORDER_THICKNESS, myImageRectangle.Height);
                    myTextRectangle.Location = new Point(myImageRectangle.Right, myImageRectangle.Top);

                    //FILL THE TEXT RECTANGLE WITH BACKCOLOR TO MAKE IT MORE READABLE
                    e.Graphics.FillRectangle(myBackColorBrush, myTextRectangle);

                    //DRAW THE IMAGE
                    e.Graphics.DrawImage(oImage, myImageRectangle);

                    //DRAW THE TEXT
                    e.Graphics.DrawString(e.ToolTipText, myFont, myTextBrush, myTextRectangle, myTextFormat);
                }
                else
                {
                    e.Graphics.DrawString(e.ToolTipText, myFont, myTextBrush, myImageRectangle, myTextFormat);
                }
            }
            catch (Exception)
            {
            }
        }

        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing)
                {
                    //.NET OBJECTS AREN'T ALLWAYS DISPOSED PROMPLTY BY THE SYSTEM
                    if (myFont != null)
                    {
                        myFont.Dispose();
                    }
                    if (myTextBrush != null)
                    {
                        myTextBrush.Dispose();
                    }
                    if (myBackColorBrush != null)
                    {
                        myBackColorBrush.Dispose();
                    }
                    if (this.oBorderBrush != null)
                    {
                        oBorderBrush.Dispose();
                    }
                    if (myTextFormat != null)
                    {
                        myTextFormat.Dispose();
                    }
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

    }
}
