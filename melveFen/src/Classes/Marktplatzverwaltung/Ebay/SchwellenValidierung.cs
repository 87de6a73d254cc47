/*
 * Compares one number against a fixed threshold in one of four comparison modes, returns the
 * comparison result and fills ErrorMessage with a German message when it does not hold.
 */
namespace melveFen.Classes.Marktplatzverwaltung.Ebay
{
    public class SchwellenValidierung
    {
        /// <summary>
        /// Public and mutable, so one instance can be checked again after the value changes; the
        /// mode and threshold stay fixed.
        /// </summary>
        public double dZuValidieren;
        private readonly SchwellenValidierungMethod _eSchwellenValidierungMethod;
        private readonly double dSchwelle;

        public SchwellenValidierung(SchwellenValidierungMethod eSchwellenValidierungMethod, double dSchwelle, double dZuValidieren = 0)
        {
            _eSchwellenValidierungMethod = eSchwellenValidierungMethod;
            this.dSchwelle = dSchwelle;
            this.dZuValidieren = dZuValidieren;
        }

        public string ErrorMessage { get; private set; }

        public bool Validate()
        {
            var isInvalid = false;
            string operatorText = null;
            // An enum value outside these four cases leaves the result false and operatorText
            // null, which string.Format renders as empty text.
            switch (_eSchwellenValidierungMethod)
            {
                case SchwellenValidierungMethod.Groesser:
                    isInvalid = dZuValidieren > dSchwelle;
                    operatorText = "größer";
                    break;
                case SchwellenValidierungMethod.Kleiner:
                    isInvalid = dZuValidieren < dSchwelle;
                    operatorText = "kleiner";
                    break;
                case SchwellenValidierungMethod.GroesserGleich:
                    isInvalid = dZuValidieren >= dSchwelle;
                    operatorText = "größer oder gleich";
                    break;
                case SchwellenValidierungMethod.KleinerGleich:
                    isInvalid = dZuValidieren <= dSchwelle;
                    operatorText = "kleiner oder gleich";
                    break;

            }

            // Set only when the comparison is false, NaN included, and never cleared. Example:
            // Groesser, threshold 5, value 3 returns false with "größer 5".
            if (isInvalid == false)
            {
                ErrorMessage = string.Format("Fehler: Zahl muss {0} {1} sein.", operatorText, dSchwelle);
            }
            return isInvalid;
        }
    }

}
