using CYLATRO.Database;
using CYLATRO.Database.Ausgabe.Interfaces;

namespace CYLATRO.Ausgabe.Elemente
{
    /// <summary>
    /// Creates the output elements of a type of template sets and the business object the designer shows a template
    /// with.
    /// </summary>
    public interface IAusgabeElementFactory
    {
        /// <summary>True where the user may choose the design object.</summary>
        bool IsDesignObjektBrowsable { get; }

        /// <summary>The design object the user chooses; null where none is chosen.</summary>
        IOutputable BrowseDesignObjekt(IDatabaseConnection connection, bool isFromImport);

        /// <summary>The design object taken unless the user chooses one.</summary>
        IOutputable GetDefaultDesignObjekt(IDatabaseConnection connection, bool isFromImport);

        /// <summary>A design object not stored, whose type names the standard parameters of the set's templates.</summary>
        IOutputable GetDummyDesignObjekt(IDatabaseConnection connection);

        /// <summary>The element that prints <paramref name="objekt"/>; false where the factory cannot print it.</summary>
        bool TryGetAusgabeElement(IDatabaseConnection connection, IOutputable objekt, out IAusgabeElement element);

        /// <summary>The element without business objects (its structure: its child elements).</summary>
        IAusgabeElement GetEmpty(IDatabaseConnection connection);
    }
}
