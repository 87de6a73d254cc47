/*
 * Persists and reads return statuses together with their workflows and permissions. SaveWorkflows
 * receives an int-to-int id mapping dictionary along with the workflow parameters. CanDeleteStatus
 * is the query to consult before Delete.
 */
using melveFen.Classes.Retouren.Business;
using melveFen.Classes.Retouren.Workflows;
using CYLATRO.Data.Contracts.Keys;
using System.Collections.Generic;

namespace melveFen.Classes.Retouren.Repository;

public interface IRetoureStatusRepository
{
    /// <summary>
    /// SaveParent and Update take a whole RetoureStatus. Workflows and permissions are saved
    /// separately by status key.
    /// </summary>
    void SaveParent(RetoureStatus parent);
    
    void Update(RetoureStatus status);

    void SaveWorkflows(RetoureStatusKey status, Dictionary<int, int> idMapppings, IEnumerable<RetoureStatusWorkflowParameter> workflows);

    void SaveBerechtigungen(RetoureStatusKey status, IEnumerable<RetoureStatusBerechtigung> berechtigungen);

    void Delete(RetoureStatusKey id);
    
    string GetStatusName(RetoureStatusKey id);

    IEnumerable<RetoureStatus> GetAllStatus();
    
    RetoureStatus GetStatus(RetoureStatusKey statusId);

    IEnumerable<RetoureStatusBerechtigung> GetBerechtigungen(RetoureStatusKey statusId);
    
    IEnumerable<RetoureStatusWorkflowParameter> GetWorkflows(RetoureStatusKey status);

    bool CanDeleteStatus(RetoureStatusKey status);
}
