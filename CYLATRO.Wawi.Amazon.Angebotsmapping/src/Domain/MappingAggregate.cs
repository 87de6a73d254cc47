/*
 * Holds one stored link between an article and an Amazon seller SKU for a user, plus the article
 * and user names read alongside it. Every setter goes through SetField of the change-tracking
 * base. Each Column attribute names the result column, or alias, that the repository's queries
 * select for that property.
 */
using System.ComponentModel.DataAnnotations.Schema;
using CYLATRO.Shared.ChangeTracking;

namespace CYLATRO.Wawi.Amazon.Angebotsmapping.Domain
{
    public class MappingAggregate : ChangeTrackableBase
        {
            #region Membervariables

            private int _articleId;
            private string _amazonSku;
            private string _sku;
            private int _userId;
            private string _articleName;
            private string _userName;
            #endregion

            #region Properties

            #region IdentityProperties

            /// <summary>
            /// Filled from the link table's own key, not the article table's, so it is set even
            /// when the article row is missing.
            /// </summary>
            [Column("kArtikel", TypeName = "int")]
            public int ArticleId
            {
                get => _articleId;
                set => SetField(ref _articleId, value);
            }

            /// <summary>
            /// Comes from the joined article table and is null when the article row is missing.
            /// </summary>
            [Column("cArtNr", TypeName = "nvarchar")]
            public string Sku
            {
                get => _sku;
                set => SetField(ref _sku, value);
            }

            [Column("cSellerSKU", TypeName = "nvarchar")]
            public string AmazonSku
            {
                get => _amazonSku;
                set => SetField(ref _amazonSku, value);
            }

            #endregion



            #region MappingProperties

            [Column("kUser", TypeName = "int")]
            public int UserId
            {
                get => _userId;
                set => SetField(ref _userId, value);
            }

            #endregion

            #region NonTrackingProperties

            /// <summary>
            /// Comes from an alias in the repository's queries and is null when no description row
            /// matched.
            /// </summary>
            [Column("articleName", TypeName = "nvarchar")]
            public string ArticleName
            {
                get => _articleName;
                set => SetField(ref _articleName, value);
            }

            [Column("userName", TypeName = "nvarchar")]
            public string UserName
            {
                get => _userName;
                set => SetField(ref _userName, value);
            }

            #endregion

            #endregion

            #region Constructors & Initialization

            #endregion
        }
}
