/*
 * Contracts for pluggable save logic in customer editing. An extension receives the customer and
 * is asked CanSave and Save for a change set. ModelExtensionSaveException can signal a failed save
 * and suppress the default error dialog.
 */
using System;
using System.Threading.Tasks;
using CYLATRO.Wawi.Kundenverwaltung.Contracts.TransferObjects;
using CYLATRO.Wawi.Kundenverwaltung.Core.Contracts.Common;

namespace CYLATRO.Wawi.Kundenverwaltung.Contracts.KundeBearbeiten
{
    public interface IKundeBearbeitenModelExtension
    {
        Task SetKunde(KundeDto kundeDto);

        bool CanSave(IChangeSet changeSet);

        void Save(IChangeSet changeSet);
    }

    /// <summary>
    /// Typed variant: Commit yields a change set of the same kind that SaveChanges accepts.
    /// </summary>
    public interface ICanSaveChangeset<TChangeSet> where TChangeSet : IChangeSet<TChangeSet>
    {
        IChangeSet<TChangeSet> Commit();

        void SaveChanges(IChangeSet<TChangeSet> changeSet);
    }

    [Serializable]
    public class ModelExtensionSaveException : Exception
    {
        public bool SuppressNativeErrorDialog { get; set; }
    }
}
