/*
 * Wraps one return record that is read through the base class's typed column getters, and lets the
 * UI layer local values over the stored columns. Every write goes through the shared retoure
 * service singleton: each method builds one command, wraps it in an UpdateRetoure for the current
 * RetourenId and hands back the service's result. AktuelleRetourPositionBuchen is the central
 * path: it books the item held in AktuellerArtikel and creates the return first when it does not
 * exist yet. After that it keeps the new id so later calls target that return. None of the write
 * methods refresh the local values or the cached packages, so the getters keep showing what was
 * loaded or set locally.
 */
using System.Collections.Generic;

using melveFen.Classes.Retouren;
using melveFen.Classes.Retouren.Commands;
using melveFen.Classes.Retouren.Services;
using prireTec.classes.Models.Retouren.ValueObjects;

using WMS.Core;

namespace WMS.Retouren.ViewModels
{
    public class Retoure : prireTec.cylatroObject
    {
        /// <summary>
        /// Stays 0 until it is set or until a return is created here; while it is 0, RetourenId
        /// falls back to the kRMRetoure column.
        /// </summary>
        private int _retourenId;
        private List<RetourenEtiketten> _pakete;
        private string _KorrekturBetragKommentar;
        /// <summary>
        /// Nullable so that an explicitly set 0 can be told apart from "never set".
        /// </summary>
        private int? _VersandkostenErstatten;
        private decimal _KorrekturBetrag;
        private RetourenArtikel _aktuellerArtikel;

        /// <summary>
        /// Loaded lazily for the current RetourenId on first read and cached after that; assigning
        /// null makes the next read query the repository again.
        /// </summary>
        public List<RetourenEtiketten> Pakete
        {
            get { return _pakete ?? (_pakete = retourenRepository.GetRetourenPaketInfos(this.RetourenId)); }
            set { _pakete = value; }
        }

        private readonly RetourenRepository retourenRepository = new RetourenRepository();

        /// <summary>
        /// Starts empty so the getter falls back to the stored comment until a non-whitespace value
        /// is set.
        /// </summary>
        private string _externerKommentar = "";
        private string _internerKommentar = "";

        public Retoure()
        {

        }

        public RetourenArtikel AktuellerArtikel
        {
            get { return _aktuellerArtikel; }
            set { _aktuellerArtikel = value; }
        }

        /// <summary>
        /// Also becomes true after AktuelleRetourPositionBuchen creates a new return, because the
        /// created id is stored in _retourenId.
        /// </summary>
        public bool RetoureExistiert => RetourenId > 0;

        public int RetourenId
        {
            get { return _retourenId != 0 ? _retourenId : this.GetInt32OrDefault("kRMRetoure", 0); }
            set { _retourenId = value; }
        }

        public int AuftragsId => this.GetInt32OrDefault("kBestellung", 0);
        public int AnzahlBestellungen => this.GetInt32OrDefault("AnzahlBestellungen", 0);
        public string Retourennummer => this.GetStringOrDefault("cRetoureNr", string.Empty);

        /// <summary>
        /// Setting an empty or whitespace-only value does not clear the comment; the getter then
        /// returns the stored column again.
        /// </summary>
        public string ExternerKommentar
        {
            get { return string.IsNullOrWhiteSpace(_externerKommentar) ? this.GetStringOrDefault("cKommentarExtern", string.Empty) : _externerKommentar; }
            set { _externerKommentar = value; }
        }

        public string InternerKommentar
        {
            get { return string.IsNullOrWhiteSpace(_internerKommentar) ? this.GetStringOrDefault("cKommentarIntern", string.Empty) : _internerKommentar; }
            set { _internerKommentar = value; }
        }

        public string Auftragsnummer => this.GetStringOrDefault("Bestellnummer", string.Empty);
        public string Status => this.GetStringOrDefault("RetourenStatus", string.Empty);

        public string Nachname => this.GetStringOrDefault("Nachname", string.Empty);
        public string Vorname => this.GetStringOrDefault("Vorname", string.Empty);
        /// <summary>
        /// With both parts empty this yields a single space.
        /// </summary>
        public string Name => Vorname + " " + Nachname;

        public string Strasse => this.GetStringOrDefault("Strasse", string.Empty);
        public string PLZ => this.GetStringOrDefault("PLZ", string.Empty);
        public string Ort => this.GetStringOrDefault("Ort", string.Empty);
        /// <summary>
        /// With every part empty this yields a comma followed by two spaces.
        /// </summary>
        public string Adresse => Strasse + ", " + PLZ + " " + Ort;

