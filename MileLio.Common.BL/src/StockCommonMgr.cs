/*
 * Entry points for stock queries by product, by storage location and by product-company record.
 * The product call finds the current company's SKUEmpresa IDs for the given products, loads their
 * selection data through ProductoCommonMgr and hands it to the selection-based
 * GetConsultaStockSKUsEmpresa overload. The product-company call first decides which branches to
 * query and then goes through the product call. The location call reads stored quantities directly
 * from the SKU-location rows.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using MileLio.Common.BL.Model;
using MileLio.Entities;
using MileLio.Common.BL;

#endregion

namespace MileLio.Common.BL
{
    #region StockCommonMgr
    public partial class StockCommonMgr : BLManager
    {
        public List<ConsultaStock> GetConsultaStockSKUsEmpresa(List<long> idsProductos, List<long> idsSucursales, bool calcularStockTeorico)
        {
            // Only SKUs of the current company whose product is in idsProductos are taken.
            var idsSKUEmpresa = Context.EmptySKUEmpresaSet.Where(x => 
                x.IDEmpresa == Empresa.ID && idsProductos.Contains(x.SKU.IDProducto)
            ).Select(x => x.IDSKUEmpresa).ToList();

            List<SKUEmpresaSelectionData> sKUsEmpresaSelection;
            // When no SKU matches, an empty selection goes to the overload and the
            // ProductoCommonMgr lookup is skipped.
            if (idsSKUEmpresa.Any())
            {
                ProductoCommonMgr _productoMgr = new ProductoCommonMgr(Context, CallerUser, Empresa, Sucursal);
                var param = new MileLio.Common.BL.ParamObjects.ProductoFilterParam(idsSKUEmpresa);

                sKUsEmpresaSelection = _productoMgr.GetSKUsEmpresaByFilter(null, null, true, false, param, null);
            }
            else sKUsEmpresaSelection = new List<SKUEmpresaSelectionData>();

            return GetConsultaStockSKUsEmpresa(sKUsEmpresaSelection, idsSucursales, calcularStockTeorico, false);
        }

        public List<ConsultaStock> GetConsultaStockSKUEmpresaEnUbicacion(List<SKUEmpresaSelectionData> sKUsEmpresaSelection, long idDepositoUbicacion)
        {
            var res = new List<ConsultaStock>();

            // Single throws unless exactly one location has this ID; Deposito and its Sucursal are
            // included because every row reads them.
            var depositoUbic = Context.EmptyDepositoUbicacionSet.Include(x => x.Deposito.Sucursal).Single(
                x => x.IDDepositoUbicacion == idDepositoUbicacion);
            // The results of these calls are discarded; they only load the whole sets into the
            // context.
            Context.EmptyDepositoPasilloSet.ToList();
            Context.EmptyDepositoEstanteriaSet.ToList();
            Context.EmptyDepositoEstanteSet.ToList();
            Context.EmptyUnidadSet.ToList();
            Context.EmptyEmpresaSet.ToList();

            var skuEmpresaUbicaciones = Context.EmptySKUEmpresaUbicacionSet.Where(x=> 
                    x.IDUbicacion == idDepositoUbicacion).ToList();

            foreach (var skuEmpresaSel in sKUsEmpresaSelection)
            {
                // Rows are matched on the selection's IDSKU; the first match gives the quantity,
                // and a SKU with no row gets 0.
                var hStockDeposito = skuEmpresaUbicaciones.Where(x => 
                        x.SKUEmpresa.IDSKUEmpresa == skuEmpresaSel.IDSKU).FirstOrDefault();

                res.Add(new ConsultaStock
                    {
                        SKUEmpresaData =  skuEmpresaSel,
                        Deposito = depositoUbic.Deposito,
                        Ubicacion = depositoUbic,
                        Sucursal = depositoUbic.Deposito.Sucursal,

                        CantDeposito = hStockDeposito != null ? hStockDeposito.Cantidad : 0
                    });
            }
            
            return res;
        }

        public List<ConsultaStock> GetConsultaStockProducto(long idProductoEmpresa, bool calcularStockTeorico)
        {
            // The company's branches are included because they become the query scope when no
            // current branch is set.
            var productoEmpresa = new GenericCommonMgr(Context, CallerUser, Empresa, Sucursal)
                .GetObjectByID<ProductoEmpresa>(idProductoEmpresa, true, x => x.Empresa.Sucursales);

            var res = new List<ConsultaStock>();

            var idsSucursales = new List<long>();

            // With a current branch only that branch is queried; otherwise every branch of the
            // product's company is.
            if (Sucursal != null) idsSucursales.Add(Sucursal.IDSucursal);
            else idsSucursales.AddRange(productoEmpresa.Empresa.Sucursales.Select(x => x.IDSucursal));

            res = GetConsultaStockSKUsEmpresa(new List<long>{ productoEmpresa.Producto.ID }, idsSucursales, calcularStockTeorico);

            return res;
        }

    #endregion
    }
}
