/*
 * Offers ready-made slider models for the chart's 3D settings, each with its resource name and
 * unit and a fixed range. Each property builds a new model on every read, so two reads never share
 * a value, and a caller must keep the instance it binds.
 */
using melveFen.Forms.Statistik.Resources;

namespace melveFen.Forms.Statistik.GlobaleStatistik.ChartEinstellungen.Controls
{
    /// <summary>
    /// The sliders of the chart's 3D settings, each with its name, unit and the range that the chart area takes; each
    /// access gives a new slider.
    /// </summary>
    public static class StatistikSteuerpultModel
    {
        /// <summary>
        /// A new model starts at its minimum, so this one shows -90 until a value is set.
        /// </summary>
        public static StatistikReglerModel VertikaleDrehungModel => new StatistikReglerModel(
            StatistikResources.DreiDEinstellungen_Regler_Einstellung_Rotation_Name,
            StatistikResources.DreiDEinstellungen_Regler_Einstellung_Rotation_Einheit, -90, 90);

        /// <summary>
        /// Twice the vertical range: -180 to 180, starting at -180.
        /// </summary>
        public static StatistikReglerModel HorizontaleDrehungModel => new StatistikReglerModel(
            StatistikResources.DreiDEinstellungen_Regler_Einstellung_HorizontaleDrehung_Name,
            StatistikResources.DreiDEinstellungen_Regler_Einstellung_HorizontaleDrehung_Einheit, -180, 180);

        public static StatistikReglerModel PerspektiveModel => new StatistikReglerModel(
            StatistikResources.DreiDEinstellungen_Regler_Einstellung_Perspektive_Name,
            StatistikResources.DreiDEinstellungen_Regler_Einstellung_Perspektive_Einheit, 0, 100);

        /// <summary>
        /// Point depth and series spacing share the range 0 to 1000.
        /// </summary>
        public static StatistikReglerModel PunktTiefeModel => new StatistikReglerModel(
            StatistikResources.DreiDEinstellungen_Regler_Einstellung_Punkttiefe_Name,
            StatistikResources.DreiDEinstellungen_Regler_Einstellung_Punkttiefe_Einheit, 0, 1000);

        public static StatistikReglerModel AbstandDatenreihenModel => new StatistikReglerModel(
            StatistikResources.DreiDEinstellungen_Regler_Einstellung_Datenreihenabstand_Name,
            StatistikResources.DreiDEinstellungen_Regler_Einstellung_Datenreihenabstand_Einheit, 0, 1000);
    }
}
