namespace melveFen.Classes.Sync
{
    using global::melveFen.Resources.Lang;
    using CYLATRO.Database;
    using CYLATRO.Wawi.Sync.Core.Domain.Pos.Calls;
    using CYLATRO.Wawi.Sync.Core.Logging;
    using System;
    using System.Data;
    using System.Data.SqlClient;

    /// <summary>
    /// Represents a service for cancel orders in the pos by extern order number.
    /// </summary>
    public class CancelPosOrderService
    {
        #region Fields

        /// <summary>
        /// Stroes value for shopId.
        /// </summary>
        private readonly int shopId;

        /// <summary>
        /// Stores value for the applications database connection.
        /// </summary>
        private readonly IDbConnection dbConnection;

        /// <summary>
        /// Store instance for the <see cref="PosLogger"/>.
        /// </summary>
        private readonly PosLogger posLogger;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CancelPosOrderService"/> class.
        /// </summary>
        public CancelPosOrderService(int shopId, IDbConnection connection, PosLogger poslogger)
        {
           
            this.shopId = shopId;
            this.dbConnection = connection;
            // The logger is a proxy so setting Modul here does not change the module of the logger
            // passed in.
            this.posLogger = poslogger.CreateProxy();
            this.posLogger.Modul = typeof(CancelPosOrderService);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Calls the data store function <see cref="Sql.POSSTOREIMPORT_DeleteOrdersInPosAusLookup"/>.
        /// </summary>
        /// <param name="orderNumber"> The extern order number.</param>
        public PosBestellungResult Cancel(string orderNumber)
        {

            var result = new PosBestellungResult();

            // Any failure is turned into an Error result with the message appended to the
            // localized prefix, so callers get a result instead of an exception.
            try
            {
                // Both the external order number and the shop id are passed, so only lookup rows
                // for this shop are affected.
                this.dbConnection.ExecuteNonQuery(Sql.POSSTOREIMPORT_DeleteOrdersInPosAusLookup, new SqlParameter("@externeAuftragsnummer", orderNumber), new SqlParameter("@kShop", this.shopId));

                // Ok only means the statement ran; it does not say whether any row matched the
                // order number.
                result.Status = prireTec.Enumerations.RestResultType.Ok;
            }
            catch (Exception exc)
            {
                result.Status = prireTec.Enumerations.RestResultType.Error;
                result.Message = Po.PosBestellungError + exc.Message;
                posLogger.Error("Datenbankaufruf fehlgeschlagen.", exc);
            }

            return result;

        }

        #endregion
    }
}
