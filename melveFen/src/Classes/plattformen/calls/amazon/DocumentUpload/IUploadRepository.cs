/*
 * Updates upload queue entries by queue id. It can mark entries successful, update attempt counts
 * (optionally with a message), queue PDF creation, or store a missing-user message.
 */
using System.Collections.Generic;

namespace melveFen.Classes.plattformen.calls.amazon.DocumentUpload;

internal interface IUploadRepository
{
    void UploadSuccessful(IEnumerable<int> queueIds);
    void UpdateQueueVersuche(IEnumerable<int> queueIds);
    void EnqueuePdfCreation(IEnumerable<int> queueIds);
    void UpdateQueueVersucheWithMessage(int queueId, string message);
    void SetMessageForMissingUser(string message);
}
