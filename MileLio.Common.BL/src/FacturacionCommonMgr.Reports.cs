/*
 * Finds the newest register count for one register strictly before a date, optionally limited to
 * one count type, and loads its payment values with their payment type and currency. It also binds
 * the closing-report data for a single count to a new closing report.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MileLio.Entities;
using MileLio.Reports.ListadosOperativos;
using MileLio.Commons.Utils;

namespace MileLio.Common.BL
{
    public partial class FacturacionCommonMgr : BLManager
    {
        /// <summary>
        /// Devuelve el último arqueo de caja (teniendo en cuenta sólo el Tipo de Arqueo
        /// y la caja) antes de la fecha especificada
        /// </summary>
        /// <param name="TipoArqueo">Puede ser nulo para ignorar este criterio</param>
        public ArqueoCaja GetUltimoArqueoCajaAntesDeFecha(TipoArqueo? TipoArqueo,
            EntityID<Caja> caja, DateTime fecha)
        {
            if (caja == null) throw new ArgumentNullException("Caja");

            var coCaja = caja.ID;

            // tipo arqueo se ignora como criterio si TipoArqueo es null
            var tTipoArqueo = !TipoArqueo.HasValue ? -1 : (byte)TipoArqueo;

            // The -1 sentinel cannot match a byte type code, so a null type matches every count;
            // strict "<" excludes a count at exactly that date, and the descending sort makes
            // FirstOrDefault return the newest one or null.
            ArqueoCaja arqueo = Context.ArqueoCajaSet.Include(x => x.Valores)
                .Where(x => x.IDCaja == coCaja && (tTipoArqueo == -1 || x.tTipoArqueo == tTipoArqueo)
                && x.Fecha < fecha)
                .OrderByDescending(x => x.Fecha)
                .FirstOrDefault();

            // When no count exists, nothing is loaded and null is returned.
            if (arqueo != null)
            {
                Context.LoadPropertiesIfNull(arqueo,
                     x => x.Valores[0].TipoMedioPago,
                     x => x.Valores[0].Moneda);
            }

            return arqueo;
        }



		public CierreDeCajaReport CreateCierreCajaReport(EntityID<ArqueoCaja> arqueoID)
		{
			var l = new List<Reports.ListadosOperativos.Adapters.CierreDeCajaData>();
			// The report takes a list as its data source, so the single count's data is wrapped in
			// a one-element list.
			l.Add(CreateCierreCajaDataForPrintArqueo(arqueoID));

			var r = new CierreDeCajaReport();
			r.DataSource = l;

			return r;
		}


	}
}
