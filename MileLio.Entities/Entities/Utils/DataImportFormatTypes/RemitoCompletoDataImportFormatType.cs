/*
 * Turns parsed rows of a full remito import into RemitoSelectionData objects, one for each
 * distinct series and internal number, each holding the lines of every row that shares that
 * document number. GetFieldList declares the field keys that GetData later passes to the base
 * class token readers, so both must use the same strings. GetData reads header fields only from
 * the first row of each document, and later rows of that document add just a line. Any parse
 * failure is rethrown as a BusinessException naming the 1-based row position.
 */
using MileLio.Commons.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using MileLio.Commons.Exceptions;

namespace MileLio.Entities.Utils.DataImportFormatTypes
{
    public class RemitoCompletoDataImportFormatType : DataImportFormatType
    {
        #region Public Constructors
        
        public RemitoCompletoDataImportFormatType(List<CategoriaProducto> allCategoriasProducto)
            : base(allCategoriasProducto)
        {

        }

        #endregion

        #region Private Methods

        /// <summary>
        /// The first string of each field is the key GetData looks up; the other arguments are
        /// passed to DataImportFormatField as given.
        /// </summary>
        protected override List<DataImportFormatField> GetFieldList(List<CategoriaProducto> allCategoriasProducto)
        {
            List<DataImportFormatField> retList = new List<DataImportFormatField>();

            retList.Add(new DataImportFormatField("NumeroDocumento", "SerieYNroInterno", true, ""));
            retList.Add(new DataImportFormatField("TotalArticulosRemito", "CantidadTotalEnviada", false, ""));
            retList.Add(new DataImportFormatField("SucursalOrigen", "SucursalOrigen", true, ""));
            retList.Add(new DataImportFormatField("DepositoOrigen", "DepositoOrigen", true, ""));
            retList.Add(new DataImportFormatField("SucursalDestino", "SucursalDestino", true, ""));
            retList.Add(new DataImportFormatField("DepositoDestino", "DepositoDestino", false, ""));
            retList.Add(new DataImportFormatField("FechaDocumento", "FechaDocumento", true, ""));
            retList.Add(new DataImportFormatField("FechaEstimadaArribo", "FechaEstimadaArribo", false, ""));
            retList.Add(new DataImportFormatField("FechaEnvio", "FechaEnviar", false, ""));
            retList.Add(new DataImportFormatField("CodigoBarras", "CantLineas", true, ""));
            retList.Add(new DataImportFormatField("Cantidad", "TotalArticulos", true, ""));
            retList.Add(new DataImportFormatField("PrecioUnitarioSinImp", "PrecioUnitario", false, ""));  

            return retList;
        }

