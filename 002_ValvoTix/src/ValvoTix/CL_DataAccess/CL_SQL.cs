using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Dynamic;
using System.Linq;
using MySql.Data.MySqlClient;

namespace ValvoTix.CL_DataAccess
{
    /// <summary>
    /// Resultado de la última consulta: el lector en su primera fila, o la tabla de datos.
    /// </summary>
    public class DbReaderDataAccess
    {
        /// <summary>
        /// A SELECT leaves this open on its first row. Close() closes it together with the
        /// connection.
        /// </summary>
        public MySqlDataReader dbDataReader;
        public DataTable Datos = new DataTable();
    }

    /// <summary>
    /// Consultas con parámetros sobre la conexión MySQL de la aplicación (Data).
    /// </summary>
    public static class CL_SQL
    {
        /// <summary>
        /// At most one open connection. Prepare closes the previous one before opening another.
        /// </summary>
        private static MySqlConnection conexion;
        private static MySqlCommand comando = new MySqlCommand(); // sus parámetros esperan a la próxima consulta
        public static DbReaderDataAccess dbReaderDataAccess = new DbReaderDataAccess();

        /// <summary>
        /// Prepara la consulta; un SELECT se ejecuta en el acto y deja el lector en su primera fila.
        /// </summary>
        public static void Execute_Query(string consulta)
        {
            Prepare(consulta);
            // Other statements are only prepared here. Execute_NonQuery runs them with the
            // parameters.
            if (consulta.TrimStart().StartsWith("SELECT", System.StringComparison.OrdinalIgnoreCase))
            {
                dbReaderDataAccess.dbDataReader = comando.ExecuteReader();
                // The first row is read here, so callers read columns without calling Read. On an
                // empty result there is no current row.
                dbReaderDataAccess.dbDataReader.Read();
                // Cleared once the reader is open. The connection stays open for the reader until
                // Close or the next query.
                comando.Parameters.Clear();
            }
        }

        /// <summary>
        /// Ejecuta la consulta y deja sus filas en dbReaderDataAccess.Datos.
        /// </summary>
        public static void Execute_Query(string consulta, int modo)
        {
            Prepare(consulta);
            // A fresh table on each call, so columns of an earlier result do not carry over.
            dbReaderDataAccess.Datos = new DataTable();
            using (MySqlDataReader lector = comando.ExecuteReader())
            {
                dbReaderDataAccess.Datos.Load(lector);
            }
            comando.Parameters.Clear();
            // The rows stay in Datos after the connection is closed.
            Close();
        }

        public static void Set_Add_Parameter(string nombre, object valor, OleDbType tipo, int tamano)
        {
            // Binary OleDb types map to LongBlob and Integer maps to Int32. Every other type
            // becomes VarChar, and the size is passed as given.
            MySqlDbType tipoMySql = tipo == OleDbType.Binary || tipo == OleDbType.VarBinary || tipo == OleDbType.LongVarBinary ? MySqlDbType.LongBlob
                : tipo == OleDbType.Integer ? MySqlDbType.Int32 : MySqlDbType.VarChar;
            // The name gets an "@" prefix, so the query must refer to it as @nombre.
            comando.Parameters.Add(new MySqlParameter("@" + nombre, tipoMySql, tamano) { Value = valor });
        }

        public static void Clear_Parameters()
        {
            if (comando != null) comando.Parameters.Clear();
        }

        public static int Execute_NonQuery()
        {
            try
            {
                return comando.ExecuteNonQuery();
            }
            finally
            {
                // Runs even if the statement throws, so its parameters and connection do not carry
                // into the next call.
                comando.Parameters.Clear();
                Close();
            }
        }

        public static void Close()
        {
            if (dbReaderDataAccess.dbDataReader != null)
            {
                dbReaderDataAccess.dbDataReader.Close();
                dbReaderDataAccess.dbDataReader = null;
            }
            if (conexion != null)
            {
                conexion.Close();
                conexion = null;
            }
        }

        /// <summary>
        /// Ejecuta la consulta y devuelve sus filas.
        /// </summary>
        public static DataSet ExecuteDataSetRequest(string consulta)
        {
            DataSet datos = new DataSet();
            // The adapter opens and closes its own connection. The shared command is untouched.
            using (MySqlDataAdapter adaptador = new MySqlDataAdapter(consulta, Data.GetDBConnectionStr()))
            {
                adaptador.Fill(datos);
            }
            return datos;
        }

        /// <summary>
        /// Ejecuta una o varias sentencias (separadas por ';').
        /// </summary>
        public static int ExecuteSQLRequest(string consulta)
        {
            using (MySqlConnection conexionSql = new MySqlConnection(Data.GetDBConnectionStr()))
            {
                conexionSql.Open();
                // Uses its own connection, so parameters waiting on the shared command are not
                // sent.
                return new MySqlCommand(consulta, conexionSql).ExecuteNonQuery();
            }
        }

        /// <summary>
        /// El servicio de base de datos está disponible (se puede conectar).
        /// </summary>
        public static bool NotOffService()
        {
            try
            {
                using (MySqlConnection conexionSql = new MySqlConnection(Data.GetDBConnectionStr()))
                {
                    conexionSql.Open();
                    return true;
                }
            }
            catch (MySqlException)
            {
                return false;
            }
        }

        private static void Prepare(string consulta)
        {
            // Closes the reader and connection left by an earlier query first.
            Close();
            conexion = new MySqlConnection(Data.GetDBConnectionStr());
            conexion.Open();
            comando.Connection = conexion;
            comando.CommandText = consulta;
        }
    }
}

namespace ValvoTix
{
    /// <summary>
    /// Filas de una tabla como objetos dinámicos: fila.Columna devuelve el valor de la columna.
    /// </summary>
    public static class CL_Datarow2LinqExtensions
    {
        public static IEnumerable<dynamic> CL_Datarow2Linq(this DataTable tabla)
        {
            // Rows are wrapped as they are enumerated. A column value is read from the row on each
            // access.
            return tabla.Rows.Cast<DataRow>().Select(fila => (dynamic)new FilaDinamica(fila));
        }

        public static dynamic firstOrDefault(this IEnumerable<dynamic> filas)
        {
            // null when there are no rows.
            return filas.FirstOrDefault();
        }

        private class FilaDinamica : DynamicObject
        {
            private readonly DataRow fila;

            public FilaDinamica(DataRow fila)
            {
                this.fila = fila;
            }

            public override bool TryGetMember(GetMemberBinder binder, out object resultado)
            {
                // For an unknown column this returns false, so the dynamic access throws instead
                // of giving null.
                resultado = fila.Table.Columns.Contains(binder.Name) ? fila[binder.Name] : null;
                return fila.Table.Columns.Contains(binder.Name);
            }
        }
    }
}
