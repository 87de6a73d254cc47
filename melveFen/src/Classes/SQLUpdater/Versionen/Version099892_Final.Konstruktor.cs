/*
 * Gives this update version an empty constructor; nothing is set here.
 */
using prireTec.classes.solsaTec;
namespace melveFen.Classes.SQLUpdater.Versionen
{
    partial class Version099892_Final : SqlUpdaterVersion
    {
        public Version099892_Final()
        {
        }
    }
}
