/*
 * Runs a warehouse stock-take by moving an InventurViewModel from step to step, building a new
 * InventurDaten record for each location or article and loading the quantities already logged. The
 * workflow keeps shared state: the stock-take key, the current location and InventurData.
 * BuildInventurLog and the location lookups read this state, so a location must be set before
 * articles are counted. ProcessCountEntries checks a batch of counted entries, merges duplicates
 * into log records, resets the location's counted flag, and then either writes the logs or records
 * the location as empty. Status changes go through updateWmsInventur: 70 on Finish and 30 for an
 * empty location.
 */
using System;
using System.Collections.Generic;
using prireTec;
using prireTec.classes.solsaTec;
using drariLin.Core;
using drariLin.Core.Model;
using drariLin.Core.Other;
using drariLin.Model;

namespace WarehouseInventory
{
	internal class InventurWorkflow : BaseModel
	{
		/// <summary>
		/// Cast to int to become the user key of each log built by BuildInventurLog, and passed
		/// unchanged to setWMSInventurlogWhenEmpty.
		/// </summary>
		private long _KUnikatscan;

		/// <summary>
		/// Holds the InventurDaten of the current step; fillStep, BuildInventurLog and the location
		/// lookups cast it back and dereference it, so it must hold one before they run.
		/// </summary>
		public object InventurData;

		/// <summary>
		/// Must be an InventurViewModel, because fillStep and ProcessCountEntries cast it to that
		/// type.
		/// </summary>
		public object ViewModel;

		private int _kWmsInventur;

		/// <summary>
		/// The location being counted; the Warenlagerplatz step replaces it with an empty object
		/// before looking up the next one.
		/// </summary>
		private cylatroWarenlagerplatz _oWarenlagerplatz;

		private cylatroWmsinventurList _totalInventoryList;

		/// <summary>
		/// Supplies WarenLager when ProcessCountEntries writes its logs; it can only be assigned
		/// through the private SetGlobal.
		/// </summary>
		private Global _objGlobal;

		public int kWmsInventur
		{
			get
			{
				return this._kWmsInventur;
			}
			set
			{
				this._kWmsInventur = value;
			}
		}

		public cylatroWarenlagerplatz GetWarehouseLocation()
		{
			return this._oWarenlagerplatz;
		}

		public void SetWarehouseLocation(cylatroWarenlagerplatz oWarenlagerplatz)
		{
			this._oWarenlagerplatz = oWarenlagerplatz;
		}

		public cylatroWmsinventurList GetInventurList()
		{
			return this._totalInventoryList;
		}

		public void SetInventurList(cylatroWmsinventurList totalInventoryList)
		{
			this._totalInventoryList = totalInventoryList;
		}

		private Global GetGlobal()
		{
			return this._objGlobal;
		}

		private void SetGlobal(Global objGlobal)
		{
			this._objGlobal = objGlobal;
		}

