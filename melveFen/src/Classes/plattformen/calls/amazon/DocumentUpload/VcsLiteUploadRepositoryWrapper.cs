/*
 * Adapts the VCS-Lite queue repository to the generic upload repository interface. It forwards
 * each call with its queue ids or message, and it adds the fixed extra arguments that two of the
 * repository methods take.
 */
using System.Collections.Generic;
using CYLATRO.Database;
using CYLATRO.Database.Repositories.Amazon;

namespace melveFen.Classes.plattformen.calls.amazon.DocumentUpload
{
    internal class VcsLiteUploadRepositoryWrapper : IUploadRepository
    {
        private readonly VcsLiteUploadQueueRepository _repository;

        public VcsLiteUploadRepositoryWrapper(IDatabaseConnection connection)
        {
            // The repository receives a session begun on the given connection when the wrapper is
            // built. Nothing in this class ends that session, and every later call goes through
            // it.
            _repository = new VcsLiteUploadQueueRepository(connection.BeginSession());
        }


        public void UploadSuccessful(IEnumerable<int> queueIds)
        {
            _repository.SetUploadSuccessful(queueIds, 4);
        }

        public void UpdateQueueVersuche(IEnumerable<int> queueIds)
        {
            _repository.IncreaseQueueVersuche(queueIds);
        }

        public void EnqueuePdfCreation(IEnumerable<int> queueIds)
        {
            _repository.PrintAgainWhenDateExpired(queueIds, 0);
        }

        /// <summary>
        /// Acts on a single queue entry and stores the message with the higher attempt count.
        /// </summary>
        public void UpdateQueueVersucheWithMessage(int queueId, string message)
        {
            _repository.IncreaseQueueVersucheWithMessage(queueId, message);
        }

        public void SetMessageForMissingUser(string message)
        {
            _repository.SetMessageForMissingUser(message);
        }
    }
}
