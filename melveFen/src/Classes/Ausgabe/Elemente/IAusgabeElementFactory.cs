using System.Windows.Forms;
using melveFen.Classes.Ausgabe.Elemente.Attribut;
using melveFen.Classes.Ausgabe.Elemente.Base;
using melveFen.Classes.Ausgabe.Elemente.Container;
using melveFen.Classes.Ausgabe.Elemente.Objekte;
using melveFen.Forms.Ausgabe.VorlagenEditor.Controls;
using prireTec.classes;
using prireTec.classes.solsaTec;
using prireTec.classes.Models.Ausgabe;
using prireTec.Models.Ausgabe.Platzhalter;

namespace melveFen.Classes.Ausgabe.Elemente
{
    /// <summary>
    /// Factory contract for output elements; rendering goes through Empty, while Single wraps one
    /// given value as a parent element.
    /// </summary>
    internal interface IAusgabeElementFactory
    {
        /// <summary>
        /// Liefert die Ausschließlich für das Rendering verwendete Template-Weiche.
        /// Die Konkrete umsetzung bestimmt sich wiefolgt: wenn <see cref="IOutputable"/> im Falle einer Liste eine Liste ist verwende <see cref="AusgabeElementListe"/>, ansonsten <see cref="AusgabeElementObjekt"/>.
        /// </summary>
        IAusgabeVaterElement Empty { get; }
        /// <summary>
        /// Liefert das Design-Objekt als <see cref="IOutputable"/> bzw. setzt die Basis der aktuellen <see cref="ElementSeitenaufbau"/>.
        /// </summary>
        IOutputable DesignObjekt { get; }
        /// <summary>
        /// Liefert die Information, ob gerade das Design-Objekt im Druck- bzw. Ausgabe-Vorgang ist, oder vielleicht nur an einer <see cref="IEditableOutput"/> angezeigt wird.
        /// </summary>
        bool IsDesignObjektBrowsable { get; }
        /// <summary>
        /// Liefert das Objekt, welches beschrieben werden muss oder im Designer zum Zugriff steht.
        /// </summary>
        IOutputable BrowseDesignObjekt();

        /// <summary>
        /// Liefert eine Repräsentation des Wertes als <see cref="IAusgabeVaterElement"/>.
        /// </summary>
        IAusgabeVaterElement Single(IOutputable @object);
    }
}
