/*
 * Sends a configured HTTP request as a workflow step. The URL, the header text and the body can
 * each be rendered through Renderer with the workflow input before use. AktionAusfuehren builds
 * the URI, the header dictionary, the body and the RestSharp method, then creates a RestClient and
 * a RestRequest. It puts the body and content type on the request before adding the remaining
 * headers. With WaitForResponse it runs the request synchronously, logs the status and, if SetWert
 * is on, writes the response text to NodePath through cylatroAktionWertSetzen; otherwise it starts
 * the request and returns without waiting.
 */
using melveFen.Workflows.Core;
using melveFen.Workflows.Core.Interfaces;
using melveFen.Workflows.Konfiguration;
using prireTec.Templates;
using prireTec.Templates.Renderer;
using CYLATRO.Framework.Core.Tools;
using CYLATRO.Framework.Core.Tools.Attributes;
using RestSharp;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
using System.Threading;

namespace melveFen.Workflows.Aktionen
{
    /// <summary>
    /// Under DataContract serialization only the DataMember properties are stored, so the
    /// RestClient property is never persisted and is rebuilt on every execution.
    /// </summary>
    [DisplayName("Web-Request")]
    [Configurator(ConfiguratorType = typeof(cylatroAktionWebRequestKonfigurator))]
    [DataContract]
    public class cylatroAktionWebRequest : cylatroLiquidableAktion
    {
        private string _body;
        private string _header;

        /// <summary>
        /// Holds the integer value of a WebRequestMethod; 0 (None) means no method was chosen, and
        /// Validated rejects it.
        /// </summary>
        private int _method;

        private string _nodePath;

        private bool _setWert;

        private string _uriString;

        private bool _useDotLiquidBody;

        private bool _useDotLiquidHeader;

        private bool _useDotLiquidUriString;

        private bool _waitForResponse;

        private bool _writeHeaderValues;

        /// <summary>
        /// Assigned in AktionAusfuehren before ExecuteRequest or ExecuteRequestAsync reads it, so
        /// both execute methods depend on that call order.
        /// </summary>
        private RestClient RestClient { get; set; }

        public cylatroAktionWebRequest()
        {
            // DataContract deserialization does not run this constructor, so a stored instance
            // takes this flag from its serialized data instead of this default.
            this.WriteHeaderValues = true;
        }

        [DataMember]
        [Require("Bitte geben Sie eine Url an.")]
        public string UriString
        {
            get
            {
                return _uriString;
            }
            set
            {
                // Like every setter here, it raises PropertyChanged only when the value really
                // changes.
                if (_uriString != value)
                {
                    _uriString = value;
                    RaisePropertyChanged(nameof(UriString));
                }
            }
        }

        [DataMember]
        public bool UseDotLiquidUriString
        {
            get
            {
                return _useDotLiquidUriString;
            }
            set
            {
                if (_useDotLiquidUriString != value)
                {
                    _useDotLiquidUriString = value;
                    RaisePropertyChanged(nameof(UseDotLiquidUriString));
                }
            }
        }

        [DataMember]
        public string Header
        {
            get
            {
                return _header;
            }
            set
            {
                if (_header != value)
                {
                    _header = value;
                    RaisePropertyChanged(nameof(Header));
                }
            }
        }

        [DataMember]
        public bool UseDotLiquidHeader
        {
            get
            {
                return _useDotLiquidHeader;
            }
            set
            {
                if (_useDotLiquidHeader != value)
                {
                    _useDotLiquidHeader = value;
                    RaisePropertyChanged(nameof(UseDotLiquidHeader));
                }
            }
        }

        [DataMember]
        public string Body
        {
            get
            {
                return _body;
            }
            set
            {
                if (_body != value)
                {
                    _body = value;
                    RaisePropertyChanged(nameof(Body));
                }
            }
        }

        [DataMember]
        public bool UseDotLiquidBody
        {
            get
            {
                return _useDotLiquidBody;
            }
            set
            {
                if (_useDotLiquidBody != value)
                {
                    _useDotLiquidBody = value;
                    RaisePropertyChanged(nameof(UseDotLiquidBody));
                }
            }
        }

