/*
 * Saves an order comment given as plain text, exposes the stored record and offers Rollback.
 */
using prireTec.classes.solsaTec;

namespace melveFen.Classes.Auftragsimport.Interfaces
{
    internal interface IOrderCommentSaver
    {
        cylatroBestellhinweis OrderComment { get; }
        void Rollback();
        void Save(string inputOrderComment);
    }
}
