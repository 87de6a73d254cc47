// Stand-in for SpiceLogic's HTML editor control: lets the host take over toolbar buttons.
using System;

namespace SpiceLogic.WinHTMLEditor.WinForm
{
    public class ToolbarItemOverrider
    {
        public event EventHandler SpellCheckButtonClicked;

        internal void OnSpellCheckButtonClicked(object sender, EventArgs e)
        {
            SpellCheckButtonClicked?.Invoke(sender, e);
        }
    }
}
