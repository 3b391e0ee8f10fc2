/*
 * Produces per-salesperson sales totals for the current company from a start date, optionally
 * limited to the current branch. A single Entity Framework query groups the non-suspended
 * documents by currency and seller and sums signed amounts and units. The result is then
 * materialized. Local-currency groups become report rows directly, and every other currency group
 * is converted through ProductoCommonMgr and then merged into the row with the same seller name and user or
 * appended as a new row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MileLio.Entities;
using MileLio.Commons.Utils;
using MileLio.Server.BL.Model.ReportsDTO;
using System.Data.Entity.Core.Objects;
using MileLio.Commons.Interfaces;
using MileLio.Commons;
using MileLio.Commons.Exceptions;

namespace MileLio.Common.BL
{
    public partial class FacturacionCommonMgr : BLManager
    {
        /// <summary>
        /// Returns one row per seller name and user, with every amount expressed in the company's local
        /// currency, even when the seller sold in several currencies.
        /// </summary>
        internal List<RptVentasEmpleado> GetVentasEmpleados(DateTime fechaDesde)
        {
            // When idSucursal is -1, the branch condition in the query is true for every document,
            // so all branches are included.
            long idSucursal = IDsHelper.IdOrMenos1IfNull(Sucursal);

            fechaDesde = DateTimeUtil.GetDateFloor(fechaDesde);

            // The currency is part of the group key, so one seller yields one group per currency
            // and amounts are only summed within a currency. Each document counts as +1 when
            // tSigno is 0 and -1 otherwise: an invoice of 100 with tSigno 0 and a document of 30
            // with another sign net to 70. Units use Lines.Any() so a document without lines adds
            // 0 instead of an empty Sum. ToList makes everything after this run in memory.
            var query1 = Context.EmptyFacturaSet
                .Where(f => 
                    f.FechaDocumento >= fechaDesde &&
                    f.IDEmpresa == Empresa.ID &&
                    f.Suspendida == false &&
                    (idSucursal == -1 || f.IDSucursal == idSucursal)
                ).GroupBy(f => new
                    {
                        // no se porque esto fallaba en tiempo de ejecucion si no se le pone un convert
                        // Unable to cast the type 'System.Int64' to type 'System.Object'. LINQ to Entities only supports casting Entity Data Model primitive types.
                        Moneda = (long)f.IDMoneda,
                        NombreUsuario = f.Vendedor.NombreUsuario,
                        Nombre = f.Vendedor.Empleado.Nombre,
                        Apellido = f.Vendedor.Empleado.Apellido,
                        NumeroEmpleado = f.Vendedor.Empleado.NumeroEmpleado
                    }
                ).Select(vtaSuc => new
                    {
                        NombreEmpleado = vtaSuc.Key.Nombre,
                        ApellidoEmpleado = vtaSuc.Key.Apellido,
                        NombreUsuarioEmpleado = vtaSuc.Key.NombreUsuario,
                        NumeroEmpleado = vtaSuc.Key.NumeroEmpleado,
                        VentaMonto = vtaSuc.Sum(f => f.TotalFinalIVAIncl 
                                                        * (f.TipoDocumento.TipoMovimientoCaja.tSigno == 0 ? 1 : -1)),
                        VentaMontoSinIVA = vtaSuc.Sum(f => (f.TotalFinalIVAIncl - f.TotalImpuestos) 
                                                        * (f.TipoDocumento.TipoMovimientoCaja.tSigno == 0 ? 1 : -1)),
                        VentaUnidades = vtaSuc.Sum(f => f.Lineas.Any()
                                            ? f.Lineas.Sum(x => x.Cantidad 
                                                                    * (f.TipoDocumento.TipoMovimientoCaja.tSigno == 0 ? 1 : -1))
                                            : 0),
                        Moneda = vtaSuc.Key.Moneda           
                    }
                ).ToList();

            // Shares this manager's context, user, company and branch, and is used here only for
            // currency conversion.
            ProductoCommonMgr pMgr = new ProductoCommonMgr(Context, CallerUser, Empresa, Sucursal);

            decimal montoVentaTmp, montoVentaSinIVATmp;
            // Local-currency groups need no conversion and seed the result list; the loop below
            // changes these same objects in place.
            var res = query1.Where(x => x.Moneda == Empresa.IDMonedaLocal).Select(x => new RptVentasEmpleado
            {
                NombreApellidoEmpleado = x.NombreEmpleado + " " + x.ApellidoEmpleado,
                NombreUsuarioEmpleado = x.NombreUsuarioEmpleado,
                NumeroEmpleado = x.NumeroEmpleado,
                VentaMonto = x.VentaMonto,
                VentaMontoSinIVA = x.VentaMontoSinIVA,
                VentaUnidades = (long)x.VentaUnidades
            }).ToList();

            // Each foreign-currency group has both amounts converted to the local currency, while
            // units are added unconverted because they are quantities.
            foreach (var rpt in query1.Where(x => !x.Moneda.Equals(Empresa.IDMonedaLocal)).ToList())
            {
                montoVentaTmp = pMgr.ConvertPrecio(rpt.VentaMonto, new EntityID<Moneda>(rpt.Moneda), new EntityID<Moneda>((long)Empresa.IDMonedaLocal), false, null);
                montoVentaSinIVATmp = pMgr.ConvertPrecio(rpt.VentaMontoSinIVA, new EntityID<Moneda>(rpt.Moneda), new EntityID<Moneda>((long)Empresa.IDMonedaLocal), false, null);

                // Rows are matched by the concatenated full name and the user name. For example, 500 in local
                // currency plus a foreign group that converts to 200 gives 700 in the same row.
                RptVentasEmpleado vtEmpelado = res.Where(x => x.NombreApellidoEmpleado == (rpt.NombreEmpleado + " " + rpt.ApellidoEmpleado)
                                                             && x.NombreUsuarioEmpleado == rpt.NombreUsuarioEmpleado).FirstOrDefault();

                if (vtEmpelado != null)
                {
                    vtEmpelado.VentaMonto += montoVentaTmp;
                    vtEmpelado.VentaMontoSinIVA += montoVentaSinIVATmp;
                    vtEmpelado.VentaUnidades += (long)rpt.VentaUnidades;
                }
                else
                {
                    // A seller who sold only in foreign currencies gets a new row here.
                    res.Add(new RptVentasEmpleado()
                    {
                        NombreApellidoEmpleado = rpt.NombreEmpleado + " " + rpt.ApellidoEmpleado,
                        NombreUsuarioEmpleado = rpt.NombreUsuarioEmpleado,
                        NumeroEmpleado = rpt.NumeroEmpleado,
                        VentaUnidades = (long)rpt.VentaUnidades,
                        VentaMonto = montoVentaTmp,
                        VentaMontoSinIVA = montoVentaSinIVATmp
                    });
                }
            }

            // Local-currency rows come first, then any rows appended for foreign-only sellers.
            return res;
        }
    }
}
