using System.Collections.Generic;
using System.Data;
using System.Data.Entity.Core.EntityClient;
using System.Data.SqlClient;

namespace MileLio.Commons.Utils
{
    /// <summary>
    /// Parámetro de un stored procedure o de una consulta directa, independiente del proveedor.
    /// </summary>
    public class StoredProcedureParameter
    {
        public string Nombre { get; private set; }
        public object Valor { get; private set; }
        public DbType Tipo { get; private set; }
        public bool IsNullable { get; private set; }
        public ParameterDirection Direction { get; private set; }

        /// <summary>
        /// Parámetro de entrada cuyo tipo se deduce de su valor.
        /// </summary>
        public StoredProcedureParameter(string nombre, object valor)
            : this(nombre, valor, valor == null ? DbType.Object : new SqlParameter("x", valor).DbType)
        {
        }

        public StoredProcedureParameter(string nombre, object valor, DbType tipo)
            : this(nombre, valor, tipo, false, ParameterDirection.Input)
        {
        }

        public StoredProcedureParameter(string nombre, object valor, DbType tipo, bool isNullable, ParameterDirection direction)
        {
            Nombre = nombre;
            Valor = valor;
            Tipo = tipo;
            IsNullable = isNullable;
            Direction = direction;
        }

        /// <summary>
        /// Parámetro de tabla con una columna ID, para filtrar una consulta por una lista de IDs (SQL Server).
        /// </summary>
        public static StoredProcedureParameter CreateIDsTableParameter(string nombre, IEnumerable<long> ids)
        {
            var tabla = new DataTable();
            tabla.Columns.Add("ID", typeof(long));
            foreach (var id in ids) tabla.Rows.Add(id);
            return new StoredProcedureParameter(nombre, tabla, DbType.Object);
        }

        public EntityParameter CreateEntityParameter()
        {
            return new EntityParameter(Nombre, Tipo) { Value = Valor ?? System.DBNull.Value, IsNullable = IsNullable, Direction = Direction };
        }

        public SqlParameter CreateSqlParameter()
        {
            if (Valor is DataTable)
                return new SqlParameter(Nombre, SqlDbType.Structured) { Value = Valor, Direction = Direction };
            return new SqlParameter(Nombre, Valor ?? System.DBNull.Value) { DbType = Tipo, IsNullable = IsNullable, Direction = Direction };
        }
    }
}
