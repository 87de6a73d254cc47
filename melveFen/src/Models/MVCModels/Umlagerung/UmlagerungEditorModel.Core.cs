using System;
using System.Collections.Generic;
using System.Linq;
using talteNor.Actions;
using melveFen.Contracts.Factories.CylatroObjectFactories;
using melveFen.Factories.CylatroObjectFactories;
using prireTec;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Verkauf;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Shared.Patterns.Observable;
using CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Models.Umlagerung;

namespace melveFen.Models.MVCModels.Umlagerung
{
	/// <summary>
	/// The transfer editor's model: a transfer (tUmlagerung) with the order that ships its goods out of the source warehouse
	/// (<see cref="UmlagerungAusgang" />, Verkauf.tAuftrag) and the supplier order that books them into the target warehouse
	/// (<see cref="UmlagerungEingang" />, tLieferantenBestellung), their positions, the two warehouses and the editor's
	/// actions. The first commit holds only the part that saves the positions and the FBA shipment
	/// (UmlagerungEditorModel.cs); this part is written from the calls of that part and of
	/// <see cref="melveFen.Forms.Umlagerung.Controller.UmlagerungEditorController" />.
	/// </summary>
	public partial class UmlagerungEditorModel
	{
		/// <summary>The member under which a position carries its Amazon SKU (the controller reads it by this name).</summary>
		public const string AmazonSkuOverFillMember = "AmazonSKU";

		/// <summary>The member under which a position carries who labels it for Amazon.</summary>
		public const string FbaLabelOwner = "nLabelOwner";

		/// <summary>The member under which a position carries who prepares it for Amazon.</summary>
		public const string FbaPrepOwner = "nPrepOwner";

		/// <summary>The member under which a position carries its Amazon fulfilment number.</summary>
		public const string FbaFnsku = "cFNSKU";

		private readonly List<int> _geloeschtePositionen = new List<int>();
		private List<UmlagerungPosEntity> _umlagerungPositionen = new List<UmlagerungPosEntity>();
		private cylatroWarenlager _quelllager;
		private cylatroWarenlager _ziellager;
		private int _quellLagerId;
		private int _zielLagerId;

		/// <summary>A new transfer: its order and supplier order are created when it is saved.</summary>
		public UmlagerungEditorModel()
		{
			Umlagerung = new cylatroUmlagerung();
			UmlagerungAusgang = new BestellungFactory().CreateUmlagerungWarenausgang();
			UmlagerungEingang = new cylatroLieferantenbestellung();
			Umlagerung.Bestellung = new cylatroBestellung();
			Umlagerung.Lieferantenbestellung = UmlagerungEingang;
			UmlagerungAusgangPositionen = new List<cylatroAuftragposition>();
			UmlagerungEingangPositionen = new List<cylatroLieferantenbestellungpos>();
		}

		/// <summary>The stored transfer with its order, supplier order, positions and warehouses.</summary>
		public UmlagerungEditorModel(int kUmlagerung)
		{
			Umlagerung = new cylatroUmlagerung(kUmlagerung);
			UmlagerungAusgang = new cylatroAuftrag(Umlagerung.kBestellung);
			UmlagerungEingang = Umlagerung.kLieferantenBestellung > 0 ? new cylatroLieferantenbestellung(Umlagerung.kLieferantenBestellung) : new cylatroLieferantenbestellung();
			Umlagerung.Lieferantenbestellung = UmlagerungEingang;
			UmlagerungAusgangPositionen = cylatroAuftragpositionList.FindByAuftrag(UmlagerungAusgang.kAuftrag).OrderBy(pos => pos.nSort).ToList();
			UmlagerungEingangPositionen = UmlagerungEingang.kLieferantenBestellung > 0
				? cylatroLieferantenbestellungposList.FindByLieferantenBestellung(UmlagerungEingang.kLieferantenBestellung).ToList()
				: new List<cylatroLieferantenbestellungpos>();
			_quellLagerId = Umlagerung.kQuellLager;
			_zielLagerId = Umlagerung.kZielLager;
			ExterneNummer = UmlagerungAusgang.cExterneAuftragsnummer;
		}

