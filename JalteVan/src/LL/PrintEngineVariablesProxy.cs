/*
 * Exposes the variables of one ListLabel instance through an indexer, an enumerable of name/value
 * pairs and Clear, each forwarding directly to that instance's Variables collection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using evrilix.ListLabel22;
using evrilix.ListLabel22.Preview;
using JetBrains.Annotations;
using JalteVan.JLS.CallBacks;
using JalteVan.LL;
using JalteVan.Properties;
using Attribute = evrilix.ListLabel22.Attribute;

namespace JalteVan.LL
{
    public class PrintEngineVariablesProxy : IPrintEngineVariables, IEnumerable<KeyValuePair<string, object>>
    {
        private readonly ListLabel _listLabelInstance;

        public PrintEngineVariablesProxy([NotNull] ListLabel listLabelInstance)
        {
            _listLabelInstance = listLabelInstance;
        }

        public object this[string key]
        {
            get { return _listLabelInstance.Variables[key]; }
            set { _listLabelInstance.Variables[key] = value; }
        }

        public IEnumerator<KeyValuePair<string, object>> GetEnumerator()
        {
            // Each Variable becomes a pair of its Name and Value; Cast and Select read the
            // collection lazily, as the enumerator advances.
            return _listLabelInstance.Variables.Cast<Variable>()
                .Select(o => new KeyValuePair<string, object>(o.Name, o.Value)).GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            // The non-generic enumerator reuses the generic one, so both yield the same pairs.
            return GetEnumerator();
        }

        public void Clear()
        {
            _listLabelInstance.Variables.Clear();
        }
    }
}
