/*
 * Time granularity for statistics: year, month or day, in declaration order.
 */
namespace melveFen.Forms.Statistik.Form.Controls
{
    public enum ZeiteinheitTyp
    {
        Jahr, 
        Monat, 
        Tag
    }
}
