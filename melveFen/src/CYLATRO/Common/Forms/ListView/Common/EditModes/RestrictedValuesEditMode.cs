using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace CYLATRO.Common.Forms.ListView.Common.EditModes
{
    /// <summary>A cell edited by choosing one of the values.</summary>
    public sealed class RestrictedValuesEditMode : ListViewEditMode
    {
        public RestrictedValuesEditMode(IEnumerable values)
        {
            Values = values.Cast<object>().ToList();
        }

        public IList<object> Values { get; }
    }
}
