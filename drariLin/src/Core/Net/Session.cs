/*
 * Keeps per-client state: a GUID identifier, the owning IP address, a last-access timestamp, a set
 * of typed properties and a free-form Hashtable of values. The constructor assigns the id and
 * stamps the time. Writes through the indexer refresh the timestamp, but reads, Get and Unset do
 * not. Get turns a stored value into its string form and wraps it in TypeConvert.
 */
using prireTec.classes.solsaTec;
using drariLin.Core.Helper;
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;

namespace drariLin.Core.Net
{
    public class Session
    {
        private string id;
        private IPAddress user;
        private DateTime lasttouched;

        public jallaZa oArtikel
        {
            get;
            set;
        }  
        
        public string cEingabe
        {
            get;
            set;
        }

        public decimal fMenge
        {
            get;
            set;
        }

        public cylatroMdelogList lMdelogList
        {
            get;
            set;
        }

        public int nGebindeFaktor
        {
            get;
            set;
        }

        public int nArtikelFehlercode
        {
            get;
            set;
        }

        public decimal fMengeMax
        {
            get;
            set;
        }

        public string ID
        {
            get { return id; }
        }
        public DateTime LastTouched
        {
            get { return lasttouched; }
        }
        public IPAddress User
        {
            get { return user; }
        }

        private System.Collections.Hashtable data = new System.Collections.Hashtable();

        public Session(IPAddress user)
        {
            this.user = user;
            id = Guid.NewGuid().ToString();
            Touch();
        }

        public void Touch()
        {
            // Uses local time (DateTime.Now), so any comparison against LastTouched needs local
            // time as well.
            lasttouched = DateTime.Now;
        }

        public TypeConvert Get(object key)
        {
            // The key must exist. For a missing key the Hashtable returns null, and ToString then
            // throws a NullReferenceException.
            return new TypeConvert(data[key].ToString());
        }

        public void Unset(object key)
        {
            data.Remove(key);
        }

        public Dictionary<string,object> ToList()
        {
            Dictionary<string, object> lreturn = new Dictionary<string, object>();
            foreach (System.Collections.DictionaryEntry kv in data)
            {
                // Keys are turned into strings. Two distinct keys with the same ToString result
                // would make Add throw an ArgumentException.
                lreturn.Add(kv.Key.ToString(), kv.Value);
            }
            return lreturn;
        }

        public object this[object key]
        {
            get
            {
                return data[key];
            }
            set
            {
                data[key] = value;
                Touch();
            }
        }

    }
}
