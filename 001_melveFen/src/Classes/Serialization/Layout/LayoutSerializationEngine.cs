using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using lanvaFen;

namespace melveFen.Classes.Serialization.Layout
{
    /// <summary>
    /// Keeps the layout of a form under a name as the user's settings (<see cref="SettingsStore" />, <see cref="NodePath.Settings" />):
    /// its position and size, as the first commit's <c>FormLayoutSerializer</c> takes them.
    /// </summary>
    public sealed class LayoutSerializationEngine
    {
        public static LayoutSerializationEngine Instance { get; } = new LayoutSerializationEngine();

        /// <summary>Saves the position and size of <paramref name="form" /> under <paramref name="name" />.</summary>
        public void Serialize(string name, Form form)
        {
            SettingsStore.Write(Schluessel(name), string.Join(";", new[] { form.Left, form.Top, form.Width, form.Height }.Select(wert => wert.ToString(CultureInfo.InvariantCulture))), NodePath.Settings);
        }

        /// <summary>
        /// Restores the position and size saved under <paramref name="name" />; only when the whole saved rectangle lies on the
        /// virtual screen, so a form never opens off screen.
        /// </summary>
        public void Deserialize(string name, Form form)
        {
            string[] werte = SettingsStore.Read(Schluessel(name), NodePath.Settings).Split(';');
            if (werte.Length != 4 || !werte.All(wert => int.TryParse(wert, NumberStyles.Integer, CultureInfo.InvariantCulture, out _)))
            {
                return;
            }

            int[] zahlen = werte.Select(wert => int.Parse(wert, CultureInfo.InvariantCulture)).ToArray();
            var bereich = new Rectangle(zahlen[0], zahlen[1], zahlen[2], zahlen[3]);
            if (SystemInformation.VirtualScreen.Contains(bereich))
            {
                form.StartPosition = FormStartPosition.Manual;
                form.Location = bereich.Location;
                form.Size = bereich.Size;
            }
        }

        private static string Schluessel(string name) => "Layout." + name;
    }
}
