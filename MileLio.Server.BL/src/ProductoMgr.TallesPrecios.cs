/*
 * Stages deletions of sizes and size ranges, refusing those still in use, stages price edits, and
 * reads the price lists offered when editing a product; saving is left to the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using MileLio.Commons.Exceptions;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;
using MileLio.Entities;
using MileLio.Server.BL.ParamObjects;
using MileLio.Common.BL.ParamObjects;

namespace MileLio.Server.BL
{
	internal partial class ProductoMgr : ServerBLManager
	{
		#region Metodos Internal

        /// <summary>
        /// Refused with an INFORMATION BusinessException while any SKU uses the size; otherwise the
        /// size is only marked deleted in the context.
        /// </summary>
        internal void DeleteTalle(Talle e)
        {
            if (Context.EmptySKUSet.Where((SKU x) => x.IDTalle == e.ID).Any())
                throw new BusinessException(ResourceHelper.GetExceptionMsg("CannotDeleteTalleWithSKUs")/*Cannot Delete Talle With SKUs*/, ExceptionType.INFORMATION);
            
            e.MarkAsDeleted();
            Context.ApplyChanges(e);
        }
        /// <summary>
        /// Same rule, for a size range still referenced by a product.
        /// </summary>
        internal void DeleteTalleriaProducto(TalleriaProducto e)
        {
            if (Context.EmptyProductoSet.Where((Producto x) => x.IDTalleria == e.ID).Any())
                throw new BusinessException(ResourceHelper.GetExceptionMsg("CannotDeleteTalleriaWithProducto")/*Cannot Delete Talleria With Productos*/, ExceptionType.INFORMATION);

            e.MarkAsDeleted();
            Context.ApplyChanges(e);
        }

        /// <summary>
        /// Existing own prices are loaded in one query. A change with ID 0 or less becomes a new
        /// price. An inherited price gets a new price of its own in the list instead of a change to
        /// the inherited row. Any other change updates the loaded row.
        /// </summary>
        internal void SaveEdicionPrecios(List<SKUPrecioEdit> changes)
        {
            List<long> preciosEditedIDs = changes.Where(x => x.IDPrecioSKU > 0 && !x.EsHeredado).Select(x => x.IDPrecioSKU).ToList();
            List<PrecioSKU> preciosEdited = Context.EmptyPrecioSKUSet.Where(x => preciosEditedIDs.Contains(x.IDPrecioSKU)).ToList();

            foreach (SKUPrecioEdit precio in changes)
            {
                PrecioSKU p;
                if (precio.IDPrecioSKU <= 0)
                {
                    p = new PrecioSKU()
                    {
                        IDListaPrecio = precio.IDListaPrecio,
                        IDSKUEmpresa = precio.IDSKUEmpresa,
                        Precio = precio.Precio
                    };
                    Context.ApplyChanges(p);
                }
                else
                {
                    if (precio.EsHeredado)
                    {
                        p = new PrecioSKU()
                        {
                            IDListaPrecio = precio.IDListaPrecio,
                            IDSKUEmpresa = precio.IDSKUEmpresa,
                            Precio = precio.Precio
                        };
                        Context.ApplyChanges(p);
                    }
                    else
                    {
                        p = preciosEdited.Where(x => x.IDPrecioSKU == precio.IDPrecioSKU).FirstOrDefault();
                        // A price ID that is not found, for example one removed in the meantime,
                        // is skipped silently.
                        if (p != null)
                        {
                            p.Precio = precio.Precio;
                            Context.ApplyChanges(p);
                        }
                    }
                }

            }
        }

		#endregion Metodos Internal

        /// <summary>
        /// Returns the lists with tTipoPrecios 0 whose season is active, limited to the manager's
        /// company when it has one.
        /// </summary>
        internal List<ListaPrecio> GetListasPreciosForProductoEdit()
        {
            if (this.Empresa != null)
                return Context.ListaPrecioSet.Where(x => x.IDEmpresa == this.Empresa.ID && x.tTipoPrecios == 0 && x.Temporada.Activo).ToList();
            else
                return Context.ListaPrecioSet.Where(x => x.tTipoPrecios == 0 && x.Temporada.Activo).ToList();
        }
	}

    #region AuxClasses

    namespace ParamObjects
    {
        public enum SKUNivelStockType
        {
            PUNTO_PEDIDO,
            MAX_STOCK,
            MIN_STOCK
        }
    }

    #endregion
}
