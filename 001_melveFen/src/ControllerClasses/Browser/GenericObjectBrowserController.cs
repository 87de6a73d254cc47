using System;
using System.Collections.Generic;
using System.Windows.Forms;
using melveFen.Forms.Browser;

namespace melveFen.ControllerClasses.Browser;

/// <summary>
/// The generic object browser (in no file; written from its callers, the storage cost rules' and overview's billing article
/// and <see cref="GenericObjectBrowserWrapper"/>): picks records of a type, shown under the title where one is given. Its
/// callers ask it for articles (jallaZa) alone: it opens the program's article picker (<see cref="BrowserGen"/>), started
/// with the search given, and hands back the articles chosen.
/// </summary>
public class GenericObjectBrowserController
{
    private readonly string _titel;
    private readonly BrowserGenParams _parameter;

    /// <param name="objektTyp">The type of the records picked: articles (jallaZa).</param>
    /// <param name="titel">The window's title; empty for the picker's own.</param>
    /// <param name="mehrfachauswahl">Whether several records may be chosen.</param>
    /// <param name="suche">The search the browser starts with.</param>
    /// <param name="filter">A further condition of the browser's; its callers give none.</param>
    public GenericObjectBrowserController(Type objektTyp, string titel, bool mehrfachauswahl, string suche = "", string filter = "")
    {
        _titel = titel;
        _parameter = new BrowserGenParams(BrowserGen.jallaZaBrowserReturnMode.Artikel) { ArtNr = suche, MultiSelect = mehrfachauswahl };
    }

    /// <summary>The records chosen, once the browser was left with OK.</summary>
    public List<object> SelectedObjects { get; } = new List<object>();

    public DialogResult ShowDialog()
    {
        using (var browser = new BrowserGen(_parameter))
        {
            if (!string.IsNullOrEmpty(_titel))
            {
                browser.Text = _titel;
            }

            DialogResult ergebnis = browser.ShowDialog();
            if (ergebnis == DialogResult.OK)
            {
                SelectedObjects.AddRange(browser.SelectedArtikel);
            }

            return ergebnis;
        }
    }
}