		public SimpleAction ActionZiellagerChanged { get; } = new SimpleAction();

		public SimpleAction ActionDisableUmlagerungsTypSelection { get; } = new SimpleAction();

		public SimpleAction ActionSetGuiForPostDeliverStatus { get; } = new SimpleAction();

		public SimpleAction ActionChangeBearbeitenButtonToLoeschen { get; } = new SimpleAction();

		public SimpleAction ActionVersandartError { get; } = new SimpleAction();

		public SimpleAction ActionClearError { get; } = new SimpleAction();

		public SimpleAction ActionCloseUmlagerungsEditor { get; } = new SimpleAction();

		public SimpleAction ActionUmlagerungErstellenFBAError { get; } = new SimpleAction();

		/// <summary>Whether bills of materials are kept as one position (true for an FBA target warehouse).</summary>
		public cylatroAction<bool> ActionSetStuecklistenModusForArtikel { get; } = cylatroActionFactory.ForAnyArguments<bool>();

		/// <summary>An article number that matched no article: the controller opens the article lookup with it.</summary>
		public cylatroAction<string> ActionRequestArtikelSearch { get; } = cylatroActionFactory.ForAnyArguments<string>();

		public cylatroAction<string> ActionRequestShowNotificationError { get; } = cylatroActionFactory.ForAnyArguments<string>();

		public cylatroAction<string> ActionRequestShowNotificationHint { get; } = cylatroActionFactory.ForAnyArguments<string>();

		/// <summary>The order (kAuftrag) whose positions are numbered again.</summary>
		public cylatroAction<int> ActionUpdateSortiernummernInDB { get; } = cylatroActionFactory.ForAnyArguments<int>();

		/// <summary>The articles whose stock the saved transfer changes.</summary>
		public cylatroAction<ArtikelKey> ActionNotifyArtikelChanged { get; } = cylatroActionFactory.ForAnyArguments<ArtikelKey>();

		public cylatroUmlagerung Umlagerung { get; }

		/// <summary>The order that ships the goods out of the source warehouse.</summary>
		public cylatroAuftrag UmlagerungAusgang { get; }

		/// <summary>The supplier order that books the goods into the target warehouse (none for an FBA warehouse).</summary>
		public cylatroLieferantenbestellung UmlagerungEingang { get; }

		public List<cylatroAuftragposition> UmlagerungAusgangPositionen { get; private set; }

		public List<cylatroLieferantenbestellungpos> UmlagerungEingangPositionen { get; private set; }

		/// <summary>Creates the supplier order's position that mirrors an order position.</summary>
		public ILieferantenBestellPositionFactory UmlagerungEingangPositionenFactory { get; set; } = new LieferantenBestellPositionFactory();

		public int QuellLagerId
		{
			get => _quellLagerId;
			set
			{
				if (Set(neu => _quellLagerId = neu, _quellLagerId, value))
				{
					_quelllager = null;
				}
			}
		}

		public int ZielLagerId
		{
			get => _zielLagerId;
			set
			{
				if (Set(neu => _zielLagerId = neu, _zielLagerId, value))
				{
					_ziellager = null;
					ActionZiellagerChanged.Fire();
				}
			}
		}

		/// <summary>The source warehouse; null while none is chosen.</summary>
		public cylatroWarenlager QuellLager => _quellLagerId > 0 ? _quelllager ??= new cylatroWarenlager(_quellLagerId) : null;

		/// <summary>The target warehouse; null while none is chosen.</summary>
		public cylatroWarenlager ZielLager => _zielLagerId > 0 ? _ziellager ??= new cylatroWarenlager(_zielLagerId) : null;

		public UmlagerungLagerAdresse QuellLagerAdresse => new UmlagerungLagerAdresse(QuellLager);

		public UmlagerungLagerAdresse ZielLagerAdresse => new UmlagerungLagerAdresse(ZielLager);

		/// <summary>Whether the transfer was opened from a parked save (its hold reason is then cleared).</summary>
		public bool OpenedFromZwischenSpeichern { get; set; }

		/// <summary>Whether a closed transfer was unlocked for editing.</summary>
		public bool IsAfterUnlockUmlagerung { get; set; }

