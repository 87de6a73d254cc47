/*
 * A recursive folder tree node whose oSubFolders starts as an empty list rather than null.
 */
using System.Collections.Generic;

namespace melveFen.Classes.dbeS;

public class SystemFolder
{
    public string cBaseName;
    public string cBasePath;
    public List<SystemFolder> oSubFolders = new();
}
