/*
 * Read-only view of one return order position: return and article keys, quantity, VKPreis,
 * VkNetto, Rabatt, Hinweis and Ust, all exposed as getters.
 */
using CYLATRO.Data.Contracts.Keys;

namespace melveFen.Classes.Retouren.Business
{
    public interface IRetoureAuftragsPosition
    {
        RetoureKey RetoureId { get; }
        ArtikelKey ArtikelId { get; }
        decimal Quantity { get; }
        decimal VKPreis { get;  }
        decimal VkNetto { get; }
        decimal Rabatt { get; }
        string Hinweis { get; }
        decimal Ust { get; }
    }
}
