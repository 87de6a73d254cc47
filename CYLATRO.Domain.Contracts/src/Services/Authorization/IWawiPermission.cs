/*
 * One permission: its display text and its BerechtigungKey.
 */
using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Domain.Contracts.Services.Authorization
{
    public interface IWawiPermission
    {
        string Bezeichnung { get; }
        BerechtigungKey BerechtigungKey { get; }
    }
}
