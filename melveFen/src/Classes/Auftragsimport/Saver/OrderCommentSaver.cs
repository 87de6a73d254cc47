/*
 * Stores an imported order's comment text through the repository and can delete it again in
 * Rollback. Rollback swallows every exception.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using melveFen.Classes.Auftragsimport.Interfaces;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.Auftragsimport.Saver
{
    internal sealed class OrderCommentSaver : IOrderCommentSaver
    {
        private readonly AuftragsimportRepository _repository;
        private cylatroBestellhinweis _orderComment;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public OrderCommentSaver(AuftragsimportRepository repository)
        {
            _repository = repository;
        }

        public cylatroBestellhinweis OrderComment
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _orderComment; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Save(string inputOrderComment)
        {
            // A new record replaces the field on every call, even when the text is null or empty
            // and nothing is saved, so any record from a previous call is no longer reachable by
            // Rollback.
            _orderComment = new cylatroBestellhinweis
            {
                cText = inputOrderComment
            };
            if (!string.IsNullOrEmpty(_orderComment.cText))
                _repository.SaveOrderComment(new List<cylatroBestellhinweis>() {_orderComment});
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Rollback()
        {
            try
            {
                // The comment is deleted only when a record exists and its FilledFromDB flag is
                // true; a null record or a false flag leaves the repository untouched.
                if (OrderComment?.FilledFromDB ?? false)
                {
                    _repository.DeleteOrderComment(new List<cylatroBestellhinweis>(){_orderComment});
                    _orderComment = null;
                }
            }
            catch (System.Exception)
            {
                //Ignore
            }
        }
    }
}
