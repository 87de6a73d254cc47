/*
 * Variant of the search SQL builder that also takes a full path string.
 */
using System.Collections.Generic;
using cyteVo;

namespace melveFen.Models.MVCModels.Browser.ProxyClasses;

public interface ISearchByContextGenericObjectBrowserProxyClass
{
    string getSqlForSearch(List<IBrowsableObject> filterObjects, string fullPath);
}
