using System;
using melveFen.Forms.Marktplatzverwaltung.CommonModels;

namespace melveFen.Forms.Marktplatzverwaltung.CommonForms;

/// <summary>
/// Der Knoten, den der Benutzer im Menübaum der Marktplatzverwaltung gewählt hat.
/// </summary>
public class MarktplatzKnotenSelectedEventArgs : EventArgs
{
    public MarktplatzKnotenSelectedEventArgs(MarktplatzKnoten marktplatzKnoten)
    {
        MarktplatzKnoten = marktplatzKnoten;
    }

    public MarktplatzKnoten MarktplatzKnoten { get; }
}
