/*
 * Exposes a payment recipient manager's SEPA recipients as a binding list of row view models and
 * commits them back through the manager. MappedListDecorator sits between the two lists. It wraps
 * the recipient list, builds a view model on each read and strips it back to its recipient on each
 * write, so changes that reach it are applied to the recipient list itself. SyncToDatabase then
 * persists that list by calling CommitSEPARecipients.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using prireTec.Collections;
using CYLATRO.Domain.Base;
using CYLATRO.Domain.Base.Collections;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.Common.UI.Edit;

internal sealed class SepaSelectRecipientDataSource : NotificationObject, ICanSaveToDatabase
{
    private readonly IPaymentRecipientManager _paymentRecipients;
    private readonly BindingListDecorator<MappedListDecorator<SepaRecipientViewModel, IList<SEPAPaymentRecipient>, SEPAPaymentRecipient>, SepaRecipientViewModel> _items;

    public SepaSelectRecipientDataSource(IPaymentRecipientManager paymentRecipients)
    {
        _paymentRecipients = paymentRecipients;
        // The list returned by GetSEPARecipients is held by the decorator, not copied into it.
        Items = new BindingListDecorator<MappedListDecorator<SepaRecipientViewModel, IList<SEPAPaymentRecipient>, SEPAPaymentRecipient>, SepaRecipientViewModel>(
            new MappedListDecorator<SepaRecipientViewModel, IList<SEPAPaymentRecipient>, SEPAPaymentRecipient>(_paymentRecipients.GetSEPARecipients(), model => new SepaRecipientViewModel(model), vm => vm.Recipient)
        );
    }

    public BindingList<SepaRecipientViewModel> Items { get; }

    public void SyncToDatabase()
    {
        _paymentRecipients.CommitSEPARecipients();
    }
}

/// <summary>
/// Stores only the decorated list. Each indexer read or enumeration calls mapper again and yields a
/// new TItem, while IndexOf, Contains and Remove unmap their argument and compare on the decorated
/// side, so they find an item even though its TItem is a different instance.
/// </summary>
internal sealed class MappedListDecorator<TItem, [SuppressMessage("ReSharper", "SuggestBaseTypeForParameterInConstructor")] TDecoratedList, TDecoratedItem>(
    TDecoratedList decoratedList,
    Func<TDecoratedItem, TItem> mapper,
    Func<TItem, TDecoratedItem> unmapper
) : IList<TItem>, IListDecorator<TDecoratedList, TDecoratedItem>
    where TDecoratedList : IList<TDecoratedItem>
{
    IList<TDecoratedItem> IListDecorator<TDecoratedItem>.DecoratedList => decoratedList;

    TDecoratedList IListDecorator<TDecoratedList, TDecoratedItem>.DecoratedList => decoratedList;

    public int IndexOf(TItem item)
    {
        return decoratedList.IndexOf(unmapper(item));
    }

    public void Insert(int index, TItem item)
    {
        decoratedList.Insert(index, unmapper(item));
    }

    public void RemoveAt(int index)
    {
        decoratedList.RemoveAt(index);
    }

    public TItem this[int index]
    {
        get => mapper(decoratedList[index]);
        set => decoratedList[index] = unmapper(value);
    }

    public void Add(TItem item)
    {
        decoratedList.Add(unmapper(item));
    }

    public void Clear()
    {
        decoratedList.Clear();
    }

    public bool Contains(TItem item)
    {
        return decoratedList.Contains(unmapper(item));
    }

    public void CopyTo(TItem[] array, int arrayIndex)
    {
        foreach (var decoratedItem in decoratedList)
        {
            // Writes Count items starting at arrayIndex; an array that is too short throws
            // IndexOutOfRangeException after the items that fit have been written.
            array[arrayIndex++] = mapper(decoratedItem);
        }
    }

    public int Count => decoratedList.Count;

    public bool IsReadOnly => decoratedList.IsReadOnly;

    public bool Remove(TItem item)
    {
        return decoratedList.Remove(unmapper(item));
    }

    public IEnumerator<TItem> GetEnumerator()
    {
        // Mapping is lazy, with one mapper call per item as the enumeration advances.
        return decoratedList.Select(mapper).GetEnumerator();
    }

    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
    {
        return GetEnumerator();
    }
}
