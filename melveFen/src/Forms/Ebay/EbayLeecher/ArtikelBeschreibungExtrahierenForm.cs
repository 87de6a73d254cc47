/*
 * Collects what the listing import needs to cut descriptions out of listings: the start and end
 * texts, whether the source text begins or ends with the description, and whether existing
 * descriptions are replaced. All of these are read and set through properties. The form extracts
 * nothing itself: each button is tied to a public cylatroAction, so the owner subscribes to those
 * actions and reads the properties when one is fired. After a preview, the owner decides through
 * SetAnwendenEnabled whether the two apply buttons become usable.
 */
using System.Drawing;
using System.Windows.Forms;
using melveFen.Forms.Ebay.EbayLeecher.Resources;
using privaNix;
using talteNor.Actions;
using T = talteNor.Properties.Resources;

namespace melveFen.Forms.Ebay.EbayLeecher
{
    /// <summary>
    /// The listing import's window for cutting the article descriptions out of the listings: the first and last words of
    /// the description (or the source text just before and after it), each marked in the selected listing, a preview and
    /// applying it, plain or on the source text. Its texts are the first commit's (034 <c>ArtikelBeschreibungExtrahierenForm_*</c>).
    /// </summary>
    public class ArtikelBeschreibungExtrahierenForm : cylatroDialog
    {
        /// <summary>
        /// Multiline and docked to fill, so a start text spanning several lines of the listing can
        /// be entered, and the box grows with its table cell.
        /// </summary>
        private readonly TextBox _anfang = new TextBox { Name = "tbAnfang", Dock = DockStyle.Fill, Multiline = true };
        private readonly TextBox _ende = new TextBox { Name = "tbEnde", Dock = DockStyle.Fill, Multiline = true };
        private readonly CheckBox _startetMit = new CheckBox { Name = "cbStartetMit", AutoSize = true, Text = T.ArtikelBeschreibungExtrahierenForm_ApplyControlDependencies_Quelltext_vor_Artikelbeschreibung };
        private readonly CheckBox _endetMit = new CheckBox { Name = "cbEndetMit", AutoSize = true, Text = T.ArtikelBeschreibungExtrahierenForm_ApplyControlDependencies_Quelltext_nach_Artikelbeschreibung };
        private readonly CheckBox _ueberschreiben = new CheckBox { Name = "cbUeberschreiben", AutoSize = true, Text = "Vorhandene Artikelbeschreibungen überschreiben" };
        /// <summary>
        /// Both apply buttons start disabled; only SetAnwendenEnabled, through their actions,
        /// changes that.
        /// </summary>
        private readonly Button _anwendenPlain = new Button { Name = "btnAnwendenPlain", AutoSize = true, Text = "Anwenden", Enabled = false };
        private readonly Button _anwendenSource = new Button { Name = "btnAnwendenSource", AutoSize = true, Text = "Anwenden (Quelltext)", Enabled = false };

        public ArtikelBeschreibungExtrahierenForm()
        {
            Name = "ArtikelBeschreibungExtrahierenForm";
            Text = T.ArtikelBeschreibungExtrahierenForm_ApplyControlDependencies_Anfang_Artikelbeschreibung_;
            MinimumSize = new Size(640, 420);
            Size = MinimumSize;

            // These six buttons are kept in locals only: after binding, the owner reaches them
            // through their actions alone.
            var anzeigenAnfangPlain = new Button { Name = "btnAnfangPlain", AutoSize = true, Text = T.ArtikelBeschreibungExtrahierenForm_ApplyControlDependencies_Ange_bot_anzeigen___ };
            var anzeigenAnfangSource = new Button { Name = "btnAnfangSource", AutoSize = true, Text = T.ArtikelBeschreibungExtrahierenForm_ApplyControlDependencies__Quelltext_anzeigen___ };
            var anzeigenEndePlain = new Button { Name = "btnEndePlain", AutoSize = true, Text = T.ArtikelBeschreibungExtrahierenForm_ApplyControlDependencies_Angebot_an_zeigen___ };
            var anzeigenEndeSource = new Button { Name = "btnEndeSource", AutoSize = true, Text = T.ArtikelBeschreibungExtrahierenForm_ApplyControlDependencies_Quell_text_anzeigen___ };
            var vorschauPlain = new Button { Name = "btnVorschauPlain", AutoSize = true, Text = "Vorschau" };
            var vorschauSource = new Button { Name = "btnVorschauSource", AutoSize = true, Text = "Vorschau (Quelltext)" };
            // One ToolTip serves the five buttons given a hint; the source preview button gets
            // none.
            var tooltip = new ToolTip();
            tooltip.SetToolTip(vorschauPlain, T.ArtikelBeschreibungExtrahierenForm_InitializeButtons_Hier_wird_anhand_Ihrer_Eingaben_eine_Vorschau_der_extrahierten_Artikelbeschreibung_angezeigt_);
            tooltip.SetToolTip(anzeigenAnfangPlain, ArtikelBeschreibungResources.String_Anfang_Makieren);
            tooltip.SetToolTip(anzeigenAnfangSource, ArtikelBeschreibungResources.String_Quelltext_Markieren);
            tooltip.SetToolTip(anzeigenEndePlain, ArtikelBeschreibungResources.String_Ende_Markieren);
            tooltip.SetToolTip(anzeigenEndeSource, ArtikelBeschreibungResources.String_Quelltext_Ende_Markieren);

            // Column 0 takes all width left over (100 percent) for the labels and text boxes, and
            // column 1 sizes itself to the button stacks. Rows 0 to 3 alternate label and text
            // box, and row 4 holds the options and the preview and apply buttons.
            var layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 5 };
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            layout.Controls.Add(new Label { AutoSize = true, Text = T.ArtikelBeschreibungExtrahierenForm_ApplyControlDependencies_Anfang_Artikelbeschreibung_ }, 0, 0);
            layout.Controls.Add(_anfang, 0, 1);
            layout.Controls.Add(Stapel(anzeigenAnfangPlain, anzeigenAnfangSource, _startetMit), 1, 1);
            layout.Controls.Add(new Label { AutoSize = true, Text = T.ArtikelBeschreibungExtrahierenForm_ApplyControlDependencies_Ende_Artikelbeschreibung_ }, 0, 2);
            layout.Controls.Add(_ende, 0, 3);
            layout.Controls.Add(Stapel(anzeigenEndePlain, anzeigenEndeSource, _endetMit), 1, 3);
            // Placed in column 0, so this row's buttons sit below the start and end boxes rather
            // than beside them.
            layout.Controls.Add(Stapel(_ueberschreiben, vorschauPlain, vorschauSource, _anwendenPlain, _anwendenSource), 0, 4);
            Controls.Add(layout);

