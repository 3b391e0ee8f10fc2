/*
 * Produces one report row per company, branch and currency from the matching invoices, then
 * optionally folds every row into a single target currency. GetResumenVentas first normalizes the
 * date bounds and the branch id and builds the filter. It then groups and sums in a single query
 * that runs at ToList. Only when a currency is passed does it convert the remaining rows through
 * ProductoCommonMgr and merge them by branch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MileLio.Entities;
using MileLio.Commons.Utils;
using MileLio.Server.BL.Model.ReportsDTO;

namespace MileLio.Common.BL
{
    public partial class FacturacionCommonMgr : BLManager
    {
        public List<RptResumenVentas> GetResumenVentas(List<long> idsEmpresa, DateTime fechaDesde, DateTime? fechaHasta,
            Moneda moneda, EntityID<Sucursal> sucursal = null)
        {
            if (idsEmpresa == null) throw new ArgumentNullException("idsEmpresa");
            
            fechaDesde = DateTimeUtil.GetDateFloor(fechaDesde);
            fechaHasta = DateTimeUtil.GetDateCeilingOrMaxDate(fechaHasta);
            // A value of -1 means no branch was chosen, and the filter below then accepts invoices
            // from every branch.
            var idSucursal = IDsHelper.GetIDOrMenos1IfNull(sucursal);

            var facItems = Context.EmptyFacturaSet.Where(f => f.FechaDocumento >= fechaDesde && f.FechaDocumento <= fechaHasta
                                        && idsEmpresa.Contains(f.IDEmpresa)
                                        && f.Suspendida == false
                                        && ((idSucursal == -1) || (f.IDSucursal == idSucursal)) //Valida que la factura sea de la sucursal si se selecciono una
                                        )
                                    .Select(f => f);


            var vtas = (from vtaSuc in facItems.GroupBy(f => new
                                            {
                                                EmpresaNombre = f.Sucursal.Empresa.Nombre,
                                                EmpresaID = f.Sucursal.IDEmpresa,
                                                SucursalNombre = f.Sucursal.Nombre,
                                                SucursalID = f.IDSucursal,
                                                SucursalCodigo = f.Sucursal.Codigo,
                                                MonedaNombre = f.Moneda.Nombre,
                                                MonedaSimbolo = f.Moneda.Simbolo,
                                                MonedaId = f.IDMoneda
                                            })




                        select new RptResumenVentas
                        {
                            EmpresaID = vtaSuc.Key.EmpresaID,
                            EmpresaNombre = vtaSuc.Key.EmpresaNombre,
                            SucursalNombre = vtaSuc.Key.SucursalNombre,
                            SucursalCodigo = vtaSuc.Key.SucursalCodigo,
                            SucursalID = vtaSuc.Key.SucursalID,

                            Importe = vtaSuc.Sum(f => f.TotalFinalIVAIncl * (f.TipoDocumento.TipoMovimientoCaja.tSigno == 0 ? 1 : -1)),
                            Unidades = vtaSuc.Sum(f => (long?)f.Lineas.Sum(x => x.Cantidad * (f.TipoDocumento.TipoMovimientoCaja.tSigno == 0 ? 1 : -1))) ?? 0,
                            MonedaNombre = vtaSuc.Key.MonedaNombre,
                            MonedaSimbolo = vtaSuc.Key.MonedaSimbolo,
                            MonedaID = (long)vtaSuc.Key.MonedaId

                        }
                ).ToList();

            // With no target currency, a branch that sold in two currencies keeps two separate
            // rows.
            if (moneda == null) return vtas;

            var pMgr = new ProductoCommonMgr(Context, CallerUser, Empresa, Sucursal);
            // Rows already in the target currency form the base list that the converted rows merge
            // into.
            List<RptResumenVentas> vtasConv = vtas.Where(v => v.MonedaID == moneda.ID).ToList();

            foreach (var rpt in vtas.Where(v => v.MonedaID != moneda.ID).ToList())
            {
                // Only the amount is converted, and the branch is passed along with the
                // currencies. Units stay as counted.
                decimal importe = pMgr.ConvertPrecio(rpt.Importe, new EntityID<Moneda>(rpt.MonedaID), moneda.GetEntityID(),
                    false, new EntityID<Sucursal>(rpt.SucursalID));

                // The match uses the branch alone. A row added to the base list on an earlier pass
                // can therefore absorb a later row from the same branch in a third currency.
                RptResumenVentas item = vtasConv.Where(v => v.SucursalID == rpt.SucursalID).FirstOrDefault();

                if (item != null)
                {
                    item.Importe += importe;
                    item.Unidades += rpt.Unidades;
                }
                else
                {
                    // The foreign row itself is added to the base list and relabeled in the target
                    // currency, keeping its units.
                    vtasConv.Add(rpt);
                    rpt.MonedaID = moneda.ID;
                    rpt.MonedaSimbolo = moneda.Simbolo;
                    rpt.MonedaNombre = moneda.Nombre;
                    rpt.Importe = importe;


                }
            }

            return vtasConv;
        }
    }
}