        public string Firma => this.GetStringOrDefault("Firma", string.Empty);
        public int FirmenId => this.GetInt32OrDefault("kFirma", 0);
        public int KundenId => this.GetInt32OrDefault("kKunde", 0);
        /// <summary>
        /// A local value of 0 cannot override a stored amount; for example, setting 0 while
        /// fKorrekturBetrag is 5 still returns 5.
        /// </summary>
        public decimal KorrekturBetrag
        {
            get { return _KorrekturBetrag != 0 ? _KorrekturBetrag : this.GetDecimalOrDefault("fKorrekturBetrag", 0); }
            set { _KorrekturBetrag = value; }
        }
        public int VersandkostenErstatten
        {
            // Any value set, 0 included, takes precedence over the stored column.
            get { return _VersandkostenErstatten ?? this.GetInt32OrDefault("nVersandkostenerstatten", 0); }
            set { _VersandkostenErstatten = value; }
        }

        public string KorrekturBetragKommentar
        {
            get { return string.IsNullOrWhiteSpace(_KorrekturBetragKommentar) ? this.GetStringOrDefault("cKorrekturBetragKommentar", string.Empty) : _KorrekturBetragKommentar; }
            set { _KorrekturBetragKommentar = value; }
        }

        /// <summary>
        /// AktuellerArtikel must be set before calling. An existing position that is not yet done
        /// is only stored in a warehouse slot. Any other item is added as a new position with the
        /// predefined Angemeldet state and stored in one step, and the return is created first if
        /// needed.
        /// </summary>
        public UpdateRetoureResult AktuelleRetourPositionBuchen()
        {
            var retoureService = RetoureServiceSingleton.Instance;


            // The id 0 means no return exists yet, so a new-id marker is used instead.
            var retoureId = RetoureId.New;
            if (RetourenId != 0)
            {
                retoureId = new RetoureId(RetourenId);
            }

            var retourePosId = RetourePosId.New();
            if (AktuellerArtikel.kRMRetourePos != 0)
            {
                retourePosId = new RetourePosId(AktuellerArtikel.kRMRetourePos);
            }

            // One storage command that is shared by both branches below: it is sent directly in
            // the update branch and nested in the add-position command otherwise.
            var positionEinlagern = new PositionEinlagern(retoureId,
                                                          retourePosId,
                                                          AktuellerArtikel.zustandId,
                                                          AktuellerArtikel.ZubuchendeMenge,
                                                          AktuellerArtikel.kWarenlagerPlatz,
                                                          AktuellerArtikel.Charge,
                                                          AktuellerArtikel.MHD,
                                                          AktuellerArtikel.Seriennummern              
                );

            // Compares the numeric values of the item's status type and StapelStatus.IsDone, so
            // their number order decides which branch runs.
            if (AktuellerArtikel.kRMRetourePos > 0 && (int) AktuellerArtikel.StatusTyp < (int) StapelStatus.IsDone)
            {
                //UpdateRetoure

                var updateRetoure = new UpdateRetoure(new RetoureId(RetourenId), new[] { positionEinlagern });
                return retoureService.UpdateRetoure(updateRetoure);
            }
            // The Angemeldet state id is read from a freshly created repository on each call.
            var preDefinedStates = new melveFen.Classes.Retouren.Repository.RetoureRepository().PreDefinedStates;

            var retourePositions = new AddRetourePosition[]
            {
                new AddRetourePositionAndEinlagern(RetoureId.New,
                    AktuellerArtikel.kLieferscheinPos == 0 ? LieferscheinPositionId.Empty : new LieferscheinPositionId(AktuellerArtikel.kLieferscheinPos),
                    RueckgabeGrundId.Create(AktuellerArtikel.kGrund),
                    AktuellerArtikel.ZubuchendeMenge,
                    AktuellerArtikel.GrundKommentar,
                    preDefinedStates.Angemeldet.Id,
                    "",
                    AktuellerArtikel.kArtikel > 0 ? new ArtikelId(AktuellerArtikel.kArtikel) : ArtikelId.Empty,
                    positionEinlagern)
            };

            // When creating, the position travels inside the create command, with the warehouse
            // taken from the global WMS instance and the company taken from the current item
            // rather than from FirmenId.
            if (RetourenId == 0)
            {
                var createRetoure = new CreateRetoure(new KundenId(KundenId),
                                                      new RetoureAbholadresse(new BestellungId(AuftragsId)),
                                                      new WarenlagerId(GlobalWMS.Instance.cylatroWarenlager.kWarenLager),
                                                      new FirmenId(AktuellerArtikel.kFirma),
                                                      HerkunftId.Manuell,
                                                      new BestellungId(AuftragsId),
                                                      retourePositions
                    );

                var addRetoure = retoureService.CreateRetoure(createRetoure);
                // This stores the new id so that RetourenId, RetoureExistiert and the final update
                // all refer to the created return.
                _retourenId = addRetoure.IntValue;
                // An id of 0 from the service is treated as a failed creation, and the method
                // returns early without sending an update.
                if (_retourenId == 0)
                {
                    return new UpdateRetoureResult(true, "Retoure konnte nicht erstellt werden.");
                }

                //Wenn die Retoure angelegt werden konnte, dann die Position nich 2x einfügen
                retourePositions = new AddRetourePosition[] { };
            }

            // After a creation the positions array is empty, so this update carries no position
            // commands; otherwise it adds the new position to the existing return.
            var updateRetoure1 = new UpdateRetoure(new RetoureId(RetourenId), retourePositions);
            return retoureService.UpdateRetoure(updateRetoure1);
        }

