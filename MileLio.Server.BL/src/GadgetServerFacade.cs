/*
 * Exposes server-side report queries (sales summaries, sales per management unit, branch
 * objectives) through the gadget facade. The constructor swaps in a ServerFacade built from the
 * user's ID and the company and branch IDs. Each report method passes its arguments unchanged to
 * that facade.
 */
using System;
using System.Collections.Generic;
using MileLio.Common.BL;
using MileLio.Commons;
using MileLio.Entities;
using MileLio.Commons.Utils;
using MileLio.Commons.Interfaces;
using MileLio.Server.BL.Model.ReportsDTO;

namespace MileLio.Server.BL
{
    public class GadgetServerFacade : GadgetCommonFacade
    {
        /// <summary>
        /// Uses an "as" cast, so it yields null if base.Facade holds another type; the report
        /// methods depend on the constructor having stored a ServerFacade.
        /// </summary>
        private ServerFacade Facade
        {
            get { return base.Facade as ServerFacade; }
        }

        public GadgetServerFacade(Usuario usuario, Empresa empresa, Sucursal sucursal)
            : base(usuario, sucursal, empresa, false, null)
        {
            // Runs after the base constructor, so this ServerFacade replaces whatever the base
            // assigned.
            base.Facade = new ServerFacade(usuario.ID, IDsHelper.IdOrNull(empresa), IDsHelper.IdOrNull(sucursal));      
        }

        public List<RptResumenVentas> GetResumenVentas(DateTime fechaDesde, DateTime? fechaHasta, Moneda moneda)
        {
            return Facade.GetResumenVentas(fechaDesde, fechaHasta, moneda);
        }

        public List<RptVentasPorAtributo> GetResumenVentasPorUnidadGestion(DateTime fechaDesde, EntityID<UnidadGestion> idUnidadGestionPadre, Moneda moneda)
        {
            return Facade.GetResumenVentasPorUnidadGestion(fechaDesde, idUnidadGestionPadre, moneda);
        }

        public List<RptObjetivoSucursal> GetObjetivosSucursales(string codigoObjetivo, string descripcionObjetivo, EntityID<Sucursal>[] sucursales, bool includeObjetivoDiario)
        {
            return Facade.GetObjetivosSucursales(codigoObjetivo, descripcionObjetivo, sucursales, includeObjetivoDiario);
        }
    }
}
