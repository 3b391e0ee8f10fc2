using MileLio.Entities;

namespace MileLio.Common.BL.Model
{
    /// <summary>
    /// El stock de un SKU de la empresa en un depósito (o una ubicación) de una sucursal.
    /// </summary>
    public class ConsultaStock
    {
        public long IDSkuEmpresa { get; set; }
        public SKUEmpresaSelectionData SKUEmpresaData { get; set; }
        public long IDSucursal { get; set; }
        public Sucursal Sucursal { get; set; }
        public Deposito Deposito { get; set; }
        public DepositoUbicacion Ubicacion { get; set; }
        public double CantDeposito { get; set; }
        /// <summary>Lo que piden los pedidos aceptados y aún no se entregó.</summary>
        public double CantReservada { get; set; }
        /// <summary>Lo que viene en remitos enviados hacia la sucursal.</summary>
        public double CantPendienteIngresar { get; set; }
        /// <summary>Lo disponible contando lo pendiente de ingresar y de entregar.</summary>
        public double CantDisponibleTeorica { get; set; }
    }
}
