// Stand-in: the output (print, mail, PDF) of the native main program's forms runs through the print engine, which is not part of this build.
using System;

namespace melveFen.Classes.CppConnector;

/// <summary>
/// Output of a form of the native main program: form type, primary keys and output type as it hands them over.
/// </summary>
public static class CppAusgabeConnector
{
    public static int run(int nFormType, string cPrimaryKeys, string cAdditionalData, int nAusgabeTyp, int bShowDialog)
    {
        throw new CppException("Ausgabe (Formular " + nFormType + "): die Druckausgabe ist in diesem Build nicht vorhanden.");
    }
}
