/*
 * Exposes a customer's custom fields to the workflow engine as a two-level tree of groups and then
 * fields, with one KundeEigeneFelderMapList for the customer key shared by every group proxy it
 * creates. Workflow calls pass a WorkflowEigenschaftList and a start index, from which group name
 * and field key are read. With these the class builds a display path, reads a value, reports an
 * editor type or writes a value. Writes find or create the stored record for the attribute and
 * customer and save it at once.
 */
using melveFen.Forms.Workflows;
using melveFen.Models.PropertyProxy.Artikel.Attribute;
using melveFen.Workflows.Core;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Kunde;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CYLATRO.Data.Contracts.TransferObjects.Attribute;
using CYLATRO.Framework.Core.Tools.Attributes;

namespace melveFen.Models.PropertyProxy.Kunde.EigeneFelder;

[DisplayName("Eigene Felder")]
public class KundeEigeneFelder : PropertyProxyBaseClass<cylatroKunde>, IDynamicPropertyClass, IDynamicAttributs
{
    #region Fields

    private readonly KundeEigeneFelderMapList _eigeneFelder;

    #endregion

    #region Constructors

    public KundeEigeneFelder() : this(new cylatroKunde())
    {
    }

    public KundeEigeneFelder(cylatroKunde kunde)
    {
        _proxyObject = kunde;
        _eigeneFelder = new KundeEigeneFelderMapList(kunde.kKunde);
    }

    #endregion

    #region Properties

    public IList<KundeEigeneFelderGruppe> Gruppen
    {
        // Rebuilt on every read: each access fetches the group names again and wraps each in a new
        // group proxy sharing _eigeneFelder and the customer.
        get { return _eigeneFelder.GetAllGroups(0).Select(group => new KundeEigeneFelderGruppe(_proxyObject, _eigeneFelder, @group)).ToList(); }
    }

    #endregion

    #region IDynamicPropertyClass Members

    public Type PropertyType => typeof(KundeEigeneFelderGruppe);

    public string GetPath(WorkflowEigenschaftList workflowEigenschaftList, int startIndex)
    {
        // GetPath reads group and field key at startIndex and startIndex + 1, whereas GetValue and
        // GetObjectType read them one position further on.
        var groupName = workflowEigenschaftList[startIndex].PropertyName;
        var attributKeyName = workflowEigenschaftList[startIndex + 1].PropertyName;

        if (GetDynamicProperty(groupName) is KundeEigeneFelderGruppe gruppe)
        {
            var attribut = gruppe.GetDynamicProperty(attributKeyName);

            if (attribut != null)
            {
                // For group "Allgemein" and a field named "Farbe" the result is "Eigene
                // Felder.Allgemein.Farbe"; the path uses the field's PropertyName, not the key
                // taken from the list.
                return $"Eigene Felder.{groupName}.{attribut.PropertyName}";
            }
        }

        // An unresolved group or field yields an empty string rather than null.
        return string.Empty;
    }

    public object GetValue(WorkflowEigenschaftList workflowEigenschaftList, int startIndex)
    {
        var groupName = workflowEigenschaftList[startIndex + 1].PropertyName;
        var attributKeyName = workflowEigenschaftList[startIndex + 2].PropertyName;

        if (GetDynamicProperty(groupName) is KundeEigeneFelderGruppe gruppe)
        {
            var attribut = gruppe.GetDynamicProperty(attributKeyName);

            if (attribut != null)
            {
                return attribut.GetValue();
            }
        }

        return string.Empty;
    }

    public WorkflowPropertiesComboBox.ObjectBoxTyp GetObjectType(WorkflowEigenschaftList workflowEigenschaftList, int startIndex)
    {
        var groupName = workflowEigenschaftList[startIndex + 1].PropertyName;
        var attributKeyName = workflowEigenschaftList[startIndex + 2].PropertyName;

        if (GetDynamicProperty(groupName) is KundeEigeneFelderGruppe gruppe)
        {
            // Both a matching field and a non-null attribute are needed; otherwise the method
            // falls through to Unbekannt.
            if (gruppe.GetDynamicProperty(attributKeyName) is KundeEigenesFeld eigenesFeld && eigenesFeld.Attribut != null)
            {
                // Integer maps to Zahl, Bool to Boolean, Double and Currency to Dezimal, DateTime
                // to Datum, and every other type, including unlisted ones, to Text.
                switch (eigenesFeld.Attribut.kFeldTyp)
                {
                    case FeldTyp.String:
                    case FeldTyp.Freifeld:
                    case FeldTyp.Artikel:
                    case FeldTyp.Bild:
                    case FeldTyp.Kunde:
                    case FeldTyp.Lieferant:
                    case FeldTyp.Standard:
                    case FeldTyp.Dokument:
                        return WorkflowPropertiesComboBox.ObjectBoxTyp.Text;

                    case FeldTyp.Integer:
                        return WorkflowPropertiesComboBox.ObjectBoxTyp.Zahl;

                    case FeldTyp.Bool:
                        return WorkflowPropertiesComboBox.ObjectBoxTyp.Boolean;

                    case FeldTyp.Double:
                    case FeldTyp.Currency:
                        return WorkflowPropertiesComboBox.ObjectBoxTyp.Dezimal;

                    case FeldTyp.DateTime:
                        return WorkflowPropertiesComboBox.ObjectBoxTyp.Datum;

                    default:
                        return WorkflowPropertiesComboBox.ObjectBoxTyp.Text;
                }
            }
        }

        return WorkflowPropertiesComboBox.ObjectBoxTyp.Unbekannt;
    }

