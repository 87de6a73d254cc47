// Stand-in for the fulfillment network's server (the routes under /fulfillment/ that the client of 025 calls): a local HTTP server on 127.0.0.1 that keeps users, tasks, products, stock, orders and warehouses in memory.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace FulfillmentServer
{
    /// <summary>
    /// Every request needs "Authorization: QuadeDor &lt;token&gt;" (401 without); the token is the caller's user id.
    /// A fulfiller that registers a warehouse for a merchant (POST warehouse/{merchant}) is authorised by it. What one
    /// user sends becomes a task for the user it concerns (the one it names, else the merchant's fulfillers), which
    /// that user fetches with GET task/{lastTaskId}. Unknown routes give 404.
    /// </summary>
    public class FulfillmentServer : IDisposable
    {
        public const string Pfad = "/fulfillment/";

        private readonly HttpListener _listener = new HttpListener();
        private readonly object _sperre = new object();
        private readonly List<JObject> _aufgaben = new List<JObject>();
        private readonly Dictionary<string, JObject> _produkte = new Dictionary<string, JObject>();
        private readonly Dictionary<string, double> _bestand = new Dictionary<string, double>();
        private readonly Dictionary<string, JObject> _auftraege = new Dictionary<string, JObject>();
        private readonly HashSet<string> _autorisierungen = new HashSet<string>();
        private int _nummer;

        public FulfillmentServer(int port)
        {
            _listener.Prefixes.Add("http://127.0.0.1:" + port + Pfad);
            _listener.Start();
            new Thread(Empfange) { IsBackground = true }.Start();
        }

        /// <summary>The log entries the clients have uploaded.</summary>
        public int Logeintraege { get; private set; }

        public static void Main(string[] args)
        {
            // FulfillmentServer.exe PORT
            using (new FulfillmentServer(int.Parse(args[0])))
            {
                Console.WriteLine("http://127.0.0.1:" + args[0] + Pfad + " - Strg+C beendet");
                Thread.Sleep(Timeout.Infinite);
            }
        }

        public void Dispose()
        {
            _listener.Close();
        }

        private void Empfange()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try { context = _listener.GetContext(); }
                catch (Exception) { return; }
                var status = 200;
                JToken antwort = null;
                try
                {
                    var auth = context.Request.Headers["Authorization"] ?? string.Empty;
                    var benutzer = auth.StartsWith("QuadeDor ") ? auth.Substring(9).Trim() : string.Empty;
                    if (benutzer.Length == 0) { status = 401; }
                    else
                    {
                        string body;
                        using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8)) { body = reader.ReadToEnd(); }
                        lock (_sperre)
                        {
                            antwort = Beantworte(context.Request.HttpMethod, context.Request.Url.AbsolutePath.Substring(Pfad.Length).Trim('/').Split('/'),
                                context.Request.QueryString, body.Length == 0 ? null : JToken.Parse(body), benutzer);
                        }
                        if (antwort == null) { status = 404; }
                    }
                }
                catch (Exception) { status = 500; }
                context.Response.StatusCode = status;
                if (antwort != null)
                {
                    var daten = Encoding.UTF8.GetBytes(antwort.ToString(Formatting.None));
                    context.Response.ContentType = "application/json";
                    context.Response.OutputStream.Write(daten, 0, daten.Length);
                }
                context.Response.Close();
            }
        }

        private JObject Beantworte(string methode, string[] pfad, System.Collections.Specialized.NameValueCollection query, JToken body, string benutzer)
        {
            var route = methode + " " + pfad[0];
            switch (route)
            {
                case "GET ping":
                    return new JObject { ["PortalUser"] = new JObject { ["PlatformUserId"] = benutzer, ["Active"] = true, ["HasWawi"] = true } };
                case "GET task":
                    return new JObject { ["MerchantTasks"] = new JArray(_aufgaben.Where(a => (string)a["ToUserId"] == benutzer
                        && long.Parse((string)a["Id"]) > (long.TryParse(pfad.Length > 1 ? pfad[1] : null, out var letzte) ? letzte : 0)
                        && (pfad.Length < 3 || (string)a["Jfwid"] == null || (string)a["Jfwid"] == pfad[2]))) };
                case "GET products":
                    if (pfad.Length > 1 && pfad[1] == "search")
                    {
                        return Produktliste(_produkte.Values.Where(p => Passt(p, "Sku", query["sku"]) && Passt(p, "Ean", query["ean"])
                            && Passt(p, "ManufacturerNumber", query["han"]) && Passt(p, "Asin", query["asin"]) && Passt(p, "Isbn", query["isbn"])
                            && Passt(p, "UnNumber", query["un"])));
                    }
                    if (pfad.Length > 1 && pfad[1] == "list")
                    {
                        return Produktliste((query.GetValues("jfpid") ?? new string[0]).Where(_produkte.ContainsKey).Select(j => _produkte[j]));
                    }
                    return pfad.Length > 1 && _produkte.ContainsKey(pfad[1]) ? new JObject { ["Product"] = _produkte[pfad[1]] } : null;
                case "POST products":
                    var schluessel = new JArray();
                    foreach (JObject produkt in body)
                    {
                        var jfpid = (string)produkt.SelectToken("FulfillmentProductKey.cJfpid");
                        if (string.IsNullOrEmpty(jfpid)) { jfpid = "JFP" + ++_nummer; }
                        produkt["FulfillmentProductKey"] = new JObject { ["kArtikel"] = produkt.SelectToken("FulfillmentProductKey.kArtikel") ?? 0, ["cJfpid"] = jfpid };
                        if (string.IsNullOrEmpty((string)produkt["CylatroFulfillmentUserId"])) { produkt["CylatroFulfillmentUserId"] = benutzer; }
                        _produkte[jfpid] = produkt;
                        schluessel.Add(produkt["FulfillmentProductKey"]);
                    }
                    return new JObject { ["FulfillmentProductKeys"] = schluessel };
                case "GET stock":
                    return new JObject { ["Stock"] = new JArray(_bestand.Where(b => b.Key.StartsWith(pfad[1] + "|")).Select(b => new JObject
                        { ["Jfpid"] = pfad[1], ["WarehouseId"] = b.Key.Substring(pfad[1].Length + 1), ["StockLevel"] = b.Value })) };
                case "POST stock":
                    var maxKey = 0;
                    foreach (var update in body)
                    {
                        foreach (var buchung in update["StockHistoryList"] ?? new JArray())
                        {
                            var ort = buchung["Jfpid"] + "|" + buchung["Jfwid"];
                            _bestand.TryGetValue(ort, out var alt);
                            // 6: a target stock (Zielbestandssetzung), every other booking changes the stock by its quantity.
                            _bestand[ort] = (int)buchung["BookingType"] == 6 ? (double)buchung["TotalStockLevel"] : alt + (double)buchung["Quantity"];
                            maxKey = Math.Max(maxKey, (int?)buchung.SelectToken("FulfillmentStockHistoryKey.kArtikelHistory") ?? 0);
                        }
                        NeueAufgabe(3, benutzer, (string)update["MerchantId"], update["StockHistoryList"]);
                    }
                    return new JObject { ["MaxReceivedKey"] = new JObject { ["kArtikelHistory"] = maxKey } };
                case "POST outbounds":
                    var nummer = (string)body["OutboundNumber"];
                    if (string.IsNullOrEmpty(nummer)) { nummer = "JFO" + ++_nummer; body["OutboundNumber"] = nummer; }
                    if (string.IsNullOrEmpty((string)body["OutboundId"])) { body["OutboundId"] = nummer; }
                    body["MerchantId"] = benutzer;
                    _auftraege[nummer] = (JObject)body;
                    NeueAufgabe(5, benutzer, null, new JArray(body), (string)body["Jfwid"]);
                    return new JObject { ["OutboundResult"] = new JObject { ["OutboundNumber"] = nummer, ["OrderNumber"] = body["OrderNumber"] } };
                case "DELETE outbounds":
                    var auftrag = pfad.Length == 2 ? (_auftraege.TryGetValue(pfad[1], out var a1) ? a1 : null)
                        : _auftraege.Values.FirstOrDefault(a => (string)a["OutboundId"] == pfad[2]);
                    if (auftrag == null) { return null; }
                    _auftraege.Remove((string)auftrag["OutboundNumber"]);
                    // The merchant cancels (9, to the fulfillers); a fulfiller cancels for the merchant named (10).
                    NeueAufgabe(pfad.Length == 2 ? 9 : 10, benutzer, pfad.Length == 2 ? null : pfad[1], new JArray(auftrag));
                    return new JObject { ["OutboundResult"] = new JObject { ["OutboundNumber"] = auftrag["OutboundNumber"] } };
                case "POST outbounddocument":
                    if (pfad.Length < 2 || !_auftraege.ContainsKey(pfad[1])) { return null; }
                    ((JArray)(_auftraege[pfad[1]]["Documents"] = _auftraege[pfad[1]]["Documents"] as JArray ?? new JArray())).Add(body);
                    return new JObject();
                case "POST deliverynotes":
                    foreach (var lieferschein in body)
                    {
                        NeueAufgabe(6, benutzer, (string)lieferschein["SupplierId"], new JArray(lieferschein));
                    }
                    return new JObject { ["DeliveryNotesSubmitted"] = new JArray(body.Select(l => l["FulfillmentDeliveryKey"])) };
                case "POST inbounds":
                    NeueAufgabe(4, benutzer, null, body);
                    return new JObject { ["AddedSupplierOrder"] = new JArray(body.Select(i => i.SelectToken("FulfillmentSupplierOrderKey.kLieferantenBestellung"))) };
                case "POST warehouse":
                    var jfwid = (string)body["FulfillmentWarehouseId"];
                    if (string.IsNullOrEmpty(jfwid)) { jfwid = "JFW" + ++_nummer; body["FulfillmentWarehouseId"] = jfwid; }
                    _autorisierungen.Add(pfad[1] + "|" + benutzer);
                    NeueAufgabe(2, benutzer, pfad[1], new JArray(body));
                    return new JObject { ["FulfillmentWarehouseId"] = jfwid };
                case "DELETE authorisations":
                    return _autorisierungen.Remove(pfad[1] + "|" + benutzer)
                        ? new JObject() : new JObject { ["Result"] = 1, ["Proceed"] = 1, ["ShowError"] = "Keine Autorisierung für " + pfad[1] };
                case "POST log":
                    Logeintraege += body.Count();
                    return new JObject();
            }
            return null;
        }

        private void NeueAufgabe(int typ, string von, string an, JToken inhalt, string jfwid = null)
        {
            var empfaenger = an != null ? new[] { an } : _autorisierungen.Select(a => a.Split('|')).Where(a => a[0] == von).Select(a => a[1]).ToArray();
            foreach (var benutzer in empfaenger)
            {
                _aufgaben.Add(new JObject
                {
                    ["Id"] = (++_nummer).ToString(), ["TaskType"] = typ, ["FromUserId"] = von, ["ToUserId"] = benutzer, ["Jfwid"] = jfwid,
                    ["Body"] = inhalt, ["Created"] = DateTime.Now
                });
            }
        }

        private static JObject Produktliste(IEnumerable<JObject> produkte)
        {
            return new JObject { ["FulfillmentProducts"] = new JArray(produkte) };
        }

        private static bool Passt(JObject produkt, string feld, string wert)
        {
            return string.IsNullOrEmpty(wert) || string.Equals((string)produkt[feld], wert, StringComparison.OrdinalIgnoreCase);
        }
    }
}
