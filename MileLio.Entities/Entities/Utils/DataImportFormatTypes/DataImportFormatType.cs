using System;
using System.Collections.Generic;
using System.Globalization;

namespace MileLio.Entities.Utils.DataImportFormatTypes
{
    /// <summary>
    /// Un campo que puede traer un archivo de importación: su nombre en el formato, la propiedad que
    /// carga, si es obligatorio y su valor por defecto.
    /// </summary>
    public class DataImportFormatField
    {
        public string Nombre { get; private set; }
        public string Propiedad { get; private set; }
        public bool Requerido { get; private set; }
        public string ValorPorDefecto { get; private set; }

        public DataImportFormatField(string nombre, string propiedad, bool requerido, string valorPorDefecto)
        {
            Nombre = nombre;
            Propiedad = propiedad;
            Requerido = requerido;
            ValorPorDefecto = valorPorDefecto;
        }
    }

    /// <summary>
    /// Convierte las líneas de un archivo de importación (ya separadas en valores, en el orden de los
    /// campos del formato) en datos de selección.
    /// </summary>
    public abstract class DataImportFormatType
    {
        public List<DataImportFormatField> Fields { get; private set; }

        protected DataImportFormatType(List<CategoriaProducto> allCategoriasProducto)
        {
            Fields = GetFieldList(allCategoriasProducto);
        }

        protected abstract List<DataImportFormatField> GetFieldList(List<CategoriaProducto> allCategoriasProducto);

        public abstract List<EntitySelectionData> GetData(List<string> orderedFields, List<string[]> tokenList, List<CategoriaProducto> allCategoriasProducto);

        /// <summary>
        /// El valor del campo en la línea (sin espacios alrededor); null si el formato no trae el campo o viene vacío.
        /// </summary>
        protected string GetStringTokenFromOrderedFields(string[] tokens, List<string> orderedFields, string field)
        {
            int i = orderedFields.IndexOf(field);
            if (i < 0 || i >= tokens.Length || string.IsNullOrWhiteSpace(tokens[i])) return null;
            return tokens[i].Trim();
        }

        protected decimal? GetDecimalTokenFromOrderedFields(string[] tokens, List<string> orderedFields, string field)
        {
            string s = GetStringTokenFromOrderedFields(tokens, orderedFields, field);
            return s == null ? (decimal?)null : decimal.Parse(s, CultureInfo.CurrentCulture);
        }

        protected long? GetLongTokenFromOrderedFields(string[] tokens, List<string> orderedFields, string field)
        {
            string s = GetStringTokenFromOrderedFields(tokens, orderedFields, field);
            return s == null ? (long?)null : long.Parse(s, CultureInfo.CurrentCulture);
        }
    }
}
