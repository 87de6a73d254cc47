/*
 * Holds a kArtikel key, an oLhm reference and a decimal fMenge quantity.
 */
using prireTec.classes.solsaTec;

public class ArtikelInBox
{
	public int kArtikel;
	public cylatroLhm oLhm;
	public decimal fMenge;
}
