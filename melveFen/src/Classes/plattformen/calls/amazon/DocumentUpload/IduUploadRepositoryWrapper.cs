/*
 * Adapts IduUploadQueueRepository to IUploadRepository by forwarding each queue update to it. The
 * success call passes the fixed status 4, and PDF re-creation passes 0 to the repository.
 */
using CYLATRO.Database;
using CYLATRO.Database.Repositories.Amazon;
using System.Collections.Generic;

namespace melveFen.Classes.plattformen.calls.amazon.DocumentUpload;

internal class IduUploadRepositoryWrapper : IUploadRepository
{
	private readonly IduUploadQueueRepository _repository;
	
	public IduUploadRepositoryWrapper(IDatabaseConnection connection)
	{
		// The session is opened once here and used by every call on this wrapper.
		_repository = new(connection.BeginSession());
	}

	public void UploadSuccessful(IEnumerable<int> queueIds)
	{
		this._repository.SetUploadSuccessful(queueIds, 4);
	}
	
	public void UpdateQueueVersuche(IEnumerable<int> queueIds)
	{
		this._repository.IncreaseQueueVersuche(queueIds);
	}
	
	public void EnqueuePdfCreation(IEnumerable<int> queueIds)
	{
		this._repository.PrintAgainWhenDateExpired(queueIds, 0);
	}
	
	public void UpdateQueueVersucheWithMessage(int queueId, string message)
	{
		this._repository.IncreaseQueueVersucheWithMessage(queueId, message);
	}

	public void SetMessageForMissingUser(string message)
	{
		this._repository.SetMessageForMissingUser(message);
	}
}
