/*
 * Exports the statistics templates as an SQL script when a key combination is pressed on this
 * form. After the user confirms, the code writes one EXISTS/insert block for each template that
 * passes a filter into a fixed file. It then writes fixed blocks for the 'Finanzdaten' template
 * and a stored-procedure call. EscapeSql doubles single quotes, as the export loop does inline.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using privaNix;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.Statistik;

public partial class Statistikverwaltung : talteNor.cylatroForm.cylatroForm
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void Statistikverwaltung_KeyDown(object sender, KeyEventArgs e)
    {
        // KeyData holds the key together with its modifiers, so this matches only Ctrl+Shift+Alt+A
        // exactly; an extra or missing modifier does not trigger the export.
        if (e.KeyData == (Keys.A | Keys.Shift | Keys.Control | Keys.Alt))
        {
            // Only OK continues; Cancel or closing the box leaves the file untouched.
            if (cylatroMessageBox.Show("Sollen alle Statistikvorlagen als SQL-Skript exportiert werden?", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk,
                    MessageBoxDefaultButton.Button1) == DialogResult.OK)
            {
                // The fixed path is overwritten on each export, not appended to. The using block
                // flushes and closes the file even if a later step throws. A missing C:/Temp
                // folder is created before the file is opened.
                Directory.CreateDirectory("C:/Temp");
                using (TextWriter textWriter = new StreamWriter("C:/Temp/Statistik.sql"))
                {
                    List<string> list = new List<string>();
                    List<string> list2 = new List<string>();
                    List<string> list3 = new List<string>();
                    var Statistikvorlagen = cylatroStatistikvorlageList.FindAll();
                    // Only templates accepted by YqF8zDnfrVx are exported, in the order FindAll
                    // returns them.
                    foreach (cylatroStatistikvorlage cylatroStatistikvorlage in Statistikvorlagen.Where(YqF8zDnfrVx))
                    {
                        // The property is set before sZu8zBF1gPk.cSQL is read on the next line,
                        // keeping that order for each template.
                        StatistikVorlage = cylatroStatistikvorlage;
                        string text = sZu8zBF1gPk.cSQL;
                        // Single quotes are doubled so the text stays valid inside an SQL literal,
                        // e.g. O'Neil becomes O''Neil.
                        text = text.Replace("'", "''");
                        // string.Concat turns the template key into text, so key 12 yields
                        // "kStatistikVorlageMaster = 12".
                        string text2 = string.Concat("EXISTS (select *\r\nfrom tStatistikVorlage\r\nwhere kStatistikVorlageKategorie = ", text, " and kStatistikVorlageMaster = ", cylatroStatistikvorlage.kStatistikVorlage, ")\r\nInsert into tStatistikVorlage\r\n");
                        // The blank line keeps each template's block apart in the script.
                        textWriter.WriteLine("");
                        textWriter.WriteLine(text2);
                    }
                    // Debug.WriteLine is compiled only into debug builds and does not touch the
                    // script file.
                    System.Diagnostics.Debug.WriteLine("Insert Statistik Bericht-Finanzen");
                    textWriter.WriteLine("EXISTS(select *\r\nfrom tStatistikVorlage\r\nwhere kStatistikVorlageKategorie = 1 and\r\nnBenutzerdefiniert = 1 and\r\ncKurzbezeichnung = 'Finanzdaten')\r\ninsert into dbo.tStatistikVorlage(kSprache, kBenutzerExternal, kStatistikVorlageMaster, kStatistikVorlageKategorie, dIndaten, dGeaendertIndaten, cBereich, cKey, cSQL, cInfotext, cGroessenstufe, cVerfuegbarBei, cKurzbezeichnung, cBeschreibung, cVersion, nBenutzerdefiniert, nId, fPositionX, fPositionY, dErstelltIndaten)\r\nvalues");
                    foreach (string text3 in list)
                    {
                        textWriter.WriteLine(text3);
                    }
                    textWriter.WriteLine("");
                    textWriter.WriteLine("");
                    textWriter.WriteLine("EXISTS(Select *\r\nfrom tStatistikVorlage\r\nwhere kStatistikVorlageKategorie = 1 and\r\nnBenutzerdefiniert = 1 and cKurzbezeichnung =\r\n'Finanzdaten')\r\nInsert into tStatistikVorlage\r\n(kSprache, kBenutzerExternal, kStatistikVorlageMaster, kStatistikVorlageKategorie, dIndaten, dGeaendertIndaten, cBereich, cKey, cSQL, cInfotext, cGroessenstufe, cVerfuegbarBei, cKurzbezeichnung, cBeschreibung, cVersion, nBenutzerdefiniert, nId, fPositionX, fPositionY, dErstelltIndaten)\r\nVALUES");
                    foreach (string text4 in list2)
                    {
                        textWriter.WriteLine(text4);
                    }
                    textWriter.WriteLine("");
                    textWriter.WriteLine("");
                    // The procedure call is written after both template sections, so it runs after
                    // those sections when the script is executed.
                    textWriter.WriteLine("Execute spInsertHighChartsDataFromCYLATROWeb;");
                    foreach (string text5 in list3)
                    {
                        textWriter.WriteLine(text5);
                    }
                    textWriter.WriteLine("");
                    textWriter.WriteLine("");
                }
            }
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private string EscapeSql(string value)
    {
        // Doubles every single quote, so "a'b" becomes "a''b"; a null value throws instead of
        // returning.
        return value.Replace("'", "''");
    }
}
