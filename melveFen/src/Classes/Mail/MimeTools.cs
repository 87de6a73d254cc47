using System.IO;
using System.Net.Mime;
using System.Web;

namespace melveFen.Classes.Mail
{
	/// <summary>
	/// The content type of a file, from its extension.
	/// </summary>
	public static class MimeTools
	{
		public static ContentType DetectContentType(string cFileName)
		{
			return new ContentType(MimeMapping.GetMimeMapping(Path.GetFileName(cFileName)));
		}

		public static ContentType DetectContentType(FileInfo file)
		{
			return DetectContentType(file.Name);
		}
	}
}
