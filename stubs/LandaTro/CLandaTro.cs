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

        private static byte[] Pdf(string text)
        {
            string inhalt = "BT /F1 12 Tf 72 760 Td (" + text + ") Tj ET";
            string[] objekte =
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Contents 4 0 R /Resources << /Font << /F1 5 0 R >> >> >>",
                "<< /Length " + inhalt.Length + " >>\nstream\n" + inhalt + "\nendstream",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>"
            };
            var pdf = new StringBuilder("%PDF-1.4\n");
            var stellen = new List<int>();
            for (int i = 0; i < objekte.Length; i++)
            {
                stellen.Add(pdf.Length);
                pdf.Append(i + 1).Append(" 0 obj\n").Append(objekte[i]).Append("\nendobj\n");
            }
            int xref = pdf.Length;
            pdf.Append("xref\n0 ").Append(objekte.Length + 1).Append("\n0000000000 65535 f \n");
            foreach (int stelle in stellen) { pdf.Append(stelle.ToString("D10")).Append(" 00000 n \n"); }
            pdf.Append("trailer\n<< /Size ").Append(objekte.Length + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
            return Encoding.ASCII.GetBytes(pdf.ToString());
        }
    }
}
