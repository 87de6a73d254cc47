namespace melveFen.Forms.Einstellungen.Freifelder
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using prireTec.classes.Models.Attribute;

    /// <summary>
    /// Prüft vorab, ob ein Freifeldname angelegt werden kann.
    /// </summary>
    internal sealed class FreifeldNameValidator
    {
        /// <summary>
        /// Prüft vorab, ob ein Freifeldname angelegt werden kann.
        /// </summary>
        /// <param name="name">Der anzulegende Freifeldname.</param>
        /// <param name="allFreifelder">Liste der vorhandenen Freifelder</param>
        /// <returns>Leerstring stellvertretend für alles i.O.,
        /// ein String bestehend aus Grund hist Problem.</returns>
        public string ValidateFreifeldName(string name, IEnumerable<IFreifeld> allFreifelder)
        {
            // An empty string is the success value, so every failure must return a non-empty
            // message; the checks run in order and only the first failure is reported.
            if (string.IsNullOrWhiteSpace(name))
            {
                return Freifelder.Resources.EigeneFelderResources.FreifeldNameValidator_ValidateFreifeldName_Bitte_geben_Sie_einen_Namen_an;
            }

            // '#' is rejected in both field and group names, and the check is case-sensitive only
            // in the sense that it matches the single literal character.
            if (name.Contains("#"))
            {
                return Freifelder.Resources.EigeneFelderResources.FreifeldNameValidator_ValidateFreifeldName_Der_Name_darf_keine_____enthalten;
            }

            // Duplicates are matched ordinal and case-insensitive, so "Farbe" collides with
            // "farbe"; leading or trailing spaces are not trimmed, so " Farbe" does not collide.
            if (allFreifelder.Any(m => m.FreifeldName.Equals(name, StringComparison.OrdinalIgnoreCase)))
            {
                return Freifelder.Resources.EigeneFelderResources.FreifeldNameValidator_ValidateFreifeldName_Ein_Feld_mit_diesem_Namen_existiert_bereits;
            }

            return string.Empty;
        }

        /// <summary>
        /// Prüft vorab, ob ein Freifeldname angelegt werden kann.
        /// </summary>
        /// <param name="name">Der anzulegende Freifeldname.</param>
        /// <param name="gruppenNamen">Liste der vorhandenen Gruppennamen</param>
        /// <returns>Leerstring stellvertretend für alles i.O.,
        /// ein String bestehend aus Grund hist Problem.</returns>
        public string ValidateFreifeldGruppe(string name, IEnumerable<string> gruppenNamen)
        {
            // Same rules as for field names, but checked against plain group names; the duplicate
            // message is the one used for fields.
            if (string.IsNullOrWhiteSpace(name))
            {
                return Freifelder.Resources.EigeneFelderResources.FreifeldNameValidator_ValidateFreifeldName_Bitte_geben_Sie_einen_Namen_an;
            }

            if (name.Contains("#"))
            {
                return Freifelder.Resources.EigeneFelderResources.FreifeldNameValidator_ValidateFreifeldName_Der_Name_darf_keine_____enthalten;
            }

            // A null entry in gruppenNamen would throw here, since Equals is called on the entry.
            if (gruppenNamen.Any(m => m.Equals(name, StringComparison.OrdinalIgnoreCase)))
            {
                return Freifelder.Resources.EigeneFelderResources.FreifeldNameValidator_ValidateFreifeldName_Ein_Feld_mit_diesem_Namen_existiert_bereits;
            }

            return string.Empty;
        }
    }
}
