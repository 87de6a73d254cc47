namespace CYLATRO.Wawi.Verkaufsverwaltung.Contracts
{
    /// <summary>
    /// The edit session of one sales document: while a user holds it, no other workstation may start one on the document.
    /// </summary>
    public interface IVerkaufSessionManager<TKey>
    {
        /// <summary>
        /// Takes the document's session for the user; when another holds it, <see cref="VerkaufSessionInfo.StartSession" />
        /// is false and the message names the holder.
        /// </summary>
        VerkaufSessionInfo StartSession(string benutzerName, TKey key);

        /// <summary>Gives the session back.</summary>
        void EndSession();
    }
}