		/// <summary>
		/// Prepares the data for the requested step and passes it to the view model through
		/// setStep; a step with no case does nothing.
		/// </summary>
		public void fillStep(InventurViewModel.Step eNextStep)
		{
			InventurViewModel viewModel = (InventurViewModel)this.ViewModel;
			switch (eNextStep)
			{
				case InventurViewModel.Step.ChargeMHD:
				{
					InventurDaten inventurDaten = (InventurDaten)this.InventurData;
					// A mandatory flag is set to 1 only when the article requires a batch or a
					// best-before date; otherwise the flag keeps whatever value it already had.
					if (inventurDaten.oArtikel.nCharge == 1)
					{
						inventurDaten.nChargeMand = 1;
					}
					if (inventurDaten.oArtikel.nMHD == 1)
					{
						inventurDaten.nMHDMand = 1;
					}
					viewModel.setStep(eNextStep, inventurDaten, InventurViewModel.Buttons.None, null);
					return;
				}
				case InventurViewModel.Step.Finish:
				{
					// Status 70 is written before the finish screen is shown; updateWmsInventur
					// skips the write if the stock-take cannot be loaded.
					this.updateWmsInventur(70);
					viewModel.setStep(eNextStep, (InventurDaten)this.InventurData, InventurViewModel.Buttons.None, null);
					return;
				}
				case InventurViewModel.Step.Warenlagerplatz:
				{
					this.SetWarehouseLocation(new cylatroWarenlagerplatz());
					InventurDaten inventurDaten = new InventurDaten();
					inventurDaten.kWmsInventur = this.kWmsInventur;
					// InventurData must be assigned first, because updateWarenlagerPlatz writes
					// the location name into it.
					this.InventurData = inventurDaten;
					// When no location is left to count, the flow jumps straight to Finish, which
					// also sets status 70.
					if (!this.updateWarenlagerPlatz())
					{
						this.fillStep(InventurViewModel.Step.Finish);
						return;
					}
					viewModel.setStep(eNextStep, (InventurDaten)this.InventurData, InventurViewModel.Buttons.None, null);
					return;
				}
				case InventurViewModel.Step.Artikel:
				{
					InventurDaten inventurDaten = new InventurDaten();
					inventurDaten.kWmsInventur = this.kWmsInventur;
					inventurDaten.cLagerplatzName = this.GetWarehouseLocation().cName;
					this.InventurData = inventurDaten;
					cylatroWmsinventurlogList cylatroWmsinventurlogList = new cylatroWmsinventurlogList();
					// Loads the quantities already logged for this stock-take at the current
					// location.
					cylatroWmsinventurlogList.getArtikelMengen(this.kWmsInventur, this.GetWarehouseLocation().kWarenLagerPlatz, 0, true);
					// Shows the Finish button when at least one entry is already logged, and Back
					// otherwise.
					viewModel.setStep(eNextStep, inventurDaten, cylatroWmsinventurlogList.Count > 0 ? InventurViewModel.Buttons.Finish : InventurViewModel.Buttons.Back, cylatroWmsinventurlogList);
					return;
				}
				case InventurViewModel.Step.MultiArtikel:
				{
					InventurDaten inventurDaten = new InventurDaten();
					inventurDaten.kWmsInventur = this.kWmsInventur;
					inventurDaten.cLagerplatzName = this.GetWarehouseLocation().cName;
					this.InventurData = inventurDaten;
					cylatroWmsinventurlogList cylatroWmsinventurlogList1 = new cylatroWmsinventurlogList();
					cylatroWmsinventurlogList1.getArtikelMengen(this.kWmsInventur, this.GetWarehouseLocation().kWarenLagerPlatz, 0, true);
					viewModel.setStep(eNextStep, inventurDaten, InventurViewModel.Buttons.None, cylatroWmsinventurlogList1);
					return;
				}
				case InventurViewModel.Step.InventurNummer:
				{
					// Uses the setStep overload that takes the list stored through SetInventurList
					// instead of an InventurDaten.
					viewModel.setStep(eNextStep, this.GetInventurList());
					return;
				}
				case InventurViewModel.Step.MengenEingabe:
				{
					viewModel.setStep(eNextStep, (InventurDaten)this.InventurData, InventurViewModel.Buttons.None, null);
					return;
				}
				case InventurViewModel.Step.MengenCheck:
				{
					viewModel.setStep(eNextStep, (InventurDaten)this.InventurData, InventurViewModel.Buttons.None, null);
					return;
				}
				default:
				{
					return;
				}
			}
		}

		/// <summary>
		/// Builds a log record with nTyp 0 from the current location and InventurData; both must be
		/// set and oArtikel must be filled. The batch stays null unless it is non-empty, and
		/// DateTime.MinValue counts as no best-before date.
		/// </summary>
		public cylatroWmsinventurlog BuildInventurLog()
		{
			InventurDaten inventurDaten = (InventurDaten)this.InventurData;
			cylatroWmsinventurlog cylatroWmsinventurlog = new cylatroWmsinventurlog();
			cylatroWmsinventurlog.kWarenlagerPlatz = this.GetWarehouseLocation().kWarenLagerPlatz;
			cylatroWmsinventurlog.dZeitstempel = DateTime.Now;
			cylatroWmsinventurlog.kBenutzer = (int)this._KUnikatscan;
			cylatroWmsinventurlog.kWmsInventur = this.kWmsInventur;
			cylatroWmsinventurlog.cCharge = null;
			cylatroWmsinventurlog.kArtikel = (int)inventurDaten.oArtikel.kArtikel;
			if (inventurDaten.dMHD != DateTime.MinValue)
			{
				cylatroWmsinventurlog.dMHD = inventurDaten.dMHD;
			}
			if (!string.IsNullOrEmpty(inventurDaten.cCharge))
			{
				cylatroWmsinventurlog.cCharge = inventurDaten.cCharge;
			}
			cylatroWmsinventurlog.fAnzahl = inventurDaten.fAnzahl;
			cylatroWmsinventurlog.nTyp = 0;
			return cylatroWmsinventurlog;
		}

