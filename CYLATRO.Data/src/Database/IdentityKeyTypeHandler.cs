using System;
using System.Data;
using System.Linq;
using CYLATRO.Shared.TransferObject.Identity;
using Dapper;

namespace CYLATRO.Database
{
    /// <summary>
    /// Lets Dapper read a key column (kArtikel, kShop, …) into a key property of a transfer object and take a key as a
    /// parameter: a key of one integer (<see cref="SimpleIdentityKey"/>) is made through its (int) constructor and
    /// written as its identifier.
    /// </summary>
    public sealed class IdentityKeyTypeHandler : SqlMapper.ITypeHandler
    {
        private static readonly object Sperre = new object();

        private static bool _registriert;

        /// <summary>Registers the handler for every key of one integer beside <see cref="SimpleIdentityKey"/>'s keys; once per process.</summary>
        public static void Register()
        {
            lock (Sperre)
            {
                if (_registriert)
                {
                    return;
                }

                var handler = new IdentityKeyTypeHandler();
                foreach (var type in typeof(SimpleIdentityKey).Assembly.GetTypes()
                             .Where(t => !t.IsAbstract && typeof(SimpleIdentityKey).IsAssignableFrom(t) && t.GetConstructor(new[] { typeof(int) }) != null))
                {
                    SqlMapper.AddTypeHandler(type, handler);
                }

                _registriert = true;
            }
        }

        public void SetValue(IDbDataParameter parameter, object value)
        {
            parameter.DbType = DbType.Int32;
            parameter.Value = value == null ? (object)DBNull.Value : ((SimpleIdentityKey)value).GetIdentifier();
        }

        public object Parse(Type destinationType, object value) => Activator.CreateInstance(destinationType, Convert.ToInt32(value));
    }
}
