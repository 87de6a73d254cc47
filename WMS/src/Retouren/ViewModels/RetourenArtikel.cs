/*
 * Holds the state of one returned article line as a plain mutable object, whose constructor sets
 * the flags, keys, quantity to book, best-before date and status to fixed starting values.
 */
using System;
using System.Collections.Generic;
using prireTec.classes.Models.Retouren.ValueObjects;

namespace WMS.Retouren.ViewModels
{
    public class RetourenArtikel
    {
        /// <summary>
        /// Reference-typed properties such as Artikelnummer, Charge and Seriennummern are not set
        /// here and stay null until assigned.
        /// </summary>
        public RetourenArtikel()
        {
            MHDPflichtig = false;
            Chargenpflichtig = false;
            Seriennummernartikel = false;
            kGrund = 0;
            kLieferscheinPos = 0;
            kArtikel = 0;
            ZubuchendeMenge = 0M;
            // DateTime.MinValue marks a best-before date that has not been entered yet.
            MHD = DateTime.MinValue;
            // Every new line starts with status Offen.
            StatusTyp = StatusTyp.Offen;
        }

        public int kRMRetoure { get; set; }
        public int kRMRetourePos { get; set; }
        public int kArtikel { get; set; }
        public string Artikelnummer { get; set; }
        public int kLieferscheinPos { get; set; }
        public decimal Menge { get; set; }
        /// <summary>
        /// Starts at 0 and is not derived from Menge, so it must be set separately.
        /// </summary>
        public decimal ZubuchendeMenge { get; set; }
        public string Charge { get; set; }
        public DateTime MHD { get; set; }
        /// <summary>
        /// Null by default, so callers must check it before enumerating.
        /// </summary>
        public IEnumerable<string> Seriennummern { get; set; }
        public bool MHDPflichtig { get; set; }
        public bool Chargenpflichtig { get; set; }
        public bool Seriennummernartikel { get; set; }
        public ArtikelZustandId zustandId { get; set; }
        public string Zustand { get; set; }
        public bool ZustandBestandsfuerend { get; set; }
        public string GrundKommentar { get; set; }
        public int kGrund { get; set; }
        public int kWarenlagerPlatz { get; set; }
        public string Warenlagerplatz { get; set; }
        public int kFirma { get; set; }
        public StatusTyp StatusTyp { get; set; }
        public string Status { get; set; }
        public bool LagerVariation { get; set; }
        public bool LagerAktiv { get; set; }
        public bool IstVaterArtikel { get; set; }
        public bool IstStueckliste { get; set; }
    }
}
