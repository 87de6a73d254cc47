// Stand-in: the shipping data import that the shipping window starts (the first commit's window Forms/WawiSettings/VersanddatenImport is out of the build); a message says so.
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;

namespace melveFen.Classes.Versand.VersanddatenImport;

/// <summary>
/// The import of the carriers' shipping data (tracking numbers, shipping dates) that the shipping window starts (in no file
/// under this name; written from the window's call). The first commit's import window is Forms/WawiSettings/VersanddatenImport,
/// out of the build (the columns of its import template cylatroVersandvorlage and the closing steps it runs are in no file).
/// </summary>
public static class VersanddatenImport
{
    public static void Run()
    {
        // Stand-in: the import window (Forms/WawiSettings/VersanddatenImport) is out of the build; a message says so.
        DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage("Der Import der Versanddaten ist in diesem Build nicht enthalten.");
    }
}
