using CYLATRO.PPS.Facilities.Persistence.Entities;

namespace CYLATRO.PPS.Facilities.Persistence;

/// <summary>
/// The manufacturing partners that the producers overview lists.
/// </summary>
public interface IProducerlistRepository
{
	IReadOnlyList<ProducerlistEntity> GetProducers();
}
