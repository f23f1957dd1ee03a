using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Reflection;

// VELTAVIO.DAL compiles this same file with VELTAVIO defined, as VELTAVIO.DAL.Common.Db over its
// own connection string.
#if VELTAVIO
namespace VELTAVIO.DAL.Common
#else
namespace BRIRIVEX.FWK.Frameworks
#endif
{
    /// <summary>
    /// Runs commands over the named connection string, through the ADO.NET provider that its
    /// providerName names in the configuration's DbProviderFactories.
    /// </summary>
    public static class Db
    {
#if VELTAVIO
        private const string ConnectionName = "VELTAVIOCnnString";
#else
        private const string ConnectionName = "ServiceCnnString";
#endif
        private static readonly ConnectionStringSettings settings = ConfigurationManager.ConnectionStrings[ConnectionName];
        private static readonly DbProviderFactory factory = DbProviderFactories.GetFactory(settings.ProviderName);

        public static DbParameter CreateParameter(string name, object value)
        {
            DbParameter parameter = factory.CreateParameter();
            parameter.ParameterName = name;
            parameter.Value = value ?? DBNull.Value;
            return parameter;
        }

        public static int ExecuteNonQuery(string text, CommandType type, params DbParameter[] parameters)
        {
            using (DbConnection connection = Open())
            using (DbCommand command = CreateCommand(connection, text, type, parameters))
            {
                return command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Returns the first column of the first row, such as the id that an insert procedure
        /// selects.
        /// </summary>
        public static object ExecuteScalar(string text, CommandType type, params DbParameter[] parameters)
        {
            using (DbConnection connection = Open())
            using (DbCommand command = CreateCommand(connection, text, type, parameters))
            {
                return command.ExecuteScalar();
            }
        }

        /// <summary>
        /// The reader owns its connection: closing the reader closes the connection too.
        /// </summary>
        public static IDataReader ExecuteReader(string text, CommandType type, params DbParameter[] parameters)
        {
            DbConnection connection = Open();
            try
            {
                return CreateCommand(connection, text, type, parameters).ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch
            {
                connection.Close();
                throw;
            }
        }

        /// <summary>
        /// Maps the first row onto a new T; no row gives default(T).
        /// </summary>
        public static T Map<T>(string text, CommandType type, params DbParameter[] parameters) where T : new()
        {
            IList<T> rows = MapReader<T>(text, type, parameters);
            return rows.Count == 0 ? default(T) : rows[0];
        }

        /// <summary>
        /// Maps every row onto a new T, each column onto the property of the same name; columns
        /// without a property, and null values, are left out.
        /// </summary>
        public static IList<T> MapReader<T>(string text, CommandType type, params DbParameter[] parameters) where T : new()
        {
            List<T> rows = new List<T>();
            using (IDataReader reader = ExecuteReader(text, type, parameters))
            {
                while (reader.Read())
                {
                    T row = new T();
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        PropertyInfo property = typeof(T).GetProperty(reader.GetName(i));
                        if (property != null && !reader.IsDBNull(i))
                        {
                            property.SetValue(row, Convert.ChangeType(reader.GetValue(i), property.PropertyType), null);
                        }
                    }
                    rows.Add(row);
                }
            }
            return rows;
        }

        private static DbConnection Open()
        {
            DbConnection connection = factory.CreateConnection();
            connection.ConnectionString = settings.ConnectionString;
            connection.Open();
            return connection;
        }

        private static DbCommand CreateCommand(DbConnection connection, string text, CommandType type, DbParameter[] parameters)
        {
            DbCommand command = connection.CreateCommand();
            command.CommandText = text;
            command.CommandType = type;
            command.Parameters.AddRange(parameters);
            return command;
        }
    }
}
