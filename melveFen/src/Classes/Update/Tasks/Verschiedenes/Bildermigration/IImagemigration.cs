/*
 * Describes an item that carries settable image bytes plus two read-only integer keys.
 */
namespace melveFen.Classes.Update.Tasks.Verschiedenes.Bildermigration
{
	internal interface IImagemigration
	{
		byte[] Bilddaten { get; set; }

		int MainPk { get; }

		int Pk { get; }
	}
}
