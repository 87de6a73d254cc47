/*
 * Pairs an AuftragViewModel with the int passed as kRückhaltegrund; the constructor stores both in
 * readonly fields, so neither changes after construction.
 */
using System;
using System.Runtime.CompilerServices;

namespace melveFen.Forms.Verkaufsverwaltung.Auftragsliste.Models;

[Obsolete]
public class AuftragZurückhaltenModel
{
    public readonly AuftragViewModel Auftrag;

    public readonly int Rückhaltegrund;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public AuftragZurückhaltenModel(AuftragViewModel auftrag, int kRückhaltegrund)
    {
        Auftrag = auftrag;
        Rückhaltegrund = kRückhaltegrund;
    }
}
