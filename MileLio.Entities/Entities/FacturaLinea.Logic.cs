using System;
using System.Collections.Generic;
using MileLio.Commons.Interfaces;

namespace MileLio.Entities
{
    public partial class FacturaLinea : IFacturaLinea
    {
        /// <summary>Precio unitario con el impuesto incluido.</summary>
        public decimal PrecioUnitarioImpuestoInc { get { return PrecioUnitario * (1 + Impuesto / 100); } }

        /// <summary>El texto de la línea como se creó, antes de que el usuario lo cambie.</summary>
        public string TextoLineaOriginal { get; set; }

        private readonly Dictionary<string, object> _propiedadesProducto = new Dictionary<string, object>();

        /// <summary>Las propiedades del producto de la línea que ven las reglas.</summary>
        public IDictionary<string, object> PropiedadesProductoParaReglas { get; } = new Dictionary<string, object>();

        /// <summary>Registra el valor que tiene el producto de la línea para una propiedad.</summary>
        public void SetPropiedadesProductoRecord(object propiedad, object valor)
        {
            _propiedadesProducto[System.Convert.ToString(propiedad)] = valor;
        }

        /// <summary>Pasa las propiedades registradas a las que ven las reglas.</summary>
        public void AddPropiedadesProductoPropertiesForRules()
        {
            foreach (var p in _propiedadesProducto) PropiedadesProductoParaReglas[p.Key] = p.Value;
        }

        /// <summary>Código del producto de la línea.</summary>
        public string CodigoProducto { get { return Producto == null ? null : Producto.CodigoInterno; } }

        /// <summary>Nombre del producto de la línea.</summary>
        public string NombreProducto { get { return Producto == null ? null : Producto.Nombre; } }

        /// <summary>Código del SKU de la línea: su código de barras interno.</summary>
        public string CodigoSKU { get { return SKUEmpresa == null || SKUEmpresa.CodigoInterno == null ? null : SKUEmpresa.CodigoInterno.CodigoBarras; } }

        private Producto Producto { get { return SKUEmpresa == null || SKUEmpresa.SKU == null ? null : SKUEmpresa.SKU.Producto; } }

        /// <summary>Precio unitario sin impuestos, con el descuento de las promociones y luego el de la línea, como los aplica CalculateFacturaTotals.</summary>
        public decimal PrecioUnitarioMasDescuentos
        {
            get { return PrecioUnitario * (1 - (decimal)DescuentoPromoReglas / 100) * (1 - Descuento / 100); }
        }

        /// <summary>Impuesto de la línea con sus descuentos, como lo calcula CalculateFacturaTotals.</summary>
        public decimal TotalImpuesto { get { return Math.Round(PrecioUnitarioMasDescuentos * (decimal)Cantidad * Impuesto / 100, 4); } }

        bool IFacturaLinea.IsValeMedioPago { get { return false; } }
        bool IFacturaLinea.IsValeAutoGenerado { get { return false; } }

        /// <summary>Importe de la línea sin impuestos ni descuentos.</summary>
        public decimal ImporteLinea { get { return PrecioUnitario * (decimal)Cantidad; } }

        /// <summary>Importe de la línea con el impuesto incluido, sin descuentos.</summary>
        public decimal PrecioLineaImpuestoInc { get { return PrecioUnitarioImpuestoInc * (decimal)Cantidad; } }
    }
}
