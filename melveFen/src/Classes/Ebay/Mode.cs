/*
 * Holds the set of active modes for an EbayHelper operation as a list of enum values. Boolean
 * properties expose the modes: their getters test whether a mode is in the list, and their setters
 * go through setMode, which records every real change in a history list. Derived properties
 * combine several flags, and cDescription builds a readable label from them, throwing
 * oInvalidModeException when the combination gives nothing to describe. getCopy and
 * takeOverLaufendeAngeboteAngebotsvorlagen return new instances, so a caller can start from a
 * fresh change history instead of altering a mode whose flags were already changed.
 */
using System;
using System.Collections.Generic;
using lanvaFen;

namespace melveFen.Classes.Ebay;

public partial class EbayHelper
{
    public partial class Mode
    {
        /// <summary>
        /// Each member acts as an independent flag stored in lModes, so any number of them can be
        /// active together; this code never compares the enum values numerically.
        /// </summary>
        public enum Modes
        {
            LoadEbayItemFromDb,
            InsertInDbVorlageStandard,
            InsertInDbVorlageGlobal,
            InsertInDbAngebot,
            AusVorlage,
            Wieder,
            Neu,
            SilentMode,
            GlobaleVorlagenVerwaltung,
            Produkte,
            Plattform,
            Knoten,
            MassenAenderung,
            MassenUpdate,
            AngeboteLaufende,
            AngeboteEinzustellende,
            AngeboteAbgelaufene,
            AngebotsVorlagen,
            AngeboteGeplante,
            AngebotePreisvorschlaege,
            AngeboteKundenanfragen,
            Bestellungen,
            BestellungenOffene,
            BestellungenAbgeschlossene,
            DEPRECATEDFremdAngebote,
            DEPRECATEDAbgeschlosseneKaufabwicklung,
            DEPRECATEDKomplettErledigt,
        }

        public bool bAngeboteEinzustellende
        {
            get => isModeSet(Modes.AngeboteEinzustellende);
            set => setMode(Modes.AngeboteEinzustellende, value);
        }

        public bool bAngeboteAbgelaufene
        {
            get => isModeSet(Modes.AngeboteAbgelaufene);
            set => setMode(Modes.AngeboteAbgelaufene, value);
        }

        public bool bAngeboteVorlagen
        {
            get => isModeSet(Modes.AngebotsVorlagen);
            set => setMode(Modes.AngebotsVorlagen, value);
        }

        public bool bAngeboteGeplante
        {
            get => isModeSet(Modes.AngeboteGeplante);
            set => setMode(Modes.AngeboteGeplante, value);
        }

        public bool bAngebotePreisvorschlaege
        {
            get => isModeSet(Modes.AngebotePreisvorschlaege);
            set => setMode(Modes.AngebotePreisvorschlaege, value);
        }

        public bool bAngeboteKundenanfragen
        {
            get => isModeSet(Modes.AngeboteKundenanfragen);
            set => setMode(Modes.AngeboteKundenanfragen, value);
        }

        public bool bBestellungen
        {
            get => isModeSet(Modes.Bestellungen);
            set => setMode(Modes.Bestellungen, value);
        }

        public bool bBestellungenOffene
        {
            get => isModeSet(Modes.BestellungenOffene);
            set => setMode(Modes.BestellungenOffene, value);
        }

        public bool bBestellungenAbgeschlossene
        {
            get => isModeSet(Modes.BestellungenAbgeschlossene);
            set => setMode(Modes.BestellungenAbgeschlossene, value);
        }

        public bool bDEPRECATEDFremdAngebote
        {
            get => isModeSet(Modes.DEPRECATEDFremdAngebote);
            set => setMode(Modes.DEPRECATEDFremdAngebote, value);
        }

        public bool bDEPRECATEDAbgeschlosseneKaufabwicklungen
        {
            get => isModeSet(Modes.DEPRECATEDAbgeschlosseneKaufabwicklung);
            set => setMode(Modes.DEPRECATEDAbgeschlosseneKaufabwicklung, value);
        }

        public bool bDEPRECATEDKomplettErledigt
        {
            get => isModeSet(Modes.DEPRECATEDKomplettErledigt);
            set => setMode(Modes.DEPRECATEDKomplettErledigt, value);
        }

        /// <summary>
        /// These are read-only combinations: bInsertInDb is true when any of the three insert
        /// targets is set, while creating an offer from a template or relisting one also requires
        /// the offer insert target.
        /// </summary>
        public bool bInsertInDb => bInsertInDbVorlageStandard || bInsertInDbVorlageGlobal || bInsertInDbAngebot;
        public bool bAngebotAusVorlageErstellen => bInsertInDbAngebot && bAusVorlage;
        public bool bAngebotWiederEinstellen => bInsertInDbAngebot && bWieder;

        public bool bBestellungenOderOffeneOderAbgeschlossene => bBestellungen || bBestellungenOffene || bBestellungenAbgeschlossene;

