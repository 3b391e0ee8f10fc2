/*
 * Holds the list-view data for one Orden: supplier, branch, supplier order number, type, state,
 * dates and total quantity sent. It can also carry its partial deliveries as
 * OrdenEntregaParcialSelectionData items, and each of those can point back to an order. ToString
 * joins the main fields into one line, which OrdenEntregaParcialSelectionData.ToString uses when
 * it shows its order.
 */
using System;
using System.Collections.Generic;
using System.Text;
using MileLio.Commons.Utils;
using MileLio.Commons.Properties;

namespace MileLio.Entities
{
    public class OrdenSelectionData
        : EntitySelectionData<Orden>
    {
        private string proveedor;

        public string Proveedor
        {
            get { return proveedor; }
            set { proveedor = value; }
        }
        private string sucursal;

        public string Sucursal
        {
            get { return sucursal; }
            set { sucursal = value; }
        }
        private string nroOrdenProveedor;

        public string NroOrdenProveedor
        {
            get { return nroOrdenProveedor; }
            set { nroOrdenProveedor = value; }
        }
        /// <summary>
        /// Nullable because an order may have no estimated completion date.
        /// </summary>
        private DateTime? fechaEntregaComlpetoEstimado;

        public DateTime? FechaEntregaComlpetoEstimado
        {
            get { return fechaEntregaComlpetoEstimado; }
            set { fechaEntregaComlpetoEstimado = value; }
        }
        private TipoOrden tipoOrden;

        public TipoOrden TipoOrden
        {
            get { return tipoOrden; }
            set { tipoOrden = value; }
        }
        private bool finalizado;

        public bool Finalizado
        {
            get { return finalizado; }
            set { finalizado = value; }
        }
        private DateTime fechaCreacion;

        public DateTime FechaCreacion
        {
            get { return fechaCreacion; }
            set { fechaCreacion = value; }
        }
        /// <summary>
        /// Stays null until a caller assigns it. Nothing here fills it from the order.
        /// </summary>
        private IEnumerable<OrdenEntregaParcialSelectionData> entregasParciales;
        public IEnumerable<OrdenEntregaParcialSelectionData> EntregasParciales
        {
            get { return entregasParciales; }
            set { entregasParciales = value; }
        }

        /// <summary>
        /// Gives "ID - type label | supplier | Nro.number | date". The type label comes from a new
        /// TipoOrdenLabelConverter, called with no target type, parameter or culture. The date is
        /// written as two-digit day and month and a four-digit year. In .NET's custom format, the
        /// "/" is replaced by the current culture's date separator.
        /// </summary>
        public override string ToString()
        {
            return ID + " - " +
                new TipoOrdenLabelConverter().Convert(TipoOrden, null, null, null) +
                " | " + Proveedor + " | " + "Nro." +
                NroOrdenProveedor + " | " +
                FechaCreacion.ToString("dd/MM/yyyy");
        }

        /// <summary>
        /// A double, so quantities sent can be fractional.
        /// </summary>
        private double cantidadTotalEnviada;

        public double CantidadTotalEnviada
        {
          get { return cantidadTotalEnviada; }
          set { cantidadTotalEnviada = value; }
        }
    }
}
