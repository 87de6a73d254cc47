/*
 * Sends a printable object to the output controller in silent mode, either with a chosen printer
 * and copy count or as a direct print using the stored template sets of the object's template-set
 * type. Both public methods first turn the object into an output element, build output settings
 * around it and pass both to AusgabeController.Instance.Execute. DirektDrucken loads the template
 * sets through CreateDefaultWmsVorlagensets and throws VorlageNichtGefundenException when none
 * match the type or a requested id is not among them.
 */
using System.Linq;

namespace melveFen.Classes.Ausgabe.Drucken
{
    /// <summary>
    /// Klasse für den Druck im E-WMS
    /// </summary>
    public static class WMSDrucken
    {
        /// <summary>
        /// drucken mit dem AusgabeController
        /// </summary>
        public static void drucken(CYLATRO.Database.Ausgabe.Interfaces.IPrintable oDruckObjekt, string cDruckerName = "", int nExemplare = 1, CYLATRO.Ausgabe.Vorlagensets.IVorlagenset oVorlagenset = null)
        {
            // nur ein gueltiges ausgabeelement machen
            var _ae = CYLATRO.Ausgabe.Vorlagensets.Vorlagensettyp.GetAusgabeElement(oDruckObjekt);

            // Silent mode prints without any dialog, with the template set given (null: none is preselected).
            var _ausgabeEinstellungen = new CYLATRO.Ausgabe.Einstellungen.AusgabeEinstellungen(_ae, prireTec.Attributes.AusgabeModus.AusgabeSilent, oVorlagenset);

            // The given name is used unchanged unless it equals one of the two symbolic printer
            // names, in which case that entry's Value is looked up instead.
            var _cDruckerName = cDruckerName;
            if (cDruckerName.Equals(CYLATRO.Ausgabe.Contracts.Drucker.Standarddrucker.Name))
            {
                _cDruckerName = CYLATRO.Ausgabe.Contracts.Drucker.Standarddrucker.Value;
            }

            // Both checks test the original argument, so at most the matching one of the two
            // replacements applies.
            if (cDruckerName.Equals(CYLATRO.Ausgabe.Contracts.Drucker.AusVorlage.Name))
            {
                _cDruckerName = CYLATRO.Ausgabe.Contracts.Drucker.AusVorlage.Value;
            }

            // Drucker und Anzahl
            _ausgabeEinstellungen.Drucken.Drucker1 = CYLATRO.Ausgabe.Contracts.DruckerRepository.Instance.Get(_cDruckerName);
            // The copy count is passed on without any range check.
            _ausgabeEinstellungen.Drucken.Drucker1AnzahlExemplare = nExemplare;

            // ausgabecontroller mit ae und einstellungen
            AusgabeController.Instance.Execute(_ae, _ausgabeEinstellungen);
        }

        /// <summary>
        /// Direktdruck.
        /// Erwartet die vorlagenSetId wird diese übergeben wird sie für den Druck verwendet.
        /// Ansonsten wird der Standardvorlageset gesucht
        /// </summary>
        public static void DirektDrucken(CYLATRO.Database.Ausgabe.Interfaces.IPrintable oDruckObjekt, int vorlagenSetId = 0)
        {
            CYLATRO.Ausgabe.Einstellungen.AusgabeEinstellungen _ausgabeEinstellungen;

            // nur ein gueltiges ausgabeelement machen
            var _ae                = CYLATRO.Ausgabe.Vorlagensets.Vorlagensettyp.GetAusgabeElement(oDruckObjekt);
            // The template sets are read from the database again on every direct print.
            var _alleVorlagensaetze = melveFen.Classes.Ausgabe.Drucken.WMSDrucken.CreateDefaultWmsVorlagensets(_ae.Vorlagensettyp);

            // With no stored set for this type there is nothing to print with, so the call stops
            // here.
            if (_alleVorlagensaetze.Count == 0)
            {
                throw new prireTec.Exceptions.VorlageNichtGefundenException();
            }

            // An id of 0 means no set is preselected; the settings still get the full list of
            // matching sets.
            if (vorlagenSetId == 0)
            {
                _ausgabeEinstellungen = new CYLATRO.Ausgabe.Einstellungen.AusgabeEinstellungen(
                    _ae, prireTec.Attributes.AusgabeModus.AusgabeSilent, null, _alleVorlagensaetze
                );
            }
            else
            {
                // SingleOrDefault returns null when no set has this id and throws if several share
                // it.
                var _vorlagenset = _alleVorlagensaetze.SingleOrDefault(vs => vs.Id == vorlagenSetId);
                if (_vorlagenset == null)
                {
                    throw new prireTec.Exceptions.VorlageNichtGefundenException();
                }

                _ausgabeEinstellungen = new CYLATRO.Ausgabe.Einstellungen.AusgabeEinstellungen(
                    _ae, prireTec.Attributes.AusgabeModus.AusgabeSilent, _vorlagenset, _alleVorlagensaetze
                );
            }

            // ausgabecontroller mit ae und einstellungen
            AusgabeController.Instance.Execute(_ae, _ausgabeEinstellungen);
        }

        private static System.Collections.Generic.IList<CYLATRO.Ausgabe.Vorlagensets.IVorlagenset> CreateDefaultWmsVorlagensets(CYLATRO.Ausgabe.Vorlagensets.Vorlagensettyp vorlagensettyp)
        {
            var _idc                = new CYLATRO.Database.DatabaseConnection(prireTec.DB.ConnectionFactory(), true);
            var _vorlagensetRepo    = new CYLATRO.Ausgabe.Vorlagensets.VorlagensetRepository(0, string.Empty, _idc);
            // The type is compared by its numeric value after the cast through int; the result is
            // an empty list when nothing matches.
            var _vorlagensaetze     = _vorlagensetRepo.FindAll().Cast <CYLATRO.Ausgabe.Vorlagensets.IVorlagenset>().Where(item => item.Vorlagensettyp == (CYLATRO.Ausgabe.Vorlagensets.Vorlagensettyp)(int)vorlagensettyp).ToList();

            return _vorlagensaetze;
        }
    }
}
