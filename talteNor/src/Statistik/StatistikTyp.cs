/*
 * Names three kinds of statistics: per article, per customer, per supplier.
 */
namespace talteNor.Statistik
{
    public enum StatistikTyp
    {
        Artikelstatistik,
        Kundenstatistik,
        Lieferantenstatistik
    };
}
