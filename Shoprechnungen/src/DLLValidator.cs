using System;
using System.IO;
using System.Reflection;

namespace Shoprechnungen
{
    /// <summary>
    /// Prüft beim Start, ob jede Bibliothek, auf die das Programm verweist (System.Data.SQLite, LandaTro, …),
    /// geladen werden kann. Fehlt eine oder ist sie unbrauchbar, ist IsValid false und das Programm endet.
    /// </summary>
    public class DLLValidator
    {
        public bool IsValid { get; private set; }

        public DLLValidator()
        {
            IsValid = true;
            foreach (AssemblyName name in typeof(DLLValidator).Assembly.GetReferencedAssemblies())
            {
                try
                {
                    Assembly.Load(name);
                }
                catch (Exception e) when (e is FileNotFoundException || e is FileLoadException || e is BadImageFormatException)
                {
                    IsValid = false;
                }
            }
        }
    }
}
