/*
 * Holds editable note texts for one sales order, taken from a detail record, and builds the order
 * key from that record.
 */
using CYLATRO.Data.Contracts.Keys;
namespace melveFen.Forms.Verkaufsverwaltung.Auftragsliste.Forms;

public class HinweiseÄndernAction
{
    private string _sonstiges;
    private string _anmerkungen;
    private IVerkaufsvorgangDetail _datasource;
    public VerkaufAuftragKey AuftragKey => new VerkaufAuftragKey(_datasource.kAuftrag);
    public string Anmerkungen
    {
        get => _anmerkungen;
        set => _anmerkungen = value ?? "";
    }
    public IVerkaufsvorgangDetail DataSource
    {
        get => _datasource;
        set
        {
            _datasource = value;
            // Both text setters turn null into an empty string, so clearing DataSource leaves
            // Sonstiges and Anmerkungen empty rather than null.
            Sonstiges = value != null ? value.Sonstiges : null;
            Anmerkungen = value != null ? value.Anmerkung : null;
        }
    }
    public string Sonstiges
    {
        get => _sonstiges;
        set => _sonstiges = value ?? "";
    }
}
