namespace prireTec.classes.Models.Felder
{
    /// <summary>
    /// Ein Feldtyp (tFeldTyp), den ein Attribut oder eigenes Feld haben kann.
    /// </summary>
    public interface IFeldTyp
    {
        int FeldTypKey { get; }

        string Name { get; }

        /// <summary>Der Feldtyp als Aufzählung (kFeldTyp).</summary>
        CYLATRO.Data.Contracts.TransferObjects.Attribute.FeldTyp FeldTypAsEnum { get; }
    }
}
