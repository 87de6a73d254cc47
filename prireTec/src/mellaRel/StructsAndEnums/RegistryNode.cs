namespace mellaRel.StructsAndEnums
{
    /// <summary>Zweig der Registry.</summary>
    public enum RegistryNode
    {
        CURRENT_USER
    }
}
