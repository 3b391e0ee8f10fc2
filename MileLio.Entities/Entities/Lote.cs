/*
 * Holds flat, display-ready rows for SKU, product, per-company product and invoice selection
 * lists. SKUEmpresaSelectionData is built from an SKUEmpresa entity by
 * CreateSelectionDataFromEntity, which copies related product, quality, size, tax, barcode and
 * category data into plain properties. Computed properties then derive the displayed code, names,
 * VAT-inclusive price and a modified flag from that copied state. Category values live in two
 * TuplaCategoriaValor lists, one for the SKU and one for the product, and TuplaCategoriaComparer
 * removes duplicates by value id. ProductoEmpresaSelectionData likewise compares current and
 * original flags to report whether it was modified.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Linq;

namespace MileLio.Entities
{
    public class SKUEmpresaSelectionData : EntitySelectionData<SKUEmpresa>
    {
        private string _talleCodAux;
        
        public Int64 IDProducto { get; set; }
        public string Producto { get; set; }
        public bool EsSaldo { get; set; }
        public Talle Talle { get; set; }
        /// <summary>
        /// When Talle is set, its Codigo is returned and the stored _talleCodAux is ignored. The
        /// stored value is only read back while Talle is null.
        /// </summary>
        public string TalleCodeAux { 
            get { 
                return Talle != null ? Talle.Codigo : _talleCodAux; 
            } 
            set
            {
                _talleCodAux = value;
            }
        }

        public string CalidadCod { get; set; }
        public string ProductoCodigo { get; set; }
        public Int64 IDUnidadGestion { get; set; }

        public string Calidad { get; set; }
        public IEnumerable<Tuple<string, Boolean, Int64>> CodigosBarra { get; set; }
        /// <summary>
        /// Write-only: replaces CodigosBarra with a materialized list of (code, internal flag, id)
        /// tuples. Assigning null throws inside Select.
        /// </summary>
        public List<SKUEmpresaSelectionCodigosBarraData> CodigosBarras
        {
            set { CodigosBarra = value.Select(x => new Tuple<string, bool, long>(x.Codigo_Barra, x.EsInterno, x.ID_Codigo_Barra)).ToList(); }
        }
        public string TemporadaNombre { get; set; }
        public double ImpuestoTasa { get; set; }

        public decimal? Precio { get; set; }

        /// <summary>
        /// Null when Precio is null. Example: Precio 100 and ImpuestoTasa 21 give 100 × (1 +
        /// 21/100) = 121.00. The result is rounded to two decimals with Math.Round's default
        /// midpoint-to-even rule.
        /// </summary>
        public decimal? PrecioIVAInc
        {
            get
            {
                if (Precio == null) return null;
                return Math.Round((Decimal)Precio * (1 + ((Decimal)ImpuestoTasa / new Decimal(100))), 2);
            }
        }

        public override string ToString()
        {
            return this.CodigoInterno;
        }

        /// <summary>
        /// Returns the first barcode flagged internal (Item2 true), otherwise the first barcode of
        /// any kind, or null if there are none. ToString returns this value. Each read enumerates
        /// CodigosBarra again. After CreateSelectionDataFromEntity, that enumeration reruns the
        /// projection over entity.CodigosBarras.
        /// </summary>
        public string CodigoInterno
        {
            get
            {
                string codBarra = CodigosBarra.Where(x => x.Item2).Select(x => x.Item1).FirstOrDefault();
                if (codBarra != null) return codBarra;
                return CodigosBarra.Select(x => x.Item1).FirstOrDefault();
            }
        }

        /// <summary>
        /// Returns the first barcode not flagged internal, or null when all are internal or the
        /// list is empty.
        /// </summary>
        public string FirstCodigoBarrasAdicional
        {
            get
            {
                string codBarra = CodigosBarra.Where(x => !x.Item2).Select(x => x.Item1).FirstOrDefault();
                if (codBarra != null) return codBarra;
                return null;
            }
        }

        /// <summary>
        /// Drops entries whose IDValor is null and keeps the first entry for each IDValor, then
        /// yields the Valor text. Example: IDValor 5, 5, 7 and null give two strings.
        /// ValoresProdcuto applies the same steps to the product-level list.
        /// </summary>
        public IEnumerable<string> ValoresSKU { get { return ValoresSKUTupla.Where(x => x.IDValor != null).Distinct(new TuplaCategoriaComparer()).Select(x => x.Valor); } }
        public IEnumerable<string> ValoresProdcuto { get { return ValoresProdcutoTupla.Where(x => x.IDValor != null).Distinct(new TuplaCategoriaComparer()).Select(x => x.Valor); } }

        public List<TuplaCategoriaValor> ValoresSKUTupla { get; set; }
        public List<TuplaCategoriaValor> ValoresProdcutoTupla { get; set; }

        /// <summary>
        /// Nombre passes only the SKU-level values, while FullNombre also passes the product-level
        /// ones. Both pass an empty size name when Talle is null.
        /// </summary>
        public string Nombre { get { return SKUEmpresa.GetNombre(Calidad, ValoresSKU, Talle != null ? Talle.Nombre : "", EsSaldo); } }
        public string FullNombre { get { return SKUEmpresa.GetFullNombre(Calidad, ValoresSKU, ValoresProdcuto, Talle != null ? Talle.Nombre : "", EsSaldo); } }

        /// <summary>
        /// Starts all three collections empty so the computed properties can enumerate them on a
        /// new instance.
        /// </summary>
        public SKUEmpresaSelectionData()
        {
            ValoresSKUTupla = new List<TuplaCategoriaValor>();
            ValoresProdcutoTupla = new List<TuplaCategoriaValor>();
            CodigosBarra = new List<Tuple<string, Boolean, Int64>>();
        }

        /// <summary>
        /// A SKU-level value takes precedence over a product-level value for the same category,
        /// unless soloProducto skips the SKU list. Example: if category 3 exists in both lists, the
        /// SKU entry is returned, and null is returned when neither list has it.
        /// </summary>
        public TuplaCategoriaValor GetValorCategoria(Int64 idCategoria, Boolean soloProducto = false)
        {
            TuplaCategoriaValor valor = null;
            if (!soloProducto) valor = ValoresSKUTupla.FirstOrDefault(x => x.IDCategoria == idCategoria);
            if (valor == null) valor = ValoresProdcutoTupla.FirstOrDefault(x => x.IDCategoria == idCategoria);
            return valor;
        }

        /// <summary>
        /// Returns a new instance and leaves this one unchanged. The ProductoEmpresa, Producto,
        /// Calidad, SKU and Impuesto navigations are dereferenced directly, so they must be loaded.
        /// CodigosBarra is assigned a deferred Select, whereas both category lists are materialized
        /// with ToList. IDSKU, IDCalidad, EsSaldoOriginal, Precio and StockSucursal are not
        /// assigned here and keep their defaults.
        /// </summary>
        public override EntitySelectionData<SKUEmpresa> CreateSelectionDataFromEntity(SKUEmpresa entity)
        {
            SKUEmpresaSelectionData selectionData = new SKUEmpresaSelectionData
            {
                ID = entity.ID,
                IDUnidadGestion = entity.ProductoEmpresa.Producto.IDUnidadGestion,
                Producto = entity.ProductoEmpresa.Producto.Nombre,
                IDProducto = entity.ProductoEmpresa.IDProducto,
                IDProductoEmpresa = entity.IDProductoEmpresa,
                ProductoCodigo = entity.ProductoEmpresa.Producto.CodigoInterno,
                CalidadCod = entity.Calidad.Codigo,
                Calidad = entity.Calidad.Nombre,
                IDTalle = entity.SKU.IDTalle,
                Talle = entity.SKU.Talle,
                TemporadaNombre = entity.SKU.Producto.TemporadaString,
                EsSaldo = entity.EsSaldo,
                SaldoANivelProducto = entity.ProductoEmpresa.SaldoNivelProducto,
                ProductoEmpresaALiquedar = entity.ProductoEmpresa != null ? entity.ProductoEmpresa.ALiquidar : false,
                ImpuestoTasa = entity.ProductoEmpresa.Impuesto.Tasa,
                TagOn = entity.ProductoEmpresa.TagOn,
                Importado = entity.ProductoEmpresa.Importado,
                CodigosBarra = entity.CodigosBarras.Select(p => new Tuple<string, bool, long>(p.CodigoBarras, p.EsInterno, p.IDCodigoBarra)),
                ValoresSKUTupla = entity.SKU.Valores.Select(p => new TuplaCategoriaValor()
                {
                    IDValor = p.IDValorCategoria,
                    Valor = p.Valor,
                    IDCategoria = p.IDCategoria
                }).ToList(),
                ValoresProdcutoTupla = entity.SKU.Producto.ValoresCategoria.Select(p => new TuplaCategoriaValor()
                {
                    IDValor = p.IDValorCategoria,
                    Valor = p.Valor,
                    IDCategoria = p.IDCategoria

                }).ToList()
            };
            return selectionData;
        }

        public Double StockSucursal { get; set; }

        public Boolean ProductoEmpresaALiquedar { get; set; }

        public Int64 IDSKU { get; set; }
        public Int64? IDTalle { get; set; }
        public Int64 IDCalidad { get; set; }
        public Boolean EsSaldoOriginal { get; set; }
        /// <summary>
        /// True once EsSaldo differs from the EsSaldoOriginal snapshot, which callers must set for
        /// the comparison to mean anything.
        /// </summary>
        public Boolean Modified { get { return EsSaldoOriginal != EsSaldo; } }
        public Int64 IDProductoEmpresa { get; set; }
        public Boolean SaldoANivelProducto { get; set; }
        public byte[] Thumbnail { get; set; }
        /// <summary>La imagen principal del producto, cuando se la pide con las demás.</summary>
        public Imagen Image { get; set; }

        public long? IDImagen { get; set; }

        public Boolean Importado { get; set; }

        public Boolean TagOn { get; set; }
    }

    /// <summary>
    /// Holds one category/value pair. A null IDValor marks an entry that ValoresSKU and
    /// ValoresProdcuto filter out.
    /// </summary>
    public class TuplaCategoriaValor
    {
        public long? IdEntidad { get; set; }

        public long? IDCategoria { get; set; }

        public long? IDValor { get; set; }
        
        public string Valor { get; set; }
        public string Codigo { get; set; }
    }

    /// <summary>
    /// Treats two entries as equal when their IDValor values match, so two null ids are equal.
    /// Hashing truncates the long id to int, so different ids can collide, but Equals still tells
    /// them apart.
    /// </summary>
    public class TuplaCategoriaComparer : IEqualityComparer<TuplaCategoriaValor>
    {
        public bool Equals(TuplaCategoriaValor x, TuplaCategoriaValor y)
        {
            return x.IDValor == y.IDValor;
        }

        public int GetHashCode(TuplaCategoriaValor obj)
        {
            // Null ids hash to 0, which is consistent with Equals treating all null ids as equal.
            return obj.IDValor.HasValue ? (int)obj.IDValor.Value : 0;
        }
    }

    public class ProductoSelectionData : EntitySelectionData<Producto>
    {
        public UnidadGestion UnidadGestion { get; set; }
        public string CodigoInterno { get; set; }
        public string Nombre { get; set; }
        public string Descripcion { get; set; }
        public string TipoProducto { get; set; }
        public string Temporada { get; set; }
        public Int64? IDImagenPrincipal { get; set; }
        public IEnumerable<ProductoEmpresaSelectionData> ProductosEmpresa { get; set; }
        public byte[] Thumbnail { get; set; }
    }

    public class ProductoEmpresaSelectionData : EntitySelectionData<ProductoEmpresa>
    {
        public UnidadGestion UnidadGestion { get; set; }
        public String CodigoInterno { get; set; }
        public String Nombre { get; set; }
        public String Descripcion { get; set; }
        public string TipoProducto { get; set; }
        private string _Temporada { get; set; }
        public Boolean TemporadaNivelProducto { get; set; }
        /// <summary>
        /// The getter returns the stored season only when TemporadaNivelProducto is true and
        /// returns null otherwise. The setter always stores the value, so it reappears if the flag
        /// is later turned on.
        /// </summary>
        public string Temporada { get { if (this.TemporadaNivelProducto) return _Temporada; else return null; } set { _Temporada = value; } }
        public Boolean HabilitadoVenta { get; set; }
        public Boolean Activo { get; set; }

        public String Empresa { get; set; }

        public Int64 IDEmpresa { get; set; }
        public Int64 IDProducto { get; set; }
        

        public Boolean ALiquidar { get; set; }
        public Boolean SaldoANivelProducto { get; set; }

        public Boolean EsSaldo { get; set; }

        public Boolean ALiquidarOriginal { get; set; }
        public Boolean EsSaldoOriginal { get; set; }

        /// <summary>
        /// True when either EsSaldo or ALiquidar differs from its original snapshot. Example: with
        /// EsSaldo unchanged and ALiquidar switched from false to true, the result is true.
        /// </summary>
        public Boolean Modified { get { return EsSaldo != EsSaldoOriginal || ALiquidar != ALiquidarOriginal; } }
        public byte[] Thumbnail { get; set; }

        public long? IDImagen { get; set; }

        public bool TagOn { get; set; }
    }

    public class FacturaSimulacionSelectionData : EntitySelectionData<Factura>
    {
        public Factura Factura { get; set; }
    }
}
