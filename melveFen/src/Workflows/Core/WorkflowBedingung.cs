/*
 * A condition reads the value at the end of its path from the object and tests it in one of two
 * ways. Equal, not equal and the ordering operators convert the comparison text into the value's
 * runtime type and compare with CompareTo. The contains, starts, ends, regex and empty operators
 * test the value as text in the current culture. The constructor sets all three properties, and
 * none of them has a setter. ToString fills the operator's resource format with the path's dotted
 * names and the comparison value.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using melveFen.Forms.Background.Resources;
using melveFen.Workflows.Helper;

namespace melveFen.Workflows.Core;

/// <summary>
/// A condition of a workflow (a row of tWorkflowBedingung): the value at its property path (<see cref="Eigenschaft"/>,
/// cEigenschaft) read from the object of the event, compared by its operator with its comparison value
/// (cVergleichswert; for equal and not equal several values separated by ";").
/// </summary>
public class WorkflowBedingung
{
    public WorkflowBedingung(WorkflowEigenschaftList eigenschaft, WorkflowBedingungOperator bedingungOperator, string vergleichswert)
    {
        Eigenschaft = eigenschaft;
        Operator = bedingungOperator;
        // A null comparison value becomes empty, so Split and the text operators never get null.
        // Gleich on a null value then holds only for this empty value.
        Vergleichswert = vergleichswert ?? string.Empty;
    }

    public WorkflowEigenschaftList Eigenschaft { get; }

    public WorkflowBedingungOperator Operator { get; }

    public string Vergleichswert { get; }

    /// <summary>The condition as the workflow management lists it: "{property} {operator} {value}" in the texts of its operator.</summary>
    public override string ToString()
    {
        // {0} gets the path's property names joined by "." (for example "Kunde.Name"), and {1}
        // gets the comparison value as stored.
        return string.Format(CultureInfo.CurrentCulture, Text(), Eigenschaft.GetDisplayValues(), Vergleichswert);
    }

    private string Text()
    {
        switch (Operator)
        {
            case WorkflowBedingungOperator.Gleich:
                return HintergrundProzesseResources.WorkflowBedingungProxy_DisplayValue__0__gleich__1_;
            case WorkflowBedingungOperator.Ungleich:
                return HintergrundProzesseResources.WorkflowBedingungProxy_DisplayValue__0__ungleich__1_;
            case WorkflowBedingungOperator.GroesserAls:
                return HintergrundProzesseResources.WorkflowBedingungProxy_DisplayValue__0__größer_als__1_;
            case WorkflowBedingungOperator.GroesserGleich:
                return HintergrundProzesseResources.WorkflowBedingungProxy_DisplayValue__0__größer_gleich__1_;
            case WorkflowBedingungOperator.KleinerAls:
                return HintergrundProzesseResources.WorkflowBedingungProxy_DisplayValue__0__kleiner_als__1_;
            case WorkflowBedingungOperator.KleinerGleich:
                return HintergrundProzesseResources.WorkflowBedingungProxy_DisplayValue__0__kleiner_gleich__1_;
            case WorkflowBedingungOperator.Enthaelt:
                return HintergrundProzesseResources.WorkflowBedingungProxy_DisplayValue__0__enthält__1_;
            case WorkflowBedingungOperator.EnthaeltNicht:
                return HintergrundProzesseResources.WorkflowBedingungProxy_DisplayValue__0__enthält_nicht__1_;
            case WorkflowBedingungOperator.BeginntMit:
                return HintergrundProzesseResources.WorkflowBedingungProxy_DisplayValue__0__beginnt_mit__1_;
            case WorkflowBedingungOperator.BeginntNichtMit:
                return HintergrundProzesseResources.WorkflowBedingungProxy_DisplayValue__0__beginnt_nicht_mit__1_;
            case WorkflowBedingungOperator.EndetMit:
                return HintergrundProzesseResources.WorkflowBedingungProxy_DisplayValue__0__endet_mit__1_;
            case WorkflowBedingungOperator.EndetNichtMit:
                return HintergrundProzesseResources.WorkflowBedingungProxy_DisplayValue__0__endet_nicht_mit__1_;
            case WorkflowBedingungOperator.Entspricht:
                return HintergrundProzesseResources.WorkflowBedingungProxy_DisplayValue__0__entspricht__1_;
            case WorkflowBedingungOperator.IstLeer:
                return HintergrundProzesseResources.WorkflowBedingungProxy_DisplayValue__0__ist_leer;
            case WorkflowBedingungOperator.IstNichtLeer:
                return HintergrundProzesseResources.WorkflowBedingungProxy_DisplayValue__0__ist_nicht_leer;
            // An operator number outside the enum gets this text instead of throwing. The factory
            // casts nOperator from the database without checking it, whereas IsTrue throws for the
            // same value.
            default:
                return HintergrundProzesseResources.WorkflowBedingungProxy_DisplayValue_Fehlerhafter_Eintrag_;
        }
    }

    /// <summary>Whether the condition holds for the object.</summary>
    public bool IsTrue(object objekt)
    {
        // Passing false keeps the typed value, which Gleich and Vergleich need. A null step on the
        // path gives null, and a missing property throws WorkflowPropertyException.
        var wert = Eigenschaft.Wert(objekt, false);
        // The text is built once for all text operators. A null value gives "". In a German
        // culture the decimal 12.5 becomes "12,5", so "enthält ,5" holds.
        var text = Convert.ToString(wert, CultureInfo.CurrentCulture) ?? string.Empty;
        switch (Operator)
        {
            case WorkflowBedingungOperator.Gleich:
                return Gleich(wert);
            case WorkflowBedingungOperator.Ungleich:
                return !Gleich(wert);
            case WorkflowBedingungOperator.GroesserAls:
                return Vergleich(wert) > 0;
            case WorkflowBedingungOperator.GroesserGleich:
                return Vergleich(wert) >= 0;
            case WorkflowBedingungOperator.KleinerAls:
                return Vergleich(wert) < 0;
            case WorkflowBedingungOperator.KleinerGleich:
                return Vergleich(wert) <= 0;
            case WorkflowBedingungOperator.Enthaelt:
                // IndexOf finds an empty comparison value at 0. So with an empty value, Enthaelt
                // always holds and EnthaeltNicht never does, and StartsWith and EndsWith behave
                // the same way.
                return text.IndexOf(Vergleichswert, StringComparison.CurrentCultureIgnoreCase) >= 0;
            case WorkflowBedingungOperator.EnthaeltNicht:
                return text.IndexOf(Vergleichswert, StringComparison.CurrentCultureIgnoreCase) < 0;
            case WorkflowBedingungOperator.BeginntMit:
                return text.StartsWith(Vergleichswert, StringComparison.CurrentCultureIgnoreCase);
            case WorkflowBedingungOperator.BeginntNichtMit:
                return !text.StartsWith(Vergleichswert, StringComparison.CurrentCultureIgnoreCase);
            case WorkflowBedingungOperator.EndetMit:
                return text.EndsWith(Vergleichswert, StringComparison.CurrentCultureIgnoreCase);
            case WorkflowBedingungOperator.EndetNichtMit:
                return !text.EndsWith(Vergleichswert, StringComparison.CurrentCultureIgnoreCase);
            case WorkflowBedingungOperator.Entspricht:
                // Unlike the other text operators, the pattern is matched case-sensitively and
                // anywhere in the text. A pattern that can't be parsed makes Regex throw.
                return Regex.IsMatch(text, Vergleichswert);
            case WorkflowBedingungOperator.IstLeer:
                // Text made only of spaces counts as empty.
                return string.IsNullOrWhiteSpace(text);
            case WorkflowBedingungOperator.IstNichtLeer:
                return !string.IsNullOrWhiteSpace(text);
            default:
                throw new WorkflowPropertyException($"Unbekannter Operator {Operator}.");
        }
    }

    /// <summary>Whether the value equals one of the comparison values, each read as the value's type.</summary>
    private bool Gleich(object wert)
    {
        if (wert == null)
        {
            // Only an empty comparison value matches a missing value. The value ";" is not empty,
            // so it doesn't match.
            return string.IsNullOrEmpty(Vergleichswert);
        }

        // Each piece is converted to the value's type as it stands, without trimming. For the int
        // 3 and "1;3", the pieces are "1" and "3", the second converts to 3, and CompareTo gives
        // 0, so the condition holds.
        return Vergleichswert.Split(';').Any(vergleich => WorkflowBedingungWertConverter.Convert(vergleich, wert.GetType()).CompareTo(wert) == 0);
    }

    /// <summary>The value compared with the comparison value read as the value's type; an empty value is the smaller.</summary>
    private int Vergleich(object wert)
    {
        if (wert == null)
        {
            // A missing value counts as smaller than any comparison value, even an empty one. So
            // KleinerAls and KleinerGleich hold, and GroesserAls and GroesserGleich don't.
            return -1;
        }

        // A value whose type doesn't implement IComparable fails this cast. For the decimal 10 and
        // "5", 10 is compared with 5 and the result is positive, so GroesserAls holds.
        return ((IComparable)wert).CompareTo(WorkflowBedingungWertConverter.Convert(Vergleichswert, wert.GetType()));
    }
}
