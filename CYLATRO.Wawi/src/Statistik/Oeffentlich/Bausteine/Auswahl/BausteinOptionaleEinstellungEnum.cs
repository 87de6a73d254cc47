using System.Collections.Generic;
using CYLATRO.Framework.Core.Tools.Reflection;

namespace CYLATRO.Statistik.Oeffentlich.Bausteine.Auswahl
{
    /// <summary>
    /// An optional setting that takes one of several values (a drop-down list).
    /// </summary>
    public sealed class BausteinOptionaleEinstellungEnum : BausteinOptionaleEinstellung
    {
        public BausteinOptionaleEinstellungEnum(string name, List<EnumValue> alleWerte, int wert) : base(name)
        {
            AlleWerte = alleWerte;
            Wert = wert;
        }

        public List<EnumValue> AlleWerte { get; }

        public int Wert { get; set; }
    }
}
