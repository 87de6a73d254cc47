/*
 * Abstract node for the tax settings tree view: each node links to a parent node, a company and a
 * country, and subclasses supply the title, the zone and the validation rule. Hinweis returns the
 * shared warning image bytes when Validate returns false and null otherwise, and it re-runs
 * validation on every read. Deletion and adding a zone depend only on the company key, the parent
 * id and the node kind.
 */
#region Usings

using prireTec.classes.Models.Steuerverwaltung;
using System.Drawing;
using mellaRel.Properties;
using lanvaFen.Image;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using HorizontalAlignment = CYLATRO.Framework.Core.Attributes.Helper.Forms.HorizontalAlignment;

#endregion

namespace melveFen.Forms.Steuerverwaltung.ViewModels
{
    public abstract class SteuerverwaltungSteuereinstellungenViewModelBase : CYLATRO.Common.Forms.ListView.Common.ITreeViewNode
    {
        public SteuerverwaltungSteuereinstellungenViewModelBase(int nodeId, int parentNodeId, SteuerverwaltungFirma firma, SteuerverwaltungLand land)
        {
            ParentNodeId = parentNodeId;
            NodeId = nodeId;
            Firma = firma;
            Land = land;
        }

        /// <summary>
        /// Echtes Icon für Ja/Nein-Spalte
        /// Mit Visibility = Hidden kann der Index verborgen werden.
        /// Über das Attribut kann festgelegt werden wie es angezeigt werden soll
        ///     e.g. CheckMarkShapes.MediumStar / CheckMarkShapes.BlackCheck...
        /// </summary>
        [ListViewColumn("  ",
            DisplayIndex = 1,
            Visibility = ListViewColumnVisibility.Hidden,
            Width = 30,
            TextAlign = HorizontalAlignment.Center)]
        public byte[] Hinweis => IsValid ? null : WarningPictureSmall;

        #region Methods

        /// <summary>
        /// Runs on every read of IsValid and Hinweis, so implementations should be free of side
        /// effects.
        /// </summary>
        protected abstract bool Validate();

        #endregion

        #region Properties

        public abstract bool IstSteuerzone { get; }

        [ListViewColumn("", FillsFreeSpace = true)]
        public abstract string Title { get; }

        public abstract SteuerverwaltungSteuerzone Steuerzone { get; }

        public abstract bool IstFirma { get; }

        public bool IsValid => Validate();

        public SteuerverwaltungFirma Firma { get; }

        public bool ZoneKannHinzugefuegtWerden => IstFirma;

        /// <summary>
        /// For example, a company key of 0 and a parent id of 0 give false, and either value above
        /// 0 gives true.
        /// </summary>
        public bool IstLoeschbar => Firma.InternerFirmenschluessel > 0 || ParentNodeId > 0;

        public SteuerverwaltungLand Land { get; }

        public int NodeId { get; private set; }

        public int ParentNodeId { get; private set; }

        #endregion

        #region Fields

        internal static readonly Bitmap WarningImageSmall = mellaRel.Properties.Resources.task_attempt;
        /// <summary>
        /// Static initializers run in textual order, so this line must stay below the bitmap it
        /// converts. Every invalid node returns this same array.
        /// </summary>
        internal static readonly byte[] WarningPictureSmall = ImageHelper.GetImageData(WarningImageSmall);

        #endregion
    }
}