		/// <summary>The colour the order is marked with (tBestellungColor).</summary>
		public int SelectedUmlagerungColorId { get; set; }

		/// <summary>Whether the goods go through the drop-ship warehouse between the two warehouses (tUmlagerung.kStreckenLager), as every transfer of this build does.</summary>
		public bool UseStreckenlager { get; set; } = true;

		/// <summary>The shipment id of the FBA inbound (the order's external number).</summary>
		public string ExterneNummer { get; set; }

		/// <summary>The fulfilment centre that Amazon's shipment plan sends the goods to.</summary>
		public string FBA_DestinationFulfillmentCenterId { get; set; }

		/// <summary>Whether the FBA target warehouse's transfer has a shipment plan (an inbound shipment id).</summary>
		public bool HatAnlieferungsplanFBA { get; private set; }

		/// <summary>The countries the shipment plan can send to (ISO codes), filled by <see cref="SetLaenderAuswahl" />.</summary>
		public List<string> LaenderAuswahl { get; } = new List<string>();

		/// <summary>The source and target stock of each article of the positions (kArtikel), from <see cref="BerechneLagerbestandThread" />.</summary>
		public Dictionary<int, Tuple<double, double>> Lagerbestaende { get; } = new Dictionary<int, Tuple<double, double>>();

		public void CheckForAnlieferungsplanFBA()
		{
			HatAnlieferungsplanFBA = ZielLager?.IstFbaLager == true && !string.IsNullOrEmpty(ExterneNummer);
		}

		/// <summary>
		/// Reads the stock of the positions' articles in the source and the target warehouse (dbo.vLagerbestandProLager).
		/// Runs on the caller's thread: the editor shows the figures once they are read.
		/// </summary>
		public void BerechneLagerbestandThread()
		{
			Lagerbestaende.Clear();
			var artikel = UmlagerungAusgangPositionen.Where(pos => (pos.kArtikel ?? 0) > 0).Select(pos => pos.kArtikel.Value).Distinct().ToList();
			if (artikel.Count == 0)
			{
				RaisePropertyChanged(nameof(Lagerbestaende));
				return;
			}

			var parameter = new List<pelriTix> { new pelriTix("@kQuellLager", QuellLagerId), new pelriTix("@kZielLager", ZielLagerId) };
			parameter.AddRange(artikel.Select((kArtikel, i) => new pelriTix("@kArtikel" + i, kArtikel)));
			var bestand = new cylatroObjectList<cylatroObject>();
			bestand.fillListFromDB("SELECT tArtikel.kArtikel, ISNULL(Quelle.fBestand, 0.0) AS fBestandQuelle, ISNULL(Ziel.fBestand, 0.0) AS fBestandZiel FROM dbo.tArtikel " +
				"LEFT JOIN dbo.vLagerbestandProLager AS Quelle ON Quelle.kArtikel = tArtikel.kArtikel AND Quelle.kWarenlager = @kQuellLager " +
				"LEFT JOIN dbo.vLagerbestandProLager AS Ziel ON Ziel.kArtikel = tArtikel.kArtikel AND Ziel.kWarenlager = @kZielLager " +
				"WHERE tArtikel.kArtikel IN (" + string.Join(", ", artikel.Select((_, i) => "@kArtikel" + i)) + ")", true, parameter.ToArray());
			foreach (cylatroObject zeile in bestand)
			{
				Lagerbestaende[zeile.GetInt32OrDefault("kArtikel")] = Tuple.Create(zeile.GetDoubleOrDefault("fBestandQuelle"), zeile.GetDoubleOrDefault("fBestandZiel"));
			}

			RaisePropertyChanged(nameof(Lagerbestaende));
		}

		/// <summary>Adds a position without an article (number and name entered by hand).</summary>
		public void AddPositionByFreiposition()
		{
			var position = NeuePosition();
			// No article: 0, as the supplier order's mirrored position takes it (kArtikel.Value).
			position.kArtikel = 0;
			position.nType = (int)CYLATRO.Data.Contracts.TransferObjects.Verkauf.Positionstyp.Freitext;
			position.Menge = 1;
			UmlagerungAusgangPositionen.Add(position);
			RaisePropertyChanged(nameof(UmlagerungAusgangPositionen));
		}

