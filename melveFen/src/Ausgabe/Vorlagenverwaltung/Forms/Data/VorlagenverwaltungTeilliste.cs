using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CYLATRO.Domain.Base.Collections;

namespace melveFen.Ausgabe.Vorlagenverwaltung.Forms.Data;

/// <summary>
/// The part of a list of the template management that one page shows (the print templates of a set, the attachments of
/// a type, …): what is added or removed here is added to or removed from the whole list, which writes it through.
/// </summary>
internal abstract class VorlagenverwaltungTeilliste<T> : BindingListDecorator<IList<T>, T>, INotifyPropertyChanged
{
    private readonly IList<T> _quelle;

    protected VorlagenverwaltungTeilliste(IList<T> quelle, Func<T, bool> filter)
        : base(quelle.Where(filter).ToList())
    {
        _quelle = quelle;
    }

    public event PropertyChangedEventHandler PropertyChanged;

    protected override void OnListChanged(ListChangedEventArgs e)
    {
        base.OnListChanged(e);
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Count)));
    }

    protected override void OnItemAdded(T item)
    {
        if (!_quelle.Contains(item))
        {
            _quelle.Add(item);
        }
    }

    protected override void OnItemRemoved(T item)
    {
        _quelle.Remove(item);
    }
}
