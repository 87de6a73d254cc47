/*
 * Wraps one or more dunning records, given as keys or objects, as a parent output element. It
 * exposes two lazily built child lists: the invoices and the orders linked to those records.
 * Parent records are loaded with cylatroMahnungList.FindComplete and ordered by their key.
 * Children are loaded through the FindCompleteByMahnung finders on the same keys and sorted by
 * their number fields. Both children and the KindElemente array are cached in private fields after
 * the first read.
 */
using prireTec.classes.solsaTec;
using prireTec.classes.Models.Ausgabe;
using System;
using System.Collections.Generic;
using System.Linq;
using prireTec.classes.virtualDBClasses;
using lanvaFen.Linq;

namespace melveFen.Classes.Ausgabe.Elemente
{
    class MahnungAusgabeElement : AusgabeVaterElementList<cylatroMahnung, int>
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public MahnungAusgabeElement(IList<int> keys) : base(keys)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public MahnungAusgabeElement(int key) : base(key)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public MahnungAusgabeElement(IList<cylatroMahnung> elemente) : base(elemente)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public MahnungAusgabeElement(cylatroMahnung element) : base(element)
        {
        }

        public IAusgabeKindElement Rechnungen
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // The child id is InterneId + 1, and Aufträge uses + 2, so the two children of one
                // parent get different ids. The count delegate returns Keys.Count(), the number of
                // parent keys, not the number of invoices found.
                return _Rechnungen ?? (_Rechnungen =
                                        new AusgabeKindElementList<cylatroRechnung>(InterneId + 1, "Rechnungen",
                                            () =>
                                            Keys.getSortedList(cylatroRechnungList.FindCompleteByMahnung, c => c.getInt("cRechnungsNr")),
                                            () => Keys.Count()));
            }
        }

        public IAusgabeKindElement Aufträge
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Built like Rechnungen, but with offset + 2 and sorted by cAuftragsNr instead of
                // cRechnungsNr.
                return _Auftraege ?? (_Auftraege =
                                        new AusgabeKindElementList<cylatroAuftrag>(InterneId + 2, "Aufträge",
                                            () =>
                                            Keys.getSortedList(cylatroAuftragList.FindCompleteByMahnung, c => c.getInt("cAuftragsNr")),
                                            () => Keys.Count()));
            }
        }

        public override string Name
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "Mahnung"; }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override int GetKey(cylatroMahnung oVorgang)
        {
            // kMahnung is the key for the base constructors that take objects, and it is also the
            // sort key in GetVorgänge.
            return oVorgang.kMahnung;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override IEnumerable<cylatroMahnung> GetVorgänge()
        {
            // GetKey acts as the sort selector, so the parents come back ordered by kMahnung.
            return Keys.getSortedList(cylatroMahnungList.FindComplete, GetKey);
        }

        public override IEnumerable<IAusgabeKindElement> KindElemente
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return _kindElementes ?? (_kindElementes = new[] { Rechnungen, Aufträge}); }
        }

        /// <summary>
        /// Empty wraps a blank record. DesignElementFactory takes the last stored record, or an
        /// empty one, as a design sample. DesignElementBrowser builds the record from the kMahnung
        /// value that the browser returns.
        /// </summary>
        internal static readonly IAusgabeElementFactory Factory = new BaseAusgabeElementFactory<cylatroMahnung>
                                                                  {
                                                                      Empty = new MahnungAusgabeElement(new cylatroMahnung()),
                                                                      DesignElementFactory = () => cylatroMahnungList.FindLast().FirstOrEmpty(),
                                                                      SingleFactory = v => new MahnungAusgabeElement(v),
                                                                      DesignElementBrowser = () => DesignObjektBrowser.Run(odb => new cylatroMahnung(odb.getInt("kMahnung")))
                                                                  };

        /// <summary>
        /// These caches stay null until their getter first runs, and the shown code never clears
        /// them again.
        /// </summary>
        private IAusgabeKindElement _Auftraege;
        private IAusgabeKindElement _Rechnungen;
        private IEnumerable<IAusgabeKindElement> _kindElementes;
    }
}
