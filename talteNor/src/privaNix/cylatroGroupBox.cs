/*
 * A GroupBox that paints its own rectangular frame and an optional translucent overlay from its
 * Paint handler. Changes to Text or Font remeasure the caption, and the paint code uses that width
 * to leave a gap in the top edge for the title. Border color and width are the only state written
 * and read through ISerializable.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization;


namespace privaNix
{
    [ToolboxItem(false)]
    public class cylatroGroupBox : GroupBox, ISerializable
    {
        private IContainer components;

        #region schöne Groupbox-Styles mit folgenden Properties
        private Color cBorderColor;
        private int nBorderWidth;
        /// <summary>
        /// Recreated on every text measurement with a width tied to the caption height; the old pen
        /// is disposed first.
        /// </summary>
        private Pen linePen;
        /// <summary>
        /// Stays empty until Text or Font changes, so before that the right part of the top edge
        /// starts at x = 2.
        /// </summary>
        private SizeF sizeOfText;
        private bool bOverlayVisible;
        #endregion

        #region clean up 
        /// <summary> 
        /// Die verwendeten Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = AutoScaleMode.Font;
        }
        #endregion

        #endregion

        #region public methods
        /// <summary>
        /// AutoScaleMode-Eigenschaft ermöglicht schnellen Zugriff auf die Eigenschaft 
        /// AutoScaleMode der Basisklasse. WindowsForm-Designer im Visual Studio 2015 (v14.0) 
        /// findet die Basisklasse-Eigenschaft nicht, erstellt keine Eigenschaft für 
        /// AutoScaleMode im Code-Designer und setzt somit AutoScaleMode immer auf 
        /// den Standard (Font)
        /// </summary>
        public AutoScaleMode AutoScaleMode { get; set; }

        public Color BorderColor
        {
            get { return cBorderColor; }
            set { this.cBorderColor = value; }
        }

        public int BorderWidth
        {
            get { return nBorderWidth; }
            set { this.nBorderWidth = value; }
        }

        /// <summary>
        /// Farbe der Abdeckung, die bei <see cref="OverlayVisible"/> über der Gruppe liegt.
        /// </summary>
        public Color OverlayBackColor { get; set; } = Color.Black;

        /// <summary>
        /// Deckkraft der Abdeckung in Prozent.
        /// </summary>
        public float OverlayOpacity { get; set; } = 50;

        public bool OverlayVisible
        {
            get { return bOverlayVisible; }
            set
            {
                bOverlayVisible = value;
                Invalidate();
            }
        }

        #endregion
        #region ctors
        public cylatroGroupBox()
        {
            BorderColor = Color.Black;
            BorderWidth = 3;

            // The control handles its own Paint event, so drawing happens after the base painting
            // within the same paint cycle.
            this.Paint += new PaintEventHandler(cylatroGroupBox_Paint);
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.DoubleBuffered = true;
            // UserPaint with AllPaintingInWmPaint and double buffering makes the control draw
            // itself in one buffered pass, which keeps the frame and overlay from flickering.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
        }

        void cylatroGroupBox_Paint(object sender, PaintEventArgs e)
        {
            // The frame is drawn only when the color differs from Color.White.
            if (cBorderColor != Color.White)
            {
                Graphics g = e.Graphics;
                Pen p = new Pen(this.cBorderColor, nBorderWidth);

                GroupBox origGrpBox = (GroupBox)sender;

                Rectangle rect = new Rectangle(0, 0, origGrpBox.Width, origGrpBox.Height);
                // Every line sits at y = 5 or along the bottom and right edges, two pixels in. The
                // top edge is split into a stub from 0 to 9 and a segment from the text width plus
                // 2 to the right edge. For example, with a width of 200 and a text width of 60,
                // that segment runs from x = 62 to 198.
                g.DrawLine(p, 0, 5, 0, rect.Height - 2);
                g.DrawLine(p, 0, 5, 9, 5);
                g.DrawLine(p, sizeOfText.Width + 2f, 5f, rect.Width - 2, 5f);
                g.DrawLine(p, rect.Width - 2, 5, rect.Width - 2, rect.Height - 2);
                g.DrawLine(p, rect.Width - 2, rect.Height - 2, 0, rect.Height - 2);
                p.Dispose();

            }

            if (bOverlayVisible)
            {
                // Opacity is clamped to 0–100 and scaled to an alpha of 0–255. A value of 50 gives
                // 12750 / 100 = 127.5, and the int cast truncates that to 127.
                int alpha = (int)(255 * Math.Max(0f, Math.Min(100f, OverlayOpacity)) / 100);
                using (var brush = new SolidBrush(Color.FromArgb(alpha, OverlayBackColor)))
                {
                    e.Graphics.FillRectangle(brush, ClientRectangle);
                }
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            CalculateTextSize();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            CalculateTextSize();
        }

        protected void CalculateTextSize()
        {
            // A temporary Graphics is used only for measuring and is released right away by using.
            using (Graphics g = this.CreateGraphics())
            {
                sizeOfText = g.MeasureString(this.Text, this.Font);
            }
            if (this.linePen != null) this.linePen.Dispose();
            // The pen width is 10 percent of the text height, so a caption 20 pixels high gives a
            // width of 2.
            this.linePen = new Pen(Color.FromArgb(86, 136, 186), sizeOfText.Height * 0.1f);
        }

        /// <summary>
        /// Chaining to this() subscribes the paint handler and sets the styles first, and then the
        /// stored values replace the default color and width.
        /// </summary>
        public cylatroGroupBox(SerializationInfo info, StreamingContext ctxt) : this()
        {
            BorderColor = (Color)info.GetValue("BorderColor", typeof(Color));
            BorderWidth = (int)info.GetValue("BorderWidth", typeof(int));
        }

        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            // These keys must match the ones read in the deserialization constructor.
            info.AddValue("BorderColor", this.BorderColor);
            info.AddValue("BorderWidth", this.BorderWidth);
        }
        #endregion
    }
}
