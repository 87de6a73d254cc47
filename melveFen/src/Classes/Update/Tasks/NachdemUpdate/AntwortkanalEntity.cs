/*
 * Entity for the columns kAntwortkanal, cAdresse and nTyp, whose equality looks only at address
 * and type.
 */
using CYLATRO.Database.Entities;

namespace melveFen.Classes.Update.Tasks.NachdemUpdate
{
    internal class AntwortkanalEntity : EntityBase
    {
        [System.ComponentModel.DataAnnotations.Key]
        [System.ComponentModel.DataAnnotations.Schema.Column("kAntwortkanal")]

        public int kAntwortkanal { get; set; }
        [System.ComponentModel.DataAnnotations.Schema.Column("cAdresse")]

        public string cAdresse { get; set; }
        [System.ComponentModel.DataAnnotations.Schema.Column("nTyp")]
        public int nTyp { get; set; }

        /// <summary>
        /// The key kAntwortkanal is ignored, so two rows with the same address and type are equal.
        /// The address comparison is ordinal and case-sensitive.
        /// </summary>
        public override bool Equals(object obj)
        {
            var s = obj as AntwortkanalEntity;
            return s != null &&
                 s.cAdresse == cAdresse &&
                 s.nTyp == nTyp;
        }

        /// <summary>
        /// The hash is taken from address and type, matching Equals.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                return ((cAdresse != null ? cAdresse.GetHashCode() : 0) * 397) ^ nTyp;
            }
        }

        /// <summary>
        /// Leaves the target unchanged, so copying through this override transfers none of this
        /// entity's fields.
        /// </summary>
        protected override void CopyTo(EntityBase item)
        {
        }
    }
}
