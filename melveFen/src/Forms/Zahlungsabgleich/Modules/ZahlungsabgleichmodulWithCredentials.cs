/*
 * Extends ZahlungsabgleichmodulBase with an overridable password and changed flag, and declares
 * ISaveableCredentials.
 */
using melveFen.Forms.Zahlungsabgleich.Interfaces;

namespace melveFen.Forms.Zahlungsabgleich.Modules;

internal abstract class ZahlungsabgleichmodulWithCredentials : ZahlungsabgleichmodulBase, ISaveableCredentials
{
    protected ZahlungsabgleichmodulWithCredentials(System.Guid modulId, ZahlungsabgleichModultyp modultyp) : base(modulId, modultyp)
    {
    }

    /// <summary>
    /// Setting Password does not update this flag, so callers must set it themselves.
    /// </summary>
    public virtual bool PasswordChanged
    {
        get;
        set;
    }

    public virtual string Password
    {
        get;
        set;
    }
}
