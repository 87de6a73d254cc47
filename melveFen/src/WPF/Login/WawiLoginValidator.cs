namespace melveFen.WPF.Login
{
    /// <summary>
    /// Checks the login of the desktop program: profile, connection, client company and the user's input, as
    /// <see cref="LoginValidator"/> does.
    /// </summary>
    public class WawiLoginValidator : LoginValidator
    {
        public WawiLoginValidator(ILoginViewModel viewModel)
            : base(viewModel)
        {
        }
    }
}
