/*
 * Represents one delivery position as a list of warehouse outputs for a single order position and
 * article. The warehouse is read from the first output, and the quantity is the sum over all
 * outputs. Assigning either one closes and discards every output and, when the quantity and the
 * warehouse key are both positive, reserves the order position through a stored procedure. Outputs
 * are built from picklist positions, and close, deliver and save are passed on to each output.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using prireTec;
using prireTec.Attributes;
using prireTec.classes.solsaTec;

namespace melveFen.ControllerClasses.DbObjectController
{
	public class AuslieferungsPositionCtrl : cylatroObjectTable
	{
		public enum DeliveryPrioType
		{
			Manuell = 0,
			Standard = 1,
			KeinFulFillment = 2,
			NurFulFillment = 3,
		}

		public enum DeliveryWarehouseType
		{
			Auftrag,
			Position,
			All,
		}

		private List<WarenLagerAusgangCtrl> _lWarenlagerAusgaenge;
		private cylatroBestellpos _oAuftragsposition;
		private jallaZa _oArtikel;

		[VirtualMember]
		public string Lager => Warenlager.cName;
		public cylatroWarenlager Warenlager
		{
			get
			{
				if (lWarenlagerAusgaenge.Count > 0 && lWarenlagerAusgaenge.First().Warenlager > 0)
				{
					return new cylatroWarenlager(lWarenlagerAusgaenge.First().Warenlager);
				}
				return new cylatroWarenlager();
			}
			// Keeps the current total quantity and changes only the warehouse; null is replaced by
			// an empty warehouse.
			set => setAnzahlUndLager(Anzahl, value ?? new cylatroWarenlager());
		}

		[VirtualMember]
		public decimal Anzahl
		{
			get => lWarenlagerAusgaenge.Sum(c => c.fAnzahl);
			set => setAnzahlUndLager(value, Warenlager);
		}

		private List<WarenLagerAusgangCtrl> lWarenlagerAusgaenge => _lWarenlagerAusgaenge ?? (_lWarenlagerAusgaenge = new List<WarenLagerAusgangCtrl>());

		public cylatroBestellpos Auftragsposition
		{
			get => _oAuftragsposition ?? (_oAuftragsposition = new cylatroBestellpos());
			set => _oAuftragsposition = value;
		}

		public jallaZa Artikel
		{
			get => _oArtikel ?? (_oArtikel = new jallaZa());
			set => _oArtikel = value;
		}

		public string ArtikelName => Artikel.cArtNr;

		private void setAnzahlUndLager(decimal anzahl, cylatroWarenlager lager)
		{
			foreach (var kk in lWarenlagerAusgaenge)
			{
				kk.close();
			}

			lWarenlagerAusgaenge.Clear();

			// After the reservation the list stays empty, so Anzahl reads 0 until outputs are
			// loaded again.
			if (anzahl > 0.0m && lager != null && lager.kWarenLager > 0)
			{
				StoredProcedures.spDeliveryProcess_BestellPosReservieren(Auftragsposition.kBestellPos, Artikel.kArtikel, anzahl, 0, 1, lager.kWarenLager, DB.kAngemeldeterBenutzer);
			}
		}

		public int kLieferscheinPos;

		public AuslieferungsPositionCtrl(IEnumerable<cylatroPicklistepos> lPicklistenpositionen)
		{
			// Materialised once, so GroupBy and the index access do not enumerate the sequence
			// twice.
			var lPicklistenpos = lPicklistenpositionen as IList<cylatroPicklistepos> ?? lPicklistenpositionen.ToList();
			// Counts distinct warehouse keys, so positions spread over more than one warehouse are
			// rejected. An empty list passes here and fails on the next check.
			var anzahlLagerDiffArtiklen = lPicklistenpos.GroupBy(c => c.kWarenLager, c => c.kArtikel).Count();
			if (anzahlLagerDiffArtiklen > 1)
				throw new FormatException("Nur Picklistenpositionen mit verschiedenen Artikeln möglich");
			if (lPicklistenpos.Count == 0)
				throw new FormatException("Keine Picklistenpositionen angegeben");
			Artikel = lPicklistenpos[0].Artikel;
			reloadPicklistenPositionen(lPicklistenpos);
		}

		public AuslieferungsPositionCtrl()
		{

		}

		private void reloadPicklistenPositionen(IEnumerable<cylatroPicklistepos> lPicklistenpositionen)
		{
			foreach (var kk in lWarenlagerAusgaenge)
			{
				kk.close();
			}

			lWarenlagerAusgaenge.Clear();

			var lPicklistenpos = lPicklistenpositionen as IList<cylatroPicklistepos> ?? lPicklistenpositionen.ToList();
			if (lPicklistenpos.Count > 0)
			{
				// All outputs share the order position of the first picklist position.
				Auftragsposition = lPicklistenpos[0].Bestellpos;
				foreach (var plp in lPicklistenpos)
				{
					lWarenlagerAusgaenge.Add(new WarenLagerAusgangCtrl
					{
						Auftragsposition = Auftragsposition,
						PicklistenPosition = plp
					});
				}
			}
		}

		public void close()
		{
			// Reads through the property, so an instance whose outputs were never touched
			// closes nothing.
			foreach (var kk in lWarenlagerAusgaenge)
			{
				kk.close();
			}
		}

		public void deliver()
		{
			// Uses the backing field, so the outputs must first have been created by the picklist
			// constructor or by a setter.
			foreach (var kk in _lWarenlagerAusgaenge)
			{
				kk.kLieferscheinPos = kLieferscheinPos;
				kk.deliver();
			}
		}

		public void save()
		{
			foreach (var kk in _lWarenlagerAusgaenge)
			{
				kk.save();
			}
		}

		/// <summary>
		/// Requires at least one output; the mode of the first output stands for all of them.
		/// </summary>
		public WarenLagerAusgangCtrl.EditMode Mode => lWarenlagerAusgaenge[0].Mode;
	}
}
