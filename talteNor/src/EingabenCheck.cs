/*
 * Checks and corrects one input string by a type name and a validation code, and reports the
 * result in an EingabenCheck object. checkeEingabe creates the object with the raw input as
 * original, then, per type, stores a corrected value with setValue and records each complaint with
 * setError. A caller reads the value to use from ToString, the complaints from getError and the
 * verdict from EingabeKorrekt. Many branches keep a usable corrected value while still marking the
 * input as wrong, and a message box can show the collected errors.
 */
namespace talteNor
{
    using System;
    using System.Collections.Generic;
    using System.Drawing.Imaging;
    using System.Text;
    using System.Windows.Forms;
    using ValueSort = System.Collections.Generic.KeyValuePair<int, decimal>;

    #region Class EingabenCheck
    public class EingabenCheck
    {
        /// <summary>
        /// Collects every message passed to setError, appended without any separator, so two
        /// complaints run together as one text.
        /// </summary>
        private StringBuilder sbFehler;
        /// <summary>
        /// Starts true; only setError turns it false, and nothing sets it back.
        /// </summary>
        private bool bEingabeOK;
        private string cOriginal;
        /// <summary>
        /// The value ToString returns; it stays null until setValue runs, as for a type name the
        /// switch below does not handle.
        /// </summary>
        private string cReturn;

