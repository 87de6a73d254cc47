/*
 * Credentials made of a password and a flag marking it as changed.
 */
namespace melveFen.Forms.Zahlungsabgleich.Interfaces
{
    internal interface ISaveableCredentials
    {
        bool PasswordChanged { get; set; }
        string Password { get; set; }
    }
}
