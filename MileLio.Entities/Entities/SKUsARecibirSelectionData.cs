/*
 * Holds the list-view data for SKU quantities on their way between branches under a delivery note
 * (remito). It keeps the SKU as a nested SKUEmpresaSelectionData, plus origin and destination
 * branch names, quantity, the note's internal series and number, its state and its dates. Two
 * read-only properties build display text on each read: the series-and-number label and the state
 * label. All other values are set by the caller.
 */
using System;
using System.Text;
using MileLio.Commons.Utils;

namespace MileLio.Entities
{
    public class SKUsARecibirSelectionData
        : EntitySelectionData<SKUEmpresa>
    {
        /// <summary>
        /// A nested selection object rather than an ID, so a row can show SKU details directly.
        /// </summary>
        private SKUEmpresaSelectionData sKUEmpresa;

        public SKUEmpresaSelectionData SKUEmpresa
        {
            get { return sKUEmpresa; }
            set { sKUEmpresa = value; }
        }
        /// <summary>
        /// A double, so fractional quantities can be received.
        /// </summary>
        private double cantidad;

        public double Cantidad
        {
            get { return cantidad; }
            set { cantidad = value; }
        }
        private string sucursalOrigenNombre;

        public string SucursalOrigenNombre
        {
            get { return sucursalOrigenNombre; }
            set { sucursalOrigenNombre = value; }
        }
        private string sucursalDestinoNombre;

        public string SucursalDestinoNombre
        {
            get { return sucursalDestinoNombre; }
            set { sucursalDestinoNombre = value; }
        }
        private string remitoSerieInterna;

        public string RemitoSerieInterna
        {
            get { return remitoSerieInterna; }
            set { remitoSerieInterna = value; }
        }

        /// <summary>
        /// Worked out on every read from RemitoSerieInterna and RemitoNumeroInterno, through
        /// Documento.GetSerieYNumero.
        /// </summary>
        public string RemitoSerieYNumeroInterno
        {
            get
            {
                return Documento.GetSerieYNumero(RemitoSerieInterna, RemitoNumeroInterno);
            }
        }

        private long remitoNumeroInterno;

        public long RemitoNumeroInterno
        {
            get { return remitoNumeroInterno; }
            set { remitoNumeroInterno = value; }
        }

        private EstadoRemito estadoRemito;

        public EstadoRemito EstadoRemito
        {
            get { return estadoRemito; }
            set { estadoRemito = value; }
        }

        /// <summary>
        /// Creates a new EstadoRemitoLabelConverter on each read and calls it with no target type,
        /// parameter or culture. The converter's result is then turned into a string.
        /// </summary>
        public string EstadoRemitoLabel
        {
            get
            {
                return new EstadoRemitoLabelConverter().
                    Convert(EstadoRemito, null, null, null).ToString();
            }
        }
        
        /// <summary>
        /// Nullable because a note may have no estimated arrival date.
        /// </summary>
        private DateTime? fechaEstimadaArriboRemito;

        public DateTime? FechaEstimadaArriboRemito
        {
          get { return fechaEstimadaArriboRemito; }
          set { fechaEstimadaArriboRemito = value; }
        }

        /// <summary>
        /// Nullable because the goods may not have been sent yet.
        /// </summary>
        private DateTime? fechaEnvio;

        public DateTime? FechaEnvio
        {
          get { return fechaEnvio; }
          set { fechaEnvio = value; }
        }        
    }
}
