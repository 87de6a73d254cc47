/*
 * Carries one mapped object and its row position to Readed handlers.
 */
namespace melveFen.Classes.CsvImport
{
    public class ObjectCsvImportReadedEventArgs<TDtoObject>
    {
        public TDtoObject Data;
        public int Current;
    }
}