		/// <summary>Adds the articles chosen in the article lookup with their quantities; an article already there gets the quantity added.</summary>
		public void AddPositionsFromBrowser(List<Tuple<jallaZa, double>> artikelMitMengeList)
		{
			foreach (var (artikel, menge) in artikelMitMengeList)
			{
				AddArtikel(artikel, menge);
			}

			RaisePropertyChanged(nameof(UmlagerungAusgangPositionen));
			BerechneLagerbestandThread();
		}

		/// <summary>
		/// Adds the article whose number (or barcode) is the keyword; when none has it, the article lookup is asked to search
		/// for it.
		/// </summary>
		public void AddPositionByArtikelKeyword(string keyword)
		{
			if (string.IsNullOrWhiteSpace(keyword))
			{
				return;
			}

			var artikel = FindeArtikel(keyword.Trim());
			if (artikel == null)
			{
				ActionRequestArtikelSearch.Fire(keyword.Trim());
				return;
			}

			AddPositionsFromBrowser(new List<Tuple<jallaZa, double>> { Tuple.Create(artikel, 1.0) });
		}

		/// <summary>Removes the positions; the stored ones are deleted when the transfer is saved.</summary>
		public void DeleteArtikelPositionen(IEnumerable<cylatroAuftragposition> positionen)
		{
			foreach (var position in (positionen ?? Enumerable.Empty<cylatroAuftragposition>()).Where(pos => pos != null).ToList())
			{
				UmlagerungAusgangPositionen.Remove(position);
				if (position.kAuftragPosition > 0)
				{
					_geloeschtePositionen.Add(position.kAuftragPosition);
				}
			}

			RaisePropertyChanged(nameof(UmlagerungAusgangPositionen));
		}

		/// <summary>Points the position at the article with the new number; false (and a message) when no article has it.</summary>
		public bool ChangeArtikelNrOfPosition(cylatroAuftragposition position, string oldArtikelNr, string newArtikelNr)
		{
			if (position == null || string.Equals(oldArtikelNr, newArtikelNr, StringComparison.Ordinal))
			{
				return true;
			}

			var artikel = FindeArtikel(newArtikelNr?.Trim());
			if (artikel == null)
			{
				ActionRequestShowNotificationError.Fire(string.Format("Der Artikel {0} wurde nicht gefunden.", newArtikelNr));
				return false;
			}

			UebernimmArtikel(position, artikel);
			RaisePropertyChanged(nameof(UmlagerungAusgangPositionen));
			return true;
		}

		public void IncreaseBestellPositionSort(cylatroAuftragposition position) => VerschiebePosition(position, -1);

		public void DecreaseBestellPositionSort(cylatroAuftragposition position) => VerschiebePosition(position, 1);

		/// <summary>Keeps the bill of materials of the position as one position for Amazon (its components are not sent).</summary>
		public void ActionStueckListeBeibehalten(cylatroAuftragposition position)
		{
			position?.addOrSetMember("IsStuecklisteFBA", 1);
		}

		public void ClearArtikelPositionen()
		{
			DeleteArtikelPositionen(UmlagerungAusgangPositionen.ToList());
		}

		/// <summary>Adds the suggested articles of an FBA transfer with their quantities.</summary>
		public void AddVorschläge(List<IAmazonUmlagerungVorschlagResultEntity> vorschlaege)
		{
			AddPositionsFromBrowser(vorschlaege.Where(vorschlag => vorschlag.Menge > 0)
				.Select(vorschlag => Tuple.Create(new jallaZa(vorschlag.kArtikel), (double)vorschlag.Menge))
				.Where(artikel => artikel.Item1.kArtikel > 0)
				.ToList());
		}

