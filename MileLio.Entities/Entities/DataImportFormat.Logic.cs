using System.Collections.Generic;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Utils;
using MileLio.Entities.Utils.DataImportFormatTypes;

namespace MileLio.Entities
{
    public partial class DataImportFormat
    {
        /// <summary>
        /// El tipo de importación del formato (columna Type), que convierte las líneas leídas del archivo
        /// en datos de selección.
        /// </summary>
        public DataImportFormatType GetImportData(List<CategoriaProducto> allCategoriasProducto)
        {
            switch ((DataImportType)tType)
            {
                case DataImportType.RemitoCompleto: return new RemitoCompletoDataImportFormatType(allCategoriasProducto);
                case DataImportType.RemitoLineas: return new RemitoLineasDataImportFormatType(allCategoriasProducto);
                default: throw new ErrorDeProgramacionException("Tipo de importación desconocido: " + tType);
            }
        }
    }
}
