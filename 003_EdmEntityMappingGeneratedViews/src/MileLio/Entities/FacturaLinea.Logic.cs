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

        bool IFacturaLinea.IsValeMedioPago { get { return false; } }
        bool IFacturaLinea.IsValeAutoGenerado { get { return false; } }
        decimal IFacturaLinea.ImporteLinea { get { return PrecioUnitario * (decimal)Cantidad; } }
        decimal IFacturaLinea.PrecioLineaImpuestoInc { get { return PrecioUnitarioImpuestoInc * (decimal)Cantidad; } }
    }
}