		/// <summary>Sets the Amazon SKU chosen for the article's positions, with its fulfilment number from the account's FBA offers.</summary>
		public void AktualisiereAmazonSKUundFNSKU(int kArtikel, string sku)
		{
			string fnsku = DB.getScalar("SELECT TOP 1 cFNSKU FROM dbo.pf_amazon_angebot_fba WHERE kUser = @kUser AND cSellerSKU = @cSellerSKU",
				new pelriTix("@kUser", ZielLager?.kUser ?? 0), new pelriTix("@cSellerSKU", sku)) ?? string.Empty;
			foreach (var position in UmlagerungAusgangPositionen.Where(pos => pos.kArtikel == kArtikel))
			{
				position.addOrSetMember(AmazonSkuOverFillMember, sku);
				position.addOrSetMember(FbaFnsku, fnsku);
				if (position is UmlagerungsBestellPos umlagerungsPosition)
				{
					umlagerungsPosition.cFNSKU = fnsku;
				}
			}

			RaisePropertyChanged(nameof(UmlagerungAusgangPositionen));
		}

		/// <summary>The countries a shipment plan can send to: every country of tLand.</summary>
		public void SetLaenderAuswahl()
		{
			LaenderAuswahl.Clear();
			LaenderAuswahl.AddRange(cylatroLandList.FindAll().Select(land => land.cISO).Where(iso => !string.IsNullOrEmpty(iso)).OrderBy(iso => iso));
		}

		/// <summary>Whether the order has a shipping method.</summary>
		public bool ValidateVersandart()
		{
			return (UmlagerungAusgang.kVersandArt ?? 0) > 0;
		}

		/// <summary>
		/// Saves the transfer: the order with its positions (out of the source warehouse), the supplier order with the
		/// mirrored positions (into the target warehouse) and the transfer itself; an FBA shipment planned for it is created
		/// at Amazon. Closes the editor once saved. False (and a message) when the warehouses or positions are missing.
		/// </summary>
		public bool SaveAll()
		{
			if (!Speichern(true))
			{
				return false;
			}

			ActionCloseUmlagerungsEditor.Fire();
			return true;
		}

		/// <summary>Saves the transfer as it is, held back by the first hold reason (tRueckhaltegrund), so that it is not delivered yet.</summary>
		public void SaveAllZwischenSpeichern()
		{
			string kRueckhaltegrund = DB.getScalar("SELECT TOP 1 kRueckhaltegrund FROM dbo.tRueckhaltegrund ORDER BY kRueckhaltegrund");
			UmlagerungAusgang.kRueckhaltegrund = int.TryParse(kRueckhaltegrund, out int k) ? k : 0;
			Speichern(false);
		}

		/// <summary>Saves the transfer and moves every position beyond the 100th into further transfers of at most 100 positions.</summary>
		public bool ZwischenspeichernUndSplitJe100()
		{
			var gruppen = UmlagerungAusgangPositionen.Select((pos, i) => new { pos, i }).GroupBy(x => x.i / 100, x => x.pos).Select(g => g.ToList()).ToList();
			return Splitten(gruppen);
		}

		/// <summary>Saves the transfer and moves the positions of each further fulfilment number (FNSKU) into a transfer of their own.</summary>
		public bool ZwischenspeichernUndSplitNachFNSKU()
		{
			var gruppen = UmlagerungAusgangPositionen.GroupBy(pos => pos.GetStringOrDefault(FbaFnsku, string.Empty)).Select(g => g.ToList()).ToList();
			return Splitten(gruppen);
		}

		/// <summary>Saves the positions that the source warehouse's stock covers in this transfer and moves the others into a further one.</summary>
		public bool ZwischenspeichernUndSplitNachLagerbestand()
		{
			BerechneLagerbestandThread();
			var gruppen = UmlagerungAusgangPositionen.GroupBy(pos => (pos.kArtikel ?? 0) > 0 && Lagerbestaende.TryGetValue(pos.kArtikel.Value, out var bestand) && bestand.Item1 >= (double)pos.Menge)
				.OrderByDescending(g => g.Key)
				.Select(g => g.ToList())
				.ToList();
			return Splitten(gruppen);
		}

