namespace mellaRel.StructsAndEnums
{
    /// <summary>Zweig der Registry.</summary>
    public enum RegistryNode
    {
        CURRENT_USER,

        /// <summary>Der Schlüssel des Benutzers, wenn es ihn gibt, sonst der der Maschine.</summary>
        Machine_And_User
    }
}
