using System.Globalization;

namespace privaNix
{
    /// <summary>
    /// Prüft eine Eingabe nach ihrer <see cref="ValidationType"/> und meldet jeden Wechsel zwischen
    /// gültig und ungültig.
    /// </summary>
    public class cylatroValidation
    {
        public delegate void ValidationHandler(object sender, ValidationEventArgs e);

        public event ValidationHandler ValidationChange;

        private bool? bLetzteGueltig;

        public ValidationType Validation { get; set; } = ValidationType.None;

        /// <summary>Eine leere Eingabe ist ungültig.</summary>
        public bool Required { get; set; }

        /// <summary>Der gelesene Wert der letzten gültigen Eingabe (Zahlen mit Punkt).</summary>
        public string cParsedValue { get; private set; } = "";

        /// <summary>Prüft den Text; wahr, wenn er gültig ist.</summary>
        public bool validate(string cText)
        {
            string cFehler = Pruefe(cText ?? "");
            bool bGueltig = cFehler == null;
            if (bLetzteGueltig != bGueltig)
            {
                bLetzteGueltig = bGueltig;
                ValidationChange?.Invoke(this, new ValidationEventArgs(bGueltig, cFehler));
            }
            return bGueltig;
        }

        private string Pruefe(string cText)
        {
            string c = cText.Trim();
            if (c.Length == 0)
            {
                if (Required || Validation == ValidationType.NotEmpty || Validation == ValidationType.Empty)
                    return "Bitte geben Sie einen Wert ein.";
                cParsedValue = "";
                return null;
            }
            switch (Validation)
            {
                case ValidationType.Integer:
                case ValidationType.INTEGER:
                    int nWert;
                    if (!int.TryParse(c, NumberStyles.Integer, CultureInfo.CurrentCulture, out nWert))
                        return "Bitte geben Sie eine ganze Zahl ein.";
                    cParsedValue = nWert.ToString(CultureInfo.CurrentCulture);
                    return null;
                case ValidationType.GreaterZero:
                case ValidationType.GreaterEqualZero:
                case ValidationType.PositivDouble:
                case ValidationType.non_negative_or_empty:
                    decimal dWert;
                    if (!decimal.TryParse(c, NumberStyles.Number, CultureInfo.CurrentCulture, out dWert))
                        return "Bitte geben Sie eine Zahl ein.";
                    if (Validation == ValidationType.GreaterZero && dWert <= 0)
                        return "Die Zahl muss größer als 0 sein.";
                    if (dWert < 0)
                        return "Die Zahl darf nicht negativ sein.";
                    cParsedValue = dWert.ToString(CultureInfo.CurrentCulture);
                    return null;
                default:
                    cParsedValue = cText;
                    return null;
            }
        }
    }
}
