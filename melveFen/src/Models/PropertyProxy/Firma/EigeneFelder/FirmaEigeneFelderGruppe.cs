/*
 * Presents one named group of a company's own fields as a dynamic property. The constructor takes
 * the company, an already loaded map list and the group name. Each read of the fields asks the
 * list for the attributes under that name and wraps every one in a FirmaEigenesFeld bound to the
 * same company, so the group itself holds no values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Framework.Core.Tools.Reflection;
using prireTec.classes.solsaTec;
using prireTec.classes.Models.Attribute;

namespace melveFen.Models.PropertyProxy.Firma.EigeneFelder
{
    public class FirmaEigeneFelderGruppe : PropertyProxyBaseClass<cylatroFirma>, IDynamicPropertyClass
    {
        private readonly FirmaEigeneFelderMapList _eigeneFelder;
        
        public FirmaEigeneFelderGruppe() : this(new cylatroFirma(),new FirmaEigeneFelderMapList(0),string.Empty)
        {
        }

        public FirmaEigeneFelderGruppe(cylatroFirma firma, FirmaEigeneFelderMapList eigeneFelder, string name)
        {
            _proxyObject = firma;
            _eigeneFelder = eigeneFelder;
            PropertyName = name;
        }

        #region implemented abstract members of PropertyProxyClass

        public Type PropertyType => typeof(FirmaEigenesFeld);

        public int Id { get; private set; }

        public string PropertyName { get; }

        public NamedPropertyInfo NamedPropertyInfo => new NamedPropertyInfo(GetType(), PropertyName, PropertyName, "");

        /// <summary>
        /// Rebuilt on every access: each use calls GetAllAttributes again and creates new field
        /// objects.
        /// </summary>
        private IEnumerable<FirmaEigenesFeld> EigeneFelder => _eigeneFelder.GetAllAttributes(PropertyName).Select(attribut => new FirmaEigenesFeld(_proxyObject, attribut)).ToList();

        public void UpdateParentAndSaveInDb(int parentPk)
        {
            throw new NotImplementedException();
        }

        public object GetValue()
        {
            // The group has no scalar value, so it hands back itself for callers to read its
            // fields.
            return this;
        }

        public void SetValue(object value)
        {
           //  Does Nothing
        }

        #endregion
       
        #region IDynamicPropertyClass Members

        public void UpdateParentAndSaveInDb()
        {
           // Does Nothing
        }
        public IList<IDynamicProperty> GetDynamicProperties()
        {
            return EigeneFelder.ToList<IDynamicProperty>();
        }

        public IDynamicProperty GetDynamicProperty(int id)
        {
            // Any and First each read EigeneFelder, so two separate lists are built; an unknown id
            // gives null.
            if (EigeneFelder.Any(attribut => attribut.Id == id))
            {
                return  EigeneFelder.First(attribut => attribut.Id == id);
            }
            return null;
        }

        public IDynamicProperty GetDynamicProperty(string id)
        {
            var intVal = 0;
            // A non-numeric id such as "abc" gives null, while "12" looks up field 12.
            if (int.TryParse(id, out intVal))
            {
                return GetDynamicProperty(intVal);
            }
            return null;
        }

        #endregion
    }
}
