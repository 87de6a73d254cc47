/*
 * Shows customer feedback entries in a data list view, with a filter control above it and a button
 * panel below it. Setting Datasource links the filter control to the datasource's filter and
 * creates an async loader that feeds the list view and is given the empty-list label. The
 * constructor first builds the bottom buttons and context menu items, then binds two actions to
 * them that work on the list's current selection. Dispose releases the loader.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using CYLATRO.Common.Forms.ListView;
using privaNix;
using melveFen.Classes.ListView;
using melveFen.Forms.Marktplatzverwaltung.CommonForms;
using melveFen.Forms.Marktplatzverwaltung.CommonModels;
using melveFen.Forms.Marktplatzverwaltung.EbayKundenfeedbackListe.Models;
using melveFen.Src.Resources;
using mellaRel.Properties;
using talteNor.Actions;
using lormeDor;
using JetBrains.Annotations;

namespace melveFen.Forms.Marktplatzverwaltung.EbayKundenfeedbackListe.Forms {
	public partial class EbayKundenfeedbackListeControl : cylatroUserControl, IMarktplatzDetailsControl {
		/// <summary>
		/// Typed wrapper over the list view that exposes the selection as viewmodels; both actions
		/// read their elements from its SelectedItems.
		/// </summary>
		private readonly TypedDataListView<EbayKundenfeedbackViewmodel> _typedListView;

		/// <inheritdoc />
		public IMarktplatzKnotenDatasource MarktplatzKnotenDatasource {
			get { return Datasource; }
			// A non-null value of another datasource type throws InvalidCastException here; null
			// passes through to the setter's clearing branch.
			set { Datasource = (EbayKundenfeedbackListeDatasource) value; }
		}

		[NotNull]
		internal ElementAction<IList<EbayKundenfeedbackViewmodel>> ActionArtikelOeffnen { get; }

		[NotNull]
		internal ElementAction<IList<EbayKundenfeedbackViewmodel>> ActionAngebotOeffnen { get; }

		[CanBeNull]
		internal EbayKundenfeedbackListeDatasource Datasource {
			get { return _datasource; }
			set {
				_datasource = value;
				// Disposes the previous loader before it is replaced, so it stops feeding the list
				// view; the using statement skips the dispose when the field is still null.
				using ( _listViewAsyncLoader ) {}

				if ( value != null ) {
					filterControl.DataSource = value.Filter;
					_listViewAsyncLoader = new ListViewAsyncDataManager<EbayKundenfeedbackViewmodel>( lvwEbayKundenfeedback, value, lblEmptyListMessage );
				} else {
					// Without a datasource, no loader is created, so the list view and the filter
					// are cleared directly.
					lvwEbayKundenfeedback.DataSource = null;
					filterControl.DataSource = null;
				}
			}
		}

		[SuppressMessage( "ReSharper", "ImplicitlyCapturedClosure" )]
		[SuppressMessage( "ReSharper", "ExplicitCallerInfoArgument" )]
		[MethodImpl( MethodImplOptions.NoInlining )]
		public EbayKundenfeedbackListeControl() {
			// The predicate calls Single(), so it only succeeds for a one-item selection; the
			// action then applies only when that item has a non-empty ItemId.
			ActionArtikelOeffnen = ActionFactory.ForSingleArgument<EbayKundenfeedbackViewmodel>( ebayKundenfeedbackViewmodelList => !String.IsNullOrEmpty( ebayKundenfeedbackViewmodelList.Single().ItemId ) );
			ActionAngebotOeffnen = ActionFactory.ForSingleArgument<EbayKundenfeedbackViewmodel>( ebayKundenfeedbackViewmodelList => !String.IsNullOrEmpty( ebayKundenfeedbackViewmodelList.Single().AngebotId ) );

			this.SuspendLayout();

			this.InitializeComponent();

			tlpMain.SetColumnSpan( filterControl, 2 );

			// Must follow InitializeComponent, which creates the list view, and precede
			// InitializeListViewActions, which reads SelectedItems.
			_typedListView = new TypedDataListView<EbayKundenfeedbackViewmodel>( lvwEbayKundenfeedback );

			// Buttons and menu items have to exist before InitializeListViewActions binds the
			// actions to them.
			this.InitializeBottomButtonPanel();

			this.InitializeListViewContextMenu();

			this.InitializeListViewActions();

			this.ResumeLayout( false );
			this.PerformLayout();
		}

		[SuppressMessage( "ReSharper", "PossibleNullReferenceException" )]
		[SuppressMessage( "ReSharper", "AssignNullToNotNullAttribute" )]
		[SuppressMessage( "ReSharper", "ImplicitlyCapturedClosure" )]
		[MethodImpl( MethodImplOptions.NoInlining )]
		private void InitializeBottomButtonPanel() {
			btnArtikelOeffnen = ucButtonPanel.AddButton( Translation.Actions_Artikel_oeffnen, 100 );

			btnAngebotOeffnen = ucButtonPanel.AddButton( Translation.OpenItem, 100 );
		}

		/// <summary>
		///     Erzeugt die Context-Menüstruktur für die Listenansicht.
		/// </summary>
		[SuppressMessage( "ReSharper", "ImplicitlyCapturedClosure" )]
		[MethodImpl( MethodImplOptions.NoInlining )]
		private void InitializeListViewContextMenu() {
			lvwEbayKundenfeedback.ContextMenuStrip = new ContextMenuStrip();

			_menuItemOpenArtikel = new ToolStripMenuItem( Translation.Actions_Artikel_oeffnen );
			lvwEbayKundenfeedback.ContextMenuStrip.Items.Add( _menuItemOpenArtikel );

			_menuItemOpenAngebot = new ToolStripMenuItem( Translation.OpenItem );
			lvwEbayKundenfeedback.ContextMenuStrip.Items.Add( _menuItemOpenAngebot );

		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		private void InitializeListViewActions() {
			// Each action is bound twice, to a bottom button here and to its context menu item
			// below, and every binding uses the same selection.
			ActionArtikelOeffnen.Element = _typedListView.SelectedItems;
			ActionArtikelOeffnen.Bind( btnArtikelOeffnen );

			ActionAngebotOeffnen.Element = _typedListView.SelectedItems;
			ActionAngebotOeffnen.Bind( btnAngebotOeffnen );

			ActionArtikelOeffnen.Element = _typedListView.SelectedItems;
			ActionArtikelOeffnen.Bind( _menuItemOpenArtikel );

			ActionAngebotOeffnen.Element = _typedListView.SelectedItems;
			ActionAngebotOeffnen.Bind( _menuItemOpenAngebot );
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		protected override void Dispose( bool disposing ) {
			if ( disposing ) {
				_listViewAsyncLoader?.Dispose();
				// Cleared so that a later Datasource assignment finds no loader left to dispose.
				_listViewAsyncLoader = null;
			}
			if ( disposing && components != null ) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}
	}
}
