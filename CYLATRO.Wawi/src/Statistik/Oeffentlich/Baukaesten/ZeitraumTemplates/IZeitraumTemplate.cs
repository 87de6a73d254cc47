namespace CYLATRO.Statistik.Oeffentlich.Baukaesten.ZeitraumTemplates
{
    /// <summary>
    /// A period as the settings' period box offers it.
    /// </summary>
    public interface IZeitraumTemplate
    {
        string Name { get; }

        ZeitraumTemplateTyp ZeitraumTemplateTyp { get; }
    }
}
