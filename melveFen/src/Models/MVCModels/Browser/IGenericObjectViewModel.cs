/*
 * Contract for a generic object browser view model. ObjectType and ProxyClassType set what is
 * browsed, and the two setDatasource overloads load Datasource either from browsable objects or
 * from a query string. addToSelected and removeFromSelected take plain objects or string arrays
 * and work alongside DatasourceSelected. The StartSearch and SearchComplete events and the
 * OnCreateDummyObject action are exposed for subscribers, and DummyObject is read-only here.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using talteNor.Actions;
using prireTec.classes.Models.Browser;
using cyteVo;
using IGenericObjectBrowserProxyClass = melveFen.Models.MVCModels.Browser.ProxyClasses.IGenericObjectBrowserProxyClass;

namespace melveFen.Models.MVCModels.Browser
{
    public interface IGenericObjectViewModel
    {
        Type ObjectType { get; set; }
        Type ProxyClassType { get; set; }
        IGenericObjectBrowserProxyClass DummyObject { get; }
        IBindingList Datasource { get; }
        IBindingList DatasourceSelected { get; }

        IGenericObjectRepository Repository { get; }


        IGenericObjectBrowserProxyClass SelectedItem { get; set; }
        event EventHandler StartSearch;
        event EventHandler SearchComplete;
        event Action<CreateDummyObjectEventArgs> OnCreateDummyObject;

        void setDatasource(IEnumerable<IBrowsableObject> datasource);
        void setDatasource(string query);

        void addToSelected(object value);

        void addToSelected(string[] value);

        void removeFromSelected(object value);

        /// <summary>
        /// Takes the run arguments of a cylatroAction over browsable objects, while addFilter takes
        /// a single browsable object.
        /// </summary>
        void setFilter(cylatroActionRunEventArgs<IBrowsableObject> args);

        void addFilter(IBrowsableObject browsableObject);
    }
}
