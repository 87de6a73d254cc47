/*
 * Exposes a ListLabel instance's variables as a string-keyed view. The indexer reads and writes
 * straight through to the instance's Variables collection, enumeration turns each Variable into a
 * name/value pair, and Clear empties that collection. Only the instance reference is kept, so each
 * call sees the instance's current variables.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using evrilix.ListLabel19;


namespace JalteVan.LL {

    public class VariablesWrapper : IEnumerable<KeyValuePair<String, Object>> {

        private readonly ListLabel listLabelInstance;



        public VariablesWrapper(ListLabel listLabelInstance) {
            this.listLabelInstance = listLabelInstance;
        }

        public Object this[string key] {
            get { return this.listLabelInstance.Variables[key]; }
            set { this.listLabelInstance.Variables[key] = value; }
        }

        public IEnumerator<KeyValuePair<string, object>> GetEnumerator() {
            // Select is deferred, so each pair takes the variable's Name and Value only when the
            // enumerator reaches it.
            return this.listLabelInstance.Variables.Cast<Variable>().Select(variable => new KeyValuePair<String, Object>(variable.Name, variable.Value)).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator() {
            return this.GetEnumerator();
        }

        public void Clear() {
            this.listLabelInstance.Variables.Clear();
        }
    }
}
