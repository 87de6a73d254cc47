using CYLATRO.Ausgabe.Vorlagensets;
using CYLATRO.Database;
using CYLATRO.Database.Ausgabe.Interfaces;

namespace CYLATRO.Ausgabe.Elemente
{
    /// <summary>
    /// The output elements of a type of template sets over its business objects by their key; the designer shows a
    /// template with an object not stored (key 0).
    /// </summary>
    public sealed class VorgangAusgabeElementFactory : IAusgabeElementFactory
    {
        private readonly Vorlagensettyp _vorlagensettyp;

        public VorgangAusgabeElementFactory(Vorlagensettyp vorlagensettyp)
        {
            _vorlagensettyp = vorlagensettyp;
        }

        public bool IsDesignObjektBrowsable => false;

        public IOutputable BrowseDesignObjekt(IDatabaseConnection connection, bool isFromImport) => GetDefaultDesignObjekt(connection, isFromImport);

        public IOutputable GetDefaultDesignObjekt(IDatabaseConnection connection, bool isFromImport) => new AusgabeVorgang(0, _vorlagensettyp);

        public IOutputable GetDummyDesignObjekt(IDatabaseConnection connection) => new AusgabeVorgang(0, _vorlagensettyp);

        /// <summary>The element of the object; for a delivery note the program's element of its key, with its invoices as child.</summary>
        public bool TryGetAusgabeElement(IDatabaseConnection connection, IOutputable objekt, out IAusgabeElement element)
        {
            element = objekt != null && _vorlagensettyp == Vorlagensettyp.Lieferschein
                ? new melveFen.Classes.Ausgabe.Elemente.LieferscheinAusgabeElement(objekt.Id)
                : new VorgangAusgabeElement(_vorlagensettyp, objekt == null ? new IOutputable[0] : new[] { objekt });
            return objekt != null;
        }

        /// <summary>The element without business objects; for delivery notes the program's element, whose child (their invoices) mail templates attach.</summary>
        public IAusgabeElement GetEmpty(IDatabaseConnection connection) => _vorlagensettyp == Vorlagensettyp.Lieferschein
            ? new melveFen.Classes.Ausgabe.Elemente.LieferscheinAusgabeElement(new int[0])
            : new VorgangAusgabeElement(_vorlagensettyp, new IOutputable[0]);
    }
}
