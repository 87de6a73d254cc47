namespace CYLATRO.Enums;

/// <summary>
/// The ids under which the transfer overview's lists (<c>UmlagerungDataListView</c>) keep their columns, colours and
/// summaries. In no file of the first commit; the numbers follow the highest list id that the first commit gives (403), as
/// the layout store takes any id above 0 (0 leaves a list's column settings read-only).
/// </summary>
public enum CYLATROListViews
{
    jlvUmlagerungAusgehendeUmlagerungen = 410,
    jlvUmlagerungEingehendeUmlagerungen = 411,
    jlvUmlagerungStreckenlagerArtikel = 412,
    jlvUmlagerungStreckenlagerArtikelPositionen = 413,
    jlvUmlagerungPicklisten = 414,
    jlvUmlagerungPicklistenPositionen = 415
}
