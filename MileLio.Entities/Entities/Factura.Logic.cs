using System;
using System.Collections.Generic;
using System.Linq;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;

namespace MileLio.Entities
{
    public partial class Factura
    {
        /// <summary>Descuento de las promociones financieras sin IVA; se calcula con los totales, no se guarda.</summary>
        public decimal DescuentoTotalPromoFinancierasSinIVA { get; set; }

        /// <summary>El cliente de la factura si es un cliente de venta minorista; si no, null.</summary>
        public ClienteRetail ClienteRetail { get { return Cliente as ClienteRetail; } }

        /// <summary>
        /// Las líneas que suman en los totales: los artículos con cantidad, los vales usados como
        /// medio de pago y el vale que genera la factura.
        /// </summary>
        public List<IFacturaLinea> LineasReales
        {
            get
            {
                var lineas = new List<IFacturaLinea>(Lineas.Where(x => x.Cantidad != 0));
                lineas.AddRange(MediosPago.Where(x => x.Vale != null));
                if (ValeAutoGenerado != null) lineas.Add(ValeAutoGenerado);
                return lineas;
            }
        }

        /// <summary>Cantidad de artículos: la suma de las cantidades de las líneas.</summary>
        public double CantArticulos { get { return Lineas.Sum(x => x.Cantidad); } }

        /// <summary>Suma de los totales de las líneas, con sus descuentos y el impuesto incluidos (los calcula CalculateFacturaTotals).</summary>
        public decimal SumaPreciosLineasConDtoIvaInc { get { return Lineas.Sum(x => x.TotalLinea); } }

        /// <summary>El valor de una propiedad de un sistema externo ("ElPais", "TarjetaValida") cargado para el cliente de la factura; null si no lo hay.</summary>
        public PropiedadExternaFactura ValorPropiedadExterna(string sistema, string propiedad)
        {
            return Cliente == null ? null : Cliente.ValorPropiedadExterna(sistema, propiedad);
        }

        /// <summary>Los medios de pago con tarjeta de crédito.</summary>
        public List<FacturaMedioPago> GetMediosPagoTarjeta()
        {
            return MediosPago.Where(x => x.TipoMedioPago != null && x.TipoMedioPago.tMedioPago == (int)TipoMPago.TarjetaCredito).ToList();
        }

        /// <summary>
        /// Porcentaje que las promociones de tarjeta descuentan del total de la factura.
        /// </summary>
        public decimal DtoTarjetas
        {
            get
            {
                var totalSinDto = TotalFinalIVAIncl + DescuentoTotalPromoFinancierasIVAInc - Recargo;
                return totalSinDto == 0 ? 0 : DescuentoTotalPromoFinancierasIVAInc * 100 / totalSinDto;
            }
        }

        /// <summary>Porcentaje que descuentan juntos el descuento del usuario y el de las promociones por reglas.</summary>
        public decimal DescuentoUsuarioYPromoReglas
        {
            get { return MultipicarDescuentos((decimal)DescuentoPromoReglas, (decimal)Descuento); }
        }

        /// <summary>
        /// Porcentaje de dos descuentos aplicados uno tras otro: 10 y 20 dan 28.
        /// </summary>
        public static decimal MultipicarDescuentos(decimal porcentaje1, decimal porcentaje2)
        {
            return 100 - (100 - porcentaje1) * (100 - porcentaje2) / 100;
        }
    }
}
