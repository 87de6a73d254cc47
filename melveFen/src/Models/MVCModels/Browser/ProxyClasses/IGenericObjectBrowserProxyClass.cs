/*
 * Proxy contract for one browsable type. It returns property values as strings by property name
 * and lists the NamedPropertyInfo entries visible for output and for workflows. It builds search
 * SQL from a list of filter objects and turns an array of string BrowsePK values back into
 * browsable objects.
 */
using System.Collections.Generic;
using System.ComponentModel;
using prireTec.classes.Models.Browser;
using cyteVo;
using CYLATRO.Framework.Core.Tools.Reflection;

namespace melveFen.Models.MVCModels.Browser.ProxyClasses;

public interface IGenericObjectBrowserProxyClass : INotifyPropertyChanged
{
    string getValue(string propertyName);

    bool IsBaseClass { get; }

    IEnumerable<NamedPropertyInfo> AusgabeVisibleProperties { get; }

    IEnumerable<NamedPropertyInfo> WorkflowVisibleProperties { get; }

    string getSqlForSearch(List<IBrowsableObject> filterObjects);

    IEnumerable<IBrowsableObject> FilterList { get; set; }

    IGenericObjectRepository Repository { get; }

    int BrowsePK { get; }

    IEnumerable<IBrowsableObject> GetProxyObjects(string[] browsePKs);

    IBrowsableObject ProxyObject { get; }
}
