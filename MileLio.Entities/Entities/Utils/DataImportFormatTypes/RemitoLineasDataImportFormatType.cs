/*
 * Maps each parsed row of a lines-only remito import to one RemitoLineaSelectionData with barcode
 * and quantity, with no grouping or header, and reports failures as a BusinessException with the
 * 1-based row position.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MileLio.Commons.Exceptions;

namespace MileLio.Entities.Utils.DataImportFormatTypes
{
    public class RemitoLineasDataImportFormatType : DataImportFormatType
    {
        #region Public Constructors
        
        public RemitoLineasDataImportFormatType(List<CategoriaProducto> allCategoriasProducto)
            : base(allCategoriasProducto)
        {

        }

        #endregion

        #region Private Methods

        protected override List<DataImportFormatField> GetFieldList(List<CategoriaProducto> allCategoriasProducto)
        {
            List<DataImportFormatField> retList = new List<DataImportFormatField>();

            // These keys are the names GetData reads back through the base class token helpers.
            retList.Add(new DataImportFormatField("CodigoBarras", "CodigoSKU", true, ""));
            retList.Add(new DataImportFormatField("Cantidad", "Cantidad", true, ""));  

            return retList;
        }

        public override List<EntitySelectionData> GetData(List<string> orderedFields, List<string[]> tokenList, List<CategoriaProducto> allCategoriasProducto)
        {
            int i = 0;

            try
            {
                List<EntitySelectionData> data = new List<EntitySelectionData>(tokenList.Count);

                foreach (string[] tokens in tokenList)
                {
                    // Raised before parsing so the catch reports the row that failed.
                    i++;
                    
                    // Codigo Barras
                    string codBarras = GetStringTokenFromOrderedFields(tokens, orderedFields, "CodigoBarras");

                    // Cantidad
                    double cantidad = (double)GetDecimalTokenFromOrderedFields(tokens, orderedFields, "Cantidad").Value;

                    // Quantity is read as a decimal and converted to double; an empty value makes
                    // .Value throw, which surfaces as an error for this row.
                    RemitoSelectionData.RemitoLineaSelectionData linea = new RemitoSelectionData.RemitoLineaSelectionData()
                    {
                        Cantidad = cantidad,
                        CodigoSKU = codBarras
                    };

                    // Lines are returned directly as selection data, one per row, in input order.
                    data.Add(linea);
                }

                return data;
            }
            catch (Exception ex)
            {
                throw new BusinessException("Error en línea " + i.ToString() + "\n" + ex.Message);
            }

        }

        #endregion

    }
}