		/// <summary>
		/// Creates the transfers of Amazon's shipment plan: this transfer takes the first shipment, a further transfer (same
		/// warehouses) each further one; each gets the shipment's articles with the plan's quantities, its id and fulfilment
		/// centre, and is created at Amazon as it is saved. False when one could not be created.
		/// </summary>
		public bool ErstelleFbaUmlagerungen(List<UmlagerungFbaSendung> plan)
		{
			var positionen = UmlagerungAusgangPositionen.ToList();
			var sendungen = plan.GroupBy(zeile => zeile.ShipmentId).ToList();
			for (int i = 0; i < sendungen.Count; i++)
			{
				var model = i == 0 ? this : new UmlagerungEditorModel { QuellLagerId = QuellLagerId, ZielLagerId = ZielLagerId };
				var sendungsPositionen = new List<cylatroAuftragposition>();
				foreach (var zeile in sendungen[i])
				{
					var position = positionen.FirstOrDefault(pos => pos.GetStringOrDefault(AmazonSkuOverFillMember, string.Empty) == zeile.SellerSku);
					if (position == null)
					{
						continue;
					}

					var kopie = model.NeuePosition();
					UebernimmPosition(kopie, position);
					kopie.Menge = zeile.Menge;
					sendungsPositionen.Add(kopie);
				}

				if (i == 0)
				{
					DeleteArtikelPositionen(positionen);
				}

				model.UmlagerungAusgangPositionen.AddRange(sendungsPositionen);
				model.ExterneNummer = sendungen[i].Key;
				model.FBA_DestinationFulfillmentCenterId = sendungen[i].First().FulfillmentCenterId;
				if (!model.Speichern(true))
				{
					return false;
				}
			}

			return true;
		}

		/// <summary>The supplier order's position that mirrors the order position: the one of the same article (or number and name).</summary>
		private cylatroLieferantenbestellungpos GetEingangPositionForAusgangPosition(cylatroAuftragposition ausgangPosition)
		{
			int kArtikel = ausgangPosition.kArtikel ?? 0;
			return kArtikel > 0
				? UmlagerungEingangPositionen.FirstOrDefault(pos => pos.kArtikel == kArtikel)
				: UmlagerungEingangPositionen.FirstOrDefault(pos => pos.kArtikel == 0 && pos.cArtNr == ausgangPosition.cArtNr?.Trim() && pos.cName == ausgangPosition.Bezeichnung);
		}

		/// <summary>Adds the components of a bill of materials, each with its quantity times the given one.</summary>
		private void AddPositions(cylatroStuecklisteList komponenten, bool istKomponente, double menge, int kAuftragStueckliste, string cFNSKU)
		{
			foreach (cylatroStueckliste komponente in komponenten)
			{
				var position = NeuePosition();
				UebernimmArtikel(position, komponente.Artikel);
				position.Menge = (decimal)(menge * komponente.fAnzahl);
				if (istKomponente && kAuftragStueckliste > 0)
				{
					position.kAuftragStueckliste = kAuftragStueckliste;
				}

				position.cFNSKU = cFNSKU ?? string.Empty;
				UmlagerungAusgangPositionen.Add(position);
			}
		}

		/// <summary>Deletes the stored order positions.</summary>
		private void DeleteExistingUmlagerungsPos(List<int> kAuftragPositionen)
		{
			if (kAuftragPositionen.Count == 0)
			{
				return;
			}

			var parameter = kAuftragPositionen.Select((k, i) => new pelriTix("@k" + i, k)).ToArray();
			DB.executeCommandSQL("DELETE FROM Verkauf.tAuftragPosition WHERE kAuftragPosition IN (" + string.Join(", ", parameter.Select(p => p.ParameterName)) + ")", parameter);
		}

