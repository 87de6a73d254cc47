using System;
using System.Collections.Generic;
using melveFen.Classes.Retouren.Business;
using melveFen.Classes.Retouren.Commands;
using melveFen.Classes.Retouren.Repository;
using CYLATRO.Data.Contracts.Keys;
using prireTec;
using prireTec.classes.Models.Retouren.ValueObjects;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.Retouren.Services
{
    /// <summary>
    /// Creates and changes returns by their commands, on the record layer (tRMRetoure, tRMRetourePos): positions are added
    /// announced, their goods are booked in the condition onto a storage location, which makes them arrived.
    /// </summary>
    public class RetoureService
    {
        private readonly RetoureRepository _repository;
        private readonly IRetoureNumberGenerator _numberGenerator;
        private readonly ArtikelZustandService _zustandService;

        public RetoureService(RetoureRepository repository, IRetoureNumberGenerator numberGenerator, ArtikelZustandService zustandService)
        {
            _repository = repository;
            _numberGenerator = numberGenerator;
            _zustandService = zustandService;
        }

        /// <summary>
        /// Writes the return under the company's next return number, with the delivery address of its order as the pick-up
        /// address, then its positions.
        /// </summary>
        public RetoureId CreateRetoure(CreateRetoure command)
        {
            if (command.WarenlagerId.kWarenlager <= 0)
            {
                throw new RetoureValidationException("Die Retoure braucht ein Warenlager.");
            }

            var retoure = new cylatroRmretoure
            {
                cRetoureNr = _numberGenerator.GenerateNumber(command.FirmenId),
                kKunde = command.KundenId.kKunde,
                kFirma = command.FirmenId.kFirma,
                kWarenlager = command.WarenlagerId.kWarenlager,
                kBestellung = command.BestellungId.kAuftrag,
                nHerkunft = command.HerkunftId.IntValue,
                kRMRetoureAbholAdresse = SaveAbholadresse(command.Abholadresse, command.KundenId),
                dErstellt = DateTime.Now
            };
            retoure.Save();

            var retoureId = new RetoureId(retoure.kRMRetoure);
            try
            {
                foreach (AddRetourePosition position in command.Positionen)
                {
                    AddPosition(retoureId, position);
                }
            }
            catch (RetoureValidationException exception)
            {
                // The return stands already: the caller learns which one.
                throw new InvalidBookingException(retoureId, exception.Message);
            }

            return retoureId;
        }

        /// <summary>Runs the commands in their order on the return; a command that the service does not know fails the change.</summary>
        public UpdateRetoureResult UpdateRetoure(UpdateRetoure command)
        {
            var retoure = new cylatroRmretoure(command.RetoureId.kRmRetoure);
            if (retoure.kRMRetoure <= 0)
            {
                return new UpdateRetoureResult(true, "Retoure nicht gefunden.");
            }

            foreach (RetoureServiceCommand change in command.ChangePositionCommands)
            {
                switch (change)
                {
                    case AddRetourePosition addPosition:
                        AddPosition(command.RetoureId, addPosition);
                        break;
                    case PositionEinlagern einlagern:
                        Einlagern(einlagern);
                        break;
                    case ChangeArtikelZustandKommentar zustandKommentar:
                        ChangePosition(zustandKommentar, position => position.cZustandKommentar = zustandKommentar.Kommentar);
                        break;
                    case ChangeStatus status:
                        ChangePosition(status, position => position.kRMStatus = status.StatusId.kRmStatus);
                        break;
                    case RemovePosition remove:
                        GetPosition(remove).Delete();
                        new RetoureCommandProcessorRetoure(retoure).UpdateWorkflowQueue(new[] { new RetourePosKey(remove.PositionId.kRmRetourePos) });
                        break;
                    case ChangeComment comment:
                        retoure.cKommentarExtern = comment.ExternerKommentar;
                        retoure.cKommentarIntern = comment.InternerKommentar;
                        retoure.Save();
                        break;
                    case ChangeKorrekturbetrag korrektur:
                        retoure.fKorrekturBetrag = korrektur.KorrekturBetrag;
                        retoure.cKorrekturBetragKommentar = korrektur.Kommentar;
                        retoure.nVersandkostenerstatten = korrektur.VersandkostenErstatten ? 1 : 0;
                        retoure.nStuecklisteKomplettGutschreiben = korrektur.StuecklisteKomplettGutschreiben ? 1 : 0;
                        retoure.Save();
                        break;
                    default:
                        return new UpdateRetoureResult(true, change.GetType().Name + " wird nicht unterstützt.");
                }
            }

            return new UpdateRetoureResult(false, string.Empty);
        }

        /// <summary>The reasons that an article can be returned for.</summary>
        public IEnumerable<RueckgabeGrund> GetRueckgabegründe(ArtikelId artikelId)
        {
            return _repository.GetRueckgabeGruende(artikelId);
        }

        /// <summary>Records a return label entered by hand: its tracking number and the name of its shipping method.</summary>
        public void CreateLabel(RetoureId retoure, string trackingId, string versandArtManuell)
        {
            RetoureCommandProcessorRetoureLabel.CreateNew(retoure, versandArtManuell, trackingId, DateTime.Now).Save();
        }

        /// <summary>
        /// A position needs a quantity above zero and an article, its own or that of its delivery note position; it starts
        /// in the status that the command names, and its goods are booked in at once when the command says so.
        /// </summary>
        private void AddPosition(RetoureId retoureId, AddRetourePosition command)
        {
            if (command.Anzahl <= 0)
            {
                throw new RetoureValidationException("Die Menge einer Retourenposition muss größer als 0 sein.");
            }

            int kArtikel = command.ArtikelId.kArtikel;
            if (kArtikel <= 0 && command.LieferscheinPositionId.kLieferscheinPos > 0)
            {
                int.TryParse(DB.getScalar("SELECT kArtikel FROM tLieferscheinPos WHERE kLieferscheinPos = @kLieferscheinPos",
                    new pelriTix("@kLieferscheinPos", command.LieferscheinPositionId.kLieferscheinPos)), out kArtikel);
            }

            if (kArtikel <= 0)
            {
                throw new RetoureValidationException("Die Retourenposition braucht einen Artikel.");
            }

            var position = new cylatroRmretourepos
            {
                kRMRetoure = retoureId.kRmRetoure,
                kArtikel = kArtikel,
                kLieferscheinPos = command.LieferscheinPositionId.kLieferscheinPos,
                fAnzahl = (double)command.Anzahl,
                kRMGrund = command.GrundId.kRmGrund,
                cKommentar = command.Kommentar ?? string.Empty,
                cZustandKommentar = command.ZustandKommentar ?? string.Empty,
                kRMStatus = command.StatusId.kRmStatus
            };
            position.Save();

            if (command is AddRetourePositionAndEinlagern einlagern)
            {
                PositionEinlagern buchung = einlagern.Einlagern;
                Einlagern(new PositionEinlagern(retoureId, new RetourePosId(position.kRMRetourePos), buchung.ZustandId, buchung.Anzahl,
                    buchung.KWarenLagerPlatz, buchung.Charge, buchung.Mhd, buchung.Seriennummern));
            }
        }

        /// <summary>
        /// Books the goods of the position in their condition onto the storage location; the position takes the condition
        /// and is arrived (Eingetroffen).
        /// </summary>
        private void Einlagern(PositionEinlagern command)
        {
            if (command.Anzahl <= 0 || command.KWarenLagerPlatz <= 0)
            {
                throw new RetoureValidationException("Zum Einlagern braucht es eine Menge größer als 0 und einen Lagerplatz.");
            }

            cylatroRmretourepos position = GetPosition(command);
            _zustandService.PlusBuchungFuerZustand(new RetourePosKey(position.kRMRetourePos), command.ZustandId, command.Anzahl, command.KWarenLagerPlatz,
                command.Mhd, command.Charge ?? string.Empty, command.Seriennummern);
            position.kZustand = command.ZustandId.kZustand;
            position.kRMStatus = _repository.PreDefinedStates.Eingetroffen.Id.kRmStatus;
            position.Save();
        }

        private static void ChangePosition(ChangePositionCommand command, Action<cylatroRmretourepos> change)
        {
            cylatroRmretourepos position = GetPosition(command);
            change(position);
            position.Save();
        }

        /// <summary>The position of the command, which must belong to its return.</summary>
        private static cylatroRmretourepos GetPosition(ChangePositionCommand command)
        {
            var position = new cylatroRmretourepos(command.PositionId.kRmRetourePos);
            if (position.kRMRetourePos <= 0 || position.kRMRetoure != command.RetoureId.kRmRetoure)
            {
                throw new RetoureValidationException("Die Retourenposition gehört nicht zu dieser Retoure.");
            }

            return position;
        }

        /// <summary>Copies the delivery address of the order (Verkauf.tAuftragAdresse, nTyp 0) into a new pick-up address.</summary>
        private static int SaveAbholadresse(RetoureAbholadresse abholadresse, KundenId kundenId)
        {
            if (abholadresse == null || abholadresse.BestellungId.kAuftrag <= 0)
            {
                return 0;
            }

            var adresse = new cylatroRmretoureabholadresse();
            adresse.fillFromDB(@"SELECT 0 AS kRMRetoureAbholAdresse, cAnrede, cTitel, cFirma, cZusatz, cVorname, cName, cStrasse, cAdressZusatz, cPLZ, cOrt,
                    cBundesland, cLand, cISO, cTel, cMobil, cFax, cMail, cPostID
                FROM Verkauf.tAuftragAdresse WHERE kAuftrag = @kAuftrag AND nTyp = 0", new pelriTix("@kAuftrag", abholadresse.BestellungId.kAuftrag));
            adresse.kKunde = kundenId.kKunde;
            adresse.kRMRetoureAbholAdresse = 0;
            adresse.Save();
            return adresse.kRMRetoureAbholAdresse;
        }
    }
}
