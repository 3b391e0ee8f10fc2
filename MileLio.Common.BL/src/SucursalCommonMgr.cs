/*
 * Builds one store query over the Sucursal set from the filters that are given, runs it ordered by
 * name and turns each row into a SucursalSelectionData. Filters left null or blank add no
 * condition.
 */
using System.Collections.Generic;
using System.Linq;
using MileLio.Commons.Utils;
using MileLio.Entities;

namespace MileLio.Common.BL
{
    /// <summary>
    /// Búsqueda de sucursales.
    /// </summary>
    public partial class SucursalCommonMgr : BLManager
    {
        public SucursalCommonMgr(MileLioEntities context, Usuario callerUser, Empresa empresa, Sucursal sucursal)
            : base(context, callerUser, empresa, sucursal)
        {
        }

        public List<SucursalSelectionData> SearchSucursales(EntityID<Sucursal> id, string codigo, string nombre, TipoSucursal? tipo, GrupoSucursales grupo, bool incluirImagenes, bool incluirBorrados)
        {
            var set = Context.CreateObjectSet<Sucursal>("SucursalSet");
            // Include loads each sucursal's Imagen in the same query; otherwise the image is not
            // fetched here.
            IQueryable<Sucursal> q = incluirImagenes ? set.Include("Imagen") : set;
            if (!incluirBorrados) q = q.Where(x => !x.Borrado);
            // With no current Empresa, the search spans every company.
            if (Empresa != null) q = q.Where(x => x.IDEmpresa == Empresa.IDEmpresa);
            if (id != null) q = q.Where(x => x.IDSucursal == id.ID);
            if (!StringUtils.IsNullOrWhiteSpace(codigo)) q = q.Where(x => x.Codigo.StartsWith(codigo));
            if (!StringUtils.IsNullOrWhiteSpace(nombre)) q = q.Where(x => x.Nombre.Contains(nombre));
            if (tipo.HasValue)
            {
                // The enum is cast to a local int, so the predicate compares it straight with the
                // int column tTipoSucursal.
                var t = (int)tipo.Value;
                q = q.Where(x => x.tTipoSucursal == t);
            }
            if (grupo != null) q = q.Where(x => x.GruposSucursales.Any(g => g.IDGrupoSucursales == grupo.IDGrupoSucursales));
            // ToList runs the query first, and the conversion to selection data then happens in
            // memory, row by row, keeping the name order.
            return q.OrderBy(x => x.Nombre).ToList().Select(x => (SucursalSelectionData)new SucursalSelectionData().CreateSelectionDataFromEntity(x)).ToList();
        }
    }
}