            // The action properties are created by their initializers, which run before this
            // constructor body, so they already exist when the buttons are bound here.
            AnzeigenAnfangPlain.Bind(anzeigenAnfangPlain);
            AnzeigenAnfangSource.Bind(anzeigenAnfangSource);
            AnzeigenEndePlain.Bind(anzeigenEndePlain);
            AnzeigenEndeSource.Bind(anzeigenEndeSource);
            VorschauPlain.Bind(vorschauPlain);
            VorschauSource.Bind(vorschauSource);
            AnwendenPlain.Bind(_anwendenPlain);
            AnwendenSource.Bind(_anwendenSource);
        }

        /// <summary>
        /// Stacks the controls top to bottom in argument order; AutoSize lets the auto-sized table
        /// column take the panel's width.
        /// </summary>
        private static FlowLayoutPanel Stapel(params Control[] controls)
        {
            var panel = new FlowLayoutPanel { AutoSize = true, Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown };
            panel.Controls.AddRange(controls);
            return panel;
        }

        public cylatroAction<object> AnzeigenAnfangPlain { get; } = new cylatroAction<object>();
        public cylatroAction<object> AnzeigenAnfangSource { get; } = new cylatroAction<object>();
        public cylatroAction<object> AnzeigenEndePlain { get; } = new cylatroAction<object>();
        public cylatroAction<object> AnzeigenEndeSource { get; } = new cylatroAction<object>();
        public cylatroAction<object> VorschauPlain { get; } = new cylatroAction<object>();
        public cylatroAction<object> VorschauSource { get; } = new cylatroAction<object>();
        public cylatroAction<object> AnwendenPlain { get; } = new cylatroAction<object>();
        public cylatroAction<object> AnwendenSource { get; } = new cylatroAction<object>();

        public string AnfangText
        {
            get => _anfang.Text;
            set => _anfang.Text = value;
        }

        public string EndeText
        {
            get => _ende.Text;
            set => _ende.Text = value;
        }

        /// <summary>The source text starts with the description: nothing before it is searched.</summary>
        public bool QuelltextStartetMitBeschreibung
        {
            get => _startetMit.Checked;
            set => _startetMit.Checked = value;
        }

        /// <summary>The source text ends with the description: nothing after it is searched.</summary>
        public bool QuelltextEndetMitBeschreibung
        {
            get => _endetMit.Checked;
            set => _endetMit.Checked = value;
        }

        public bool VorhandeneArtikelBeschreibungenUeberschreiben
        {
            get => _ueberschreiben.Checked;
            set => _ueberschreiben.Checked = value;
        }

        /// <summary>Applying is offered after a preview succeeded.</summary>
        public void SetAnwendenEnabled(bool enabled)
        {
            // This switches the actions, not the buttons, so the apply buttons follow whatever
            // Bind ties them to; both are always set to the same value.
            AnwendenPlain.Enabled = enabled;
            AnwendenSource.Enabled = enabled;
        }
    }
}