		private bool Speichern(bool mitFba)
		{
			// The first commit's part reads the target warehouse's field.
			_ = ZielLager;
			if (QuellLagerId <= 0 || ZielLagerId <= 0 || QuellLagerId == ZielLagerId)
			{
				ActionRequestShowNotificationError.Fire("Bitte wählen Sie zwei verschiedene Warenlager für die Umlagerung.");
				return false;
			}

			if (!UmlagerungAusgangPositionen.Any())
			{
				ActionRequestShowNotificationError.Fire("Die Umlagerung hat keine Positionen.");
				return false;
			}

			if (mitFba && ZielLager.IstFbaLager && !string.IsNullOrEmpty(FBA_DestinationFulfillmentCenterId) && !SendUmlagerungToAmazon())
			{
				ActionUmlagerungErstellenFBAError.Fire();
				return false;
			}

			SaveUmlagerungAusgang();
			DeleteExistingUmlagerungsPos(_geloeschtePositionen);
			_geloeschtePositionen.Clear();
			SaveUmlagerungAusgangPositionen();
			SaveUmlagerungEingang();
			SaveUmlagerungSelbst();

			ActionNotifyArtikelChanged.Fire(UmlagerungAusgangPositionen.Where(pos => (pos.kArtikel ?? 0) > 0).Select(pos => new ArtikelKey(pos.kArtikel.Value)).ToArray());
			return true;
		}

		/// <summary>The order head: a new one gets the next transfer number ("Umlagerung", as the mobile app's transfers).</summary>
		private void SaveUmlagerungAusgang()
		{
			if (UmlagerungAusgang.kAuftrag <= 0 && string.IsNullOrEmpty(UmlagerungAusgang.cAuftragsNr))
			{
				UmlagerungAusgang.cAuftragsNr = cylatroLaufendenummern.GetNextLaufendeNummer("Umlagerung", true);
			}

			UmlagerungAusgang.cExterneAuftragsnummer = ExterneNummer ?? string.Empty;
			if (SelectedUmlagerungColorId > 0)
			{
				UmlagerungAusgang.addOrSetMember("kColor", SelectedUmlagerungColorId);
			}

			UmlagerungAusgang.Save();

			if (UmlagerungEingang.kLieferantenBestellung <= 0)
			{
				UmlagerungEingang.kLager = ZielLagerId;
				UmlagerungEingang.nStatus = cylatroLieferantenbestellung.Status.InBearbeitung;
				UmlagerungEingang.set("kBenutzer", DB.kAngemeldeterBenutzer);
				UmlagerungEingang.set("dErstellt", DateTime.Now);
			}
		}

		/// <summary>The transfer itself: its order, supplier order, warehouses and the drop-ship warehouse between them.</summary>
		private void SaveUmlagerungSelbst()
		{
			Umlagerung.kBestellung = UmlagerungAusgang.kAuftrag;
			Umlagerung.kLieferantenBestellung = UmlagerungEingang.kLieferantenBestellung;
			Umlagerung.kQuellLager = QuellLagerId;
			Umlagerung.kZielLager = ZielLagerId;
			if (UseStreckenlager)
			{
				Umlagerung.kStreckenLager = cylatroWarenlager.GetStreckenLager(QuellLagerId, ZielLagerId).kWarenLager;
			}

			Umlagerung.Save();
		}

		/// <summary>
		/// Saves this transfer with the first group of positions and one further transfer (same warehouses) for each further
		/// group. False when a transfer could not be saved.
		/// </summary>
		private bool Splitten(List<List<cylatroAuftragposition>> gruppen)
		{
			if (gruppen.Count <= 1)
			{
				return Speichern(false);
			}

			var weitere = gruppen.Skip(1).ToList();
			foreach (var position in weitere.SelectMany(gruppe => gruppe))
			{
				UmlagerungAusgangPositionen.Remove(position);
				if (position.kAuftragPosition > 0)
				{
					_geloeschtePositionen.Add(position.kAuftragPosition);
				}
			}

			if (!Speichern(false))
			{
				return false;
			}

			foreach (var gruppe in weitere)
			{
				var neue = new UmlagerungEditorModel { QuellLagerId = QuellLagerId, ZielLagerId = ZielLagerId };
				foreach (var position in gruppe)
				{
					var kopie = neue.NeuePosition();
					UebernimmPosition(kopie, position);
					neue.UmlagerungAusgangPositionen.Add(kopie);
				}

				if (!neue.Speichern(false))
				{
					return false;
				}
			}

			return true;
		}

