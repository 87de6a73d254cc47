/*
 * Hosts the purchasing lists in one borderless form. A category list on the left decides which
 * list control fills the right panel of a split container. Seven fixed list controls are created
 * once in the constructor, and InitializeCustomListViews builds further controls for user-defined
 * queries, keyed by query id. Assigning DataSource hands each fixed control its sources from one
 * shared EinkaufsverwaltungDataSource and asks that source for separate per-id sources for each
 * custom control. On each category change the data source is suspended and the matching control is
 * swapped in. Where a data source is set, the chosen list's filter is then written and that list
 * is resumed.
 */
#region Imports

using talteNorWPF;
using melveFen.Classes.CustomQueryOverview;
using melveFen.Forms.Einkaufsverwaltung.Bestellungsliste.Forms;
using melveFen.Forms.Einkaufsverwaltung.Bestellvorschlagsliste.Alt;
using melveFen.Forms.Einkaufsverwaltung.Einkaufsliste.Forms;
using melveFen.Forms.Einkaufsverwaltung.Eingangsrechnungsliste.Forms;
using melveFen.Forms.Einkaufsverwaltung.Lieferantenliste.Forms;
using melveFen.Forms.Einkaufsverwaltung.Models;
using melveFen.Forms.Einkaufsverwaltung.Preisanfragenliste.Forms;
using melveFen.Forms.Einkaufsverwaltung.Rückstandserinnerungen.Forms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BestellungFilterModus = prireTec.BusinessLayer.Einkaufsverwaltung.Bestellungsliste.BestellungFilter.FilterModus;
using EingangsrechnungFilterModus = prireTec.BusinessLayer.Einkaufsverwaltung.Eingangsrechnungsliste.EingangsrechnungFilter.FilterModus;

#endregion Imports

namespace melveFen.Forms.Einkaufsverwaltung.Forms
{
	/// <summary>
	/// Owns every list control, shown or not, and disposes them itself, because only the visible
	/// one sits in the control tree.
	/// </summary>
	public class EinkaufsverwaltungForm: Form, CYLATRO.Framework.Core.Tools.Serialization.Layout.ILayoutSerializableChildren, IVerwaltungForm<EinkaufsverwaltungDataSource>
	{
		/// <summary>
		/// Holds the fixed list controls in a set order and serves both layout child enumeration
		/// and disposal.
		/// </summary>
		private readonly Control[]																_controls;

		/// <summary>
		/// Custom list controls keyed by ICustomQueryOverview.Id. InitializeCustomListViews
		/// rebuilds it, and the selection handler looks entries up by the id of the selected custom
		/// entry.
		/// </summary>
		private readonly Dictionary<string, CustomListViewInternal>								_customListViews;											

		/// <summary>
		/// Stays null until DataSource is assigned, and every use in the selection handler guards
		/// against that.
		/// </summary>
		private EinkaufsverwaltungDataSource													_dataSource;

		private IContainer																		components;

		private SplitContainer																	splitContainer;

		private EinkaufskategorienControl														einkaufskategorienControl;

		private readonly LieferantenlisteControl												_lieferantenlisteControl;

		private readonly WarenLagerBestellVorschlaegeALT										_bestellvorschlagslisteControl;

		private readonly PreisanfragenlisteControl												_preisanfragenlisteControl;

		private readonly EinkaufslisteControl													_einkaufslisteControl;

		private readonly BestellungslisteControl												_bestellungslisteControl;

		private readonly EingangsrechnungsListeControl											_eingangsrechnungsListeControl;

