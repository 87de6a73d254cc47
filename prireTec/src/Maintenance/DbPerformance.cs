namespace prireTec.Maintenance
{
    /// <summary>
    /// Pflege der angemeldeten Datenbank für schnellere Abfragen: Indizes neu aufbauen und Statistiken aktualisieren.
    /// </summary>
    public static class DbPerformance
    {
        /// <summary>Baut die Indizes aller Tabellen neu auf und aktualisiert danach die Statistiken.</summary>
        public static void Run()
        {
            DB.executeLongRunningCommandSQL(
                "DECLARE @cSQL nvarchar(max) = N''; " +
                "SELECT @cSQL = @cSQL + N'ALTER INDEX ALL ON ' + QUOTENAME(s.name) + N'.' + QUOTENAME(t.name) + N' REBUILD; ' " +
                "FROM sys.tables t JOIN sys.schemas s ON s.schema_id = t.schema_id WHERE t.is_ms_shipped = 0; " +
                "EXEC sp_executesql @cSQL; EXEC sp_updatestats;");
        }
    }
}
