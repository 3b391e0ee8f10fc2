/*
 * Totals sales per child management unit. All units are loaded into memory and each is mapped to
 * the child of the requested parent it descends from. Invoice lines are then summed in one
 * database query grouped by unit, currency and branch. The grouped rows are rolled up in memory to
 * their child, converted through ProductoCommonMgr when a currency is given, and merged per child
 * and currency.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MileLio.Commons.Utils;
using MileLio.Entities;
using MileLio.Server.BL.Model.ReportsDTO;

namespace MileLio.Common.BL
{
    public partial class FacturacionCommonMgr
    {
        /// <summary>
        /// Las ventas desde fechaDesde, de la empresa actual (o de todas), por cada unidad de gestión hija de
        /// idUnidadGestionPadre (sin padre: las de primer nivel), con sus descendientes; con signo según el tipo
        /// de documento y, si se da moneda, convertidas a ella.
        /// </summary>
        public List<RptVentasPorAtributo> GetResumenVentasPorUnidadGestion(DateTime fechaDesde, EntityID<UnidadGestion> idUnidadGestionPadre, Moneda moneda)
        {
            fechaDesde = DateTimeUtil.GetDateFloor(fechaDesde);
            long? idPadre = idUnidadGestionPadre == null ? (long?)null : idUnidadGestionPadre.ID;
            // -1 when no company is current, and the filter then accepts every company.
            var idEmpresa = IDsHelper.IdOrMenos1IfNull(Empresa);

            var ugs = Context.EmptyUnidadGestionSet.ToList();
            // La hija del padre de la que desciende cada unidad de gestión (las que no descienden del padre no están).
            var hijaDe = new Dictionary<long, UnidadGestion>();
            // Each unit climbs its ancestors until one has idPadre as its parent. With parent A
            // and chain A→B→C, both B and C map to B, while A itself is left out.
            foreach (var ug in ugs)
                for (var u = ug; u != null; u = u.UnidadGestionPadre)
                    if (u.IDUnidadGestionPadre == idPadre) { hijaDe[ug.IDUnidadGestion] = u; break; }

            // Grouping also by branch lets each converted amount pass its branch. The query runs
            // at ToList.
            var vtas = Context.EmptyFacturaSet
                .Where(f => f.FechaDocumento >= fechaDesde && f.Suspendida == false && (idEmpresa == -1 || f.IDEmpresa == idEmpresa))
                .SelectMany(f => f.Lineas.Select(l => new
                {
                    IDUnidadGestion = l.SKUEmpresa.SKU.Producto.IDUnidadGestion,
                    f.IDMoneda,
                    f.IDSucursal,
                    Signo = f.TipoDocumento.TipoMovimientoCaja.tSigno == 0 ? 1 : -1,
                    l.TotalLinea,
                    l.Cantidad
                }))
                .GroupBy(x => new { x.IDUnidadGestion, x.IDMoneda, x.IDSucursal })
                .Select(g => new
                {
                    g.Key.IDUnidadGestion,
                    g.Key.IDMoneda,
                    g.Key.IDSucursal,
                    Importe = g.Sum(x => x.TotalLinea * x.Signo),
                    Unidades = g.Sum(x => x.Cantidad * x.Signo)
                }).ToList();

            var monedas = Context.EmptyMonedaSet.ToList();
            var pMgr = new ProductoCommonMgr(Context, CallerUser, Empresa, Sucursal);
            var res = new List<RptVentasPorAtributo>();
            // Sales of units outside the requested parent's subtree are dropped.
            foreach (var v in vtas.Where(x => hijaDe.ContainsKey(x.IDUnidadGestion)))
            {
                var ug = hijaDe[v.IDUnidadGestion];
                long idMoneda = moneda == null ? (long)v.IDMoneda : moneda.ID;
                // Only rows in a currency other than the target are converted. Units are never
                // converted.
                decimal importe = moneda == null || v.IDMoneda == moneda.ID ? v.Importe
                    : pMgr.ConvertPrecio(v.Importe, new EntityID<Moneda>((long)v.IDMoneda), moneda.GetEntityID(), false, new EntityID<Sucursal>(v.IDSucursal));
                // Rows merge by child and currency, so without a target currency a child gets one
                // row per currency sold.
                var item = res.FirstOrDefault(x => x.IDAtributo == ug.IDUnidadGestion && x.MonedaID == idMoneda);
                if (item == null)
                    res.Add(item = new RptVentasPorAtributo
                    {
                        IDAtributo = ug.IDUnidadGestion, AtributoCodigo = ug.Codigo, AtributoNombre = ug.Nombre,
                        MonedaID = idMoneda, MonedaSimbolo = monedas.First(m => m.IDMoneda == idMoneda).Simbolo
                    });
                item.Importe += importe;
                item.Unidades += v.Unidades;
            }
            // Results are ordered by the child's code.
            return res.OrderBy(x => x.AtributoCodigo).ToList();
        }
    }
}
