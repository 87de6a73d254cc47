/*
 * Small enums for whether a caller should refresh after an option dialog and for single versus
 * multi mode; OptionResult has no modifier, so it is internal.
 */
namespace melveFen.Classes.Marktplatzverwaltung.EnumsAndStructs;
using System;

using melveFen.Forms.Verkaufsverwaltung.Models;


enum OptionResult
{
    DoRefresh, DontRefresh
}

internal enum SingleOrMulti
{
    Single, Multi
}
