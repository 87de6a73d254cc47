using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace privaNix
{
    /// <summary>
    /// Fußleiste eines Dialogs mit Schaltflächen, rechts ausgerichtet.
    /// </summary>
    public class cylatroDialogFooter : Panel
    {
        private readonly Dictionary<cylatroFooterType, Button> dButtons = new Dictionary<cylatroFooterType, Button>();
        private readonly FlowLayoutPanel oFlow;

        public cylatroDialogFooter()
        {
            Height = 45;
            oFlow = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.RightToLeft, Padding = new Padding(6) };
            Controls.Add(oFlow);
            Buttons = new List<cylatroFooterItem>();
        }

        /// <summary>Die Schaltflächen des Dialogs (aus dem Designer).</summary>
        public List<cylatroFooterItem> Buttons { get; }

        /// <summary>Die Schaltfläche der Art; sie wird beim ersten Abruf angelegt.</summary>
        public Button getButton(cylatroFooterType eTyp)
        {
            Button oButton;
            if (!dButtons.TryGetValue(eTyp, out oButton))
            {
                cylatroFooterItem oItem = Buttons.FirstOrDefault(b => b != null && b.Typ == eTyp);
                oButton = new Button { Text = oItem?.Text ?? eTyp.ToString(), AutoSize = true, Name = "btn" + eTyp };
                dButtons.Add(eTyp, oButton);
                oFlow.Controls.Add(oButton);
            }
            return oButton;
        }
    }
}
