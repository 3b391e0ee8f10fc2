using System;
using System.Collections.Generic;
using System.Linq;
using MileLio.Commons.Utils;
using MileLio.Entities;
using MileLio.Server.BL.Model.ReportsDTO;

namespace MileLio.Common.BL
{
    /// <summary>
    /// Ubicaciones de los depósitos y objetivos de venta de las sucursales.
    /// </summary>
    public partial class SucursalCommonMgr
    {
        /// <summary>
        /// Las ubicaciones no borradas del depósito; con idsSKusToInclude (IDs de SKUEmpresa), sólo las que
        /// guardan alguno de esos SKUs.
        /// </summary>
        public List<DepositoUbicacion> GetAllDepositoUbicacionesActivas(long idDeposito, List<long> idsSKusToInclude)
        {
            var q = Context.EmptyDepositoUbicacionSet.Where(x => x.IDDeposito == idDeposito && !x.Borrado);
            if (idsSKusToInclude != null && idsSKusToInclude.Any())
            {
                var ubicacionesSKUs = Context.EmptySKUEmpresaUbicacionSet.Where(x => x.IDSKUEmpresa.HasValue && idsSKusToInclude.Contains(x.IDSKUEmpresa.Value));
                q = q.Where(x => ubicacionesSKUs.Any(u => u.IDUbicacion == x.IDDepositoUbicacion));
            }
            return q.OrderBy(x => x.CodigoBarras).ToList();
        }

        /// <summary>
        /// Los objetivos de la sucursal vigentes hoy; includeObjetivoDiario agrega lo que toca por día de venta.
        /// </summary>
        public List<RptObjetivoSucursal> GetObjetivosActualesSucursal(EntityID<Sucursal> sucursal, bool includeObjetivoDiario)
        {
            if (sucursal == null) throw new ArgumentNullException("sucursal");
            var hoy = DateTime.Today;
            return Context.EmptyObjetivoSucursalSet
                .Where(x => x.IDSucursal == sucursal.ID && x.VigenciaDesde <= hoy && x.VigenciaHasta >= hoy)
                .OrderBy(x => x.Codigo).ToList()
                .Select(x => new RptObjetivoSucursal
                {
                    IDSucursal = x.IDSucursal,
                    Codigo = x.Codigo,
                    Descripcion = x.Descripcion,
                    VigenciaDesde = x.VigenciaDesde,
                    VigenciaHasta = x.VigenciaHasta,
                    ObjetivoMonto = x.ObjetivoMonto,
                    ObjetivoUnidades = x.ObjetivoUnidades,
                    ObjetivoDiarioMonto = includeObjetivoDiario && x.CantidadDiasVenta > 0 ? x.ObjetivoMonto / x.CantidadDiasVenta : (decimal?)null,
                    ObjetivoDiarioUnidades = includeObjetivoDiario && x.CantidadDiasVenta > 0 ? x.ObjetivoUnidades / x.CantidadDiasVenta : (decimal?)null
                }).ToList();
        }

        /// <summary>
        /// Las descripciones distintas de los objetivos de sucursal, ordenadas.
        /// </summary>
        public List<string> GetNombresObjetivos()
        {
            return Context.EmptyObjetivoSucursalSet.Select(x => x.Descripcion).Distinct().OrderBy(x => x).ToList();
        }
    }
}
