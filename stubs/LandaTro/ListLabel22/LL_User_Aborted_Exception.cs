// Stand-in for List & Label 22 (the report engine behind JalteVan): thrown when the user aborts the designer or a print job.
using System;

namespace evrilix.ListLabel22
{
    public class LL_User_Aborted_Exception : Exception
    {
    }
}
