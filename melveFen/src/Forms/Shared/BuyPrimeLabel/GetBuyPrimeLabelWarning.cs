using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Text.RegularExpressions;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.Dialog;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using melveFen.Forms.Versandverwaltung.Resources;

namespace melveFen.Forms.Shared.BuyPrimeLabel
{
    /// <summary>
    /// Klasse, die eine Nachfrage für Ausdruecklicher-Label-Kauf stellt, wenn diese sich über eine gewisse Höhe von Geld erstreckt.
    /// </summary>
    [SuppressMessage("ReSharper", "InconsistentNaming")]
    public class GetBuyPrimeLabelWarning
    {
        /// <summary>
        /// Zeigt ein spezifisches Dialog an, um den User nach weiteren Eingaben zu fragen welche im Dialog implementiert sind.
        /// </summary>
        public static DialogResult GetWarning(string messageContent)
        {
            // The pattern needs at least one digit, then any single character, then at least one
            // digit. For example, "12.50" matches. A single-digit amount with nothing after it,
            // such as "5", is not found.
            Regex regex = new Regex(@"[0-9]+.{1}[0-9]+");
            MatchCollection matches = regex.Matches(messageContent);

            // The message must contain at least two such numbers, or indexing matches throws
            // ArgumentOutOfRangeException. The first number is the configured maximum.
            double zConfigAuskunftbetrag = double.Parse(matches[0].Value, style: NumberStyles.Any, provider: CultureInfo.InvariantCulture);
            // The second number is the cost of the chosen label. For example, "...12.50...19.90"
            // gives 12.5 and 19.9.
            double gewaehlterPrimelabelBetrag = double.Parse(matches[1].Value, style: NumberStyles.Any, provider: CultureInfo.InvariantCulture);

            // The text resource is expected to hold the {0} and {1} placeholders: the maximum
            // first, the label cost second.
            string messageText = string.Format(VersandverwaltungResources.Ausdruecklicher_Label_Kauf_Wenn_Dieser_Ueber_Den_Maximal_Definierten_Betrag_liegt, zConfigAuskunftbetrag, gewaehlterPrimelabelBetrag);
            IMessageWindowService service = DiContainer.Instance.GetInstance<IMessageWindowService>();
            return service.ShowMessage(messageText, null, MessageBoxButton.YesNo, MessageBoxIcon.Question, false);
        }
    }
}
