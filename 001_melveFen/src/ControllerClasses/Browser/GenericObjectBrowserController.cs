using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using cyteVo;
using prireTec;

namespace melveFen.ControllerClasses.Browser;

/// <summary>
/// The object browser: a dialog that lists the records of a type by their display text
/// (<see cref="IBrowsableObject.DisplayValue"/>, else the record's text), searched by a text as SQL's LIKE reads it
/// ("%" for any text; without one, the text anywhere), from which one record or, where asked, several are picked.
/// </summary>
public class GenericObjectBrowserController
{
    /// <summary>The most records a search lists.</summary>
    private const int MaxTreffer = 1000;

    private readonly Type _typ;
    private readonly string _titel;
    private readonly bool _mehrfachauswahl;
    private readonly string _suche;

    /// <param name="typ">The record class (a <see cref="cylatroObject"/>) whose records are listed.</param>
    /// <param name="titel">The dialog's title; empty: the class's name.</param>
    /// <param name="mehrfachauswahl">Whether several records may be picked.</param>
    /// <param name="suche">The search the dialog starts with.</param>
    /// <param name="filter">Passed empty by every caller; no file says what it narrows.</param>
    public GenericObjectBrowserController(Type typ, string titel, bool mehrfachauswahl, string suche = "", string filter = "")
    {
        _typ = typ;
        _titel = string.IsNullOrEmpty(titel) ? typ.Name : titel;
        _mehrfachauswahl = mehrfachauswahl;
        _suche = suche ?? string.Empty;
    }

    /// <summary>The records picked, once the dialog was closed with OK.</summary>
    public IList<object> SelectedObjects { get; } = new List<object>();

    public DialogResult ShowDialog() => ShowDialog(null);

    public DialogResult ShowDialog(IWin32Window owner)
    {
        using (var form = new Form { Text = _titel, Width = 500, Height = 450, StartPosition = FormStartPosition.CenterParent, MinimizeBox = false, MaximizeBox = false })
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
            SelectedObjects.Clear();
            if (ergebnis == DialogResult.OK)
            {
                foreach (Treffer treffer in liste.SelectedItems)
                {
                    SelectedObjects.Add(treffer.Objekt);
                }
            }

            return ergebnis;
        }
    }

    /// <summary>The records of the type whose display text the search matches, the first <see cref="MaxTreffer"/> of its table.</summary>
    public IList<object> Suchen(string suche)
    {
        var tabelle = ((cylatroObject)Activator.CreateInstance(_typ)).Tabelle;
        var liste = Activator.CreateInstance(typeof(cylatroObjectList<>).MakeGenericType(_typ));
        liste.GetType().GetMethod("fillListFromDB", new[] { typeof(string), typeof(bool), typeof(pelriTix[]) })
             .Invoke(liste, new object[] { $"SELECT TOP {MaxTreffer} * FROM {tabelle}", true, new pelriTix[0] });

        var muster = string.IsNullOrEmpty(suche) ? null
            : new Regex("^" + (suche.Contains("%") ? "" : ".*") + Regex.Escape(suche).Replace("%", ".*").Replace("_", ".") + (suche.Contains("%") ? "" : ".*") + "$",
                RegexOptions.IgnoreCase | RegexOptions.Singleline);
        return ((IEnumerable)liste).Cast<object>().Where(o => muster == null || muster.IsMatch(new Treffer(o).Text)).ToList();
    }

    /// <summary>A record as the list shows it.</summary>
    private sealed class Treffer
    {
        public Treffer(object objekt) => Objekt = objekt;

        public object Objekt { get; }

        public string Text => (Objekt as IBrowsableObject)?.DisplayValue ?? Objekt.ToString();
    }
}
