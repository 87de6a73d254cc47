/*
 * Wraps a user record as a row of the object browser. It shows login and name as columns, sorts by
 * login, and searches the active users by name or login.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using prireTec.classes.solsaTec;
using cyteVo;

namespace melveFen.Models.MVCModels.Browser.ProxyClasses;

/// <summary>
/// Wraps a cylatroBenutzer for the pick dialog. The grid sorts by Login ascending, and BrowsePK passes
/// through to the wrapped object.
/// </summary>
internal class Benutzer(cylatroBenutzer proxyObject) : ProxyBaseClass<cylatroBenutzer>(proxyObject)
{
    [ListViewColumn("Login", DisplayIndex = 1, FillsFreeSpace = true, SortOrder = SortOrder.Ascending)]
    public string Login => _proxyObject.cLogin;

    [ListViewColumn("Name", DisplayIndex = 2, FillsFreeSpace = true)]
    public string Name => _proxyObject.cName;

    /// <summary>
    /// Reads the key straight from the wrapped user instead of the base class's chain of casts.
    /// </summary>
    public override int BrowsePK => _proxyObject.BrowsePK;

    public override string getSqlForSearch(List<IBrowsableObject> filterObjects) =>
        """

                            SELECT kBenutzer, cName, cLogin
                            FROM eazybusiness.dbo.tBenutzer
                            WHERE nAktiv = 1
                            AND (
                                cName LIKE @query
                                OR cLogin LIKE @query
                            )
                            
        """;
}
