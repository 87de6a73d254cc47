/*
 * Holds a token string, a ResponseType code and an untyped object payload in public fields.
 */
namespace melveFen.Classes.dbeS;

public class ResponseData
{
    public string cToken;
    public ResponseType nCode;
    public object oData;
}
