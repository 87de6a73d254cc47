/*
 * Shows the values of one price in a single right-aligned column whose rows line up with the offer
 * list's row labels, and refills every value label whenever DataSource is set.
 */
namespace melveFen.Forms.Marktplatzverwaltung.WeitereVerkaufskanäle.Angebote.Forms
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using melveFen.Forms.Marktplatzverwaltung.WeitereVerkaufskanäle.DataSource;
    using privaNix;

    /// <summary>
    /// One column of the offer list's price details: beside the list's row labels (current price, last sent price,
    /// quantity, time of the last sending) the values of one price of the chosen offer; a value not known stays empty.
    /// </summary>
    [ToolboxItem(false)]
    public class ScxPreisdetailControl : cylatroUserControl
    {
        private OfferPriceDetailDataSource _dataSource;

        private TableLayoutPanel tlpWerte;
        private Label lblEmpty;
        private Label lblCurrentPrice;
        private Label lblLastPrice;
        private Label lblQuantity;
        private Label lblLastPriceDate;

        public ScxPreisdetailControl()
        {
            this.InitializeComponent();
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public OfferPriceDetailDataSource DataSource
        {
            get
            {
                return this._dataSource;
            }

            set
            {
                this._dataSource = value;
                var preis = value?.PriceDetailEntity;
                // Betrag formats the amount with two decimals and group separators in the current
                // culture and appends the currency; for 1234.5 and "EUR" that gives "1,234.50 EUR"
                // under en-US, and a null currency leaves "1,234.50" after TrimEnd.
                this.lblCurrentPrice.Text = Betrag(preis?.CurrentPrice, value?.Waehrung);
                this.lblLastPrice.Text = Betrag(preis?.LastPrice, value?.Waehrung);
                this.lblQuantity.Text = preis?.Quantity.ToString() ?? string.Empty;
                // The time is converted from UTC to local time and shown as short date and time
                // ("g"); no price or no date gives an empty text.
                this.lblLastPriceDate.Text = preis?.LastPriceDateUtc?.ToLocalTime().ToString("g") ?? string.Empty;
            }
        }

        private static string Betrag(decimal? betrag, string waehrung)
        {
            return betrag.HasValue ? (betrag.Value.ToString("N2") + " " + waehrung).TrimEnd() : string.Empty;
        }

        /// <summary>
        /// The first row holds an empty label and takes all spare height, so the four values sit in
        /// the auto-sized rows below it.
        /// </summary>
        private void InitializeComponent()
        {
            this.tlpWerte = new TableLayoutPanel();
            this.lblEmpty = new Label();
            this.lblCurrentPrice = new Label();
            this.lblLastPrice = new Label();
            this.lblQuantity = new Label();
            this.lblLastPriceDate = new Label();
            this.tlpWerte.SuspendLayout();
            this.SuspendLayout();

            // tlpWerte: the rows of the list's labels (SCXAngeboteControl.tlpPreisDetailLabels)
            this.tlpWerte.AutoSize = true;
            this.tlpWerte.ColumnCount = 1;
            this.tlpWerte.ColumnStyles.Add(new ColumnStyle());
            this.tlpWerte.Controls.Add(this.lblEmpty, 0, 0);
            this.tlpWerte.Controls.Add(this.lblCurrentPrice, 0, 1);
            this.tlpWerte.Controls.Add(this.lblLastPrice, 0, 2);
            this.tlpWerte.Controls.Add(this.lblQuantity, 0, 3);
            this.tlpWerte.Controls.Add(this.lblLastPriceDate, 0, 4);
            this.tlpWerte.Dock = DockStyle.Fill;
            this.tlpWerte.Location = new Point(0, 0);
            this.tlpWerte.Name = "tlpWerte";
            this.tlpWerte.RowCount = 6;
            this.tlpWerte.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlpWerte.RowStyles.Add(new RowStyle());
            this.tlpWerte.RowStyles.Add(new RowStyle());
            this.tlpWerte.RowStyles.Add(new RowStyle());
            this.tlpWerte.RowStyles.Add(new RowStyle());
            this.tlpWerte.RowStyles.Add(new RowStyle());
            this.tlpWerte.TabIndex = 0;

            foreach (var label in new[] { this.lblEmpty, this.lblCurrentPrice, this.lblLastPrice, this.lblQuantity, this.lblLastPriceDate })
            {
                label.AutoSize = true;
                label.Dock = DockStyle.Fill;
                label.TextAlign = ContentAlignment.MiddleRight;
            }

            this.lblEmpty.Name = "lblEmpty";
            this.lblEmpty.Text = "  ";
            this.lblCurrentPrice.Margin = new Padding(3, 3, 3, 0);
            this.lblCurrentPrice.Name = "lblCurrentPrice";
            this.lblLastPrice.Name = "lblLastPrice";
            this.lblQuantity.Name = "lblQuantity";
            this.lblLastPriceDate.Name = "lblLastPriceDate";

            // ScxPreisdetailControl
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.tlpWerte);
            this.Name = "ScxPreisdetailControl";
            this.Size = new Size(110, 68);
            this.tlpWerte.ResumeLayout(false);
            this.tlpWerte.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
