/*
 * Holds optional image bytes for the success, warning and error states.
 */
namespace melveFen.Forms.Zahlungsabgleich.Models;

internal sealed class StatusImageDto
{
	public byte[]? Success { get; set; }
	public byte[]? Warning { get; set; }
	public byte[]? Error { get; set; }
}
