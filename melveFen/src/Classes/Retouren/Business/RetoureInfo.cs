namespace melveFen.Classes.Retouren.Business;

/// <summary>
/// What a return tells about itself beside its key and number (IRetoure.RetoureInfo); no caller reads a member of it.
/// </summary>
public class RetoureInfo
{
}
