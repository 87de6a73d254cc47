/*
 * Holds four independent on/off options for HTML output as plain stored values. Nothing here
 * validates them, links one to another or acts on them, and all four start false because the
 * constructor sets nothing.
 */
namespace JalteVan.LL
{
    using System.Runtime.CompilerServices;

    internal class ExportHtmlSettings : IExportHtmlSettings
    {
        /// <summary>
        /// Each flag is read and written only through its property, and on a new instance every
        /// flag is false.
        /// </summary>
        private bool _dynamischeSeitenhoehe;

        private bool _tabelleAlsBild;

        private bool _textAlsBild;

        private bool _layoutZurSeitenbreite;

        /// <summary>
        /// Leaves every field at false, so the HTML options of a new ExportSettings are all off
        /// until a caller turns them on.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ExportHtmlSettings()
        {
        }

        public bool DynamischeSeitenhoehe
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => this._dynamischeSeitenhoehe;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => this._dynamischeSeitenhoehe = value;
        }

        public bool TabelleAlsBild
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => this._tabelleAlsBild;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => this._tabelleAlsBild = value;
        }

        public bool TextAlsBild
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => this._textAlsBild;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => this._textAlsBild = value;
        }

        public bool LayoutZurSeitenbreite
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => this._layoutZurSeitenbreite;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => this._layoutZurSeitenbreite = value;
        }
    }
}
