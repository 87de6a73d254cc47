/*
 * Actions for a list of e-mail attachments: delete one attachment record, a plain add, add from an
 * array of files, or add a new file.
 */
using System.IO;
using talteNor.Actions;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.Einstellungen.Ausgabe.EMail.Anhang
{
    public interface IEMailAnhangList
    {
        ICylatroAction<cylatroFormularemailvorlageanhang> ActionDelete { get; }
        ISimpleAction ActionAdd { get; }
        IElementAction<FileInfo[]> ActionAddFile { get; }
        ISimpleAction ActionAddNewFile { get; }
    }
}
