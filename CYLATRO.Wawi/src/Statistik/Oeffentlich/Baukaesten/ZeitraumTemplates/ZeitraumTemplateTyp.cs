namespace CYLATRO.Statistik.Oeffentlich.Baukaesten.ZeitraumTemplates
{
    /// <summary>
    /// The periods an evaluation can be restricted to: fixed ones relative to today, or the last n days, months or
    /// years (<see cref="Zeitraeume.Dynamisch.DynamischeTypen"/>).
    /// </summary>
    public enum ZeitraumTemplateTyp
    {
        Heute,
        DieserMonat,
        LetzterMonat,
        DiesesJahr,
        LetztesJahr,
        Dynamisch
    }
}
