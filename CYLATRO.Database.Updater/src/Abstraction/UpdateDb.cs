namespace CYLATRO.Database.Update.Abstraction
{
    /// <summary>
    /// Die Art der Datenbank, die ein Update aktualisiert.
    /// </summary>
    public enum UpdateDb
    {
        /// <summary>Eine Mandantendatenbank; sie wird vor dem Update gesichert.</summary>
        Mandant,

        /// <summary>Die Datenbank eines Kunden; sie nimmt während des Updates die Update-Sperre.</summary>
        Customer,

        /// <summary>Die globale Datenbank; die Aufgaben der Mandanten laufen dort nicht.</summary>
        Global,

        /// <summary>Eine Entwicklungsdatenbank, namentlich übergeben und bis zur Endversion des Menüs aktualisiert.</summary>
        EvoWinCore
    }
}
