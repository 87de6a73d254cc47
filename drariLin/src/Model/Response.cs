/*
 * Wraps a call's result together with an error text, a success message with its parameters, and a
 * debug message.
 */
namespace drariLin.Model
{
    public class Response
    {
        public object Result;
        public string Error;
        public string cSuccess;
        public string cErrorDebugMsg;
        public string[] lSuccessParams;
        public bool bSuccess;

        public static Response Create(object Result,
                                        string Error,
                                        string cSuccess = "",
                                            string[] lSuccessParams = null,
                                            string cErrorDebugMsg = null)
        {
            return new Response
            {
                Result = Result,
                Error = Error,
                cSuccess = cSuccess,
                lSuccessParams = lSuccessParams,
                bSuccess = string.IsNullOrEmpty(Error),
                cErrorDebugMsg = cErrorDebugMsg
            };
        }
    }
}