        /// <summary>
        /// Stored as an int rather than the enum; ToString and GetMethod cast it to
        /// WebRequestMethod.
        /// </summary>
        [DataMember]
        [Require("Bitte wählen Sie eine Anfragemethode aus.")]
        public int Method
        {
            get
            {
                return _method;
            }
            set
            {
                if (_method != value)
                {
                    _method = value;
                    RaisePropertyChanged(nameof(Method));
                }
            }
        }

        [DataMember]
        public bool WaitForResponse
        {
            get
            {
                return _waitForResponse;
            }
            set
            {
                if (_waitForResponse != value)
                {
                    _waitForResponse = value;
                    RaisePropertyChanged(nameof(WaitForResponse));
                }
            }
        }

        [DataMember]
        public bool SetWert
        {
            get
            {
                return _setWert;
            }
            set
            {
                if (_setWert != value)
                {
                    _setWert = value;
                    RaisePropertyChanged(nameof(SetWert));
                }
            }
        }

        [DataMember]
        public bool WriteHeaderValues
        {
            get
            {
                return _writeHeaderValues;
            }
            set
            {
                if (_writeHeaderValues != value)
                {
                    _writeHeaderValues = value;
                    RaisePropertyChanged(nameof(WriteHeaderValues));
                }
            }
        }

        /// <summary>
        /// Although marked Require, Validated and ErrorMsg only demand NodePath when SetWert is
        /// true.
        /// </summary>
        [DataMember]
        [Require("Bitte wählen Sie ein Feld aus.")]
        public string NodePath
        {
            get
            {
                return _nodePath;
            }
            set
            {
                if (value == _nodePath)
                {
                    return;
                }

                _nodePath = value;
                RaisePropertyChanged(nameof(NodePath));
            }
        }

        public override bool Validated
        {
            get
            {
                // The checks run in the same order as in ErrorMsg, so the message shown matches
                // the first failing check.
                if (Method <= 0)
                {
                    return false;
                }

                if (string.IsNullOrEmpty(UriString))
                {
                    return false;
                }

                if (SetWert && string.IsNullOrEmpty(NodePath))
                {
                    return false;
                }

                return true;
            }
        }

        public override string ErrorMsg
        {
            get
            {
                if (Method <= 0)
                {
                    return "Bitte wählen Sie eine Anfragemethode aus.";
                }

                if (string.IsNullOrEmpty(UriString))
                {
                    return "Bitte geben Sie eine Url an.";
                }

                if (SetWert && string.IsNullOrEmpty(NodePath))
                {
                    return "Bitte wählen Sie ein Feld aus.";
                }

                return string.Empty;
            }
        }

        public override string ToString()
        {
            WebRequestMethod selectedMethod = (WebRequestMethod)Method;
            return $"({selectedMethod}) {UriString}";
        }

        public override void AktionAusfuehren(IWorkflowLogger logger, cyteVo.IDispatchableObjekt input, CancellationToken cancellationToken)
        {
            base.AktionAusfuehren(logger, input, cancellationToken);

            // All rendering happens before any network call, so a render error throws a
            // WorkflowException and nothing is sent.
            Uri uri = GetUri(input);
            Dictionary<string, string> headerDictionary = GetHeader(input);
            string body = GetBody(input);
            Method usedMethod = GetMethod(Method);

            this.RestClient = new(uri);
            RestRequest request = new(usedMethod);

            // This must run before AddHeader because it removes the content-type entry from the
            // dictionary, which keeps that entry from also being added as an ordinary header.
            SetContentTypeAndBody(request, headerDictionary, body);
            AddHeader(request, headerDictionary);
            if (WaitForResponse)
            {
                this.ExecuteRequest(request, logger, input, cancellationToken);
            }
            else
            {
                // This call is not awaited, so the action returns at once; the response is never
                // logged or written to a node, and failures are not reported.
                this.ExecuteRequestAsync(request);
            }
        }

