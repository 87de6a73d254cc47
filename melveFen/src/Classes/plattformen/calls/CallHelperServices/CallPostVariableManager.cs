/*
 * Keeps post variables in a case-sensitive, culture-invariant dictionary and serializes them
 * either as a URL-encoded form string or as multipart form-data sections written to a stream.
 * Setting a key again overwrites the earlier value.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Web;

namespace melveFen.Classes.plattformen.calls.CallHelperServices;

internal class CallPostVariableManager : ICallPostVariableManager
{
    private readonly IDictionary<string, string> _postDictionary;

    public CallPostVariableManager()
    {
        _postDictionary = new Dictionary<string, string>(StringComparer.InvariantCulture);
    }

    public IDictionary<string, string> CallPostVariables()
    {
        return _postDictionary;
    }

    /// <summary>
    /// Only values are URL-encoded; keys are joined raw, so {a: "x y", b: "1"} gives
    /// "a=x+y&amp;b=1" in dictionary enumeration order.
    /// </summary>
    public string GetPostHeaders()
    {
        // ReSharper disable once SimplifyLinqExpressionUseStringJoin
        return string.Join("&",
            _postDictionary.Select(entry => entry.Key + "=" + HttpUtility.UrlEncode(entry.Value)));
    }

    /// <summary>
    /// Each pair becomes a section that starts with CRLF and the boundary; values are URL-encoded
    /// even here, and no closing boundary is written.
    /// </summary>
    public void AppendPostValuesToStream(string boundary, Stream memStream)
    {
        var strFormdataTemplate =
            "\r\n--" + boundary +
            "\r\nContent-Disposition: form-data; name=\"{0}\";\r\n\r\n{1}";
        foreach (var pair in _postDictionary)
        {
            var formitem = string.Format(strFormdataTemplate, pair.Key, HttpUtility.UrlEncode(pair.Value));
            var formitembytes = Encoding.UTF8.GetBytes(formitem);
            memStream.Write(formitembytes, 0, formitembytes.Length);
        }
    }

    public void SetPostVar(string cKey, string cValue)
    {
        if (!_postDictionary.ContainsKey(cKey))
            _postDictionary.Add(cKey, cValue);
        else
            _postDictionary[cKey] = cValue;
    }

    public void SetPostVar(string cKey, int nValue)
    {
        SetPostVar(cKey, nValue.ToString());
    }

    public void SetPostVar(string cKey, long nValue)
    {
        SetPostVar(cKey, nValue.ToString());
    }

    /// <summary>
    /// Returns null for unknown keys instead of throwing.
    /// </summary>
    public string GetPostVar(string cKey)
    {
        return !_postDictionary.ContainsKey(cKey) ? null : _postDictionary[cKey];
    }
}
