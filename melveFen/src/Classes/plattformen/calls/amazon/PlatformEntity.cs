/*
 * Serializable entity holding one platform key, mapped through the Column attribute to the
 * nPlattform column named in its summary.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace melveFen.Classes.plattformen.calls.amazon
{
    [Serializable]
    internal sealed class PlatformEntity
    {
        #region Properties

        /// <summary>
        /// Plattform-Schlüssel
        /// <para>tPlattform.nPlattform</para>
        /// </summary>
        [Column("nPlattform")]
        public int nPlattform { get; set; }

        #endregion
    }
}
