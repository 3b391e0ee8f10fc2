/*
 * Flat read model for one MovimientoStock row, holding the SKU and product category tuples,
 * location parts, document and order references, quantity and user. Derived getters turn the
 * stored fields into display values: ValoresSKU and ValoresProdcuto filter and deduplicate the
 * tuples, Ubicacion builds a location label, Documento joins series and number, and
 * TipoDocumentoTipoDoc casts the raw int. The constructor starts both tuple lists empty, so these
 * getters and GetValorCategoria work before any tuples are assigned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using MileLio.Commons.Utils;

namespace MileLio.Entities
{
    public class MovimientoStockSelectionData : EntitySelectionData<MovimientoStock>
    {
        public MovimientoStockSelectionData()
        {
            ValoresSKUTupla = new List<TuplaCategoriaValor>();
            ValoresProdcutoTupla = new List<TuplaCategoriaValor>();
        }

        public string NombreProducto { get; set; }
        public string NombreSKUEmpresa { get; set; }
        public string CalidadSKU { get; set; }
        public bool EsSaldoSKU { get; set; }
        public string TalleCod { get; set; }
        public string Talle { get; set; }
        public string CodigoInternoSKU { get; set; }
        /// <summary>
        /// Keeps only tuples that have an IDValor, drops those TuplaCategoriaComparer treats as
        /// equal, and yields their Valor; the query is lazy and runs again on each enumeration.
        /// </summary>
        public IEnumerable<String> ValoresSKU
        {
            get
            {
                return ValoresSKUTupla
                       .Where(x => x.IDValor.HasValue)
                       .Distinct(new TuplaCategoriaComparer())
                       .Select(x => x.Valor);
            }
        }
        /// <summary>
        /// Same filtering and deduplication as ValoresSKU, applied to the product tuples.
        /// </summary>
        public IEnumerable<String> ValoresProdcuto
        {
            get
            {
                return ValoresProdcutoTupla
                       .Where(x => x.IDValor.HasValue)
                       .Distinct(new TuplaCategoriaComparer())
                       .Select(x => x.Valor);
            }
        }

        public IEnumerable<TuplaCategoriaValor> ValoresSKUTupla { get; set; }
        public IEnumerable<TuplaCategoriaValor> ValoresProdcutoTupla { get; set; }
        public DateTime Fecha { get; set; }
        public string TipoMovimiento { get; set; }
        public double Cantidad { get; set; }
        public string Pasillo { get; set; }
        public string Estanteria { get; set; }
        public int Lado { get; set; }
		/// <summary>
		/// SKU tuples win over product tuples for the same category; returns null when neither list
		/// has it. Unlike ValoresSKU, tuples without an IDValor are not skipped.
		/// </summary>
		public TuplaCategoriaValor GetValorCategoria(long idCategoria)
		{
		    var tupla = ValoresSKUTupla.FirstOrDefault(x => x.IDCategoria  == idCategoria);
			if(tupla == null)
				tupla = ValoresProdcutoTupla.FirstOrDefault(x => x.IDCategoria == idCategoria);

			return tupla;
		}
		public string Estante { get; set; }
        public String Ubicacion
        {
            get
            {
                // The numeric Lado goes through LadoLabelConverter to get its text; with Pasillo
                // "A", Estanteria "3" and Estante "2" the result is "A - 3 (label) - 2".
                var ladoDescripcion = new LadoLabelConverter().Convert(Lado, null, null, null).ToString();
                return string.Format("{0} - {1} ({2}) - {3}", Pasillo, Estanteria, ladoDescripcion, Estante);
            }
        }
        public string Usuario { get; set; }
        public string DocumentoSerieInterna { get; set; }
        public long? DocumentoNumeroInterno { get; set; }

        public string Documento
        {
            // Empty when there is no series; otherwise series and number joined by a dash, e.g.
            // "A" and 15 give "A-15", and a null number gives "A-".
            get { return string.IsNullOrEmpty(DocumentoSerieInterna) ? "" : string.Format("{0}-{1}", DocumentoSerieInterna, DocumentoNumeroInterno); }
        }

        public long? DocumentoID { get; set; }
        public string Observaciones { get; set; }
        public long IDSKUEmpresa { get; set; }
		public string SucursalCodigo { get; set; }
		public string SucursalNombre { get; set; }
		public string DepositoNombre { get; set; }
		public string DepositoCodigo { get; set; }
		public long DepositoID { get; set; }
		public string TipoDocumentoNombre { get; set; }
		public long? TipoDocumentoID { get; set; }
		public int? tTipoDocumentoTipoDoc { get; set; }
		public TipoDoc? TipoDocumentoTipoDoc
		{
			// A null int stays null; the cast does not check that the value is defined in TipoDoc.
			get { return (TipoDoc?) tTipoDocumentoTipoDoc; }
		}
		public long? IDOrdenEntregaParcial { get; set; }
        public long? IDOrden { get; set; }
        public string NroOrden { get; set; }
        public long IDSucursal { get; set; }
    }
}