		/// <summary>
		/// Takes the first location returned for this stock-take; it returns false when none is
		/// returned and leaves the current location unchanged.
		/// </summary>
		private bool updateWarenlagerPlatz()
		{
			cylatroWarenlagerplatzList cylatroWarenlagerplatzList = new cylatroWarenlagerplatzList();
			cylatroWarenlagerplatzList.fillInvPlaetzeMde(this.kWmsInventur);
			if (cylatroWarenlagerplatzList.Count == 0)
			{
				return false;
			}
			this.SetWarehouseLocation(cylatroWarenlagerplatzList[0]);
			((InventurDaten)this.InventurData).cLagerplatzName = this.GetWarehouseLocation().cName;
			return true;
		}

		/// <summary>
		/// A location key of 0 or less means the name was not found; in that case the current
		/// location and InventurData are left as they were.
		/// </summary>
		public bool TryLoadLocationByName(string strPlatz)
		{
			cylatroWarenlagerplatz _cylatroWarenlagerplatz = new cylatroWarenlagerplatz();
			_cylatroWarenlagerplatz.fillInvPlatzMde(this.kWmsInventur, strPlatz);
			if (_cylatroWarenlagerplatz.kWarenLagerPlatz <= 0)
			{
				return false;
			}
			else
			{
				this.SetWarehouseLocation(_cylatroWarenlagerplatz);
				((InventurDaten)this.InventurData).cLagerplatzName = _cylatroWarenlagerplatz.cName;
				return true;
			}
		}

		/// <summary>
		/// Reloads the location from the database by key instead of saving the in-memory copy, then
		/// sets nInvGezaehlt to 1.
		/// </summary>
		public void MarkLocationCounted()
		{
			cylatroWarenlagerplatz _cylatroWarenlagerplatz = new cylatroWarenlagerplatz();
			_cylatroWarenlagerplatz.fillFromDB(this.GetWarehouseLocation().kWarenLagerPlatz);
			_cylatroWarenlagerplatz.nInvGezaehlt = 1;
			_cylatroWarenlagerplatz.saveInDB();
		}

		public void FinishEmptyInventur()
		{
			cylatroWmsinventur.setWMSInventurlogWhenEmpty(this._KUnikatscan, this.kWmsInventur, this.GetWarehouseLocation().kWarenLagerPlatz);
			this.updateWmsInventur(30);
		}

		/// <summary>
		/// Does nothing when the stock-take cannot be loaded (key 0 or less).
		/// </summary>
		private void updateWmsInventur(int nStatus)
		{
			cylatroWmsinventur _cylatroWmsinventur = new cylatroWmsinventur(this.kWmsInventur);
			if (_cylatroWmsinventur.kWmsInventur <= 0)
			{
				return;
			}
			_cylatroWmsinventur.nStatus = nStatus;
			_cylatroWmsinventur.saveInDB();
		}

