using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using cyteVo;
using melveFen.Forms.Browser;
using prireTec;
using prireTec.classes.solsaTec;

namespace melveFen.ControllerClasses.Browser;

/// <summary>
/// The generic object browser (in no file; written from its callers, the storage cost rules' and overview's billing article,
/// <see cref="GenericObjectBrowserWrapper"/>, the shipping cost mapping and the workflow panels' record choice): picks records
/// of a type, shown under the title where one is given. For articles (jallaZa) it opens the program's article picker
/// (<see cref="BrowserGen"/>), started with the search given; for other records a dialog that lists them by their display
/// text (<see cref="IBrowsableObject.DisplayValue"/>, else the record's text), searched as SQL's LIKE reads a text ("%" for any
/// text; without one, the text anywhere).
/// </summary>
public class GenericObjectBrowserController
{
    /// <summary>The most records a search lists.</summary>
    private const int MaxTreffer = 1000;

    private readonly Type _objektTyp;
    private readonly string _titel;
    private readonly bool _mehrfachauswahl;
    private readonly string _suche;
    private readonly BrowserGenParams _parameter;

    /// <param name="objektTyp">The type of the records picked (a <see cref="cylatroObject"/>).</param>
    /// <param name="titel">The window's title; empty for the picker's own.</param>
    /// <param name="mehrfachauswahl">Whether several records may be chosen.</param>
    /// <param name="suche">The search the browser starts with.</param>
    /// <param name="filter">A further condition of the browser's; its callers give none.</param>
    public GenericObjectBrowserController(Type objektTyp, string titel, bool mehrfachauswahl, string suche = "", string filter = "")
    {
        _objektTyp = objektTyp;
        _titel = titel;
        _mehrfachauswahl = mehrfachauswahl;
        _suche = suche ?? string.Empty;
        _parameter = new BrowserGenParams(BrowserGen.jallaZaBrowserReturnMode.Artikel) { ArtNr = suche, MultiSelect = mehrfachauswahl };
    }

    /// <summary>The records chosen, once the browser was left with OK.</summary>
    public List<object> SelectedObjects { get; } = new List<object>();

    public DialogResult ShowDialog() => ShowDialog(null);

    public DialogResult ShowDialog(IWin32Window owner)
    {
        if (_objektTyp != typeof(jallaZa))
        {
            return ShowListe(owner);
        }

        using (var browser = new BrowserGen(_parameter))
        {
            if (!string.IsNullOrEmpty(_titel))
            {
                browser.Text = _titel;
            }

            DialogResult ergebnis = browser.ShowDialog(owner);
            if (ergebnis == DialogResult.OK)
            {
                SelectedObjects.AddRange(browser.SelectedArtikel);
            }

            return ergebnis;
        }
    }

    /// <summary>The records of the type whose display text the search matches, of the first <see cref="MaxTreffer"/> of its table.</summary>
    public IList<object> Suchen(string suche)
    {
        var tabelle = ((cylatroObject)Activator.CreateInstance(_objektTyp)).Tabelle;
        var liste = Activator.CreateInstance(typeof(cylatroObjectList<>).MakeGenericType(_objektTyp));
        liste.GetType().GetMethod("fillListFromDB", new[] { typeof(string), typeof(bool), typeof(pelriTix[]) })
             .Invoke(liste, new object[] { $"SELECT TOP {MaxTreffer} * FROM {tabelle}", true, new pelriTix[0] });

        var muster = string.IsNullOrEmpty(suche) ? null
            : new Regex("^" + (suche.Contains("%") ? "" : ".*") + Regex.Escape(suche).Replace("%", ".*").Replace("_", ".") + (suche.Contains("%") ? "" : ".*") + "$",
                RegexOptions.IgnoreCase | RegexOptions.Singleline);
        return ((IEnumerable)liste).Cast<object>().Where(o => muster == null || muster.IsMatch(new Treffer(o).Text)).ToList();
    }

    private DialogResult ShowListe(IWin32Window owner)
    {
        using (var form = new Form { Text = string.IsNullOrEmpty(_titel) ? _objektTyp.Name : _titel, Width = 500, Height = 450, StartPosition = FormStartPosition.CenterParent, MinimizeBox = false, MaximizeBox = false })
        {
            var suche = new TextBox { Text = _suche, Dock = DockStyle.Top };
            var liste = new ListBox { Dock = DockStyle.Fill, DisplayMember = nameof(Treffer.Text), SelectionMode = _mehrfachauswahl ? SelectionMode.MultiExtended : SelectionMode.One };
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Right };
            var abbrechen = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };
            var fuss = new Panel { Dock = DockStyle.Bottom, Height = 30 };
            fuss.Controls.Add(ok);
            fuss.Controls.Add(abbrechen);
            form.Controls.Add(liste);
            form.Controls.Add(suche);
            form.Controls.Add(fuss);
            form.AcceptButton = ok;
            form.CancelButton = abbrechen;

            void Laden() => liste.DataSource = Suchen(suche.Text).Select(o => new Treffer(o)).ToList();
            suche.KeyDown += (sender, e) =>
            {
                if (e.KeyCode == Keys.Enter)
                {
                    Laden();
                    e.SuppressKeyPress = true;
                }
            };
            liste.DoubleClick += (sender, e) => form.DialogResult = DialogResult.OK;
            Laden();

            var ergebnis = form.ShowDialog(owner);
            if (ergebnis == DialogResult.OK)
            {
                SelectedObjects.AddRange(liste.SelectedItems.Cast<Treffer>().Select(treffer => treffer.Objekt));
            }

            return ergebnis;
        }
    }

    /// <summary>A record as the list shows it.</summary>
    private sealed class Treffer
    {
        public Treffer(object objekt) => Objekt = objekt;

        public object Objekt { get; }

        public string Text => (Objekt as IBrowsableObject)?.DisplayValue ?? Objekt.ToString();
    }
}
