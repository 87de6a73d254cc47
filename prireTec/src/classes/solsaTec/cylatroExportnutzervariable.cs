using System.Collections.Generic;
using prireTec.Collections;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tExportNutzerVariable: eine Variable, die der Benutzer für die Exportvorlagen anlegt, mit einem
    /// Wert je Firma (tExportNutzerVariableWert).
    /// </summary>
    public class cylatroExportnutzervariable : cylatroObject, ICanSaveToDatabase
    {
        private List<cylatroExportnutzervariablewert> _lWerte;

        public cylatroExportnutzervariable()
            : base("tExportNutzerVariable", "kExportNutzerVariable")
        {
        }

        /// <summary>Eine neue Variable; <paramref name="nIndex"/> unterscheidet ihren Namen von dem schon vergebener.</summary>
        public static cylatroExportnutzervariable CreateNew(int nIndex)
        {
            return new cylatroExportnutzervariable { cName = nIndex == 0 ? "NeueVariable" : "NeueVariable" + nIndex };
        }

        public int kExportNutzerVariable
        {
            get { return getInt("kExportNutzerVariable"); }
            set { set("kExportNutzerVariable", value); }
        }

        public string cName
        {
            get { return get("cName", true); }
            set { set("cName", value); }
        }

        /// <summary>Die Werte der Variablen je Firma; beim ersten Zugriff gelesen.</summary>
        public List<cylatroExportnutzervariablewert> Werte
        {
            get
            {
                if (_lWerte == null)
                {
                    var lWerte = new cylatroObjectList<cylatroExportnutzervariablewert>();
                    if (kExportNutzerVariable > 0)
                    {
                        lWerte.fillListFromDB("SELECT * FROM tExportNutzerVariableWert WHERE kExportNutzerVariable = @kExportNutzerVariable", true,
                            new pelriTix("@kExportNutzerVariable", kExportNutzerVariable));
                    }
                    _lWerte = lWerte.lObject;
                }
                return _lWerte;
            }
        }

        /// <summary>Schreibt die Werte der gespeicherten Variablen neu: die alten werden gelöscht, die aktuellen eingefügt.</summary>
        public void SyncToDatabase()
        {
            if (_lWerte == null)
                return;
            DB.executeCommandSQL("DELETE FROM tExportNutzerVariableWert WHERE kExportNutzerVariable = @kExportNutzerVariable",
                new pelriTix("@kExportNutzerVariable", kExportNutzerVariable));
            foreach (cylatroExportnutzervariablewert oWert in _lWerte)
            {
                oWert.kExportNutzerVariable = kExportNutzerVariable;
                oWert.unset("kExportNutzerVariableWert");
                oWert.insertInDB();
            }
        }
    }
}
