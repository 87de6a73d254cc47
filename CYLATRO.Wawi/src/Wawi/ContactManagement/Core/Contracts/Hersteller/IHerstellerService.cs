namespace CYLATRO.Wawi.ContactManagement.Core.Contracts.Hersteller
{
    /// <summary>
    /// The manufacturers of the Wawi (tHersteller with their texts per language, tHerstellerSprache).
    /// </summary>
    public interface IHerstellerService
    {
        /// <summary>All manufacturers, in their order.</summary>
        IHerstellerContainer GetHersteller();

        /// <summary>A new manufacturer of the name, stored at once so that it has its key.</summary>
        IHersteller CreateNewHersteller(string name);

        /// <summary>Stores what changed in the manufacturers of the container, with their texts.</summary>
        void SaveHersteller(IHerstellerContainer hersteller);
    }
}
