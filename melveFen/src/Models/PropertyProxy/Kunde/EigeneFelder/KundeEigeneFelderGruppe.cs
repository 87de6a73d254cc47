/*
 * Represents one named group of a customer's custom fields and exposes its fields as
 * KundeEigenesFeld proxies built from the map list shared by the parent object. The field list is
 * rebuilt from _eigeneFelder on every access, filtered by the group name. The group acts as a
 * navigable node rather than a value: GetValue returns the group itself and writes through it are
 * ignored.
 */
using prireTec.classes.Interfaces;
using prireTec.classes.Models.Attribute;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Kunde;
using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Framework.Core.Tools.Attributes;
using CYLATRO.Framework.Core.Tools.Reflection;

namespace melveFen.Models.PropertyProxy.Kunde.EigeneFelder;

public class KundeEigeneFelderGruppe : PropertyProxyBaseClass<cylatroKunde>, IDynamicPropertyClass, IDynamicProperty, ICanUpdateParentAndSaveInDb
{
    #region Fields

    private readonly KundeEigeneFelderMapList _eigeneFelder;

    #endregion

    #region Constructors

    public KundeEigeneFelderGruppe() : this(new cylatroKunde(), new KundeEigeneFelderMapList(0), "")
    {
    }

    public KundeEigeneFelderGruppe(cylatroKunde kunde, KundeEigeneFelderMapList eigeneFelder, string name)
    {
        _proxyObject = kunde;
        _eigeneFelder = eigeneFelder;
        PropertyName = name;
    }

    #endregion

    #region Properties

    public Type PropertyType => typeof(KundeEigenesFeld);
    public int Id { get; private set; }
    public string PropertyName { get; private set; }

    public NamedPropertyInfo NamedPropertyInfo
        => new NamedPropertyInfo(GetType(), PropertyName, PropertyName, string.Empty, VisibleAttributeModes.Birdge | VisibleAttributeModes.MergeField, string.Empty,
                                 string.Empty);

    private IEnumerable<KundeEigenesFeld> EigeneFelder => _eigeneFelder.GetAllAttributes(PropertyName).Select(attribut => new KundeEigenesFeld(_proxyObject, attribut)).ToList();

    #endregion

    #region ICanUpdateParentAndSaveInDb Members

    public void UpdateParentAndSaveInDb(int parentPk)
    {
        // Saving through the group with a parent key is unsupported; the parameterless overload
        // below does nothing instead.
        throw new NotSupportedException();
    }

    #endregion

    #region IDynamicProperty Members

    public object GetValue()
    {
        // Returning the group itself lets a caller continue navigating into its fields.
        return this;
    }

    public void SetValue(object value)
    {
    }

    public void UpdateParentAndSaveInDb()
    {
    }

    #endregion

    #region IDynamicPropertyClass Members

    public IList<IDynamicProperty> GetDynamicProperties()
    {
        return EigeneFelder.ToList<IDynamicProperty>();
    }

    public IDynamicProperty GetDynamicProperty(int id)
    {
        if (EigeneFelder.Any(attribut => (attribut.Id == id)))
        {
            return EigeneFelder.First(attribut => (attribut.Id == id));
        }

        return null;
    }

    public IDynamicProperty GetDynamicProperty(string id)
    {
        var intId = 0;

        // Field ids arrive as text from workflow paths: "12" looks up the field whose Id is 12,
        // and non-numeric text returns null.
        if (int.TryParse(id, out intId))
        {
            return GetDynamicProperty(intId);
        }

        return null;
    }

    #endregion
}
