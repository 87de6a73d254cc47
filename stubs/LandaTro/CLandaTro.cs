// Stand-in for the Wawi's document output engine LandaTro, which renders a document from its report template; the renderer is not rebuilt here.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace LandaTro
{
    /// <summary>
    /// Writes one plain one-page PDF per key, naming the template type and the key, when the mode asks to save or
    /// export a PDF. The folder is the one in the environment variable LANDATRO_AUSGABEPFAD, else the current one.
    /// Returns the number of files written.
    /// </summary>
    public class CLandaTro
    {
        public int CYLATRO_Ausgabe(string cServer, string cDatenbank, string cBenutzer, string cPasswort, int kBenutzer, int kFormular, IList<int> keys, Ausgabe.VorlagenTypen vorlagenTyp, Ausgabe.AusgabeModus modus)
        {
            if ((modus & (Ausgabe.AusgabeModus.eSave | Ausgabe.AusgabeModus.ePdf)) == 0) { return 0; }
            string ordner = Environment.GetEnvironmentVariable("LANDATRO_AUSGABEPFAD") ?? Environment.CurrentDirectory;
            foreach (int key in keys)
            {
                File.WriteAllBytes(Path.Combine(ordner, vorlagenTyp + "_" + key + ".pdf"), Pdf(vorlagenTyp + " " + key));
            }
            return keys.Count;
        }

        /// <summary>A plain PDF (Helvetica, A4) with the lines given, 50 a page.</summary>
        internal static byte[] Pdf(params string[] zeilen)
        {
            var seiten = new List<string>();
            for (int start = 0; start == 0 || start < zeilen.Length; start += 50)
            {
                var inhalt = new StringBuilder("BT /F1 11 Tf 14 TL 72 780 Td");
                for (int i = start; i < zeilen.Length && i < start + 50; i++)
                {
                    inhalt.Append(" (").Append(zeilen[i].Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)")).Append(") Tj T*");
                }
                seiten.Add(inhalt.Append(" ET").ToString());
            }

            var objekte = new List<string> { "<< /Type /Catalog /Pages 2 0 R >>", null, "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>" };
            var kinder = new List<string>();
            foreach (string inhalt in seiten)
            {
                kinder.Add((objekte.Count + 1) + " 0 R");
                objekte.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Contents " + (objekte.Count + 2) + " 0 R /Resources << /Font << /F1 3 0 R >> >> >>");
                objekte.Add("<< /Length " + Latin1.GetByteCount(inhalt) + " >>\nstream\n" + inhalt + "\nendstream");
            }
            objekte[1] = "<< /Type /Pages /Kids [" + string.Join(" ", kinder) + "] /Count " + seiten.Count + " >>";

            var pdf = new StringBuilder("%PDF-1.4\n");
            // The bytes written so far, counted object by object (a long document has thousands).
            int laenge = Latin1.GetByteCount(pdf.ToString());
            var stellen = new List<int>();
            for (int i = 0; i < objekte.Count; i++)
            {
                stellen.Add(laenge);
                string objekt = (i + 1) + " 0 obj\n" + objekte[i] + "\nendobj\n";
                pdf.Append(objekt);
                laenge += Latin1.GetByteCount(objekt);
            }
            int xref = laenge;
            pdf.Append("xref\n0 ").Append(objekte.Count + 1).Append("\n0000000000 65535 f \n");
            foreach (int stelle in stellen) { pdf.Append(stelle.ToString("D10")).Append(" 00000 n \n"); }
            pdf.Append("trailer\n<< /Size ").Append(objekte.Count + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
            return Latin1.GetBytes(pdf.ToString());
        }

        private static readonly Encoding Latin1 = Encoding.GetEncoding(1252);
    }
}
