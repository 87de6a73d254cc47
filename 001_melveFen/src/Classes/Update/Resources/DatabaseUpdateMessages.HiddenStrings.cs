// Stand-in: the statements of the update task CreateDummyFirma, which the first commit reads from this resource class and
// holds in no file; each is a placeholder, never text, so the task's statements fail on SQL Server.
namespace melveFen.Classes.Update.Resources {
    
    /// <summary>
    /// The statements <c>CreateDummyFirma</c> reads, as the build meets hidden strings (shared/DESIGN.md): <c>#</c> and the
    /// statement's name.
    /// </summary>
    public partial class DatabaseUpdateMessages {
        
        // Stand-in: hidden statement.
        internal static string VordemCreateDummyFirma_Faelligkeit_Pruefen_Standort_Query => "#VordemCreateDummyFirma_Faelligkeit_Pruefen_Standort_Query";
        
        // Stand-in: hidden statement.
        internal static string VordemCreateDummyFirma_Faelligkeit_Pruefen_Mandant_Query => "#VordemCreateDummyFirma_Faelligkeit_Pruefen_Mandant_Query";
        
        // Stand-in: hidden statement.
        internal static string VordemCreateDummyFirma_Faelligkeit_Pruefen_LBS_Query => "#VordemCreateDummyFirma_Faelligkeit_Pruefen_LBS_Query";
        
        // Stand-in: hidden statement.
        internal static string VordemCreateDummyFirma_InitialisiereFirma_Query => "#VordemCreateDummyFirma_InitialisiereFirma_Query";
        
        // Stand-in: hidden statement.
        internal static string VordemCreateDummyFirma_Setze_Firma_Pro_Standort_Query => "#VordemCreateDummyFirma_Setze_Firma_Pro_Standort_Query";
        
        // Stand-in: hidden statement.
        internal static string VordemCreateDummyFirma_Setze_Firma_Pro_Mandant_Query => "#VordemCreateDummyFirma_Setze_Firma_Pro_Mandant_Query";
        
        // Stand-in: hidden statement.
        internal static string VordemCreateDummyFirma_Setze_Firma_LBS_Query => "#VordemCreateDummyFirma_Setze_Firma_LBS_Query";
    }
}
