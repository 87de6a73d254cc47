namespace talteNor
{
    /// <summary>
    /// Mehrzeiliges Eingabefeld mit der Prüfung von <see cref="cylatroTextBox"/>.
    /// </summary>
    public class MultilineTextBox : cylatroTextBox
    {
        public MultilineTextBox()
        {
            Multiline = true;
        }
    }
}