        /// <summary>
        /// orderedFields tells the Get...TokenFromOrderedFields helpers which token index holds
        /// each key; allCategoriasProducto is not read here.
        /// </summary>
        public override List<EntitySelectionData> GetData(List<string> orderedFields, List<string[]> tokenList, List<CategoriaProducto> allCategoriasProducto)
        {
            int i = 0;

            try
            {
                List<EntitySelectionData> data = new List<EntitySelectionData>(tokenList.Count);

                foreach (string[] tokens in tokenList)
                {
                    // Rows are counted from 1 and the count is raised before any parsing, so the
                    // catch block reports the row that failed.
                    i++;

                    bool addRemito = true;

                    // Numero documento
                    string numeroDocumento = GetStringTokenFromOrderedFields(tokens, orderedFields, "NumeroDocumento");

                    // deposito interno no tiene serie
                    if (!numeroDocumento.Contains('-')) numeroDocumento = "0-" + numeroDocumento;

                    // Splits at the first dash: "A1-77" gives series "A1" and number 77, while
                    // "12345" becomes "0-12345" and gives series "0" and number 12345; a number
                    // part that is not a plain integer makes long.Parse throw.
                    int idxDash = numeroDocumento.IndexOf('-');
                    long lNumerointerno = long.Parse(numeroDocumento.Substring(idxDash + 1));
                    string serieInternaRemito = numeroDocumento.Substring(0, idxDash);

                    // Existe el remito? Por nro y serie
                    RemitoSelectionData remito = FindRemitoSelectionDataByNumeroDocumento((List<EntitySelectionData>)data, serieInternaRemito, lNumerointerno);

                    // Only the first row of a document builds the header; on a repeat the existing
                    // object is reused and only its line list grows, so header columns on later
                    // rows are ignored. Rows of one document need not be adjacent, because the
                    // search scans every result built so far.
                    if (remito == null)
                    {
                        string sucursalOrigen = GetStringTokenFromOrderedFields(tokens, orderedFields, "SucursalOrigen");
                        string sucursalDestino = GetStringTokenFromOrderedFields(tokens, orderedFields, "SucursalDestino");

                        string depositoOrigen = GetStringTokenFromOrderedFields(tokens, orderedFields, "DepositoOrigen");
                        string depositoDestino = GetStringTokenFromOrderedFields(tokens, orderedFields, "DepositoDestino");

                        // Total Articulos
                        decimal? totalArticulos = GetDecimalTokenFromOrderedFields(tokens, orderedFields, "TotalArticulosRemito");

                        // Numero Interno

                        long idRemito = lNumerointerno;

                        // Serie Interna

                        string idSucursalRemito = serieInternaRemito;

                        DateTime? fechaDocumento;

                        fechaDocumento = DateTimeUtil.ParseDayMonthYear(GetStringTokenFromOrderedFields(tokens, orderedFields, "FechaDocumento"));
                        // The document date is the only mandatory date; when parsing yields no
                        // value the row fails.
                        if (!fechaDocumento.HasValue)
                            throw new ArgumentNullException("FechaDocumento");

                        DateTime? fechaEnviar = DateTimeUtil.ParseDayMonthYear(GetStringTokenFromOrderedFields(tokens, orderedFields, "FechaEnvio"));
                        DateTime? fechaEstimadaArribo = DateTimeUtil.ParseDayMonthYear(GetStringTokenFromOrderedFields(tokens, orderedFields, "FechaEstimadaArribo"));

                        remito = new RemitoSelectionData()
                        {
                            SucursalOrigen = sucursalOrigen,
                            SucursalDestino = sucursalDestino,
                            DepositoOrigen = depositoOrigen,
                            DepositoDestino = depositoDestino,
                            NumeroInterno = idRemito,
                            SerieInterna = idSucursalRemito,
                            FechaDocumento = fechaDocumento.Value,
                            FechaEnviar = fechaEnviar,
                            FechaEstimadaArribo = fechaEstimadaArribo,
                            Lineas = new List<RemitoSelectionData.RemitoLineaSelectionData>()
                        };

                        // The declared total is only stored for later validation; nothing here
                        // compares it with the line quantities.
                        if (totalArticulos != null)
                            remito.CantidadTotalEnviadaParaValidacionImport = (double)totalArticulos;

                        // These two defaults run in this order, so a missing arrival date falls
                        // back to the send date, which may itself already have fallen back to the
                        // document date.
                        if (remito.FechaEnviar == null)
                            remito.FechaEnviar = fechaDocumento;

                        if (remito.FechaEstimadaArribo == null)
                            remito.FechaEstimadaArribo = remito.FechaEnviar;

                    }
                    else addRemito = false;

                    // Cantidad
                    long? cantidad = GetLongTokenFromOrderedFields(tokens, orderedFields, "Cantidad");
                    string codBarras = GetStringTokenFromOrderedFields(tokens, orderedFields, "CodigoBarras");
                    decimal? precioUnitario = GetDecimalTokenFromOrderedFields(tokens, orderedFields, "PrecioUnitarioSinImp");

                    // Every row, first or repeated, adds one line; an empty Cantidad makes .Value
                    // throw and the row is reported as failed. The cast below depends on Lineas
                    // having been created as a List.
                    RemitoSelectionData.RemitoLineaSelectionData linea = new RemitoSelectionData.RemitoLineaSelectionData()
                    {
                        Cantidad = cantidad.Value,
                        CodigoSKU = codBarras,
                        PrecioUnitario = precioUnitario
                    };

                    (remito.Lineas as List<RemitoSelectionData.RemitoLineaSelectionData>).Add(linea);

                    // Only newly built documents are appended, so each document appears once in
                    // the result, in the order of its first row.
                    if (addRemito)
                        data.Add(remito);      
                }

                return data;
            }
            catch (Exception ex)
            {
                // Only the message of the original exception is kept, prefixed with the row
                // counter.
                throw new BusinessException("Error en línea " + i.ToString() + "\n" + ex.Message);
            }

        }

        private RemitoSelectionData FindRemitoSelectionDataByNumeroDocumento(List<EntitySelectionData> list, string serie, long numero)
        {
             // Linear scan over the documents built so far, matching the series by string equality
             // and the number exactly; every element is cast to RemitoSelectionData, which holds
             // because GetData adds nothing else to the list.
             return (from x in list where (x as RemitoSelectionData).SerieInterna.Equals(serie) && (x as RemitoSelectionData).NumeroInterno == numero select x).FirstOrDefault() as RemitoSelectionData;
        }

        #endregion

    }
}
