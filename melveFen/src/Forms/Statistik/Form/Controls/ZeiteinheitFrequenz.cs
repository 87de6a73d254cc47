namespace melveFen.Forms.Statistik.Form.Controls
{
    using System;

    using CYLATRO.Common.Forms.ListView;
    using CYLATRO.Common.Forms.ListView.Common;
    using CYLATRO.Framework.Core.Attributes.Helper.Forms;


    /// <summary>
    /// Stellt die Frequenz einer Zeiteinheit dar
    /// </summary>
    public class ZeiteinheitFrequenz
    {
        /// <summary>
        /// Gibt den zu verrechenden Wert zurück oder legt diesen fest
        /// </summary>
        [ListViewColumn("Wert", Width = -1, DisplayIndex = 0, ValueType = ListViewValueType.Numeric)]
        public int Wert { get; set; }

        /// <summary>
        /// Gibt die zu verrechnende Zeiteinheit zurück oder legt diesen fest
        /// </summary>
        [ListViewColumn("Einheit", Width = -1, DisplayIndex = 1, IsEditable = false)]
        public Zeiteinheit Einheit { get; set; }
    }
}
