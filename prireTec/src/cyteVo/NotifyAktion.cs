namespace cyteVo
{
    /// <summary>Was mit einem Objekt einer <see cref="cyteVoObjktyp"/> geschah.</summary>
    public enum NotifyAktion
    {
        Update
    }
}
