/*
 * Represents one named custom-field group of an order and builds its fields from the shared
 * mapping list on every access. A field lookup by string parses the id as an int and matches
 * AuftragEigenesFeld.Id; a non-numeric id or no match gives null. As a property, the group returns
 * itself as its value, ignores SetValue and the parameterless save, and throws for the save that
 * takes a parent key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Framework.Core.Tools.Attributes;
using CYLATRO.Framework.Core.Tools.Reflection;
using prireTec.classes.Interfaces;
using prireTec.classes.solsaTec;
using prireTec.classes.Models.Attribute;
using prireTec.classes.virtualDBClasses;

namespace melveFen.Models.PropertyProxy.Auftrag.EigeneFelder;

public class AuftragEigeneFelderGruppe : PropertyProxyBaseClass<DispatchableAuftrag>, IDynamicPropertyClass, IDynamicProperty, ICanUpdateParentAndSaveInDb
{
    private readonly AuftragEigeneFelderMapList _eigeneFelder;
    /// <summary>
    /// The default instance uses a mapping list built with 0 and an empty group name.
    /// </summary>
    public AuftragEigeneFelderGruppe()
        : this(new DispatchableAuftrag(), new AuftragEigeneFelderMapList(0), string.Empty)
    { }

    public AuftragEigeneFelderGruppe(DispatchableAuftrag firma, AuftragEigeneFelderMapList eigeneFelder, string name)
    {
        _proxyObject = firma;
        _eigeneFelder = eigeneFelder;
        PropertyName = name;
    }

    public Type PropertyType => typeof(AuftragEigenesFeld);

    public int Id { get; private set; }

    public string PropertyName { get; }

    public NamedPropertyInfo NamedPropertyInfo => new NamedPropertyInfo(GetType(), PropertyName, PropertyName, string.Empty, VisibleAttributeModes.ReadInvisible);

    /// <summary>
    /// Rebuilt on each read from GetAllAttributes(PropertyName), so every lookup queries the
    /// mapping list again and returns new AuftragEigenesFeld objects.
    /// </summary>
    private IEnumerable<AuftragEigenesFeld> EigeneFelder => _eigeneFelder.GetAllAttributes(PropertyName).Select(attribut => new AuftragEigenesFeld(_proxyObject, attribut)).ToList();

    public void UpdateParentAndSaveInDb(int parentPk)
    {
        throw new NotSupportedException();
    }

    public object GetValue()
    {
        return this;
    }

    public void SetValue(object value)
    {
    }

    public void UpdateParentAndSaveInDb()
    {
    }

    public IList<IDynamicProperty> GetDynamicProperties()
    {
        return EigeneFelder.ToList<IDynamicProperty>();
    }

    public IDynamicProperty? GetDynamicProperty(int id)
    {
        // Reads EigeneFelder twice, building two field lists, and returns the first field whose Id
        // matches.
        return EigeneFelder.Any(attribut => attribut.Id == id) ? EigeneFelder.First(attribut => attribut.Id == id) : null;
    }

    public IDynamicProperty? GetDynamicProperty(string id)
    {
        if (int.TryParse(id, out var pk))
        {
            return GetDynamicProperty(pk);
        }

        return null;
    }
}
