/*
 * Immutable holder of three values that are set once in the constructor: the Antwortkanal key to
 * remove, the Antwortkanal key to replace it with, and an address string.
 */
using System.Runtime.CompilerServices;

#nullable disable
namespace melveFen.Classes.Update.Tasks.NachdemUpdate;

internal class DubletteReplacer
{
    private readonly int antwortkanalToRemove;
    private readonly int antwortkanalToReplaceWith;
    private readonly string adress;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public DubletteReplacer(int kAntwortkanalToRemove, int kAntwortkanalToReplaceWith, string adress)
    {
        this.antwortkanalToRemove = kAntwortkanalToRemove;
        this.antwortkanalToReplaceWith = kAntwortkanalToReplaceWith;
        this.adress = adress;
    }

    public int AntwortkanalToRemove
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => this.antwortkanalToRemove;
    }

    public int AntwortkanalToReplaceWith
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => this.antwortkanalToReplaceWith;
    }

    public string Adress
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => this.adress;
    }
}
