/*
 * Generic contract that builds Windows Forms controls bound to objects of type T, one at a time or
 * as a list, with an optional label.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace melveFen.Forms.Einstellungen.Freifelder
{
    public interface IControlGenerator<T>
    {
        Control GenerateNewControl(T objectToBind, bool autoGenerateLabel = true);
        /// <summary>
        /// Unlike the single-object method, autoGenerateLabel has no default here, so callers must
        /// pass it.
        /// </summary>
        List<Control> GenerateNewControls(IEnumerable<T> objectsToBind, bool autoGenerateLabel);
    }
}
