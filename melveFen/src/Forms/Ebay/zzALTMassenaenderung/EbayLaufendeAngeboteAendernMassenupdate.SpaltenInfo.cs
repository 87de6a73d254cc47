/*
 * Describes one database column that a mass change can target: its field name, display label, type
 * string, validation key, length, the input control used to edit its value, and optional
 * label-to-value mappings. The three constructors differ only in how much they set. The shorter
 * ones default the control to TextBox and leave the mappings null. All fields are public and
 * mutable, so any holder of the object can change its type, control or mappings after
 * construction.
 */
using System.Collections.Generic;

namespace melveFen.Forms.Ebay.zzALTMassenaenderung
{
    /// <summary>
    /// The part of the older mass change that its apply dialog (EbayLaufendeAngeboteAendernMassenupdateDialog) reads: a column's
    /// description.
    /// </summary>
    public partial class EbayLaufendeAngeboteAendernMassenupdate
    {
        public class SpaltenInfo
        {
            /// <summary>
            /// Chooses which editor a column's value cell uses, and the explicit numbers fix each
            /// member's integer value.
            /// </summary>
            public enum InputControls
            {
                TextBox = 0,
                ComboBox = 1,
                TextBoxEditor = 2,
                DateTimePicker = 3,
                VersanddatenDialog = 4
            }


            public string dbSpalteName;
            public string dbSpaltenBezeichnung;
            public string dbSpalteTyp;
            public string dbValidation;
            public int dbSpalteLaenge;
            public InputControls dbEingabeControl;

            /// <summary>
            /// Maps each label offered for choice to the value used in its place; null unless the
            /// third constructor supplies it.
            /// </summary>
            public Dictionary<string, string> dbMappingValues;

            public SpaltenInfo(string pSpaltenname, string pSpaltenBezeichnung, string pSpalteTyp, string pSpalteValidation, int pSpalteLaenge)
            {
                this.dbSpalteName = pSpaltenname;
                this.dbSpaltenBezeichnung = pSpaltenBezeichnung;
                this.dbSpalteTyp = pSpalteTyp;
                this.dbValidation = pSpalteValidation;
                this.dbSpalteLaenge = pSpalteLaenge;
                // A column given no control is edited as plain text.
                this.dbEingabeControl = InputControls.TextBox;
            }
            public SpaltenInfo(string pSpaltenname, string pSpaltenBezeichnung, string pSpalteTyp, string pSpalteValidation, int pSpalteLaenge,
                InputControls pEingabeControl)
            {
                this.dbSpalteName = pSpaltenname;
                this.dbSpaltenBezeichnung = pSpaltenBezeichnung;
                this.dbSpalteTyp = pSpalteTyp;
                this.dbValidation = pSpalteValidation;
                this.dbSpalteLaenge = pSpalteLaenge;
                this.dbEingabeControl = pEingabeControl;
            }
            public SpaltenInfo(string pSpaltenname, string pSpaltenBezeichnung, string pSpalteTyp, string pSpalteValidation, int pSpalteLaenge,
                InputControls pEingabeControl, Dictionary<string, string> pMappingValues)
            {
                this.dbSpalteName = pSpaltenname;
                this.dbSpaltenBezeichnung = pSpaltenBezeichnung;
                this.dbSpalteTyp = pSpalteTyp;
                this.dbValidation = pSpalteValidation;
                this.dbSpalteLaenge = pSpalteLaenge;
                this.dbEingabeControl = pEingabeControl;
                this.dbMappingValues = pMappingValues;
            }
        }
    }
}
