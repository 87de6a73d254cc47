using CYLATRO.Wawi.TrackAndTrace.Contracts.Result;

namespace CYLATRO.Wawi.TrackAndTrace.Contracts;

/// <summary>
/// The tracking of packages: registers packages for tracking and fetches their tracking information.
/// </summary>
public interface ITrackingService
{
    /// <summary>Registers the packages (their kVersand) for tracking.</summary>
    TrackingClientOperationResult TryRegisterPackages(int[] packageIds);

    /// <summary>Registers one package (its kVersand) for tracking.</summary>
    TrackingClientOperationResult TryRegisterPackage(int packageId);

    /// <summary>Fetches the tracking information of the registered packages.</summary>
    TrackingClientOperationResult TryUpdateInformation();

    /// <summary>Marks the package (its kVersand) as delivered by hand.</summary>
    TrackingClientOperationResult TryManuallySolvePackage(int packageId);
}
