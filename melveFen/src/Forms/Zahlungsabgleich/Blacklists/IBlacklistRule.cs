/*
 * One predicate, contravariant in T, so a rule written for a base type also accepts derived types.
 */
namespace melveFen.Forms.Zahlungsabgleich.Blacklists;

internal interface IBlacklistRule<in T>
{
    bool Matches(T value);
}
