/*
 * Builds a template-aware HTML editor for a free field and keeps its coloring and folding current
 * while the user types. CreateTextControl places a FastColoredTextBox, bound two-way to the
 * field's StringValue, inside a bordered panel. That panel sits in a two-row table with an
 * optional description label and a link that opens an external HTML editor. On every text change,
 * FastColoredTextBox2TextChanged rebuilds folding markers and then restyles the text in a fixed
 * sequence of regex passes, where later passes clear or add to what earlier ones painted. The
 * TextStyle fields are static, so every generated editor shares the same style instances.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using FastColoredTextBoxNS;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.OldArtikeldetailsStructure;

namespace melveFen.Forms.Einstellungen.Freifelder
{
    using HTMLEdit;

    public class ArtikelFeldContainerControlGeneratorFastColoredTextBox<T> : ArtikelFeldContainerControlGenerator<T>
        where T : class, IFeldValue
    {
        private static readonly string[] Keywords =
        {
            "EMPTY",
            "IIF",
            "IIF_FALSE",
            "IIF_TRUE",
            "IIF_ASSIGN",
            "IIF_NULL",
            "IIF_ERROR",
            "IF",
            "FOREACH",
            "FOREACH_ELSE",
            "WITH",
            "CAPTURE",
            "RAW",
            "BREAK"
        };
        private static readonly string[] Functions =
        {
            "CUT",
            "IF",
            "SWITCH",
            "CASE",
            "DEFAULT",
            "U",
            "L",
            "UC",
            "LC",
            "UCFIRST",
            "JOIN",
            "SPLIT",
            "SPLITLETTER",
            "TRUNCATE",
            "WORDWRAP",
            "WORDWRAPV",
            "STRIP",
            "STRIPTAGS",
            "SWITCH",
            "IF",
            "CASE",
            "PREPEND",
            "APPEND",
            "REPLACEFIRST",
            "REPLACELAST"
        };
        /// <summary>
        /// Style names do not match their colors: blueStyle draws italic MediumSeaGreen and is used
        /// for the text around {{ }} inside {% %} tags.
        /// </summary>
        private static readonly TextStyle blueStyle = new TextStyle(Brushes.MediumSeaGreen, null, FontStyle.Italic);
        private static readonly TextStyle redStyle = new TextStyle(Brushes.Red, null, FontStyle.Bold);
        private static readonly TextStyle blueBurquoise = new TextStyle(Brushes.MediumTurquoise, null, FontStyle.Regular);
        private static readonly TextStyle darkBlue = new TextStyle(Brushes.Blue, null, FontStyle.Regular);
        private static readonly TextStyle black = new TextStyle(Brushes.Black, null, FontStyle.Regular);
        private static readonly TextStyle brown = new TextStyle(Brushes.Chocolate, null, FontStyle.Regular);
        private static readonly TextStyle brownTransparent = new TextStyle(Brushes.LightGray, null, FontStyle.Regular);
        private static String[] LiquidSyntax = { "Include", "Section", "TagHelper" };

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override Control CreateTextControl(T feld, bool autoGenerateLabel)
        {
            // The label is built in every case but only added to the table when autoGenerateLabel
            // is true.
            Label label = CreateDescriptionLabel(feld);

			FastColoredTextBox tbMain = new FastColoredTextBox
			{
				TabStop = false,
				Dock = DockStyle.Fill,
                Margin = new System.Windows.Forms.Padding(0),
				BorderStyle = BorderStyle.None,
				AutoScrollMinSize = new System.Drawing.Size(179, 14),
				BackBrush = null,
				Cursor = Cursors.IBeam,
				DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180))))),
				IsReplaceMode = false,
				Name = "tbMain",
				SelectionColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255))))),
				Size = new System.Drawing.Size(755, 536),
				TabIndex = 0,
				Zoom = 100,
				ShowLineNumbers = false,
				WordWrap = true,
				WordWrapMode = WordWrapMode.WordWrapControlWidth,
				TextAreaBorder = TextAreaBorderType.None,
				Language = Language.HTML
			};

			tbMain.AutoIndent = false;
			// Bracket matching pairs curly braces, the delimiters of the {% %}, {{ }} and {: :}
			// tags styled in the change handler.
			tbMain.LeftBracket = '{';
			tbMain.RightBracket = '}';

			// Registers the shared styles with this box so ranges in it can be painted with them.
			tbMain.AddStyle(brown);
			tbMain.AddStyle(darkBlue);
			tbMain.AddStyle(blueBurquoise);
			tbMain.AddStyle(blueStyle);
			tbMain.AddStyle(black);
			tbMain.AddStyle(brownTransparent);

			tbMain.TextChanged += this.FastColoredTextBox2TextChanged;
			// Unsubscribing on Disposed drops the box's delegate reference to this generator.
			tbMain.Disposed += delegate {
				tbMain.TextChanged -= this.FastColoredTextBox2TextChanged;
			};

			Panel pnlMain = new Panel()
			{
				TabStop = false,
				Dock = DockStyle.Fill,
				Margin = new System.Windows.Forms.Padding(0),
				BorderStyle = BorderStyle.FixedSingle
			};

            pnlMain.Controls.Add(tbMain);

            LinkLabel llMax = new LinkLabel
            {
                AutoSize = true,
                TabStop = false,
                Font = _globalFont,
                Margin = new Padding(0),
                Text = @"Anzeige vergrößern",
                Anchor = AnchorStyles.Right | AnchorStyles.Bottom,
                ForeColor = ColorTranslator.FromHtml("#009cde"),
                ActiveLinkColor = ColorTranslator.FromHtml("#009cde"),
                LinkColor = ColorTranslator.FromHtml("#009cde"),
                VisitedLinkColor = ColorTranslator.FromHtml("#009cde"),
            };

            // Column 0 stretches and column 1 sizes to the link; row 0 is a fixed 16 pixels for
            // the label and link, and row 1 gives the editor the rest of the 90 pixel height.
            TableLayoutPanel _textBox = new TableLayoutPanel
            {
                TabStop = false,
                Margin = new Padding(0),
                ColumnCount = 2,
                RowCount = 2,
                Height = 90,
                Width = TextBlockWidth,
            };

            _textBox.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            _textBox.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize, 80F));

            _textBox.RowStyles.Add(new RowStyle(SizeType.Absolute, 16F));
            _textBox.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));

            _textBox.Controls.Add(llMax, 1, 0);
            _textBox.Controls.Add(pnlMain, 0, 1);

            if (autoGenerateLabel)
            {
                _textBox.Controls.Add(label, 0, 0);
            }

            // Spanning both columns lets the editor use the full width beneath the label and link.
            _textBox.SetColumnSpan(pnlMain, 2);

            // With OnPropertyChanged, every keystroke writes the text straight into
            // feld.StringValue instead of waiting for validation.
            tbMain.DataBindings.Add(new Binding("Text", feld, "StringValue", true, DataSourceUpdateMode.OnPropertyChanged));

            llMax.Click += delegate {
                // The text returned by the HTML editor replaces the box's text, which updates
                // StringValue through the binding and raises TextChanged, so highlighting reruns.
                tbMain.Text = HtmlEditorSelector.ShowHtmlEditor(tbMain.Text, HtmlEditReturnType.BodyHtml);
            };

            return _textBox;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FastColoredTextBox2TextChanged(object sender, TextChangedEventArgs args)
        {
            // The cast holds because this handler is only attached to FastColoredTextBox instances
            // in CreateTextControl.
            FastColoredTextBox fastColoredTextBox = (FastColoredTextBox)sender;
			//clear prev folding
			args.ChangedRange.ClearFoldingMarkers();

			//set folding markers
			args.ChangedRange.SetFoldingMarkers("{", "}", RegexOptions.IgnoreCase);//allow to collapse brackets block
			args.ChangedRange.SetFoldingMarkers(@"/\*", @"\*/", RegexOptions.IgnoreCase);//allow to collapse comment block
			// The lookahead (?!er) keeps <header from opening a head fold, and (>|\s.*>) requires
			// the tag to close or carry attributes.
			args.ChangedRange.SetFoldingMarkers(@"<head(?!er)(>|\s.*>)", "</head>", RegexOptions.IgnoreCase);
			// The lookahead keeps tags beginning <titleTable from being folded as <title.
			args.ChangedRange.SetFoldingMarkers(@"<title(?!(Table))(>|\s.*>)", "</title>", RegexOptions.IgnoreCase);
			args.ChangedRange.SetFoldingMarkers(@"<style(>|\s.*>)", "</style>", RegexOptions.IgnoreCase);
			args.ChangedRange.SetFoldingMarkers(@"<script(>|\s.*>)", "</script>", RegexOptions.IgnoreCase);
			args.ChangedRange.SetFoldingMarkers(@"<!--", @"-->", RegexOptions.IgnoreCase);//allow to collapse comment block

			//
			//clear prev highlighting
			//
            foreach (var range in fastColoredTextBox.GetRanges(@"(?:[-\w]+?:)[\s|\r\n](.*?)?[\s|\r\n].*?(?:Include|Section|TagHelper)", RegexOptions.Singleline))
            {
                // First pass: Singleline ranges running from a word followed by a colon up to a
                // later Include, Section or TagHelper. Each range is cleared, painted brown, then
                // layered with dark blue for delimited tags, black for the banner line and red for
                // parentheses, numbers, booleans and special keywords.
                range.ClearStyle(StyleIndex.All);
                range.SetStyle(brown); // loccal translations
                range.SetStyle(darkBlue, @"(?:\{\:)(?:(?!:\}).)*(\:\})"); // nach {: bis :}
                range.SetStyle(darkBlue, @"(?:\{\%)(?:(?!\%\}).)*(\%\})"); // nach {% bis %}
                range.SetStyle(darkBlue, @"(?:\{\{)(?:(?!\}\}).)*(\}\})"); // nach {{ bis }}
                range.SetStyle(black, @"[\r\n][ \t]*(?:Include|Section|TagHelper)(.*)[\r\n]"); // banner
                range.SetStyle(redStyle, @"(?:\()([^\}]*?)(?:\))"); // inside{%  %}
                // A number or boolean counts only with one of = > < | or whitespace before it and
                // a non-word, non-hyphen character after, so " 12.5 " or "=true;" match while
                // "abc12" does not.
                range.SetStyle(redStyle, @"(?:[\=\>\<\|\s])((-?\d+\.?\d*)|(true|false))[^-\w]"); // numerics
                range.SetStyle(redStyle, @"(Content|Translation[^\s]+|ItemWidth|HtmlTitle)"); // special keywords
            }

            // In this interpolated verbatim string the doubled braces become single ones, so the
            // pattern is [{}()] and each range is one brace or parenthesis character.
            foreach (var range in fastColoredTextBox.GetRanges($@"[{{}}()]", RegexOptions.Singleline))
            {
                range.ClearStyle(StyleIndex.All);
                range.SetStyle(brown);
                range.SetStyle(black, @"[\r\n][ \t]*(?:Include|Section|TagHelper)(.*)[\r\n]");
                range.SetStyle(redStyle, @"(?:\{\:)(?:(?!:\}).)*(\:\})");
                range.SetStyle(redStyle, @"(?:\{\%)(?:(?!\%\}).)*(\%\})");
            }

			// Matches {%:} or {:-:} followed by characters other than hyphen, pipe, percent or
			// braces, e.g. "{:-:}abc"; these are cleared and drawn light gray.
			foreach (var range in fastColoredTextBox.GetRanges(@"(\{(?:%|:-):\}[^\-\|%{{}}]+)", RegexOptions.Singleline))
			{
				range.ClearStyle(StyleIndex.All);
                range.SetStyle(brownTransparent); //highlight{ : - / :}
			}
            // Trim markers {%-, {:-, -%} and -:} lose all styling, overriding any earlier pass.
            foreach (var r in fastColoredTextBox.GetRanges(@"(?:(?:\{(?:%|:)\-)|(?:\-(?:%|:)\}))", RegexOptions.Singleline))
            {
                r.ClearStyle(StyleIndex.All);
            }

			// Covers the part of a {% tag before its first {{ and after a }} up to %}; for "{% a
			// {{ b }} c %}" the ranges are "{% a {{" and "}} c %}", while " b " keeps earlier
			// styling.
			foreach (var range in fastColoredTextBox.GetRanges(@"((?:\{\%)(?:(?!\%\}).)+?\{\{)|(?:\}\}.+?(?:\%\}))", RegexOptions.Singleline))
			{
				range.ClearStyle(StyleIndex.All);
                range.SetStyle(blueStyle); //highlight  { { dynamic string gets downlighted } }
			}

            // No ClearStyle here, so these styles are added on top of what earlier passes painted
            // inside each {% %} or {{ }} tag.
            foreach (var range in fastColoredTextBox.GetRanges(@"({(?:%|{))(-?|\s)(.*?)(\s-?)(%|})", RegexOptions.Singleline))
            {
                // Turquoise marks an opening parenthesis, a key ending in a colon and one or more
                // quoted single characters, stopping before the closing parenthesis.
                range.SetStyle(blueBurquoise, @"(\()\s*([-\w]+?:)(\s*'([^\s])'\s*)+(?=\))"); // Translation Certain With Args
                range.SetStyle(black, @"(\))\s*([-\w]+?:)"); // Translation Uncertain
            }
		}
    }
}
