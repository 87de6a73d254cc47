/*
 * Fixed GUIDs, one per kind of payment-matching module. The module base constructor rejects
 * Guid.Empty, and the single-account base stores the id as the account's identification string, so
 * persisted data depends on these values staying the same.
 */
namespace melveFen.Forms.Zahlungsabgleich.Modules;

internal static class ZahlungsabgleichModulId
{
    public static readonly Guid FinTs = new("1043B2E0-7D6E-487C-8956-97B8B71FD2C0");

    public static readonly Guid Ebics = new("A3F37A6D-FAA6-495E-974F-BDA62B16A35E");

    public static readonly Guid Xs2A = new("E0876BBD-7D2B-42C5-9A94-0B715E6E74A7");

    public static readonly Guid Csv = new("10508E76-4E5F-4615-A16C-2D251F74209E");

    public static readonly Guid Xml = new("70354441-FB9B-41D8-AA94-9FAEBB35DEB4"); 

    public static readonly Guid AmazonPay = new("BE3F1A16-031F-4B4F-BFE2-CD8D34031E4A");

    public static readonly Guid PayPal = new("9634B03C-46FD-470D-BF85-5F640BB26F52");

    public static readonly Guid Mollie = new("3613144A-795D-47C7-8A26-755FEAF7012E");
}
