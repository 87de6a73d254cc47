/*
 * Base for strategies that copy one kind of article detail from a source article (clone) onto a
 * destination article. A caller sets Mode and then calls ApplyToArtikel, which hands off to the
 * subclass's AppendToArtikel or ReplaceWithArtikel. AvailableModes tells which of those modes a
 * subclass supports.
 */
using prireTec.classes.Models.Artikeldetails;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace melveFen.Models.MVCModels.ArtikeldetailsKopieren.CopyStrategies
{
    internal abstract class ArtikelDetailCopyStrategyBase : IArtikelDetailCopyStrategy
    {
        private List<CopyMode> _allModzes;
        private List<CopyMode> _replaceOnlyModes;
        private CopyMode _mode;

        public abstract string DisplayName { get; }

        protected abstract void AppendToArtikel(IArtikel clone, IArtikel destinationArtikel);
        protected abstract void ReplaceWithArtikel(IArtikel clone, IArtikel destinationArtikel);

        public CopyMode Mode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _mode;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _mode = value;
        }

        /// <summary>
        /// Offers both Append and Replace by default; subclasses that can only replace override
        /// this to return ReplaceOnlyModes.
        /// </summary>
        public virtual List<CopyMode> AvailableModes { [MethodImpl(MethodImplOptions.NoInlining)] get => AllModes; }
        /// <summary>
        /// Both mode lists are built on first access and then kept, so repeated reads return the
        /// same list instance.
        /// </summary>
        protected List<CopyMode> ReplaceOnlyModes => _replaceOnlyModes ??= new List<CopyMode> { CopyMode.Replace };
        protected List<CopyMode> AllModes => _allModzes ??= new List<CopyMode> { CopyMode.Append, CopyMode.Replace };

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void ApplyToArtikel(IArtikel clone, IArtikel destinationArtikel)
        {
            // A Mode value other than Append or Replace matches no case and leaves the destination
            // unchanged.
            switch (Mode)
            {
                case CopyMode.Append:
                    AppendToArtikel(clone, destinationArtikel);
                    break;
                case CopyMode.Replace:
                    ReplaceWithArtikel(clone, destinationArtikel);
                    break;
            }
        }
    }
}
