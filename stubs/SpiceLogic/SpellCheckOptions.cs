// Stand-in for SpiceLogic's HTML editor control: where its spell checker finds the dictionary.
namespace SpiceLogic.WinHTMLEditor.WinForm
{
    public class SpellCheckOptions
    {
        public string DictionaryFilePath { get; set; }
    }
}
