namespace melveFen.Classes.Versand.VersanddatenImport;

/// <summary>
/// The import of the carriers' shipping data (tracking numbers, shipping dates) that the shipping window starts (in no file
/// under this name; written from the window's call): it opens the first commit's import window Forms/WawiSettings/VersanddatenImport.
/// </summary>
public static class VersanddatenImport
{
    public static void Run()
    {
        using (var form = new melveFen.Forms.WawiSettings.VersanddatenImport())
        {
            form.ShowDialog();
        }
    }
}
