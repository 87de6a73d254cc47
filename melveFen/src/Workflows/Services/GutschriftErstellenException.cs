/*
 * Exception that carries only a message and adds no other data.
 */
namespace melveFen.Workflows.Services;

public class GutschriftErstellenException : Exception
{
    public GutschriftErstellenException(string message) : base(message)
    {
    }
}
