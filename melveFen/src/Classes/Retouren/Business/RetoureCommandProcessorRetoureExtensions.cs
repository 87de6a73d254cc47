/*
 * Removes pending workflow queue entries tied to deleted return positions, issuing one DELETE per
 * position key through the shared DB helper.
 */
using System.Collections.Generic;
using CYLATRO.Data.Contracts.Keys;
using prireTec;
using Microsoft.Data.SqlClient;

namespace melveFen.Classes.Retouren.Business;

internal static class RetoureCommandProcessorRetoureExtensions
{
        public static void UpdateWorkflowQueue(
        this RetoureCommandProcessorRetoure retoure,
        IReadOnlyList<RetourePosKey> deletedItems)
    {
        foreach (var deletedItem in deletedItems)
        {
            // The subquery limits deletion to queue rows whose workflow has nObjekt 14 and whose
            // kObjektPk equals the position's kRmRetourePos; an empty list runs no statement.
            var command = new SqlCommand("""
                DELETE FROM tWorkflowQueue                
                WHERE kWorkflowQueue IN
                (
                    SELECT kWorkflowQueue FROM tWorkflowQueue
                    JOIN tWorkflow ON tWorkflow.kWorkflow = tWorkflowQueue.kWorkflow
                WHERE tWorkflow.nObjekt = 14 AND tWorkflowQueue.kObjektPk = @kObjektPk
                    )
            """);
            command.Parameters.AddWithValue("@kObjektPk", deletedItem.kRmRetourePos);
            DB.executeNonQuery(command);
        }
    }
}
