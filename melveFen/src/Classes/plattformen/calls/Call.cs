using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using melveFen.Classes.plattformen.calls.CallHelperServices;
using melveFen.Classes.plattformen.calls.CallHelperServices.ExecuteCall;
using melveFen.Classes.plattformen.calls.CallHelperServices.ExecuteCall.CallRequest;
using melveFen.Classes.plattformen.calls.CallHelperServices.ExecuteCall.CallResponse;
using melveFen.Classes.plattformen.calls.DebugSession;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.Dialog;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using Newtonsoft.Json.Linq;

namespace melveFen.Classes.plattformen.calls
{
    /// <summary>
    /// One call to a marketplace service: the post variables, upload files and gzip payload that a subclass sets go out
    /// to <see cref="URL"/>, the reply is read by <see cref="ResponseMode"/> into <see cref="Output"/> (a JSON reply
    /// also into <see cref="oResultJSONObject"/> and <see cref="oStdCallResponse"/>), and the subclass works on it in
    /// <see cref="WorkOnResult"/>.
    /// </summary>
    public abstract class Call
    {
        private readonly CallDebugEntryManager _callDebugEntryManager;
        private readonly ICallPostVariableManager _callPostVariableManager;
        private readonly ICallUploadDataManager _callUploadDataManager;
        private IExecuteCallManager _executeCallManager;
        private readonly CallAuthorization _callAuthorization = new CallAuthorization();

        /// <summary>A call without a debug session and with the default options.</summary>
        protected Call()
            : this(null, null)
        {
        }

        protected Call(ICallDebugSession callDebugSession, IPlattformAbgleichOptionen plattformAbgleichOptionen)
        {
            PlattformAbgleichOptionen = plattformAbgleichOptionen;
            _callDebugEntryManager = new CallDebugEntryManager(callDebugSession);
            _callPostVariableManager = new CallPostVariableManager();
            _callUploadDataManager = new CallUploadDataManager(_callDebugEntryManager);
            ResponseMode = ResponseModeEnum.CURLRESPONSE_STRING;
            CallType = CallType.Post;
            Callname = GetType().Name;
            oStdCallResponse = new StdCallResponse();
        }

        protected IPlattformAbgleichOptionen PlattformAbgleichOptionen { get; }

        public string URL { get; set; }

        /// <summary>How the reply is read: 1 XML, 2 gzip, 3 JSON (<see cref="ResponseModeEnum"/>).</summary>
        public int ResponseMode { get; set; }

        public CallType CallType { get; set; }

        public string Callname { get; set; }

        /// <summary>Text that goes out gzipped as the upload file "data.gz".</summary>
        public string GzipFileUpload { get; set; }

        public bool Debug { get; set; }

        /// <summary>The reply's text.</summary>
        public string Output { get; protected set; }

        /// <summary>Why the call failed, or null.</summary>
        public string? Error { get; set; }

        /// <summary>The reply as a JSON object, when it is one.</summary>
        public JObject oResultJSONObject { get; protected set; }

        /// <summary>The standard fields of a JSON reply (Result, Proceed, MessageType, ShowError).</summary>
        public StdCallResponse oStdCallResponse { get; protected set; }

        /// <summary>
        /// The text that <see cref="ProcessJsonResult"/> gives <see cref="Error"/> when the reply reports a failure ({0}: the
        /// service's error); unset, the error is left as it is.
        /// </summary>
        public string GenericResponseErrorMessage { get; set; }

        /// <summary>
        /// The text that <see cref="ProcessJsonResult"/> gives <see cref="Error"/> when the reply cannot be read as JSON ({0}:
        /// why); unset, the error is left as it is.
        /// </summary>
        public string GenericJsonReadErrorMessage { get; set; }

        /// <summary>Whether <see cref="Execute"/> hands a successful reply to <see cref="WorkOnResult"/>.</summary>
        public bool bWorkOnResultAutomatisch { get; set; } = true;

        /// <summary>Whether the call may show its message boxes; a caller that reports the outcome itself turns them off.</summary>
        public bool ShowMessageBox { get; set; } = true;

        /// <summary>Message boxes are shown unless the caller or the options ask for none (a sync run by the worker).</summary>
        public bool ShowMessageBoxes => ShowMessageBox && (PlattformAbgleichOptionen == null || !PlattformAbgleichOptionen.KeineMessageboxenAnzeigen);

        /// <summary>Whether the last <see cref="execute"/> succeeded.</summary>
        public bool Successful { get; private set; }

        public Encoding Encoding
        {
            get => ExecuteCallManager.Encoding;
            set => ExecuteCallManager.Encoding = value;
        }

        /// <summary>Made on first use: it reads the timeouts from the settings.</summary>
        private IExecuteCallManager ExecuteCallManager => _executeCallManager ??=
            new ExecuteCallManager(_callDebugEntryManager, _callPostVariableManager, _callUploadDataManager);

        public void SetPostVar(string cKey, string cValue) => _callPostVariableManager.SetPostVar(cKey, cValue);

        public void SetPostVar(string cKey, int nValue) => _callPostVariableManager.SetPostVar(cKey, nValue);

        public void SetPostVar(string cKey, long nValue) => _callPostVariableManager.SetPostVar(cKey, nValue);

        public string GetPostVar(string cKey) => _callPostVariableManager.GetPostVar(cKey);

