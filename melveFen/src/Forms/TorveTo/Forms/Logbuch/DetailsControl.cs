/*
 * Shows one log item: its timestamp, log level and sender in labels and its message in a read-only
 * multiline text box. The constructor binds the datasource fields to four public properties, and
 * those properties store their values directly in the controls' text, parsing the text back on
 * read. InitializeComponent has to run before the bindings and the localization because both use
 * the controls it creates.
 */
using System.ComponentModel;

using melveFen.Forms.TorveTo.Models.Logbuch;
using prireTec.classes.solsaTec.FulfillmentNetwork.cylatroFulfillmentlogBase;


using CYLATRO.Framework.UI.WPF.Mvvm.Abstractions;

using melveFen.Properties;
using System;
using System.Windows.Forms;
using System.Globalization;

namespace melveFen.Forms.TorveTo.Forms.Logbuch
{
    public partial class DetailsControl : DetailsControlBase<CylatroFuflillmentLogItem>
    {
        public DetailsControl()
        {
            // The labels and the text box must exist before they are bound or their texts are
            // replaced.
            InitializeComponent();
            InitializeBindings();
            InitializeLocalizations();
        }

        private void InitializeBindings()
        {
            Binder.Bind(() => Datasource.Timestamp, () => Timestamp, lblDatumWert);
            Binder.Bind(() => Datasource.LogLevel, () => LogLevel, lblLogLevelWert);
            Binder.Bind(() => Datasource.Sender, () => Sender, lblMeldungVonWert);
            Binder.Bind(() => Datasource.Details, () => Meldung, txtMeldung);
        }


        #region *** Lokalisierungen ***

        /// <summary>
        /// Replaces the designer's texts with resource strings, including the placeholder texts of
        /// the two value labels.
        /// </summary>
        public void InitializeLocalizations()
        {
            grbAllgemein.Text = Resources.DetailsControl_GroupBoxAllgemein_Text;
            lblDatum.Text = Resources.DetailsControl_LabelDatum_Text;
            label2.Text = Resources.DetailsControl_Label2_Text;
            lblLogLevel.Text = Resources.DetailsControl_LabelLogLevel_Text;
            lblAufgabenTyp.Text = Resources.DetailsControl_LabelAufgabenTyp_Text;
            lblLogLevelWert.Text = Resources.DetailsControl_LabelLogLevelWert_Text;
            grbMeldung.Text = Resources.DetailsControl_GroupBoxMeldung_Text;
            lblMeldungVonWert.Text = Resources.DetailsControl_LabelMedlungVonWert_Text;
            lblMeldungVon.Text = Resources.DetailsControl_LabelMedlungVon_Text;
        }

        #endregion *** Lokalisierungen ***

        #region *** Property - Datenquelle Zugreifer ***

        /// <summary>
        /// Hidden keeps the designer from writing this value into InitializeComponent, since it is
        /// computed from label text.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DateTime Timestamp
        {
            get
            {
                // If parsing fails, TryParse leaves DateTime.MinValue. The setter writes the
                // invariant general format, which has no fractional seconds, so a value set and
                // read back loses its milliseconds.
                DateTime.TryParse(lblDatumWert.Text, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime valueToReturn);

                return valueToReturn;
            }
            set
            {
                lblDatumWert.Text = value.ToString(CultureInfo.InvariantCulture);
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public FulfillmentLogLevel LogLevel
        {
            get
            {
                // The parse ignores case, and if it fails the result is the enum's zero value.
                Enum.TryParse(lblLogLevelWert.Text, true, out FulfillmentLogLevel valueToReturn);

                return valueToReturn;
            }
            set
            {
                lblLogLevelWert.Text = value.ToString();
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string Sender
        {
            get { return lblMeldungVonWert.Text; }
            set { lblMeldungVonWert.Text = value; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string Meldung
        {
            get { return txtMeldung.Text; }
            set { txtMeldung.Text = value; }
        }

        #endregion
    }
}