		private UmlagerungsBestellPos NeuePosition()
		{
			return new UmlagerungsBestellPos
			{
				kAuftrag = UmlagerungAusgang.kAuftrag,
				nSort = UmlagerungAusgangPositionen.Count == 0 ? 1 : UmlagerungAusgangPositionen.Max(pos => pos.nSort) + 1
			};
		}

		private void AddArtikel(jallaZa artikel, double menge)
		{
			var vorhanden = UmlagerungAusgangPositionen.FirstOrDefault(pos => pos.kArtikel == artikel.kArtikel && (pos.kAuftragStueckliste ?? 0) == 0);
			if (vorhanden != null)
			{
				vorhanden.Menge += (decimal)menge;
				return;
			}

			var position = NeuePosition();
			UebernimmArtikel(position, artikel);
			position.Menge = (decimal)menge;
			position.IstStuecklisteVater = artikel.kStueckliste > 0;
			UmlagerungAusgangPositionen.Add(position);
		}

		private static void UebernimmArtikel(cylatroAuftragposition position, jallaZa artikel)
		{
			position.kArtikel = artikel.kArtikel;
			position.cArtNr = artikel.cArtNr;
			position.Bezeichnung = artikel.cName;
			position.nType = (int)CYLATRO.Data.Contracts.TransferObjects.Verkauf.Positionstyp.Artikel;
		}

		private static void UebernimmPosition(UmlagerungsBestellPos kopie, cylatroAuftragposition position)
		{
			kopie.kArtikel = position.kArtikel;
			kopie.cArtNr = position.cArtNr;
			kopie.Bezeichnung = position.Bezeichnung;
			kopie.cHinweis = position.cHinweis;
			kopie.nType = position.nType;
			kopie.Menge = position.Menge;
			kopie.kAuftragStueckliste = position.kAuftragStueckliste;
			kopie.cFNSKU = position.GetStringOrDefault(FbaFnsku, string.Empty);
			kopie.IstStuecklisteVater = (position as UmlagerungsBestellPos)?.IstStuecklisteVater ?? false;
			foreach (var member in new[] { AmazonSkuOverFillMember, FbaLabelOwner, FbaPrepOwner })
			{
				if (position.memberExists(member))
				{
					kopie.addOrSetMember(member, position.GetStringOrDefault(member, string.Empty));
				}
			}
		}

		/// <summary>The article whose number, or else barcode, is the text; null when none has it.</summary>
		private static jallaZa FindeArtikel(string artikelNr)
		{
			if (string.IsNullOrEmpty(artikelNr))
			{
				return null;
			}

			string kArtikel = DB.getScalar("SELECT TOP 1 kArtikel FROM dbo.tArtikel WHERE cArtNr = @cArtNr OR cBarcode = @cArtNr ORDER BY CASE WHEN cArtNr = @cArtNr THEN 0 ELSE 1 END, kArtikel",
				new pelriTix("@cArtNr", artikelNr));
			return int.TryParse(kArtikel, out int k) && k > 0 ? new jallaZa(k) : null;
		}

		/// <summary>The ASIN and condition of an FBA offer (the shipment's article), read by their columns.</summary>
		private sealed class UmlagerungAngebotDetails
		{
			[System.ComponentModel.DataAnnotations.Schema.Column("cASIN1")]
			public string ASIN { get; set; }

			[System.ComponentModel.DataAnnotations.Schema.Column("cConditionType")]
			public string Condition { get; set; }
		}

		private void VerschiebePosition(cylatroAuftragposition position, int richtung)
		{
			var sortiert = UmlagerungAusgangPositionen.OrderBy(pos => pos.nSort).ToList();
			int index = sortiert.IndexOf(position);
			int nachbar = index + richtung;
			if (index < 0 || nachbar < 0 || nachbar >= sortiert.Count)
			{
				return;
			}

			(position.nSort, sortiert[nachbar].nSort) = (sortiert[nachbar].nSort, position.nSort);
			if (position.nSort == sortiert[nachbar].nSort)
			{
				position.nSort += richtung;
			}

			UmlagerungAusgangPositionen = UmlagerungAusgangPositionen.OrderBy(pos => pos.nSort).ToList();
			RaisePropertyChanged(nameof(UmlagerungAusgangPositionen));
		}
	}
}