        public void AddUploadFile(string cFilename, byte[] fileContent) => _callUploadDataManager.AddUploadFile(cFilename, fileContent);

        public void AddUploadData(UploadData uploadData) => _callUploadDataManager.AddUploadData(uploadData);

        /// <summary>Drops the files added for the next request.</summary>
        public void ClearUploadFiles() => _callUploadDataManager.ClearUploadFiles();

        /// <summary>Sends the user and password as Basic credentials.</summary>
        public void setAuth(string cUser, string cPasswort)
        {
            _callAuthorization.Authorize(cUser, cPasswort);
        }

        /// <summary>Posts the version of the database as "WV".</summary>
        public void SetWawiVersion()
        {
            using var connection = prireTec.DB.DatabaseConnection();
            SetPostVar("WV", new CallWawiVersion().GetCurrentWawiVersion(connection));
        }

        /// <summary>Runs the call and, when <see cref="bWorkOnResultAutomatisch"/> is set, works on its reply.</summary>
        public virtual bool Execute()
        {
            if (!ExecuteCall())
            {
                return false;
            }

            return !bWorkOnResultAutomatisch || WorkOnResult();
        }

        public bool execute() => Successful = Execute();

        /// <summary>Works on <see cref="Output"/> after a successful call.</summary>
        public abstract bool WorkOnResult();

        /// <summary>
        /// Sends the call and reads its reply; false with <see cref="Error"/> set when no reply came or the service
        /// answered with an error status.
        /// </summary>
        public bool ExecuteCall()
        {
            Error = null;
            oResultJSONObject = null;
            oStdCallResponse = new StdCallResponse();
            // The packed payload (data.gz) is made anew; the files the call added (a feed's images) go along with it.
            var dateien = _callUploadDataManager.GetAllUploadFiles().Where(datei => datei.Key != "data.gz").ToList();
            _callUploadDataManager.ClearUploadFiles();
            if (!string.IsNullOrEmpty(GzipFileUpload))
            {
                _callUploadDataManager.GzipNutzdaten(GzipFileUpload);
            }
            foreach (var datei in dateien)
            {
                _callUploadDataManager.AddUploadFile(datei.Key, datei.Value);
            }

            ICallResponseModel response = ExecuteCallManager.ExecuteGetCall(BuildRequest());
            Output = response.Output ?? string.Empty;
            if (!response.Successful)
            {
                Error = response.Error ?? "Keine Antwort von " + URL;
                return false;
            }

            if (ReadJsonResult(out _) && oStdCallResponse.IsFailed)
            {
                Error = oStdCallResponse.ShowError;
                return false;
            }

            return true;
        }

        /// <summary><see cref="ExecuteCall()"/> as a POST with the upload data added (<see cref="AddUploadData"/>).</summary>
        public bool ExecutePost()
        {
            CallType = CallType.Post;
            return ExecuteCall();
        }

        /// <summary>Drops the upload data added so far.</summary>
        public void ClearUploadData() => _callUploadDataManager.ClearUploadData();

        /// <summary><see cref="ExecuteCall()"/> as a GET: the address carries the call's values.</summary>
        public bool ExecuteGetCall()
        {
            CallType = CallType.Get;
            return ExecuteCall();
        }

        /// <summary><see cref="ExecuteCall()"/>, unless <paramref name="cancellationToken"/> is cancelled before it starts.</summary>
        public bool ExecuteCall(CancellationToken cancellationToken)
        {
            cancellationToken.ThrowIfCancellationRequested();
            return ExecuteCall();
        }

        /// <summary>Whether the reply is JSON and does not report a failure.</summary>
        public bool ProcessJsonResult()
        {
            if (!ReadJsonResult(out string readError))
            {
                if (GenericJsonReadErrorMessage != null)
                {
                    Error = string.Format(GenericJsonReadErrorMessage, readError);
                }

                return false;
            }

            if (oStdCallResponse.IsFailed)
            {
                if (GenericResponseErrorMessage != null)
                {
                    Error = string.Format(GenericResponseErrorMessage, oStdCallResponse.ShowError);
                }

                return false;
            }

            return true;
        }

        protected DialogResult ShowMessage(string message, string caption, MessageBoxButton buttons, MessageBoxIcon icon)
        {
            return this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(message, caption, buttons, icon, false);
        }

        private bool ReadJsonResult(out string readError)
        {
            string cText = Output?.Trim();
            if (string.IsNullOrEmpty(cText) || cText[0] != '{')
            {
                readError = "Die Antwort ist kein JSON: " + cText;
                return false;
            }

            try
            {
                oResultJSONObject = JObject.Parse(cText);
            }
            catch (Newtonsoft.Json.JsonReaderException ex)
            {
                readError = ex.Message;
                return false;
            }

            readError = null;

            oStdCallResponse = StdCallResponse.FromJson(oResultJSONObject);
            return true;
        }

        private ICallRequestModel BuildRequest()
        {
            return new CallRequestModel
            {
                Debug = Debug,
                InternalName = GetType().Name,
                CallName = Callname,
                Authorization = _callAuthorization.Authorization,
                Errors = new List<string>(),
                URL = URL,
                ResponseMode = ResponseMode,
                CallType = CallType,
                GzipFileUpload = GzipFileUpload,
            };
        }
    }
}