        private void AddHeader(IRestRequest request, Dictionary<string, string> headerDictionary)
        {
            foreach (KeyValuePair<string, string> keyValuePair in headerDictionary)
            {
                request.AddHeader(keyValuePair.Key, keyValuePair.Value);
            }
        }

        private void SetContentTypeAndBody(IRestRequest request, Dictionary<string, string> headerDictionary, string body)
        {
            // For GET no body is attached even if Body is set; any content-type header then stays
            // in the dictionary and AddHeader adds it as a normal header.
            if (request.Method == RestSharp.Method.GET)
            {
                return;
            }

            if (body != null)
            {
                KeyValuePair<string, string> contentType = headerDictionary.FirstOrDefault(x => x.Key.Equals("content-type", StringComparison.OrdinalIgnoreCase));
                // The header value is not trimmed, so for the line "Content-Type:
                // application/json" the value is " application/json", with its leading space.
                // Without a content-type entry the body goes through request.AddBody instead.
                if (string.IsNullOrEmpty(contentType.Value))
                {
                    request.AddBody(body);
                }
                else
                {
                    request.AddParameter(contentType.Value, body, ParameterType.RequestBody);
                    headerDictionary.Remove(contentType.Key);
                }
            }
        }

        private async void ExecuteRequestAsync(RestRequest request)
        {
            // This is a new source that is never cancelled, so the workflow's cancellationToken
            // does not reach the background request.
            CancellationTokenSource tokenSource = new();
            try
            {
                // The method is async void, so nothing can observe its task. Any exception is
                // caught and discarded here rather than escaping to the caller's context.
                await RestClient.ExecuteTaskAsync(request, tokenSource.Token);
            }
            catch (Exception)
            {
            }
        }

        private void ExecuteRequest(RestRequest request, IWorkflowLogger logger, cyteVo.IDispatchableObjekt input, CancellationToken cancellationToken)
        {
            // This is a synchronous call, and the cancellationToken is not passed to it.
            IRestResponse response = RestClient.Execute(request);
            // A StatusCode of 0 means no HTTP status was received, so there is nothing to log.
            if (response.StatusCode != 0)
            {
                logger.Log(prireTec.classes.solsaTec.evneRellogBase.LogLevel.Info, $"Statuscode: { response.StatusDescription } ({ (int)response.StatusCode })", input, WorkflowAktion.kWorkflow, WorkflowAktion.kWorkflowAktion);
            }

            // Only ErrorException or ErrorMessage cause a failure here; an HTTP error status such
            // as 404 by itself does not throw.
            if (response.ErrorException != null || !string.IsNullOrEmpty(response.ErrorMessage))
            {
                throw new WorkflowException(response.ErrorMessage, input.BrowsePK, WorkflowAktion.kWorkflowAktion, nameof(ExecuteRequest));
            }

            if (SetWert)
            {
                // With WriteHeaderValues the result has the form "header1", newline, "header2",
                // newline, an empty line, then the response content; without it the result is the
                // content alone.
                string result = string.Empty;
                if (WriteHeaderValues)
                {
                    foreach (Parameter responseHeader in response.Headers)
                    {
                        result += $"{responseHeader}{Environment.NewLine}";
                    }

                    result += Environment.NewLine;
                }

                result += response.Content;

                // The write is delegated to a new value-setting action that shares this action's
                // WorkflowAktion and cancels on error, so the target field is updated through its
                // logic.
                var aktionWertSetzen = new cylatroAktionWertSetzen
                {
                    CancelOnError = true,
                    NodePath = this.NodePath,
                    Wert = result,
                    WorkflowAktion = WorkflowAktion
                };

                aktionWertSetzen.AktionAusfuehren(logger, input, cancellationToken);
            }
        }

        private RestSharp.Method GetMethod(int methodValue)
        {
            // This passes the display name of the WebRequestMethod (for example 2, POST, gives
            // "POST") to EnumHelper.GetEnumFromDescription to look up the RestSharp.Method, so the
            // enum's Description texts must match RestSharp's method names.
            return EnumHelper.GetEnumFromDescription<RestSharp.Method>(EnumHelper.GetEnumDisplayname((WebRequestMethod)methodValue));
        }