        /// <summary>
        /// Sends only the comment change for the given position; the local item objects are left as
        /// they are.
        /// </summary>
        public UpdateRetoureResult ZustandsKommentarAendern(int retourPosId, string kommentar)
        {
            var retoureService = RetoureServiceSingleton.Instance;

            //ChangeArtikelZustandKommentar

            var retourePositions = new[]
            {
                new ChangeArtikelZustandKommentar(new RetoureId(RetourenId),
                                                  new RetourePosId(retourPosId),
                                                  kommentar)
            };

            var updateRetoure1 = new UpdateRetoure(new RetoureId(RetourenId), retourePositions);
            return retoureService.UpdateRetoure(updateRetoure1);
        }

        /// <summary>
        /// ChangeComment takes the external comment before the internal one, so the argument order
        /// below is the reverse of this method's parameters; the local comment fields are not
        /// updated.
        /// </summary>
        public UpdateRetoureResult KommentarAendern(string internerKommentar, string externerKommentar)
        {
            var retoureService = RetoureServiceSingleton.Instance;

            //ChangeKommentar

            var retourePositions = new[]
            {
                new ChangeComment(new RetoureId(RetourenId),
                                                  externerKommentar,
                                                  internerKommentar)
            };

            var updateRetoure1 = new UpdateRetoure(new RetoureId(RetourenId), retourePositions);
            return retoureService.UpdateRetoure(updateRetoure1);
        }

        /// <summary>
        /// The position and status are passed as raw ids and wrapped in their typed id objects for
        /// the command.
        /// </summary>
        public UpdateRetoureResult StatusAendern(int kRetourePos, int kStatus)
        {
            var retoureService = RetoureServiceSingleton.Instance;

            var retourePositions = new[]
            {
                new ChangeStatus(new RetoureId(RetourenId),
                                 new RetourePosId(kRetourePos),
                                 new RetoureStatusId(kStatus))
            };

            var updateRetoure1 = new UpdateRetoure(new RetoureId(RetourenId), retourePositions);
            return retoureService.UpdateRetoure(updateRetoure1);
        }

        /// <summary>
        /// The refund flag is passed as a bool here, while the VersandkostenErstatten property
        /// holds an int; that property and KorrekturBetrag keep their old local values after this
        /// call.
        /// </summary>
        public UpdateRetoureResult GutschriftKorrekturAendern(decimal korrekturBetrag, bool versandkostenErstatten,
                                                              bool stuecklisteKomplettGutschreiben, string korrekturBetragKommentar)
        {
            var retoureService = RetoureServiceSingleton.Instance;

            var retourePositions = new[]
            {
                new ChangeKorrekturbetrag(new RetoureId(RetourenId),
                                          korrekturBetrag,
                                          korrekturBetragKommentar,
                                          versandkostenErstatten,
                                          stuecklisteKomplettGutschreiben)
            };

            var updateRetoure1 = new UpdateRetoure(new RetoureId(RetourenId), retourePositions);
            return retoureService.UpdateRetoure(updateRetoure1);
        }
    }
}
