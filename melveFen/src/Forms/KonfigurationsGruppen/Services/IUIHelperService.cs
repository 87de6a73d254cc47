using System.Drawing;

namespace melveFen.Forms.KonfigurationsGruppen.Services;

/// <summary>
/// Service for UI-related operations.
/// </summary>
internal interface IUIHelperService
{
	/// <summary>
	/// Converts binary image data to a thumbnail of specified size.
	/// </summary>
	Image GetThumbnailImage ( byte[] imageData, Size targetSize );
}
