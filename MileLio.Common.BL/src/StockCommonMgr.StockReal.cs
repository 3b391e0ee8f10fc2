/*
 * Computes stock quantities of SKUs in one deposit as of a given date, by one of two routes. The
 * closing route starts from the last stock closing before the date and adds the signed movements
 * between the closing and the date. The other route takes the current stock and subtracts the
 * signed movements recorded after the date. Results live in a list seeded with the requested SKUs
 * and in a dictionary keyed by SKUEmpresa ID that holds the same objects, so updates made through
 * FindConsultaStockDeposito show up in the list. A branch-keyed variant of that lookup helper is
 * also here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MileLio.Entities;
using MileLio.Commons.Properties;
using MileLio.Commons.Utils;
using System.Data;
using System.Data.Entity.Core.Objects;
using MileLio.Common.BL.Model;
using System.Linq.Expressions;

namespace MileLio.Common.BL
{
    public partial class StockCommonMgr : BLManager
    {
        /// <summary>
        /// A null skusEmpresaSel means no SKU restriction on the deposit's data, while an empty
        /// list returns an empty result at once. With a selection, each selected SKU starts with a
        /// 0 row that the later steps overwrite.
        /// </summary>
        public List<ConsultaStock> GetStocksRealAFecha(List<SKUEmpresaSelectionData> skusEmpresaSel, EntityID<Deposito> idDeposito, DateTime fecha, bool fromCierreStock, bool ignoreStockZero = false)
        {
            List<ConsultaStock> retorno = new List<ConsultaStock>();
            if (skusEmpresaSel != null && !skusEmpresaSel.Any())
            {
                return new List<ConsultaStock>();
            }
            Dictionary<long, List<ConsultaStock>> retornoTable;
            List<long> idsSKUsEmpresa;

            Deposito deposito = Context.EmptyDepositoSet
                    .Include(x => x.Sucursal)
                    .SingleOrDefault(x => x.IDDeposito == idDeposito.ID);
            // The deposit is loaded with its Sucursal because every created row copies it; an
            // unknown deposit ID throws.
            if (deposito == null)
                throw new ArgumentNullException("deposito");

            // 1900-01-01 is the lower bound used when no closing exists, so every movement up to
            // the date is summed starting from zero.
            DateTime fechaCierre = new DateTime(1900, 1, 1);
            retornoTable = new Dictionary<long, List<ConsultaStock>>();
            if (skusEmpresaSel != null)
            {
                foreach (SKUEmpresaSelectionData skuEmpresaSel in skusEmpresaSel)
                {
                    retorno.Add(new ConsultaStock() { SKUEmpresaData = skuEmpresaSel, Sucursal = deposito.Sucursal, Deposito = deposito, CantDeposito = 0 });
                }

                // The table holds the same ConsultaStock objects as retorno, so setting
                // CantDeposito through the table updates the returned rows.
                foreach (ConsultaStock consStock in retorno)
                {
                    if (retornoTable.ContainsKey(consStock.SKUEmpresaData.ID))
                        retornoTable[consStock.SKUEmpresaData.ID].Add(consStock);
                    else
                        retornoTable.Add(consStock.SKUEmpresaData.ID, new List<ConsultaStock>() { consStock });
                }
            }
            idsSKUsEmpresa = skusEmpresaSel == null ? null : skusEmpresaSel.Select(x => x.ID).ToList();
            // Selections of up to ContainsQueryMax IDs are filtered in the database with Contains.
            // Larger ones load the grouped movements of the whole deposit and filter them with an
            // in-memory join, which keeps the generated IN list within the configured size.
            bool useWhere = idsSKUsEmpresa != null && idsSKUsEmpresa.Count <= int.Parse(PropertiesManager.GetStaticApplicationProperty("ContainsQueryMax"));
       
            if (fromCierreStock)
            {
                // Se ejecuta la consulta del stock cierre mas 
                // cercano a la fecha ingresada
                StockCierre stCierre = this.GetUltimoCierreStockAnteriorAFecha(deposito.IDDeposito, fecha, true);

                if (stCierre != null)
                    fechaCierre = stCierre.FechaCierre;

                //  consulto movimientos en stock entre la fecha de cierre
                //  y la fecha ingresada
                var movimientosQuery = (from mov in Context.MovimientoStockSet
                                    where mov.Fecha > fechaCierre
                                       && mov.Fecha <= fecha
                                       && mov.Ubicacion.IDDeposito == idDeposito.ID
                                    group mov by new { mov.IDSKUEmpresa, Signo = mov.TipoMovimiento.tSigno } into MovSigno
                                    select new { MovSigno.Key.IDSKUEmpresa, MovSigno.Key.Signo, Cantidad = MovSigno.Sum(x => x.Cantidad) }
                                    into MovSignoCantidad
                                    where MovSignoCantidad.Cantidad != 0
                                    select MovSignoCantidad);

                if (idsSKUsEmpresa != null && idsSKUsEmpresa.Any() && useWhere)
                    movimientosQuery = movimientosQuery.Where(mov => idsSKUsEmpresa.Contains(mov.IDSKUEmpresa));

                var movimientos = movimientosQuery.ToList();

                if (idsSKUsEmpresa != null && idsSKUsEmpresa.Any() && !useWhere)
                {
                    movimientos = (
                        from m in movimientos
                        join o in idsSKUsEmpresa on m.IDSKUEmpresa equals o
                        select m).ToList();
                }

                //  calculo las cantidades de dichos movimientos por SKU empresa
                var movCantSKUSigno = (from p in movimientos
                                       group p by p.IDSKUEmpresa into grpSKU
                                       select new
                                       {
                                           IDSKUEmpresa = grpSKU.Key,
                                           CantidadConSigno = grpSKU.Sum(y => y.Cantidad * (y.Signo == (int)TipoMovimientoStock.Signo.Positivo ? 1 : -1))
                                       }).ToList();

                // Each SKU's net is its positive sums minus the rest: +8 in and 3 out give 5. With
                // a closing quantity of 20 the result is 20 + 5 = 25; a SKU absent from the
                // closing starts from 0 and gets 5.
                foreach (var sSC in movCantSKUSigno)
                {
                    double cantInicial = 0;

                    if (stCierre != null)
                    {
                        StockCierreSKU stCierreSKU = stCierre.SKUs.Where(x => x.IDSKUEmpresa == sSC.IDSKUEmpresa).FirstOrDefault();
                        if (stCierreSKU != null)
                            cantInicial = stCierreSKU.Cantidad;
                    }

                    // The row is created if missing, so a SKU that moved but was not seeded still
                    // gets a table entry.
                    ConsultaStock stockDeposito = FindConsultaStockDeposito(retornoTable, sSC.IDSKUEmpresa, deposito, true);
                    stockDeposito.CantDeposito = cantInicial + sSC.CantidadConSigno;
                }

                // Closing SKUs without movements take their closing quantity unchanged; SKUs that
                // moved were already set above to closing plus net.
                if (stCierre != null)
                {
                    // completo la lista de salida con aquellos skus empresa
                    // de los cuales no hubo movimientos
                    stCierre.SKUs
                        .Where(stSKU => movCantSKUSigno.Count(m => m.IDSKUEmpresa == stSKU.IDSKUEmpresa) == 0)
                        .ToList()
                        .ForEach(stSKU =>
                        {
                            // Lo tengo que buscar por las dudas ya que pasó lo mismo que con los stocks en cero
                            ConsultaStock stockDeposito = FindConsultaStockDeposito(retornoTable, stSKU.IDSKUEmpresa, deposito, true);
                            stockDeposito.CantDeposito = stSKU.Cantidad;
                        });
                }

                if (ignoreStockZero)
                {
                    // Only the first row of each SKU is checked, and SKUs at zero are removed from
                    // both the table and the returned list.
                    List<long> idsSkuEmpresaStockZero = retornoTable.Values.Where(x => x.First().CantDeposito == 0)
                        .Select(x => x.First().IDSkuEmpresa)
                        .ToList();
                    idsSkuEmpresaStockZero.ForEach(x =>
                        {
                            retornoTable.Remove(x);
                            retorno.RemoveAll(y => y.IDSkuEmpresa == x);
                        });
                }
            }
            else
            {
                //  Este método sólo tiene en cuenta el stock actual y los movimientos no confirmados hacia atrás
                List<ConsultaStock> conStocks = GetConsultaStockSKUEmpresaEnDeposito(skusEmpresaSel, deposito.ID, false, ignoreStockZero);
                // Current deposit stock, with ignoreStockZero passed through, overwrites the
                // seeded rows before later movements are undone.
                foreach (ConsultaStock consStock in conStocks)
                {
                    ConsultaStock stockDeposito = FindConsultaStockDeposito(retornoTable, consStock.IDSkuEmpresa, deposito, true);
                    stockDeposito.CantDeposito = consStock.CantDeposito;
                }

                // Movements strictly after the date are undone from the current stock: a current
                // 10 with +5 in and 2 out afterwards gives 10 - (5 - 2) = 7.
                IQueryable<MovimientoStock> movsStock = Context.MovimientoStockSet
                                                                .Where(mov => mov.Fecha > fecha
                                                                          && mov.Ubicacion.IDDeposito == idDeposito.ID);

                var movsStockGroupQuery = (from mov in movsStock
                                           group mov by new { mov.IDSKUEmpresa, Signo = mov.TipoMovimiento.tSigno } into MovSigno
                                           select new { MovSigno.Key.IDSKUEmpresa, MovSigno.Key.Signo, Cantidad = MovSigno.Sum(x => x.Cantidad) });

                // Same database-or-memory filtering choice as in the closing route; here groups
                // summing to 0 are kept, and they subtract nothing.
                if (idsSKUsEmpresa != null && idsSKUsEmpresa.Any() && useWhere)
                    movsStockGroupQuery = movsStockGroupQuery.Where(mov => idsSKUsEmpresa.Contains(mov.IDSKUEmpresa));

                var movsStockGroup = movsStockGroupQuery.ToList();

                if (idsSKUsEmpresa != null && idsSKUsEmpresa.Any() && !useWhere)
                {
                    movsStockGroup = (
                        from m in movsStockGroup
                        join o in idsSKUsEmpresa on m.IDSKUEmpresa equals o
                        select m).ToList();
                }

                var movCantSKUSigno = (from p in movsStockGroup
                                       group p by p.IDSKUEmpresa into grpSKU
                                       select new
                                       {
                                           IDSKUEmpresa = grpSKU.Key,
                                           CantidadConSigno = grpSKU.Sum(y => y.Cantidad * (y.Signo == (int)TipoMovimientoStock.Signo.Positivo ? 1 : -1))
                                       }).ToList();
                foreach (var sSC in movCantSKUSigno)
                {
                    // A created row starts at 0, so a SKU with later movements but no current
                    // stock row ends at minus its net, e.g. 0 - 3 = -3.
                    FindConsultaStockDeposito(retornoTable, sSC.IDSKUEmpresa, deposito, true).CantDeposito -= sSC.CantidadConSigno;
                }
            }
            // The list is empty here when no selection was given, since nothing was seeded; the
            // result is then built from the first row of each table entry.
            if (retorno.IsEmpty())
            {
                // Quedó algun elemento en el table que no estaba en la lista original
                retornoTable.ToList().ForEach(par => retorno.Add(par.Value.First()));
            }

            return retorno;
        }

        /// <summary>
        /// Follows the same lookup-or-create pattern as FindConsultaStockDeposito but matches on
        /// IDSucursal; created rows carry only the branch and SKU IDs.
        /// </summary>
        private ConsultaStock FindConsultaStockSucursal(Dictionary<long, List<ConsultaStock>> table, long idSkuEmpresa, long idSucursal, bool createIfNull)
        {
            if (table.ContainsKey(idSkuEmpresa))
            {
                ConsultaStock result = table[idSkuEmpresa].Where(x => x.IDSucursal == idSucursal).FirstOrDefault();
                if (result == null && createIfNull)
                {
                    ConsultaStock cStock = new ConsultaStock() { IDSucursal = idSucursal, IDSkuEmpresa = idSkuEmpresa };
                    table[idSkuEmpresa].Add(cStock);
                    return cStock;
                }
                return result;
            }
            else
            {
                if (createIfNull)
                {
                    ConsultaStock cStock = new ConsultaStock() { IDSucursal = idSucursal, IDSkuEmpresa = idSkuEmpresa };
                    table.Add(idSkuEmpresa, new List<ConsultaStock>() { cStock });
                    return cStock;
                }
                return null;
            }
        }
    }
}
