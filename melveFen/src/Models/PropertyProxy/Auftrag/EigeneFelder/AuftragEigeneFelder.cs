/*
 * Exposes an order's custom fields to the workflow property system as a two-level tree: named
 * groups, each holding AuftragEigenesFeld entries. Reads walk a WorkflowEigenschaftList path. They
 * resolve the group by name and the field by numeric id through GetDynamicProperty, then return
 * the field's display path, value or editor type. Writes skip the group tree: SetValue treats the
 * field id as an attribute key and, for the order in BrowsePK, finds or creates the order
 * attribute row and its language-0 row, converts the value by field type and saves it. Groups are
 * rebuilt on every access, so no lookup result is cached between calls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using melveFen.Forms.Workflows;
using melveFen.Models.PropertyProxy.Artikel.Attribute;
using melveFen.Workflows.Core;
using prireTec;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Verkauf;
using prireTec.classes.Models.Attribute;
using prireTec.classes.virtualDBClasses;

namespace melveFen.Models.PropertyProxy.Auftrag.EigeneFelder;

[DisplayName("Eigene Felder")]
public class AuftragEigeneFelder : PropertyProxyBaseClass<DispatchableAuftrag>, IDynamicPropertyClass, IDynamicAttributs
{
    /// <summary>
    /// Built once in the constructor for this order's kAuftrag; every group and field lookup in
    /// this class goes through it.
    /// </summary>
    private readonly AuftragEigeneFelderMapList _eigeneFelder;

    /// <summary>
    /// The parameterless form wraps a fresh DispatchableAuftrag, so the mapping list is built from
    /// that object's kAuftrag.
    /// </summary>
    public AuftragEigeneFelder()
        : this(new DispatchableAuftrag())
    { }

    public AuftragEigeneFelder(DispatchableAuftrag auftrag)
    {
        _proxyObject = auftrag;
        // The order key is passed only here, so the list keeps reflecting the order this proxy was
        // constructed with.
        _eigeneFelder = new AuftragEigeneFelderMapList(auftrag.kAuftrag);
    }

    /// <summary>
    /// Each read calls GetAllGroups(0) again and wraps every returned name in a new group sharing
    /// this order and mapping list, so two reads give two separate lists.
    /// </summary>
    public IList<AuftragEigeneFelderGruppe> Gruppen => _eigeneFelder.GetAllGroups(0).Select(group => new AuftragEigeneFelderGruppe(_proxyObject, _eigeneFelder, group)).ToList();

    public Type PropertyType => typeof(AuftragEigeneFelderGruppe);

    /// <summary>
    /// Takes the group from startIndex and the field id from startIndex + 1, whereas GetValue,
    /// GetObjectType and SetValue read startIndex + 1 and startIndex + 2. If either level does not
    /// resolve, the result is an empty string.
    /// </summary>
    public string GetPath(WorkflowEigenschaftList workflowEigenschaftList, int startIndex)
    {
        var firstLevel = workflowEigenschaftList[startIndex].PropertyName;
        var secondLevel = workflowEigenschaftList[startIndex + 1].PropertyName;

        if (GetDynamicProperty(firstLevel) is AuftragEigeneFelderGruppe gruppe && gruppe.GetDynamicProperty(secondLevel) is { } property)
        {
            // The group part is the raw path entry, but the field part is the resolved field's
            // PropertyName, not the numeric id. Example: group "A" and id "12" naming field "B"
            // give "Eigene Felder.A.B".
            return string.Format(CultureInfo.InvariantCulture, "Eigene Felder.{0}.{1}", firstLevel, property.PropertyName);
        }

        return string.Empty;
    }

    /// <summary>
    /// An unknown group or field yields an empty string rather than null or an exception.
    /// </summary>
    public object GetValue(WorkflowEigenschaftList workflowEigenschaftList, int startIndex)
    {
        var firstLevel = workflowEigenschaftList[startIndex + 1].PropertyName;
        var secondLevel = workflowEigenschaftList[startIndex + 2].PropertyName;

        if (GetDynamicProperty(firstLevel) is AuftragEigeneFelderGruppe gruppe && gruppe.GetDynamicProperty(secondLevel) is { } property)
        {
            return property.GetValue();
        }

        return string.Empty;
    }

    /// <summary>
    /// Text-like types, and any type not listed, map to Text. Integer maps to Zahl, Ja_Nein to
    /// Boolean, Float and Decimal to Dezimal, and Datum to Datum. Unbekannt is returned only when
    /// the group, the field or its Attribut cannot be resolved.
    /// </summary>
    public WorkflowPropertiesComboBox.ObjectBoxTyp GetObjectType(WorkflowEigenschaftList workflowEigenschaftList, int startIndex)
    {
        var firstLevel = workflowEigenschaftList[startIndex + 1].PropertyName;
        var secondLevel = workflowEigenschaftList[startIndex + 2].PropertyName;

        if (GetDynamicProperty(firstLevel) is AuftragEigeneFelderGruppe gruppe && gruppe.GetDynamicProperty(secondLevel) is AuftragEigenesFeld feld && feld.Attribut is { } attribut)
        {
            switch (attribut.kFeldTyp)
            {
                case CYLATRO.Data.Contracts.TransferObjects.Attribute.FeldTyp.Text:
                case CYLATRO.Data.Contracts.TransferObjects.Attribute.FeldTyp.Dropdown:
                case CYLATRO.Data.Contracts.TransferObjects.Attribute.FeldTyp.Freifeld:
                case CYLATRO.Data.Contracts.TransferObjects.Attribute.FeldTyp.TaricNr:
                case CYLATRO.Data.Contracts.TransferObjects.Attribute.FeldTyp.EbayBISTitel:
                case CYLATRO.Data.Contracts.TransferObjects.Attribute.FeldTyp.EbayBISSubTitel:
                case CYLATRO.Data.Contracts.TransferObjects.Attribute.FeldTyp.ExportTaxonomyCategory:
                case CYLATRO.Data.Contracts.TransferObjects.Attribute.FeldTyp.ExportCategoryPath:
                    return WorkflowPropertiesComboBox.ObjectBoxTyp.Text;
                case CYLATRO.Data.Contracts.TransferObjects.Attribute.FeldTyp.Integer:
                    return WorkflowPropertiesComboBox.ObjectBoxTyp.Zahl;
                case CYLATRO.Data.Contracts.TransferObjects.Attribute.FeldTyp.Ja_Nein:
                    return WorkflowPropertiesComboBox.ObjectBoxTyp.Boolean;
                case CYLATRO.Data.Contracts.TransferObjects.Attribute.FeldTyp.Float:
                case CYLATRO.Data.Contracts.TransferObjects.Attribute.FeldTyp.Decimal:
                    return WorkflowPropertiesComboBox.ObjectBoxTyp.Dezimal;
                case CYLATRO.Data.Contracts.TransferObjects.Attribute.FeldTyp.Datum:
                    return WorkflowPropertiesComboBox.ObjectBoxTyp.Datum;
                default:
                    return WorkflowPropertiesComboBox.ObjectBoxTyp.Text;
            }
        }

        return WorkflowPropertiesComboBox.ObjectBoxTyp.Unbekannt;
    }

    /// <summary>
    /// Writes go straight to the database by attribute key rather than through the groups, and the
    /// group entry at startIndex + 1 is not read. If BrowsePK is not positive or the entry at
    /// startIndex + 2 is not an int, the method returns without changing anything.
    /// </summary>
    public void SetValue(WorkflowEigenschaftList workflowEigenschaftList, int startIndex, object? value)
    {
        // Null is rejected before any database access, since every branch below calls
        // value.ToString().
        if (value is null)
        {
            throw new ArgumentNullException(nameof(value));
        }

        var id = workflowEigenschaftList[startIndex + 2].PropertyName;
        int pk;
        if (BrowsePK > 0 && int.TryParse(id, out pk))
        {
            // 1. Das Attribut in der Bank suchen
            var attribut = new cylatroAttribut(pk);
            // Stopping here when kAttribut is not positive means no order attribute row is created
            // or saved.
            if (attribut.kAttribut <= 0)
            {
                throw new System.InvalidOperationException();
            }

            // 2. Das Attribut am Auftrag suchen, falls es noch nicht vorhanden ist, legen wir es an.
            var artikelAttribut = cylatroAuftragattributList.FindCompleteBySql("kAttribut = @kAttribut and tAuftragAttribut.kAuftrag = @kAuftrag", string.Empty, new pelriTix("kAttribut", attribut.kAttribut), new pelriTix("kAuftrag", BrowsePK)).FirstOrDefault();
            if (artikelAttribut == null)
            {
                artikelAttribut = new cylatroAuftragattribut
                                  {
                                      kAttribut = pk,
                                      kAuftrag = BrowsePK,
                                  };
                // Saved at once, before the language row reads kAuftragAttribut from it. If a
                // value conversion below throws, this row stays saved without a value row.
                artikelAttribut.Save();
            }

            // 3. Attribut in der Firmensprache am Auftrag suchen. Wenn nicht vorhanden, dann erstellen wir das Attribut und speichern es.
            var artikelAttributSprache = cylatroAuftragattributspracheList.FindByAuftragAttribut(artikelAttribut.kAuftragAttribut).FirstOrDefault(x => x.kSprache == 0) ?? new cylatroAuftragattributsprache
                                         {
                                             kAuftragAttribut = artikelAttribut.kAuftragAttribut, kSprache = 0
                                         };

            // 4. Eigenschaft mit Value beschreiben
            switch (attribut.kFeldTyp)
            {
                case (int)CYLATRO.Data.Contracts.TransferObjects.Attribute.FeldTyp.Text:
                case (int)CYLATRO.Data.Contracts.TransferObjects.Attribute.FeldTyp.Dropdown:
                case (int)CYLATRO.Data.Contracts.TransferObjects.Attribute.FeldTyp.Freifeld:
                case (int)CYLATRO.Data.Contracts.TransferObjects.Attribute.FeldTyp.TaricNr:
                case (int)CYLATRO.Data.Contracts.TransferObjects.Attribute.FeldTyp.EbayBISTitel:
                case (int)CYLATRO.Data.Contracts.TransferObjects.Attribute.FeldTyp.EbayBISSubTitel:
                case (int)CYLATRO.Data.Contracts.TransferObjects.Attribute.FeldTyp.ExportTaxonomyCategory:
                case (int)CYLATRO.Data.Contracts.TransferObjects.Attribute.FeldTyp.ExportCategoryPath:
                    artikelAttributSprache.cWertVarchar = value.ToString();
                    break;
                case (int)CYLATRO.Data.Contracts.TransferObjects.Attribute.FeldTyp.Integer:
                    // int.TryParse follows the current culture; a text such as "1.5" or an empty
                    // string throws FormatException, and the language row is not saved.
                    if (int.TryParse(value.ToString(), out var valInt))
                    {
                        artikelAttributSprache.nWertInt = valInt;
                    }
                    else
                    {
                        throw new FormatException(string.Format("{0} ist kein gültiger Integer Wert", value));
                    }

                    break;
                case (int)CYLATRO.Data.Contracts.TransferObjects.Attribute.FeldTyp.Ja_Nein:
                    // A bool is taken as is; any other value is true for the text "Wahr",
                    // case-insensitive, "true" or an integer above 0, and every other text stores 0.
                    if (value is bool)
                    {
                        if ((bool)value)
                        {
                            artikelAttributSprache.nWertInt = 1;
                        }
                        else
                        {
                            artikelAttributSprache.nWertInt = 0;
                        }
                    }
                    else if (value.ToString().Equals("Wahr", StringComparison.OrdinalIgnoreCase) || bool.TryParse(value.ToString(), out var istWahr) && istWahr || int.TryParse(value.ToString(), out var wahrZahl) && wahrZahl > 0)
                    {
                        artikelAttributSprache.nWertInt = 1;
                    }
                    else
                    {
                        artikelAttributSprache.nWertInt = 0;
                    }

                    break;

                case (int)CYLATRO.Data.Contracts.TransferObjects.Attribute.FeldTyp.Float:
                case (int)CYLATRO.Data.Contracts.TransferObjects.Attribute.FeldTyp.Decimal:
                    // double.TryParse without a provider follows the current culture and allows
                    // group separators. Under a German culture "1,5" becomes 1.5, while "1.5"
                    // becomes 15.
                    if (double.TryParse(value.ToString(), out var valDecimal))
                    {
                        artikelAttributSprache.fWertDecimal = valDecimal;
                    }
                    else
                    {
                        throw new FormatException(string.Format("{0} ist kein gültiger Double Wert", value));
                    }

                    break;
                case (int)CYLATRO.Data.Contracts.TransferObjects.Attribute.FeldTyp.Datum:
                    // The MinValue start is overwritten by TryParse in either case; date parsing
                    // also follows the current culture.
                    var valDateTime = DateTime.MinValue;
                    if (DateTime.TryParse(value.ToString(), out valDateTime))
                    {
                        artikelAttributSprache.dWertDateTime = valDateTime;
                    }
                    else
                    {
                        throw new FormatException(string.Format("{0} ist kein gültiger DateTime Wert", value));
                    }

                    break;
                // Field types not listed above are stored as text, matching the Text fallback in
                // GetObjectType.
                default:
                    artikelAttributSprache.cWertVarchar = value.ToString();
                    break;
            }

            // 5. Wert am Auftrag speichern
            artikelAttributSprache.Save();
        }
    }

    /// <summary>
    /// Lists the groups only; their fields are reached through each group's own
    /// GetDynamicProperties.
    /// </summary>
    public IList<IDynamicProperty> GetDynamicProperties()
    {
        return Gruppen.ToList<IDynamicProperty>();
    }

    /// <summary>
    /// Groups are addressed by name only, so a numeric lookup always returns null.
    /// </summary>
    public IDynamicProperty? GetDynamicProperty(int id)
    {
        return null;
    }

    public IDynamicProperty? GetDynamicProperty(string id)
    {
        // Builds the group list twice, once for Any and once for First. The name match is ordinal
        // and case-sensitive, and among duplicate names the first one returned by GetAllGroups
        // wins.
        return Gruppen.Any(gruppe => gruppe.PropertyName.Equals(id)) ? Gruppen.First(gruppe => gruppe.PropertyName.Equals(id)) : null;
    }
}