        public string cDescription
        {
            get
            {
                // Sections are appended in a fixed order: Produkte, global template management,
                // platform with its node, mass change, then Neu and Wiedereinstellen, the last two
                // only under an offer insert. For Plattform plus AngeboteLaufende, the builder
                // holds Plattform and Angebote => laufende before the prefixes are added.
                LogMessageBuilder builder = new LogMessageBuilder();
                if (bProdukte)
                {
                    builder.append("Produkte");
                }

                if (bGlobaleVorlagenVerwaltung)
                {
                    builder.append("Globale Vorlagenverwaltung");
                }

                if (bPlattform)
                {
                    builder.append("Plattform");
                    // This throws oInvalidModeException itself when Plattform is set without any
                    // offer or order node flag, so that case fails before the empty check below.
                    builder.append(cDescriptionForPlatformNode);
                }

                if (bMassenAenderung)
                {
                    builder.append("Massenänderung");
                }

                if (bInsertInDbAngebot)
                {
                    if (bNeu)
                    {
                        builder.append("Neu");
                    }

                    if (bWieder)
                    {
                        builder.append("Wiedereinstellen");
                    }
                }

                // This is reached with nothing appended, for example when only bNeu is set without
                // bInsertInDbAngebot, because Neu and Wieder are described only under the offer
                // insert.
                if (string.IsNullOrEmpty(builder.ToString()))
                {
                    throw oInvalidModeException;
                }

                // The prefixes are added only after the check, because a check made afterwards
                // would always find text.
                builder.prepend("Mode(" + nameof(EbayHelper) + "): ");
                builder.isolate();
                builder.prependPure("EbayItem");
                return builder.ToString();
            }
        }

        public string cDescriptionForPlatformNode
        {
            get
            {
                // The first match wins: if several node flags are set, only the earliest in this
                // chain is described, so Bestellungen and BestellungenOffene together yield just
                // Bestellungen.
                if (bAngeboteLaufende)
                {
                    return "Angebote => laufende";
                }

                if (bAngeboteEinzustellende)
                {
                    return "Angebote => einzustellende";
                }

                if (bAngeboteAbgelaufene)
                {
                    return "Angebote => abgelaufene/beendete";
                }

                if (bAngeboteVorlagen)
                {
                    return "Angebote => Angebotsvorlagen";
                }

                if (bAngeboteGeplante)
                {
                    return "Angebote => Geplante";
                }

                if (bAngebotePreisvorschlaege)
                {
                    return "Angebote => Preisvorschläge";
                }

                if (bAngeboteKundenanfragen)
                {
                    return "Angebote => Kundenanfragen";
                }

                if (bBestellungen)
                {
                    return "Bestellungen";
                }

                if (bBestellungenOffene)
                {
                    return "Bestellungen => offene";
                }

                if (bBestellungenAbgeschlossene)
                {
                    return "Bestellungen => abgeschlossene";
                }

                throw oInvalidModeException;
            }
        }

        public Mode getCopy()
        {
            // Only the active list is copied; the copy's lModesPrevious starts empty, so every
            // flag of the copy can be changed once more even if it was already changed on this
            // instance.
            Mode ret = new Mode();
            ret.lModes = new List<Modes>(lModes);
            return ret;
        }

        public Mode takeOverLaufendeAngeboteAngebotsvorlagen(bool bMassenUpdate)
        {
            // This builds a fresh instance rather than editing this one. Assigning false to the
            // laufende or template flag on the new instance matches its current value, so setMode
            // does nothing and records no history for that flag.
            Mode ret = new Mode();
            ret.bPlattform = true;
            ret.bMassenUpdate = bMassenUpdate;
            ret.bAngeboteLaufende = bAngeboteLaufende;
            ret.bAngeboteVorlagen = bAngeboteVorlagen;
            return ret;
        }

        public void checkLaufendeAngeboteOrAngebotsVorlagen()
        {
            // The check passes when at least one of the two flags is set, including when both are.
            if (!bAngeboteLaufende && !bAngeboteVorlagen)
            {
                throw oInvalidModeException;
            }
        }

        public Mode()
        {
            // Both lists start empty, so a new instance has no active mode and no recorded
            // changes.
            lModes = new List<Modes>();
            lModesPrevious = new List<Modes>();
        }

        private bool isModeSet(Modes oMode)
        {
            // This is a linear search over the list; setMode adds a mode only when it is absent,
            // so each mode appears in the list at most once.
            return lModes.Contains(oMode);
        }

        /// <summary>
        /// Changes the active set only when the value actually differs, so assigning the current
        /// value again is always a no-op and never throws. The first real change records the mode
        /// in lModesPrevious, and any later real change of that mode throws oLastException. A flag can
        /// therefore be turned on and off again only if it was never changed before, which means
        /// each mode flips at most once per instance.
        /// </summary>
        private void setMode(Modes oMode, bool bValue)
        {
            bool bCurrentlySet = isModeSet(oMode);
            if (bValue != bCurrentlySet)
            {
                if (lModesPrevious.Contains(oMode))
                {
                    throw oLastException;
                }

                if (bValue)
                {
                    lModes.Add(oMode);
                }
                else
                {
                    lModes.Remove(oMode);
                }

                // The mode is recorded after the list is updated, so the recorded change has
                // already taken effect; a later opposite assignment to the same mode then throws
                // at the check above.
                lModesPrevious.Add(oMode);
            }
        }
    }
}