        public EingabenCheck()
        {
            sbFehler = new StringBuilder();
            bEingabeOK = true;
        }
        public EingabenCheck(string cOriginal)
            : this()
        {
            this.cOriginal = cOriginal;
        }
        public void setError(string cInhalt)
        {
            sbFehler.Append(cInhalt);
            bEingabeOK = false;
        }
        public void setValue(string cInhalt)
        {
            cReturn = cInhalt;
        }
        public string getOriginal()
        {
            return this.cOriginal;
        }
        public void setOriginal(string cInhalt)
        {
            this.cOriginal = cInhalt;
        }
        public string getError()
        {
            return sbFehler.ToString();
        }
        public override string ToString()
        {
            return cReturn;
        }
        public bool EingabeKorrekt()
        {
            return bEingabeOK;
        }
        /// <summary>
        /// cTyp picks the branch (real, the int family or the text family), cValidation refines it
        /// and nLaenge only limits text. Any other cTyp leaves the value null and reports no error.
        /// </summary>
        public static EingabenCheck checkeEingabe(string cStr, string cTyp, int nLaenge, string cValidation, bool bMessageboxAnzeigen)
        {
            EingabenCheck check = new EingabenCheck(cStr);
            switch (cTyp)
            {
                case "real":
                    // An f makes a dot count as the decimal mark: convertToDouble reads German
                    // number rules, where the dot groups thousands, so 1.5 would read as 15, while
                    // after the swap 1,5 reads as 1.5. The f is then removed so the sign cases
                    // below match.
                    if (cValidation.Contains("f"))
                    {
                        cStr = cStr.Replace('.', ',');
                    }

                    cValidation = cValidation.Replace("f", "");
                    double fReal = convertToDouble(cStr);

                    switch (cValidation)
                    {
                        // Only here is zero refused as well; the value is emptied and the method
                        // returns at once after its own message box, so the box at the end is not
                        // reached.
                        case "++":
                            if (fReal <= 0)
                            {
                                check.setError("Nur positive Zahlen möglich!");
                                check.setValue("");
                                if (bMessageboxAnzeigen)
                                {
                                    MessageBox.Show(check.getError());
                                }
                                return check;
                            }
                            break;
                        // A wrong sign is mirrored, not dropped: -3 becomes 3 with an error, so
                        // the caller gets both a usable value and the complaint.
                        case "+":
                            if (fReal < 0)
                            {
                                fReal = fReal * -1;
                                check.setError("Nur positive Zahlen möglich!");
                            }
                            break;
                        case "-":
                            if (fReal > 0)
                            {
                                fReal = fReal * -1;
                                check.setError("Nur negative Zahlen möglich!");
                            }
                            break;
                        default:
                            break;
                    }
                    check.setValue(fReal.ToString());
                    break;
                case "int":
                case "int8":
                case "int16":
                case "int32":
                case "int64":
                    long nInt = 0;
                    // Empty input keeps 0 with no error. Text that is no number, or too large for
                    // the type read, makes Convert throw, and the catch keeps 0 and records
                    // FormatException. Only int64 reads 64 bits; int, int8 and int16 read as
                    // 32-bit numbers.
                    if (cStr.Length > 0)
                    {
                        try
                        {
                            nInt = cTyp == "int64" ? Convert.ToInt64(cStr) : Convert.ToInt32(cStr);
                        }
                        catch
                        {
                            check.setError("FormatException");
                        }
                    }

                    switch (cValidation)
                    {
                        // Lets an empty field stay empty instead of becoming 0; otherwise it acts
                        // like +.
                        case "0+":
                            if (cStr.Length == 0)
                            {
                                check.setValue("");
                                return check;
                            }
                            if (nInt < 0)
                            {
                                nInt = nInt * -1;
                                check.setError("Nur positive Zahlen möglich!");
                            }
                            break;
                        case "+":
                            if (nInt < 0)
                            {
                                nInt = nInt * -1;
                                check.setError("Nur positive Zahlen möglich!");
                            }
                            break;
                        case "-":
                            if (nInt > 0)
                            {
                                nInt = nInt * -1;
                                check.setError("Nur negative Zahlen möglich!");
                            }
                            break;
                        // Any value other than 0 or 1, such as 2, becomes 0 with an error.
                        case "bool01":
                            switch (nInt)
                            {
                                case 1:
                                    nInt = 1;
                                    break;
                                case 0:
                                    nInt = 0;
                                    break;
                                default:
                                    check.setError("Als Eingabe nur 1 oder 0 zulässig!");
                                    nInt = 0;
                                    break;
                            }
                            break;
                        // Clamps into 10000 to 70000 without an error: 5 becomes 10000 and 80000
                        // becomes 70000.
                        case "debnr":
                            if (nInt < 10000)
                            {
                                nInt = 10000;
                            }
                            if (nInt > 70000)
                            {
                                nInt = 70000;
                            }
                            break;
                    }

                    check.setValue(nInt.ToString());
                    break;
                case "varchar":
                case "text":
                case "image":
                case "char":
                    // A length of 0 or less means no limit. Longer text is cut to nLaenge
                    // characters with an error, except under bool, whose check below reads the
                    // whole text.
                    if (nLaenge > 0)
                    {
                        if (cStr.Length > nLaenge)
                        {
                            if (cValidation != "bool")
                            {
                                cStr = cStr.Substring(0, nLaenge);
                                check.setError("Diese Zeichenfolge darf maximal " + nLaenge.ToString() + " Zeichen lang sein!");
                            }
                        }
                    }

                    check.setValue(cStr);

                    switch (cValidation)
                    {
                        // Defaults to N: 0, n, no, nein and false give N with no error, while 1,
                        // y, j, yes, true and ja give Y, all without regard to case. Any other
                        // text gives N with an error.
                        case "bool":
                            check.setValue("N");
                            if (cStr != "1" && cStr != "0" &&
                                cStr.ToLower() != "y" && cStr.ToLower() != "j" &&
                                cStr.ToLower() != "n" && cStr.ToLower() != "yes" &&
                                cStr.ToLower() != "no" && cStr.ToLower() != "nein" &&
                                cStr.ToLower() != "true" && cStr.ToLower() != "false" &&
                                cStr.ToLower() != "ja")
                            {
                                check.setError("\r\nNur folgende Werte möglich: JA: '1', 'Y', 'J', 'TRUE' - NEIN: '0', 'N', 'FALSE'");
                            }

                            if (cStr.ToLower() == "1" || cStr.ToLower() == "y" || cStr.ToLower() == "j" ||
                                cStr.ToLower() == "yes" || cStr.ToLower() == "true" || cStr.ToLower() == "ja")
                            {
                                check.setValue("Y");
                            }

                            break;
                        // Only the first ten characters are parsed, by the current culture. A
                        // failed parse leaves DateTime.MinValue, which empties the value and
                        // records an error; a valid date is stored in the short date pattern.
                        case "date":
                            if (cStr.Length > 10)
                            {
                                cStr = cStr.Substring(0, 10);
                            }
                            DateTime dt = new DateTime();
                            DateTime.TryParse(cStr, out dt);
                            check.setValue(dt.ToString("d"));
                            if (dt == DateTime.MinValue)
                            {
                                check.setError("Datumformat falsch! Geben Sie das Datum in diesem Format ein: 14.07.2009 (tt.mm.jjjj)");
                                check.setValue("");
                            }
                            break;
                        // The 0 marks no match. l, t, z or k in any case is stored in lower case;
                        // anything else becomes t if it is shorter than 255 characters, else l,
                        // with an error. Example: abc gives t.
                        case "attributtyp":
                            check.setValue("0");
                            if (cStr.ToLower() == "l")
                            {
                                check.setValue("l");
                            }
                            if (cStr.ToLower() == "t")
                            {
                                check.setValue("t");
                            }
                            if (cStr.ToLower() == "z")
                            {
                                check.setValue("z");
                            }
                            if (cStr.ToLower() == "k")
                            {
                                check.setValue("k");
                            }
                            if (check.ToString() == "0")
                            {
                                check.setValue("l");
                                if (cStr.Length < 255)
                                {
                                    check.setValue("t");
                                }
                                check.setError("Attributtypformat falsch! Es gibt nur (l)angtext 65000 Zeichen, (t)ext 255 Zeichen, (z)ahl, (k)ommazahl. Wurde automatisch zu Text konvertiert.");
                            }
                            break;
                        // Matches without regard to case and stores the upper-case name; anything
                        // else becomes SELECTBOX with an error.
                        case "variationstyp":
                            check.setValue("0");
                            if (cStr.ToLower() == "selectbox")
                            {
                                check.setValue("SELECTBOX");
                            }
                            if (cStr.ToLower() == "radio")
                            {
                                check.setValue("RADIO");
                            }
                            if (cStr.ToLower() == "freifeld")
                            {
                                check.setValue("FREIFELD");
                            }
                            if (check.ToString() == "0")
                            {
                                check.setValue("SELECTBOX");
                                check.setError("Darstellungstyp der Variation falsch! Es gibt nur SELECTBOX, RADIO und FREIFELD. Wurde automatisch zu SELECTBOX konvertiert.");
                            }
                            break;
                    }
                    break;
            }
            // Shows one box for all collected errors; corrected inputs show it too, since they
            // also called setError.
            if (bMessageboxAnzeigen && !check.EingabeKorrekt())
            {
                MessageBox.Show(check.getError());
            }

            return check;
        }
        /// <summary>
        /// Parses with German number rules and any number style; text that fails to parse gives 0.
        /// </summary>
        public static double convertToDouble(string cStr)
        {
            double f = 0;
            IFormatProvider format = (new System.Globalization.CultureInfo("de-DE", false)).NumberFormat;
            Double.TryParse(cStr, System.Globalization.NumberStyles.Any, format, out f);
            return f;
        }
    }

    #endregion

}
