/*
 * Holds one booking of a returned position into stock, with every value fixed at construction; it
 * also travels inside AddRetourePositionAndEinlagern. It checks nothing itself, so quantity,
 * storage location key and date pass on exactly as given.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using prireTec.classes.Models.Retouren.ValueObjects;

namespace melveFen.Classes.Retouren.Commands
{
    /// <summary>	A command to book the goods of a return position into stock, in their condition, on a storage location. </summary>
    public class PositionEinlagern : ChangePositionCommand
    {
        public PositionEinlagern(RetoureId retoureId, RetourePosId positionId, ArtikelZustandId zustandId, decimal anzahl, int kWarenLagerPlatz,
            string charge, DateTime mhd, IEnumerable<string> seriennummern)
            : base(retoureId, positionId)
        {
            ZustandId = zustandId;
            Anzahl = anzahl;
            KWarenLagerPlatz = kWarenLagerPlatz;
            Charge = charge;
            Mhd = mhd;
            // A null sequence of serial numbers becomes an empty list, so readers never meet null;
            // copying it into a list here keeps a lazy or later-changed source from altering the
            // command.
            Seriennummern = (seriennummern ?? Enumerable.Empty<string>()).ToList();
        }

        public ArtikelZustandId ZustandId { get; }

        public decimal Anzahl { get; }

        public int KWarenLagerPlatz { get; }

        public string Charge { get; }

        public DateTime Mhd { get; }

        public IReadOnlyList<string> Seriennummern { get; }
    }
}
