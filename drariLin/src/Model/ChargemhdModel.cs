/*
 * Batch and best-before row read by column name from any cylatroObject; missing columns give
 * quantity 0, an empty batch and DateTime.MinValue.
 */
using prireTec;

namespace drariLin.Model
{
    class ChargemhdModel
    {
        public ChargemhdModel(cylatroObject obj)
        {
            fAnzahl = obj.GetDoubleOrDefault("fAnzahl", 0);
            cCharge = obj.GetStringOrDefault("cCharge", "");
            dMHD = obj.GetDateTimeOrDefault("dMHD", System.DateTime.MinValue);
        }

        public double fAnzahl { get; set; }

        public string cCharge { get; set; }

        public System.DateTime dMHD { get; set; }
    }
}
