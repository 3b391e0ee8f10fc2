/*
 * Holds report rows for discount control, per document and per article, plus holders for SKU
 * barcode editing and stock availability. The caller fills the raw amounts. The "ConSigno"
 * properties negate amounts when the document is a return (EsDevolucion or DocEsDevolucion) and
 * round them to two decimals. SKUEmpresaCodigo derives its modification state from its barcode
 * entries. SKUEmpresaDisponible groups entry, exit and available quantities under int keys.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MileLio.Commons.Utils;
using MileLio.Common.BL.ParamObjects;

namespace MileLio.Server.BL.ParamObjects
{
    public class ControlDescuentosPorDocumento
    {
        /// <summary>
        /// Decimal places for every Math.Round here; decimal rounding defaults to
        /// MidpointRounding.ToEven, so 2.345 becomes 2.34.
        /// </summary>
        private const int CIFRAS_REDONDEO = 2;

        public long IDDocumento { get; set; }        
        public string Sucursal { get; set; }
        public DateTime FechaDocumento { get; set; }
        public string Serie { get; set; }
        public long Numero { get; set; }
        public String SerieYNumero { get { return Entities.Documento.GetSerieYNumero(Serie, Numero); } }
        public string ListaPrecios { get; set; }
        public double DtoUsuario { get; set; }
        public double DtoPromociones { get; set; } 
        public decimal MontoDtoTarjetas { get; set; } 
        public decimal TotalFinalIVAInc { get; set; }
        public decimal TotalDescuentosDocumentoYArticulos { get; set; }
        /// <summary>
        /// The document-plus-article discounts minus the amount-based discounts leaves the article
        /// share; if ImporteProductos is null the subtraction is null and the result falls back to
        /// 0.
        /// </summary>
        public decimal TotalDescuentosArticulosConSigno { get { return (TotalDescuentosDocumentoYArticulosConSigno - TotalDescuentosMontoConSigno) ?? 0; } }
        public decimal? TotalDescuentosMontoConSigno
        {
            get
            {
                // Final total with the rounding adjustment and the surcharge taken out, to compare
                // against the product amount.
                decimal sinDescuentos = TotalFinalIVAInc - this.Redondeo - this.Recargo;
                // Without a product amount no discount can be derived.
                if (ImporteProductos == null)
                    return null;
                // Product amount minus the adjusted total, sign-flipped for returns; e.g. total
                // 90, Redondeo 0, Recargo 0, ImporteProductos 100 gives (90-100)*-1 = 10 for a
                // sale and -10 for a return.
                decimal r = Math.Round((sinDescuentos - this.ImporteProductos.Value) * -1 * (EsDevolucion?-1:1), CIFRAS_REDONDEO);
                return r; 
            }
        }
        public decimal TotalFinalIVAIncConSigno { get { decimal r = Math.Round(TotalFinalIVAInc * (EsDevolucion ? -1 : 1), CIFRAS_REDONDEO); return r; } }
        public decimal TotalDescuentosDocumentoYArticulosConSigno { get { decimal r = Math.Round(TotalDescuentosDocumentoYArticulos * (EsDevolucion ? -1 : 1), CIFRAS_REDONDEO); return r; } }
        public decimal? ImporteProductosConSigno { get { if (ImporteProductos == null) return null; decimal r = Math.Round(ImporteProductos.Value * (EsDevolucion ? -1 : 1), CIFRAS_REDONDEO); return r; } }
        /// <summary>
        /// Yields 0 rather than null when TotalArticulos is unset.
        /// </summary>
        public double TotalArticulosConSigno { get { return TotalArticulos != null ? (double)TotalArticulos.Value * (EsDevolucion ? -1 : 1) : 0; } }
        public double DtoTarjetas
        {
            get 
            {
                //TotalFinalIVAInc-Recargo = antes del descuento. Recargo se maneja como argumento de costo de envío y no se prorratea entre los artículos.
                if (TotalFinalIVAInc - this.Recargo + this.MontoDtoTarjetas > 0)
                    return (double)Math.Round(MontoDtoTarjetas / (TotalFinalIVAInc - this.Recargo + this.MontoDtoTarjetas) * 100, CIFRAS_REDONDEO); 
                else
                    return 0;
            }
        } 
        public double DtoTotal { get; set; }        
        public string Cliente { get; set; }
        public string CategoriaCliente { get; set; }
        public string Comentarios { get; set; }
        public string UsuarioAudiatado { get; set; }
        public long? IDUsuarioAuditado { get; set; }
        public bool EsDevolucion { get; set; }
        public string PromocionesReglas { get; set; }
        public decimal Recargo { get; set; }
        public IEnumerable<ConsultaMediosPagoData> MediosPagoPromocion { get; set; }
        
        /// <summary>
        /// Joins each payment method's value with commas, and is null when no payment methods were
        /// set.
        /// </summary>
        public string PromocionesFinancieras { get { return MediosPagoPromocion == null ? null : StringUtils.Flatten(MediosPagoPromocion.Select(x => x.PromocionFinanciera), ","); } }
        public string Bancos { get { return MediosPagoPromocion == null? null : StringUtils.Flatten(MediosPagoPromocion.Select(x => x.Banco), ","); } }        
        /// <summary>
        /// Null when MediosPagoPromocion is null; an empty collection sums to 0.
        /// </summary>
        public double? MontoAbsorcionPromoEmpresa { get { return MediosPagoPromocion == null ? null : MediosPagoPromocion.Sum(x => x.MontoAbsorcionPromoEmpresa); } } 
        public double? MontoAbsorcionPromoBanco { get { return MediosPagoPromocion == null ? null : MediosPagoPromocion.Sum(x => x.MontoAbsorcionPromoBanco); } }
        public double? TotalArticulos { get; set; } 
        public decimal? ImporteProductos { get; set; }
        public decimal Redondeo { get; set; }                
    }

    public class ControlDescuentosPorArticulos
    {
        private const int CIFRAS_REDONDEO = 2;

        public long IDDocumento { get; set; }
        public long IDSKUEmpresa { get; set; }
        public string SKUEmpresa { get; set; }
        public string ProductoCodigo { get; set; }
        public string ProductoNombre { get; set; }
        public string Sucursal { get; set; }
        public DateTime FechaDocumento { get; set; }
        public string Serie { get; set; }
        public long Numero { get; set; }
        public String SerieYNumero { get { return Entities.Documento.GetSerieYNumero(Serie, Numero); } }
        public double DtoUsuario { get; set; }
        public double DtoPromociones { get; set; }
        /// <summary>
        /// Not stored: combines the user and promotion percentages through
        /// Factura.MultipicarDescuentos, converting through decimal.
        /// </summary>
        public double DtoTotal { get { return (double)Entities.Factura.MultipicarDescuentos((decimal)DtoUsuario, (decimal)DtoPromociones); } }        
        public string Comentarios { get; set; }
        public decimal TotalLineaIVAInc { get; set; }
        /// <summary>
        /// List price times quantity, grossed up by ImpuestoTasa as a percentage, minus the actual
        /// taxed line total; e.g. 2 x 50 at 21% = 121, line total 108.90, discount 12.10. It is not
        /// rounded here; the signed variant rounds.
        /// </summary>
        public decimal TotalDescuentosMonto { get { return (decimal)CantArticulos * PrecioUnitario * (1 + ImpuestoTasa / 100) - TotalLineaIVAInc; } }
        public bool DocEsDevolucion { get; set; }
        public double CantArticulos { get; set; }
        public decimal PrecioUnitario { get; set; }
        public decimal ImporteLinea { get { return (decimal)CantArticulos * PrecioUnitario; } }
        public decimal TotalLineaIVAIncConSigno { get { decimal r = Math.Round(TotalLineaIVAInc * (DocEsDevolucion ? -1 : 1), CIFRAS_REDONDEO); return r; } }
        public decimal TotalDescuentosMontoConSigno { get { decimal r = Math.Round(TotalDescuentosMonto * (DocEsDevolucion ? -1 : 1), CIFRAS_REDONDEO); return r; } }
        public string Promocion { get; set; }
        public decimal ImpuestoTasa { get; set; }   
    }  

    public class SKUEmpresaCodigo 
    {
        public long IDSKUEmpresa { get; set; }
        public long IDProducto { get; set; }
        public string Producto { get; set; }
        public string ProductoCodigo { get; set; }
        public string Talle { get; set; }
        public string Calidad { get; set; }
        public bool EsSaldo { get; set; }
        public string TemporadaNombre { get; set; }
        public List<SKUEmpresaCodigoCodigoBarras> CodigosBarra { get; set; }

        /// <summary>
        /// Filters out entries whose barcode is null or blank; each call builds a new list, but its
        /// items are the same objects held in CodigosBarra.
        /// </summary>
        public List<SKUEmpresaCodigoCodigoBarras> CodigosBarraNotNull { get { return CodigosBarra.Where(x => !(x.CodigoBarras ?? "").IsNullOrWhiteSpace()).ToList(); } }
        /// <summary>
        /// The getter returns the first internal barcode or null. The setter only updates an
        /// existing internal entry and flags it modified; with no internal entry the value is
        /// ignored.
        /// </summary>
        public string CodigoInterno { get { return CodigosBarra.Where(x => x.EsInterno).Select(x => x.CodigoBarras).FirstOrDefault(); } 
                                      set { var ci = CodigosBarra.Where(x => x.EsInterno).FirstOrDefault(); if (ci != null) { ci.CodigoBarras = value; ci.IsModified = true; } } }

        public SKUEmpresaCodigo()
        {
            // Initialised so the list-based properties do not throw on a new instance.
            this.CodigosBarra = new List<SKUEmpresaCodigoCodigoBarras>();
        }

        /// <summary>
        /// True when any barcode entry is flagged; setting it writes the same flag to every entry,
        /// e.g. false clears them all.
        /// </summary>
        public bool IsModified
        {
            get { return this.CodigosBarra.Any(x => x.IsModified); }
            set { this.CodigosBarra.ForEach(x => x.IsModified = value); }
        }
    }

    public class SKUEmpresaCodigoCodigoBarras
    {
        public long IDCodigoBarras { get; set; }        
        public string CodigoBarras { get; set; }
        public bool EsInterno { get; set; }
        public bool IsModified { get; set; }
    }

    public class SKUEmpresaDisponible
    {
        public MileLio.Entities.SKUEmpresaSelectionData SKUEmpresa { get; set; }
        public double StockActual { get; set; }
        public string Precio { get; set; }
        public Dictionary<int, DisponibleCant> Disponible { get; set; }

        public SKUEmpresaDisponible()
        {
            Disponible = new Dictionary<int, DisponibleCant>();
        }

        /// <summary>
        /// True only when every entry has zero Disponible, Entradas and Salidas, compared exactly;
        /// an empty dictionary also returns true.
        /// </summary>
        public bool AreAllZero()
        {
            foreach (var des in Disponible)
            {
                if (des.Value.Disponible != 0 || 
                    des.Value.Entradas != 0 ||
                    des.Value.Salidas != 0)
                { 
                    return false; 
                }
            }
            return true;
        }
    }

    public class DisponibleCant
    {
        public double Entradas { get; set; }
        public double Salidas { get; set; }
        public double Disponible { get; set; }

        /// <summary>
        /// Arguments go in the order entradas, salidas, disponible.
        /// </summary>
        public DisponibleCant(double entradas, double salidas, double disponible)
        {
            this.Entradas = entradas;
            this.Salidas = salidas;
            this.Disponible = disponible;
        }
    }

    
}
