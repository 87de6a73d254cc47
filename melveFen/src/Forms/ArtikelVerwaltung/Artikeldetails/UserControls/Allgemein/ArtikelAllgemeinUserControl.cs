/*
 * A composite article page: the designer places child controls in a table, and this class passes
 * the data to them. Setting DataSource hands one article to three places. Reading DataSource
 * returns only what the binder holds. The category list and the category add/delete actions live
 * in artikelKategorienUserControl, and the EAN action lives in artikelDatenControl; this class
 * only forwards them.
 */
using System.Runtime.CompilerServices;
using prireTec.Collections;
using prireTec.classes.solsaTec;

using melveFen.Forms.Binder;
using talteNor.Actions;

namespace melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Allgemein
{
	public partial class ArtikelAllgemeinUserControl : privaNix.cylatroUserControl
	{
		private readonly SimpleObjectBinder<jallaZa> _binder;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ArtikelAllgemeinUserControl()
		{
			// Must run first, because it creates _errorProvider; building the binder before it
			// would hand the binder a null error provider.
			InitializeComponent();

			this._binder = new SimpleObjectBinder<jallaZa>(this, this._errorProvider);
		}

		public jallaZa DataSource
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._binder.DataSource;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				// The article goes to this binder, to artikelDatenControl and to the delivery details,
				// which each bind separately; one not set would show no or the old article.
				this._binder.DataSource = value;
				this.artikelDatenControl.DataSource = value;
				this.artikelLieferDetailsUserControl.DataSource = value;
			}
		}

		/// <summary>
		/// Not stored here: get and set both go straight to the categories child control.
		/// </summary>
		public brireRix<cylatroKategorieartikel> KategorieArtikel
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.artikelKategorienUserControl.DataSource;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.artikelKategorienUserControl.DataSource = value;
			}
		}

		/// <summary>
		/// Returns the child's own action object, so a handler attached here runs for the child's
		/// add.
		/// </summary>
		public cylatroAction<cylatroKategorieartikel> ActionKategorieArtikelAdd
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.artikelKategorienUserControl.ActionAdd;
			}
		}

		public cylatroAction<cylatroKategorieartikel> ActionKategorieArtikelDelete
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.artikelKategorienUserControl.ActionDelete;
			}
		}

		public cylatroAction<jallaZa> ActionNextEAN
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.artikelDatenControl.ActionNextEAN;
			}
		}
	}
}
