namespace melveFen.ControllerClasses.ArtikelDetails
{
    /// <summary>
    /// Tells an object that it can display error messages, instead of being able to return them.
    /// </summary>
    public interface ICanDisplayError
    {
        /// <summary>
        /// The object shows the error itself rather than returning it to the caller.
        /// </summary>
        void DisplayError();
    }
}