		/// <summary>
		/// Returns true only when no entry produced an error; the errors are collected in a fresh
		/// lErrorArtikel list on the view model.
		/// </summary>
		public bool ProcessCountEntries(List<InventurZaehlung> lInventurZaehlung)
		{
			InventurViewModel viewModel = (InventurViewModel)this.ViewModel;
			viewModel.lErrorArtikel = new List<InventurZaehlungMDE>();
			cylatroWmsinventurlogList cylatroWmsinventurlogList = new cylatroWmsinventurlogList();
			foreach (InventurZaehlung inventurZaehlung in lInventurZaehlung)
			{
				jallaZa _jallaZa = new jallaZa();
				int num = 0;
				// An entry with a known article key is used directly; otherwise cEingabe is looked
				// up, and on success the quantity is multiplied by the decimal read under resource
				// key 1112 (for example, 3 times 12 gives 36). If the lookup fails, num carries
				// the text id of the error shown later.
				if (inventurZaehlung.kArtikel > 0)
				{
					_jallaZa = new jallaZa((long)inventurZaehlung.kArtikel);
				}
				else if (_jallaZa.FillWMSFromNumberOrGebinde(inventurZaehlung.cEingabe, ref num))
				{
					inventurZaehlung.fMenge *= _jallaZa.getDecimal(Resources.KeyNames.GetString(1112), false);
				}
				if (_jallaZa.kArtikel > 0L)
				{
					InventurDaten inventurDaten = new InventurDaten()
					{
						oArtikel = _jallaZa,
						fAnzahl = (double)inventurZaehlung.fMenge
					};
					// Replaced for each entry because BuildInventurLog reads InventurData.
					this.InventurData = inventurDaten;
					if (!string.IsNullOrWhiteSpace(inventurZaehlung.cCharge))
					{
						inventurDaten.cCharge = inventurZaehlung.cCharge;
					}
					bool flag = false;
					if (!string.IsNullOrWhiteSpace(inventurZaehlung.cMHD))
					{
						DateTime minValue;
						// If the date cannot be parsed, TryParse leaves minValue at
						// DateTime.MinValue, and that value goes into the error entry.
						if (!DateTime.TryParse(inventurZaehlung.cMHD.Trim(), out minValue))
						{
							InventurZaehlungMDE inventurZaehlungMDE = new InventurZaehlungMDE(inventurZaehlung.cEingabe, (float)inventurZaehlung.fMenge, inventurZaehlung.cCharge, minValue, string.Empty, string.Empty);
							inventurZaehlungMDE.cError = string.Concat(Global.Instance.getText(201000006), ":", inventurZaehlung.cMHD);
							viewModel.lErrorArtikel.Add(inventurZaehlungMDE);
							flag = true;
						}
						inventurDaten.dMHD = minValue;
					}
					// Once an entry is flagged it gets no further checks and produces no log.
					if (!flag)
					{
						if (!_jallaZa.IstTeilbar)
						{
							// For an article that is not divisible, a fractional quantity such as
							// 2.5 is rejected.
							if (inventurZaehlung.fMenge != decimal.Truncate(inventurZaehlung.fMenge))
							{
								InventurZaehlungMDE inventurZaehlungMDE1 = new InventurZaehlungMDE(inventurZaehlung.cEingabe, (float)inventurZaehlung.fMenge, inventurZaehlung.cCharge, inventurDaten.dMHD, string.Empty, string.Empty);
								inventurZaehlungMDE1.cError = Global.Instance.getText(201000031);
								viewModel.lErrorArtikel.Add(inventurZaehlungMDE1);
								flag = true;
							}
						}
					}
					if (!flag)
					{
						cylatroWmsinventurlog cylatroWmsinventurlog1 = this.BuildInventurLog();
						// Entries for the same log key are merged: counts of 5 and 3 become a
						// single log of 8 that carries the latest timestamp and user.
						cylatroWmsinventurlog cylatroWmsinventurlog2 = cylatroWmsinventurlogList.findInventurlog(cylatroWmsinventurlog1);
						if (cylatroWmsinventurlog2 != null)
						{
							cylatroWmsinventurlog2.fAnzahl += cylatroWmsinventurlog1.fAnzahl;
							cylatroWmsinventurlog2.dZeitstempel = cylatroWmsinventurlog1.dZeitstempel;
							cylatroWmsinventurlog2.kBenutzer = cylatroWmsinventurlog1.kBenutzer;
						}
						else
						{
							cylatroWmsinventurlogList.Add(this.BuildInventurLog());
						}
					}
				}
				else
				{
					// The date is parsed only for display in the error; if it is missing or
					// unparsable it becomes DateTime.MinValue.
					DateTime now;
					DateTime.TryParse((inventurZaehlung.cMHD ?? string.Empty).Trim(), out now);
					InventurZaehlungMDE inventurZaehlungMDE2 = new InventurZaehlungMDE(inventurZaehlung.cEingabe, (float)inventurZaehlung.fMenge, inventurZaehlung.cCharge, now, string.Empty, string.Empty)
					{
						cError = Global.Instance.getText(num)
					};
					viewModel.lErrorArtikel.Add(inventurZaehlungMDE2);
				}
			}
			// Runs even when some entries failed, and before the logs are written; it touches only
			// rows of this location that belong to this stock-take.
			DB.executeCommandSQL(string.Format("UPDATE tWarenlagerPlatz SET nInvGezaehlt = 0  WHERE kWarenLagerPlatz = {0} AND kInventur = {1}", (object)this.GetWarehouseLocation().kWarenLagerPlatz, (object)this.kWmsInventur));
			// With no entries at all, the location is logged as empty and the stock-take status
			// is set to 30.
			if (cylatroWmsinventurlogList.Count == 0 && viewModel.lErrorArtikel.Count == 0)
			{
				this.FinishEmptyInventur();
			}
			else
			{
				// Valid entries are written even if other entries failed; if every entry failed,
				// the loop writes nothing and the location is not marked empty.
				foreach (cylatroWmsinventurlog _cylatroWmsinventurlog in cylatroWmsinventurlogList)
				{
					_cylatroWmsinventurlog.createNewLog(this.GetGlobal().WarenLager, false, true, true);
				}
			}
			return viewModel.lErrorArtikel.Count == 0;
		}
	}
}
