using CYLATRO.Statistik.Oeffentlich.Baukaesten.ZeitraumTemplates;

namespace CYLATRO.Statistik.Oeffentlich.Baukaesten.Zeitraeume.Vordefiniert
{
    /// <summary>
    /// One of the periods the engine offers, under its name.
    /// </summary>
    public sealed class VordefinierterZeitraum : IZeitraumTemplate
    {
        public VordefinierterZeitraum(ZeitraumTemplateTyp typ, string name)
        {
            ZeitraumTemplateTyp = typ;
            Name = name;
        }

        public string Name { get; }

        public ZeitraumTemplateTyp ZeitraumTemplateTyp { get; }
    }
}