    public void SetValue(WorkflowEigenschaftList workflowEigenschaftList, int startIndex, object value)
    {
        // Null is rejected first; other inputs are converted per field type, and a conversion
        // failure throws before Save, so nothing is written.
        if (value == null)
        {
            throw new ArgumentNullException(nameof(value));
        }

        // Only the field key at startIndex + 2 is used and the group entry is not checked; the key
        // must parse as an integer attribute id.
        var attributWorkflowEigenschaftName = workflowEigenschaftList[startIndex + 2].PropertyName;
        var attributFk = 0;

        // If BrowsePK is not positive or the key is not numeric, the call returns without writing
        // or throwing.
        if (BrowsePK > 0 && int.TryParse(attributWorkflowEigenschaftName, out attributFk))
        {
            var attribut = new cylatroAttribut(attributFk);

            // An attribute id that loads no attribute (kAttribut <= 0) throws, so no record is
            // created for an unknown attribute.
            if (attribut.kAttribut <= 0)
            {
                throw new InvalidOperationException();
            }

            // Reuses the stored record for this attribute whose kKunde equals BrowsePK; if none
            // exists, a new one is created with both keys set.
            var kundeeigenesfeld = cylatroKundeeigenesfeldList.FindByAttribut(attribut.kAttribut).FirstOrDefault(x => x.kKunde == BrowsePK) ?? new cylatroKundeeigenesfeld { kAttribut = attributFk, kKunde = BrowsePK, };

            // The field type decides the column: text types go to cWertVarchar, Integer and Bool
            // to nWertInt, Double and Currency to fWertDecimal, DateTime to dWertDateTime.
            switch ((FeldTyp)attribut.kFeldTyp)
            {
                case FeldTyp.String:
                case FeldTyp.Artikel:
                case FeldTyp.Bild:
                case FeldTyp.Freifeld:
                case FeldTyp.Lieferant:
                case FeldTyp.Kunde:
                case FeldTyp.Standard:
                case FeldTyp.Dokument:
                    kundeeigenesfeld.cWertVarchar = value.ToString();
                    break;

                case FeldTyp.Integer:
                    var intValue = 0;

                    // Parsing goes through ToString, so 42 or "42" stores 42, while "4.2" throws a
                    // FormatException.
                    if (int.TryParse(value.ToString(), out intValue))
                    {
                        kundeeigenesfeld.nWertInt = intValue;
                    }
                    else
                    {
                        throw new FormatException($"{value} ist kein gültiger Integer Wert");
                    }

                    break;

                case FeldTyp.Bool:
                    if (value is bool)
                    {
                        if ((bool)value)
                        {
                            kundeeigenesfeld.nWertInt = 1;
                        }
                        else
                        {
                            kundeeigenesfeld.nWertInt = 0;
                        }
                    }
                    else
                    {
                        // Non-bool input counts as true for the text "Wahr", in any letter case,
                        // "true" or an integer above 0. Every other text stores 0.
                        if (value.ToString().Equals("Wahr", StringComparison.OrdinalIgnoreCase) || bool.TryParse(value.ToString(), out var istWahr) && istWahr || int.TryParse(value.ToString(), out var wahrZahl) && wahrZahl > 0)
                        {
                            kundeeigenesfeld.nWertInt = 1;
                        }
                        else
                        {
                            kundeeigenesfeld.nWertInt = 0;
                        }
                    }

                    break;

                case FeldTyp.Double:
                case FeldTyp.Currency:
                    var doubleValue = 0.0;

                    // double.TryParse and DateTime.TryParse below use the current culture, so
                    // accepted separators and date formats depend on the thread's culture
                    // settings.
                    if (double.TryParse(value.ToString(), out doubleValue))
                    {
                        kundeeigenesfeld.fWertDecimal = doubleValue;
                    }
                    else
                    {
                        throw new FormatException($"{value} ist kein gültiger Double Wert");
                    }

                    break;

                case FeldTyp.DateTime:
                    var dateTimeValue = DateTime.MinValue;

                    if (DateTime.TryParse(value.ToString(), out dateTimeValue))
                    {
                        kundeeigenesfeld.dWertDateTime = dateTimeValue;
                    }
                    else
                    {
                        throw new FormatException($"{value} ist kein gültiger DateTime Wert");
                    }

                    break;

                default:
                    kundeeigenesfeld.cWertVarchar = value.ToString();
                    break;
            }

            kundeeigenesfeld.Save();
        }
    }

    public IList<IDynamicProperty> GetDynamicProperties()
    {
        return Gruppen.ToList<IDynamicProperty>();
    }

    public IDynamicProperty GetDynamicProperty(int id)
    {
        // Groups are addressed by name only; lookups by numeric id always return null.
        return null;
    }

    public IDynamicProperty GetDynamicProperty(string id)
    {
        // Matches the group name exactly and case-sensitively; Gruppen is rebuilt for both the Any
        // and the First call.
        if (Gruppen.Any(gruppe => gruppe.PropertyName.Equals(id)))
        {
            return Gruppen.First(gruppe => gruppe.PropertyName.Equals(id));
        }

        return null;
    }

    #endregion
}
