using System;
using System.Windows.Controls;
using WMS.Core;

namespace WMS.Controls
{
    /// <summary>
    /// A text box for a date (best-before date): <see cref="ValueOK"/> says whether the text is a
    /// date the database can store, <see cref="DateTime"/> is that date; otherwise a WMS text box.
    /// </summary>
    public class cylatroDateTimeTextBox : cylatroTextBox
    {
        public bool ValueOK
        {
            get { return GlobalWMS.Instance.IsValidSqlDatetime(Text); }
        }

        public DateTime DateTime
        {
            get { return DateTime.Parse(Text.Trim()); }
        }
    }
}
