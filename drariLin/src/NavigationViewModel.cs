/*
 * Pairs a name and a control name with the list of MdeRechtModel rights passed in.
 */
using drariLin.Controller;
using System.Collections.Generic;

public class NavigationViewModel
{
    public string cName { get; private set; }
    public string cControl { get; private set; }

    public NavigationViewModel(string cName,string cControl, List<MdeRechtModel> kindRechte)
    {
        this.cName = cName;
        this.cControl = cControl;
        // The caller's list is stored itself, so later changes to that list show in Rechte.
        this.Rechte = kindRechte;
    }
    public List<MdeRechtModel> Rechte { get; set; }
}
