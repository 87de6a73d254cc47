/*
 * Describes a category node; children holds nested nodes of the same interface, forming a tree.
 */
using System.Collections.Generic;
using CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.Response;

namespace CYLATRO.Web.B2BNetzwerk.DataContracts.Category
{
    public interface ICategory
    {
        int id{get;set;}
        int level{get;set;}
        string name{get;set;}
        List<ICategory> children{get;set;}
    }
}
