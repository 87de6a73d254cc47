/*
 * Exposes a company's custom fields as a two-level dynamic property tree, groups first and fields
 * below them, for workflow property paths. A FirmaEigeneFelderMapList keyed by the company's
 * kFirma supplies the groups, and each FirmaEigeneFelderGruppe wrapper resolves the fields of one
 * group. The path, value and type lookups walk a WorkflowEigenschaftList from a start index,
 * resolving a group name and then a field name through GetDynamicProperty. SetValue reads an
 * attribute key from the list instead, converts the value by the attribute's field type and saves
 * a cylatroFirmaeigenesfeld row for the company.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CYLATRO.Data.Contracts.TransferObjects.Attribute;
using melveFen.Models.PropertyProxy.Artikel.Attribute;
using melveFen.Workflows.Core;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Firma;
using ObjectBoxTyp = melveFen.Forms.Workflows.WorkflowPropertiesComboBox.ObjectBoxTyp;

namespace melveFen.Models.PropertyProxy.Firma.EigeneFelder;

[DisplayName("Eigene Felder")]
public class FirmaEigeneFelder : PropertyProxyBaseClass<cylatroFirma>, IDynamicPropertyClass, IDynamicAttributs
{
    /// <summary>
    /// Built once in the constructor from the company's kFirma at that moment, and handed to every
    /// group wrapper that Gruppen creates.
    /// </summary>
    private readonly FirmaEigeneFelderMapList _eigeneFelder;
    
    public FirmaEigeneFelder() : this(new cylatroFirma())
    {
    }

    public FirmaEigeneFelder(cylatroFirma firma)
    {
        _proxyObject = firma;
        _eigeneFelder = new FirmaEigeneFelderMapList(firma.kFirma);
    }

    /// <summary>
    /// Each read asks the map list for its groups again and builds new group wrappers around the
    /// same company and map list.
    /// </summary>
    public IList<FirmaEigeneFelderGruppe> Gruppen => _eigeneFelder.GetAllGroups()
        .Select(group => new FirmaEigeneFelderGruppe(_proxyObject, _eigeneFelder, group)).ToList();

    public Type PropertyType => typeof(FirmaEigeneFelderGruppe);

    /// <summary>
    /// Reads the group at startIndex and the field at startIndex + 1, one entry earlier than
    /// GetValue and GetObjectType. With group "Versand" and a match, the result is "Eigene
    /// Felder.Versand." plus the found field's own PropertyName; any miss yields an empty string.
    /// </summary>
    public string GetPath(WorkflowEigenschaftList workflowEigenschaftList, int startIndex)
    {
        var ebGruppe = workflowEigenschaftList[startIndex].PropertyName;
        var ebName = workflowEigenschaftList[startIndex + 1].PropertyName;

        if (GetDynamicProperty(ebGruppe) is FirmaEigeneFelderGruppe ebGruppeField)
        {
            var field = ebGruppeField.GetDynamicProperty(ebName);
            if (field is not null)
            {
                return $"Eigene Felder.{ebGruppe}.{field.PropertyName}";
            }
        }

        return string.Empty;
    }

    /// <summary>
    /// Group comes from startIndex + 1 and field from startIndex + 2; a missing group or field
    /// returns an empty string, not null.
    /// </summary>
    public object? GetValue(WorkflowEigenschaftList workflowEigenschaftList, int startIndex)
    {
        var ebGruppe = workflowEigenschaftList[startIndex + 1].PropertyName;
        var ebName = workflowEigenschaftList[startIndex + 2].PropertyName;

        if (GetDynamicProperty(ebGruppe) is FirmaEigeneFelderGruppe ebGruppeField)
        {
            var field = ebGruppeField.GetDynamicProperty(ebName);
            if (field is not null)
            {
                return field.GetValue();
            }
        }

        return string.Empty;
    }

    public ObjectBoxTyp GetObjectType(WorkflowEigenschaftList workflowEigenschaftList, int startIndex)
    {
        var ebGruppe = workflowEigenschaftList[startIndex + 1].PropertyName;
        var ebName = workflowEigenschaftList[startIndex + 2].PropertyName;

        if (GetDynamicProperty(ebGruppe) is FirmaEigeneFelderGruppe ebGruppeField)
        {
            if (ebGruppeField.GetDynamicProperty(ebName) is FirmaEigenesFeld feld && feld.Attribut is not null)
            {
                // Types not listed fall back to Text, so Unbekannt comes only from a missing
                // group, field or attribute.
                switch (feld.Attribut.kFeldTyp)
                {
                    case FeldTyp.Varchar:
                    case FeldTyp.Text:
                    case FeldTyp.Multiselect:
                    case FeldTyp.Autocomplete:
                    case FeldTyp.Datenbankabfrage:
                    case FeldTyp.Artikelnummer:
                    case FeldTyp.IODocument:
                    case FeldTyp.Phone:
                        return ObjectBoxTyp.Text;
                    case FeldTyp.Int:
                        return ObjectBoxTyp.Zahl;
                    case FeldTyp.Bool:
                        return ObjectBoxTyp.Boolean;
                    case FeldTyp.Zahl:
                    case FeldTyp.Float:
                        return ObjectBoxTyp.Dezimal;
                    case FeldTyp.Datum:
                        return ObjectBoxTyp.Datum;
                    default:
                        return ObjectBoxTyp.Text;
                }
            }
        }

        return ObjectBoxTyp.Unbekannt;
    }

    /// <summary>
    /// Only the entry at startIndex + 2 is used and must parse as an integer attribute key; if it
    /// does not, or BrowsePK is not above 0, the call returns without saving. A null value throws
    /// before either check.
    /// </summary>
    public void SetValue(WorkflowEigenschaftList workflowEigenschaftList, int startIndex, object value)
    {
        ArgumentNullException.ThrowIfNull(value);
        var name = workflowEigenschaftList[startIndex + 2].PropertyName;
        if (BrowsePK > 0 && int.TryParse(name, out var kAttribut))
        {
            var attribut = new cylatroAttribut(kAttribut);
            // A loaded attribute whose key is not positive stops the write before any row is
            // looked up.
            if (attribut.kAttribut <= 0)
            {
                throw new InvalidOperationException();
            }

            // Reuses the first existing row of this company for the attribute, or prepares a new
            // one for the pair; only the column for the field type is set below, so other columns
            // of an existing row keep their values.
            var eigenesFeld =
                cylatroFirmaeigenesfeldList.FindByAttribut(attribut.kAttribut)
                    .FirstOrDefault(x => x.kFirma == BrowsePK) ?? new cylatroFirmaeigenesfeld
            {
                    kAttribut = kAttribut,
                    kFirma = BrowsePK
            };

            // Int, Zahl, Float and Datum parse value.ToString() with the current culture and throw
            // FormatException on failure, so nothing is saved; "abc" on an Int field throws, while
            // "42" stores 42 in nWertInt.
            switch ((FeldTyp)attribut.kFeldTyp)
            {
                case FeldTyp.Varchar:
                case FeldTyp.Text:
                case FeldTyp.Multiselect:
                case FeldTyp.Autocomplete:
                case FeldTyp.Datenbankabfrage:
                case FeldTyp.Artikelnummer:
                case FeldTyp.IODocument:
                case FeldTyp.Phone:
                    eigenesFeld.cWertVarchar = value.ToString();
                    break;
                case FeldTyp.Int:
                {
                    if (int.TryParse(value.ToString(), out var val))
                    {
                        eigenesFeld.nWertInt = val;
                    }
                    else
                    {
                        throw new FormatException($"{value} ist kein gültiger Integer Wert");
                    }

                    break;
                }
                case FeldTyp.Bool:
                    // Besides a bool, the text "Wahr" in any casing, "true" or an integer above 0
                    // is true; anything else is stored as 0.
                    if (value is bool boolValue)
                    {
                        eigenesFeld.nWertInt = boolValue ? 1 : 0;
                    }
                    else if (value.ToString().Equals("Wahr", StringComparison.OrdinalIgnoreCase) || bool.TryParse(value.ToString(), out var istWahr) && istWahr || int.TryParse(value.ToString(), out var wahrZahl) && wahrZahl > 0)
                    {
                        eigenesFeld.nWertInt = 1;
                    }
                    else
                    {
                        eigenesFeld.nWertInt = 0;
                    }
                    break;
                case FeldTyp.Zahl:
                case FeldTyp.Float:
                {
                    if (double.TryParse(value.ToString(), out var val))
                    {
                        eigenesFeld.fWertDecimal = val;
                    }
                    else
                    {
                        throw new FormatException($"{value} ist kein gültiger Double Wert");
                    }

                    break;
                }
                case FeldTyp.Datum:
                {
                    if (DateTime.TryParse(value.ToString(), out var val))
                    {
                        eigenesFeld.dWertDateTime = val;
                    }
                    else
                    {
                        throw new FormatException($"{value} ist kein gültiger DateTime Wert");
                    }

                    break;
                }
                default:
                    eigenesFeld.cWertVarchar = value.ToString();
                    break;
            }

            // Reached only when the type branch finished without throwing.
            eigenesFeld.Save();
        }
    }

    public IList<IDynamicProperty> GetDynamicProperties()
    {
        return Gruppen.ToList<IDynamicProperty>();
    }

    public IDynamicProperty GetDynamicProperty(int id)
    {
        return null;
    }

    /// <summary>
    /// Compares names with case-sensitive ordinal Equals; with duplicate names the first group
    /// wins, an unknown name returns null, and Gruppen is rebuilt for both the Any and the First
    /// call.
    /// </summary>
    public IDynamicProperty GetDynamicProperty(string id)
    {
        if (Gruppen.Any(gruppe => gruppe.PropertyName.Equals(id)))
        {
            return Gruppen.First(gruppe => gruppe.PropertyName.Equals(id));
        }

        return null;
    }
}