		private readonly RückstandserinnerungenControl											_rückstandserinnerungenControl;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public EinkaufsverwaltungForm()
		{
			cJxwT5Abi5ieaPFhYb.VGBw0HDkD6ecRxNgrT.eQ0wbr4ziwVcW();
			_customListViews = new Dictionary<string, CustomListViewInternal>();

			// Must run before the subscription at the end of the constructor, since it creates
			// einkaufskategorienControl; subscribing earlier would throw NullReferenceException.
			InitializeComponent();

			// Each fixed list is set to fill the detail panel, but none is added to the form here;
			// DetailsControl adds one only when its category is selected.
			_lieferantenlisteControl = new LieferantenlisteControl
			{
				Dock = DockStyle.Fill,
				AutoSize = true,
				Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2115230)
			};
			_einkaufslisteControl = new EinkaufslisteControl
			{
				Dock = DockStyle.Fill,
				AutoSize = true,
				Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2115266)
			};
			_bestellvorschlagslisteControl = new WarenLagerBestellVorschlaegeALT(null)
			{
				Dock = DockStyle.Fill,
				AutoSize = true,
				Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2115294)
			};
			_bestellungslisteControl = new BestellungslisteControl
			{
				Dock = DockStyle.Fill,
				AutoSize = true,
				Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2115342)
			};
			_preisanfragenlisteControl = new PreisanfragenlisteControl
			{
				Dock = DockStyle.Fill,
				AutoSize = true,
				Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2115378)
			};
			_eingangsrechnungsListeControl = new EingangsrechnungsListeControl
			{
				Dock = DockStyle.Fill,
				AutoSize = true,
				Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2115418)
			};
			_rückstandserinnerungenControl = new RückstandserinnerungenControl
			{
				Dock = DockStyle.Fill,
				AutoSize = true,
				Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2115468)
			};
			// Built through the properties, which return the readonly fields, so it must follow
			// all seven assignments; placed earlier, the array would hold nulls.
			_controls = new Control[]
			{
				LieferantenlisteControl, EinkaufslisteControl, BestellvorschlagslisteControl,
				BestellungslisteControl, PreisanfragenlisteControl, EingangsrechnungsListeControl,
				RückstandserinnerungenControl
			};

			// Category switching is driven only by this event, so the detail panel stays empty
			// until the first selection.
			einkaufskategorienControl.SelectionChanged += EinkaufskategorienControl_SelectionChanged;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void InitializeCustomListViews(IList<ICustomQueryOverview> customQueryOverviews)
		{
			// Calling this again disposes the previous custom controls and builds new ones. Data
			// sources are attached only by a later DataSource assignment.
			foreach (CustomListViewInternal previous in _customListViews.Values)
				previous.Control.Dispose();
			// Clearing after disposal drops ids from the previous call. A duplicate Id within one
			// call makes Dictionary.Add throw ArgumentException after the earlier entries are
			// already built.
			_customListViews.Clear();

			// Gruppe picks the list type: -1 Lieferanten, -2 Einkaufsliste, -3 Preisanfragen, -4
			// Bestellungen, -5 Rückstandserinnerungen and -6 Eingangsrechnungen. No group builds a
			// Bestellvorschlag list.
			foreach (ICustomQueryOverview customQueryOverview in customQueryOverviews)
				switch (customQueryOverview.Gruppe)
				{
					case -1:
						// The result is stored typed only as Control, and the DataSource setter
						// later recovers the concrete type by pattern matching. Its Name is the
						// query id.
						Control lieferantenlisteControl = new LieferantenlisteControl().EnableCustomListView();
						lieferantenlisteControl.Dock						                                                              = DockStyle.Fill;
						lieferantenlisteControl.AutoSize					                                                              = true;
						lieferantenlisteControl.Name						                                                              = customQueryOverview.Id;

						_customListViews.Add(customQueryOverview.Id, new CustomListViewInternal(customQueryOverview, lieferantenlisteControl));

						break;

					case -2:
						Control einkaufslisteControl = new EinkaufslisteControl().EnableCustomListView();
						einkaufslisteControl.Dock						                                                              = DockStyle.Fill;
						einkaufslisteControl.AutoSize					                                                              = true;
						einkaufslisteControl.Name						                                                              = customQueryOverview.Id;

						_customListViews.Add(customQueryOverview.Id, new CustomListViewInternal(customQueryOverview, einkaufslisteControl));
						break;

					case -3:
						Control preisanfragenlisteControl = new PreisanfragenlisteControl().EnableCustomListView();
						preisanfragenlisteControl.Dock						                                                              = DockStyle.Fill;
						preisanfragenlisteControl.AutoSize					                                                              = true;
						preisanfragenlisteControl.Name						                                                              = customQueryOverview.Id;

						_customListViews.Add(customQueryOverview.Id, new CustomListViewInternal(customQueryOverview, preisanfragenlisteControl));
						break;

					case -4:
						Control bestellungslisteControl = new BestellungslisteControl().EnableCustomListView();
						bestellungslisteControl.Dock						                                                              = DockStyle.Fill;
						bestellungslisteControl.AutoSize					                                                              = true;
						bestellungslisteControl.Name						                                                              = customQueryOverview.Id;

						_customListViews.Add(customQueryOverview.Id, new CustomListViewInternal(customQueryOverview, bestellungslisteControl));
						break;

					case -5:
						Control rückstandserinnerungenControl = new RückstandserinnerungenControl().EnableCustomListView();
						rückstandserinnerungenControl.Dock										                                   = DockStyle.Fill;
						rückstandserinnerungenControl.AutoSize					                                                   = true;
						rückstandserinnerungenControl.Name						                                                   = customQueryOverview.Id;

						_customListViews.Add(customQueryOverview.Id, new CustomListViewInternal(customQueryOverview, rückstandserinnerungenControl));
						break;

					case -6:
						Control eingangsrechnungsListeControl = new EingangsrechnungsListeControl().EnableCustomListView();
						eingangsrechnungsListeControl.Dock						                                                              = DockStyle.Fill;
						eingangsrechnungsListeControl.AutoSize					                                                              = true;
						eingangsrechnungsListeControl.Name						                                                              = customQueryOverview.Id;

						_customListViews.Add(customQueryOverview.Id, new CustomListViewInternal(customQueryOverview, eingangsrechnungsListeControl));
						break;

					// Unknown groups get no control and are only traced. If the category control
					// still offers such an entry, the selection handler finds no id match and
					// clears the detail panel.
					default:
						System.Diagnostics.Trace.WriteLine(String.Format(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2115526),
																customQueryOverview.Name,
																customQueryOverview.Gruppe));
						break;
				}

			// Runs after the dictionary is filled and receives the same full list, including
			// entries skipped above.
			einkaufskategorienControl.InitializeCustomListViews(customQueryOverviews);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void EinkaufskategorienControl_SelectionChanged(object sender, EventArgs e)
		{
			// Every branch starts from a suspended source. The Bestellvorschlaege and default
			// branches resume nothing afterwards.
			DataSource?.Suspend();

			switch (einkaufskategorienControl.Kategorie)
			{
				case Einkaufskategorie.Lieferanten:
					// The control swap happens even without a data source; only Resume and the
					// filter writes are guarded.
					DetailsControl = LieferantenlisteControl;

					if (DataSource != null)
						DataSource.LieferantLieferantenliste.Resume(true);
					break;
				case Einkaufskategorie.Bestellvorschlaege:
					// Refreshed through the control itself rather than through DataSource, so this
					// branch reloads even when DataSource is null.
					BestellvorschlagslisteControl.refreshData();
					DetailsControl = BestellvorschlagslisteControl;
					break;
				// All Bestellungen categories share one control and one list source and differ
				// only in the filter mode written before Resume. For example, BestellungenOffen
				// sets Modus to Offen and then resumes.
				case Einkaufskategorie.BestellungenAlle:
					DetailsControl = BestellungslisteControl;

					if (DataSource != null)
					{
						DataSource.BestellungBestellungsliste.Filter.Modus = BestellungFilterModus.Alle;
						DataSource.BestellungBestellungsliste.Resume(true);
					}
					break;
				case Einkaufskategorie.BestellungenOffen:
					DetailsControl = BestellungslisteControl;

					if (DataSource != null)
					{
						DataSource.BestellungBestellungsliste.Filter.Modus = BestellungFilterModus.Offen;
						DataSource.BestellungBestellungsliste.Resume(true);
					}
					break;
				case Einkaufskategorie.BestellungenFreigegeben:
					DetailsControl = BestellungslisteControl;

					if (DataSource != null)
					{
						DataSource.BestellungBestellungsliste.Filter.Modus = BestellungFilterModus.Freigegeben;
						DataSource.BestellungBestellungsliste.Resume(true);
					}
					break;
				case Einkaufskategorie.BestellungenInBearbeitung:
					DetailsControl = BestellungslisteControl;

					if (DataSource != null)
					{
						DataSource.BestellungBestellungsliste.Filter.Modus = BestellungFilterModus.InBearbeitung;
						DataSource.BestellungBestellungsliste.Resume(true);
					}
					break;
				case Einkaufskategorie.BestellungenTeilgeliefert:
					DetailsControl = BestellungslisteControl;

					if (DataSource != null)
					{
						DataSource.BestellungBestellungsliste.Filter.Modus = BestellungFilterModus.Teilgeliefert;
						DataSource.BestellungBestellungsliste.Resume(true);
					}
					break;
				case Einkaufskategorie.BestellungenAbgeschlossen:
					DetailsControl = BestellungslisteControl;

					if (DataSource != null)
					{
						DataSource.BestellungBestellungsliste.Filter.Modus = BestellungFilterModus.Abgeschlossen;
						DataSource.BestellungBestellungsliste.Resume(true);
					}
					break;
				case Einkaufskategorie.BestellungenUeberfaellig:
					DetailsControl = BestellungslisteControl;

					if (DataSource != null)
					{
						DataSource.BestellungBestellungsliste.Filter.Modus = BestellungFilterModus.Überfällig;
						DataSource.BestellungBestellungsliste.Resume(true);
					}
					break;
				// Rückstandserinnerungen use their own control and source rather than a
				// Bestellungen filter mode.
				case Einkaufskategorie.BestellungenRueckstandserinnerungen:
					DetailsControl = RückstandserinnerungenControl;

					DataSource?.RückstandserinnerungDataSource.Resume(true);
					break;
				case Einkaufskategorie.BestellungenDropshippingOffen:
					DetailsControl = BestellungslisteControl;

					if (DataSource != null)
					{
						DataSource.BestellungBestellungsliste.Filter.Modus = BestellungFilterModus.DropShippingOffen;
						DataSource.BestellungBestellungsliste.Resume(true);
					}
					break;
				case Einkaufskategorie.BestellungenDropshippingGesendet:
					DetailsControl = BestellungslisteControl;

					if (DataSource != null)
					{
						DataSource.BestellungBestellungsliste.Filter.Modus = BestellungFilterModus.DropShippingGesendet;
						DataSource.BestellungBestellungsliste.Resume(true);
					}
					break;
				case Einkaufskategorie.BestellungenDropshippingAbgeschlossen:
					DetailsControl = BestellungslisteControl;

					if (DataSource != null)
					{
						DataSource.BestellungBestellungsliste.Filter.Modus = BestellungFilterModus.DropShippingAbgeschlossen;
						DataSource.BestellungBestellungsliste.Resume(true);
					}
					break;
				case Einkaufskategorie.Einkaufsliste:
					DetailsControl = EinkaufslisteControl;

					if (DataSource != null)
					{
						// Suppliers from GetLieferanten(0) are projected to (Id, Name) tuples and
						// set on the filter before Resume, so the supplier choice is rebuilt each
						// time this category is selected.
						var lieferanten = DataSource.Einkaufsliste.GetLieferanten(0)
						                                                            .Select(l => (l.Id, l.Name));
						DataSource.Einkaufsliste.Filter.SetLieferanten(lieferanten);
						DataSource.Einkaufsliste.Resume(true);
					}
					break;
				case Einkaufskategorie.Preisanfragen:
					DetailsControl = PreisanfragenlisteControl;

					if (DataSource != null)
						DataSource.Preisanfragenliste.Resume(true);
					break;
				// As with Bestellungen, the four invoice categories share one control and one
				// source and differ only in Filter.Modus.
				case Einkaufskategorie.EingangsrechnungenAlle:
					DetailsControl = EingangsrechnungsListeControl;

					if (DataSource != null)
					{
						DataSource.EingangsrechnungListeDataSource.Filter.Modus = EingangsrechnungFilterModus.Alle;
						DataSource.EingangsrechnungListeDataSource.Resume(true);
					}
					break;
				case Einkaufskategorie.EingangsrechnungenOffen:
					DetailsControl = EingangsrechnungsListeControl;

					if (DataSource != null)
					{
						DataSource.EingangsrechnungListeDataSource.Filter.Modus = EingangsrechnungFilterModus.Offen;
						DataSource.EingangsrechnungListeDataSource.Resume(true);
					}
					break;
				case Einkaufskategorie.EingangsrechnungenGebucht:
					DetailsControl = EingangsrechnungsListeControl;

					if (DataSource != null)
					{
						DataSource.EingangsrechnungListeDataSource.Filter.Modus = EingangsrechnungFilterModus.Gebucht;
						DataSource.EingangsrechnungListeDataSource.Resume(true);
					}
					break;
				case Einkaufskategorie.EingangsrechnungenAbgeschlossen:
					DetailsControl = EingangsrechnungsListeControl;

					if (DataSource != null)
					{
						DataSource.EingangsrechnungListeDataSource.Filter.Modus = EingangsrechnungFilterModus.Abgeschlossen;
						DataSource.EingangsrechnungListeDataSource.Resume(true);
					}
					break;
				case Einkaufskategorie.CustomListView:
					// The selected entry's id picks the control built by
					// InitializeCustomListViews. An id with no entry, for example from an unknown
					// Gruppe, clears the panel.
					DetailsControl = _customListViews.TryGetValue(einkaufskategorienControl.CustomListView.Id, out CustomListViewInternal customListView)
					                 ? customListView.Control
					                 : null;

					// Resumes by the same id under which the DataSource setter requested this
					// view's sources.
					DataSource?.ResumeCustom(einkaufskategorienControl.CustomListView.Id);
					break;
				default:
					// Categories without a branch leave the detail panel empty.
					DetailsControl = null;
					break;
			}
		}

		public LieferantenlisteControl LieferantenlisteControl
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _lieferantenlisteControl;
			}
		}

		public WarenLagerBestellVorschlaegeALT BestellvorschlagslisteControl
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _bestellvorschlagslisteControl;
			}
		}

		public PreisanfragenlisteControl PreisanfragenlisteControl
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _preisanfragenlisteControl;
			}
		}

		public EinkaufslisteControl EinkaufslisteControl
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _einkaufslisteControl;
			}
		}

		public BestellungslisteControl BestellungslisteControl
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _bestellungslisteControl;
			}
		}

		public EingangsrechnungsListeControl EingangsrechnungsListeControl
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _eingangsrechnungsListeControl;
			}
		}

		public RückstandserinnerungenControl RückstandserinnerungenControl
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _rückstandserinnerungenControl;
			}
		}

		/// <summary>
		/// Returns the dictionary's live value collection, so callers see later rebuilds.
		/// </summary>
		internal IEnumerable<CustomListViewInternal> CustomListViews
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _customListViews.Values;
			}
		}

		public EinkaufsverwaltungDataSource DataSource
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _dataSource;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				_dataSource = value;

				// A new source selects the first category. With null, the currently shown control
				// stays in the panel.
				if (DataSource != null)
					einkaufskategorienControl.SelectFirst();

				// value?. propagates null, so assigning null detaches every fixed control from its
				// sources.
				LieferantenlisteControl.Lieferanten = value?.LieferantLieferantenliste;
				LieferantenlisteControl.Ansprechpartner = value?.LieferantAnsprechpartnerliste;
				LieferantenlisteControl.Bestellungen = value?.LieferantBestellungsliste;

				BestellungslisteControl.Bestellungen = value?.BestellungBestellungsliste;
				BestellungslisteControl.Positionen = value?.BestellungPositionsliste;

				EinkaufslisteControl.DataSource = value?.Einkaufsliste;

				PreisanfragenlisteControl.Preisanfragen = value?.Preisanfragenliste;
				PreisanfragenlisteControl.Positionen = value?.PreisanfragePositionslisteDataSource;

				EingangsrechnungsListeControl.Eingangsrechnungen = value?.EingangsrechnungListeDataSource;
				EingangsrechnungsListeControl.Posliste = value?.EingangsrechnungPosListeDataSource;
				EingangsrechnungsListeControl.Bestellungliste = value?.EingangsrechnungBestellunglisteDataSource;

				RückstandserinnerungenControl.DataSource = value?.RückstandserinnerungDataSource;
				RückstandserinnerungenControl.Positionen = value?.RückstandserinnerungspositionDataSource;
				
				// Each custom control gets sources requested by its query id. The list sources
				// also receive the query's SqlText, while the detail sources receive only the id.
				foreach (var customListView in this._customListViews)
				{
					string id = customListView.Key;
					string filter = customListView.Value.Overview.SqlText;
					var control = customListView.Value.Control;

					// Pattern matching recovers the concrete type hidden behind Control; any other
					// type gets no sources.
					switch (control)
					{
						case LieferantenlisteControl c:
							c.Lieferanten = value?.RequestLieferantenlisteDataSource(id, filter);
							c.Ansprechpartner = value?.RequestLieferantAnsprechpartnerlisteDataSource(id);
							c.Bestellungen = value?.RequestLieferantBestellungslisteDataSource(id);
							break;

						case BestellungslisteControl c:
							c.Bestellungen = value?.RequestBestellungBestellungslisteDataSource(id, filter);
							c.Positionen = value?.RequestBestellungPositionslisteDataSource(id);
							break;

						case EinkaufslisteControl c:	
							c.DataSource = value?.RequestEinkaufslisteDataSource(id, filter);
							break;

						case PreisanfragenlisteControl c:
							c.Preisanfragen = value?.RequestPreisanfragelisteDataSource(id, filter);
							c.Positionen = value?.RequestPreisanfragePositionslisteDataSource(id);
							break;

						case EingangsrechnungsListeControl c:
							c.Eingangsrechnungen = value?.RequestEingangsrechnungListeDataSource(id, filter);
							c.Posliste = value?.RequestEingangsrechnungPoslisteDataSource(id);
							c.Bestellungliste = value?.RequestEingangsrechnungBestellunglisteDataSource(id);
							break;

						case RückstandserinnerungenControl c:
							c.DataSource = value?.RequestRückstandserinnerungDataSource(id, filter);
							c.Positionen = value?.RequestRückstandserinnerungspositionDataSource(id);
							break;
					}
				}
			}
		}

		/// <summary>
		/// The control shown in the right panel: the first child of Panel2, or null when the panel
		/// is empty. The setter keeps at most one child there.
		/// </summary>
		private Control DetailsControl
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return splitContainer.Panel2.Controls.Cast<Control>().FirstOrDefault();
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				// Re-selecting a category that uses the same control, such as switching between
				// two Bestellungen filters, returns here without clearing and re-adding it.
				if (ReferenceEquals(DetailsControl, value))
					return;

				// Controls.Clear removes without disposing, so hidden controls stay alive for
				// reuse until Dispose.
				splitContainer.Panel2.Controls.Clear();

				if (value != null)
					splitContainer.Panel2.Controls.Add(value);
			}
		}

		IEnumerable<object> CYLATRO.Framework.Core.Tools.Serialization.Layout.ILayoutSerializableChildren.Children
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// Yields the fixed controls, the custom controls and the form's direct children,
				// which here is the split container. Distinct keeps each instance once.
				return _controls
					.Concat(this._customListViews.Values.Select(clv => clv.Control))
					.Concat(this.Controls.Cast<Control>())
					.Distinct();
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			// The designer container is disposed here, together with the fixed and custom list
			// controls, which are not children of the form while they are not shown.
			if (disposing)
			{
				foreach (Control control in _controls)
					control.Dispose();
				foreach (CustomListViewInternal customListView in _customListViews.Values)
					customListView.Control.Dispose();
			}

			if (disposing && (components != null))
				components.Dispose();

			base.Dispose(disposing);
		}

		/// <summary>
		/// Immutable pair of a query overview and the control built for it. Because it is a struct,
		/// copies hold the same overview and control references.
		/// </summary>
		internal struct CustomListViewInternal
		{
			private readonly ICustomQueryOverview												_overview;

			private readonly Control															_control;

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public CustomListViewInternal(ICustomQueryOverview overview, Control detailsControl)
			{
				cJxwT5Abi5ieaPFhYb.VGBw0HDkD6ecRxNgrT.eQ0wbr4ziwVcW();
				_overview = overview;
				_control = detailsControl;
			}

			public ICustomQueryOverview Overview
			{
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				get
				{
					return _overview;
				}
			}

			public Control Control
			{
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				get
				{
					return _control;
				}
			}
		}

		/// <summary>
		/// Panel1 holds the category control and is the fixed panel, so on resize only Panel2, the
		/// detail panel, grows. The splitter starts at 213, matching the category control's width.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			this.splitContainer = new System.Windows.Forms.SplitContainer();
			this.einkaufskategorienControl = new melveFen.Forms.Einkaufsverwaltung.Forms.EinkaufskategorienControl();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
			this.splitContainer.Panel1.SuspendLayout();
			this.splitContainer.SuspendLayout();
			this.SuspendLayout();
			// 
			// splitContainer
			// 
			this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.splitContainer.Location = new System.Drawing.Point(3, 0);
			this.splitContainer.Name = "yaLboHcCCtKbTMo2Plwo";
			// 
			// splitContainer.Panel1
			// 
			this.splitContainer.Panel1.Controls.Add(this.einkaufskategorienControl);
			this.splitContainer.Size = new System.Drawing.Size(962, 501);
			this.splitContainer.SplitterDistance = 213;
			this.splitContainer.TabIndex = 0;
			// 
			// einkaufskategorienControl
			// 
			this.einkaufskategorienControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.einkaufskategorienControl.Location = new System.Drawing.Point(0, 0);
			this.einkaufskategorienControl.Name = "neQyMmW06roBvXihduZw";
			this.einkaufskategorienControl.Size = new System.Drawing.Size(213, 501);
			this.einkaufskategorienControl.TabIndex = 0;
			// 
			// EinkaufsverwaltungForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(968, 504);
			this.Controls.Add(this.splitContainer);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "EinkaufsverwaltungForm";
			this.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
			this.Text = "EinkaufsverwaltungForm";
			this.splitContainer.Panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
			this.splitContainer.ResumeLayout(false);
			this.ResumeLayout(false);

		}
	};
}
