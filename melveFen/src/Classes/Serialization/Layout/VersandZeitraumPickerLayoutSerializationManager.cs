/*
 * Adapts a VersandZeitraumPicker to the layout serialization framework so that its VersandZeitraum
 * value can be saved and restored. The base handler reads and writes through the Data property and
 * falls back to VersandZeitraum.Default.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using privaNix;
using prireTec.BusinessLayer.Versandverwaltung;
using lanvaFen.Serialization.Handler;
using lanvaFen.Serialization.Registry;

namespace melveFen.Classes.Serialization.Layout
{
    class VersandZeitraumPickerLayoutSerializationManager : ControlDataLayoutSerializationHandlerBase<VersandZeitraumPicker, VersandZeitraum>
    {
        public VersandZeitraumPickerLayoutSerializationManager(ILayoutSerializationHandlerRegistry registry, VersandZeitraumPicker control)
            : base(registry, control, VersandZeitraum.Default)
        {
        }

        protected override IEnumerable<Control> GetChildControls()
        {
            // The picker is treated as a leaf, so no nested controls are handed on for separate
            // serialization.
            return Enumerable.Empty<Control>();
        }
        /// <summary>
        /// Reads and writes go straight to the picker's Value.
        /// </summary>
        protected override VersandZeitraum Data
        {
            get
            {
                return Control.Value;
            }
            set
            {
                Control.Value = value;
            }
        }
    }
}
