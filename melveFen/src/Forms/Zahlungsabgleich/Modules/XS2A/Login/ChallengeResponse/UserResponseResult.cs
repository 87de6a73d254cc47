/*
 * Plain mutable data holder: one string of user input and two independent boolean flags.
 */
namespace melveFen.Forms.Zahlungsabgleich.Modules.XS2A.Login.ChallengeResponse
{
    internal class UserResponseResult
    {
        public string UserInput { get; set; }

        public bool Abort { get; set; }

        public bool NoTan { get; set; }
    }
}
