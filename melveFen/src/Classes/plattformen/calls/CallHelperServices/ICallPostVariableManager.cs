/*
 * Keeps named POST variables, accepting string, int or long values. It writes them out as headers
 * or appends them to a stream divided by a given multipart boundary.
 */
using System.Collections.Generic;
using System.IO;

namespace melveFen.Classes.plattformen.calls.CallHelperServices;

public interface ICallPostVariableManager
{
    IDictionary<string, string> CallPostVariables();
    string GetPostHeaders();
    void AppendPostValuesToStream(string boundary, Stream memStream);
    void SetPostVar(string cKey, string cValue);
    void SetPostVar(string cKey, int nValue);
    void SetPostVar(string cKey, long nValue);
    string GetPostVar(string cKey);
}