        private Uri GetUri(cyteVo.IDispatchableObjekt input)
        {
            if (UseDotLiquidUriString)
            {
                // RenderError is read after Render, so any rendering failure stops the action
                // before a URI is built.
                string rendertUri = Renderer.Render(UriString, new WorkflowRenderData(input));
                if (Renderer.RenderError)
                {
                    throw new WorkflowException("Exception in GetUri", nameof(GetUri));
                }

                // new Uri throws UriFormatException for a malformed or relative string, whether it
                // was rendered or taken as is.
                return new Uri(rendertUri);
            }
            else
            {
                return new Uri(UriString);
            }
        }

        private Dictionary<string, string> GetHeader(cyteVo.IDispatchableObjekt input)
        {
            if (UseDotLiquidHeader)
            {
                string renderedHeader = Renderer.Render(Header, new WorkflowRenderData(input));
                if (Renderer.RenderError)
                {
                    throw new WorkflowException("Exception in GetHeader", nameof(GetHeader));
                }

                return ConvertHeaderStringToDcitionary(renderedHeader);
            }
            else
            {
                return ConvertHeaderStringToDcitionary(Header);
            }
        }

        private Dictionary<string, string> ConvertHeaderStringToDcitionary(string header)
        {
            var result = new Dictionary<string, string>();
            // A null or empty header gives an empty dictionary, so no headers are added and the
            // body falls back to AddBody.
            if (string.IsNullOrEmpty(header))
            {
                return result;
            }

            // Besides real CRLF and LF breaks, this also splits on the literal text sequences
            // backslash-r-backslash-n and backslash-n, so headers typed on one line still split.
            // "\r\n" is listed before "\n" so that "A:1\r\nB:2" yields "A:1" and "B:2" without a
            // trailing "\r".
            foreach (var headerLine in header.Split(["\r\n", @"\r\n", "\n", @"\n"], StringSplitOptions.None))
            {
                // The line is split at its first colon, so values may contain colons: "Host:
                // a:8080" gives the key "Host" and the value " a:8080". Lines without a colon,
                // such as blank lines, are skipped.
                var seperateAtPos = headerLine.IndexOf(':');
                if (seperateAtPos > -1)
                {
                    string key = headerLine.Substring(0, seperateAtPos);
                    string value = headerLine.Substring(seperateAtPos + 1);

                    // Dictionary.Add throws ArgumentException for a repeated key with the same
                    // case, such as two "Accept" lines.
                    result.Add(key, value);
                }
            }

            return result;
        }

        private string GetBody(cyteVo.IDispatchableObjekt input)
        {
            // When rendering is off and Body is null, this returns null, and SetContentTypeAndBody
            // then attaches no body.
            if (UseDotLiquidBody)
            {
                string renderedBody = Renderer.Render(Body, new WorkflowRenderData(input));
                if (Renderer.RenderError)
                {
                    throw new WorkflowException("Exception in GetBody", nameof(GetBody));
                }

                return renderedBody;
            }
            else
            {
                return Body;
            }
        }

        /// <summary>
        /// The int values are what Method stores, and the Description texts are what GetMethod uses
        /// to find the RestSharp method.
        /// </summary>
        public enum WebRequestMethod
        {
            /// <summary>
            /// This is the placeholder entry; choosing it leaves Method at 0, which fails
            /// validation.
            /// </summary>
            [Description("Bitte wählen")]
            None = 0,

            [Description("GET")]
            GET = 1,

            [Description("POST")]
            POST = 2,

            [Description("PUT")]
            PUT = 3,

            [Description("DELETE")]
            DELETE = 4,

            [Description("HEAD")]
            HEAD = 5,

            [Description("OPTIONS")]
            OPTIONS = 6,

            [Description("PATCH")]
            PATCH = 7,

            [Description("MERGE")]
            MERGE = 8
        }
    }
}
