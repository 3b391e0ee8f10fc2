/*
 * Saves orders and their partial deliveries: it validates dates and supplier document numbers,
 * then records stock movements for what was received or for changes in received quantity.
 * SaveOrden and SaveOrdenEntregaParcial both first recompute the order's Finalizada flag through
 * CheckIfOrdenFinalizada. Both then look up the movement type by
 * TipoMovStockRecepcionEntregaParcialCode and end by calling Context.ApplyChanges on the edited
 * entity. Callers pass the original entity, and for orders the lists of deleted items, so each
 * movement carries only the change in quantity.
 */
using System;
using System.Linq;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Properties;
using MileLio.Commons.Utils;
using MileLio.Entities;

namespace MileLio.Common.BL
{
    public partial class StockCommonMgr : BLManager
    {
        #region Orden

        public void SaveOrden(Orden orden, bool esRemitoIngreso, Orden ordenOriginal, OrdenCloneReturn ordenOriginalChanges)
        {
            // The flag is set before any validation, so the in-memory order is already changed
            // even if a check below throws.
            orden.Finalizada = CheckIfOrdenFinalizada(orden);

            if (orden.EntregasParciales.Any(x => !x.FechaRecepcionReal.HasValue))
                throw new BusinessException(Messages.SaveOrdenEntrega_FechaRecepcionRealEmpty);

            // Only a date strictly earlier than the document date is rejected; an equal date
            // passes.
            if (orden.EntregasParciales.Any(x => x.FechaEstimada < orden.FechaDoc))
                throw new BusinessException(Messages.SaveOrdenEntrega_FechaEstimadaEntregaMenorQueFechaDoc);

            if (esRemitoIngreso)
            {
                // This case throws ArgumentNullException with the property name, unlike the
                // BusinessException validations around it.
                if (orden.NroOrdenProveedor.IsNullOrWhiteSpace())
                    throw new ArgumentNullException("NroOrdenProveedor");

                var idProv = orden.GetReferenceEntityID(x => x.Proveedor);
                // The duplicate check covers only this supplier and ignores letter case. Excluding
                // the order's own ID after AsEnumerable keeps an existing order from matching
                // itself.
                var ordenEncontrada = Context.EmptyOrdenSet
                    .Include(x => x.Proveedor)
                    .Where(x => x.IDProveedor == idProv.ID && x.NroOrdenProveedor.ToUpper() == orden.NroOrdenProveedor.ToUpper())
                    .AsEnumerable()
                    .FirstOrDefault(x => x.ID != orden.ID);


                if (ordenEncontrada != null)
                    throw new BusinessException(Messages.Orden_YaExisteNumeroRemitoIngreso.FormatString(orden.NroOrdenProveedor, ordenEncontrada.Proveedor.Nombre), ExceptionType.Validate);
            }

            // First throws if no movement type has this code.
            long idtipoMovStockRecepcionEntrega =
                Context.EmptyTipoMovimientoStockSet
                    .Where(x => x.Codigo == TipoMovStockRecepcionEntregaParcialCode)
                    .Select(x => x.IDTipoMovimientoStock)
                    .First();

            if (esRemitoIngreso)
            {
                //Insert de una orden sería esRemitoIngreso=true y ID_ORDEN=0
                if (orden.IsNewEntity())
                {
                    // A new remito turns each delivered SKU quantity into a movement; the helper
                    // skips zero quantities.
                    foreach (var entrega in orden.EntregasParciales)
                        foreach (var entregaSku in entrega.SKUs)
                            CreateMovimientoStockForOrdenEntregaParcialSKU(idtipoMovStockRecepcionEntrega, entrega, entregaSku, entregaSku.CantEntregada);
                }
                else
                {
                    //Solo hay una entrega, pero necesitamos primero el original para luego recorrerlo.
                    var entrega = orden.EntregasParciales.First();
                    // First throws if the edited delivery has no counterpart with the same ID in
                    // the original order.
                    var entregaOriginal = ordenOriginal.EntregasParciales.Where(x => x.ID == entrega.ID).First();
                    foreach (var entregaSku in entrega.SKUs)
                    {
                        if (entregaSku.IsNewEntity())
                        {
                            CreateMovimientoStockForOrdenEntregaParcialSKU(idtipoMovStockRecepcionEntrega, entrega, entregaSku, entregaSku.CantEntregada);
                        }
                        else
                        {
                            var cantNueva = entregaSku.CantEntregada;
                            var cantAnterior = entregaOriginal.SKUs.Where(x => x.ID == entregaSku.ID).First().CantEntregada;

                            // If the original had 10 and the new quantity is 7, resta is -3 and a
                            // movement of -3 is recorded.
                            var resta = cantNueva - cantAnterior;
                            if (resta != 0)
                            {
                                CreateMovimientoStockForOrdenEntregaParcialSKU(idtipoMovStockRecepcionEntrega, entrega, entregaSku, resta);
                            }
                        }
                    }

                    //Si se borra un SKU de una entrega, se tiene que generar el movimiento de stock pertinente.
                    foreach (var skuBorrado in ordenOriginalChanges.EntregaSKUsBorrados)
                        CreateMovimientoStockForOrdenEntregaParcialSKU(idtipoMovStockRecepcionEntrega, entrega, skuBorrado, -skuBorrado.CantEntregada);
                }
            }
            else //orden de recepcion de OC
            {
                //Primero se borran los movimientos de las entregas parciales borradas
                if (!orden.IsNewEntity())
                {
                    // Movements of deleted deliveries are kept but unlinked. StartTracking is
                    // called before IDEntregaParcial is cleared so that ApplyChanges records the
                    // edit.
                    foreach (var entregaBorrada in ordenOriginalChanges.EntregasBorradas)
                    {
                        Context.EmptyMovimientoStockSet.Where(x => x.IDEntregaParcial == entregaBorrada.ID)
                            .ToList()
                            .ForEach(x =>
                            {
                                x.StartTracking();
                                x.IDEntregaParcial = null;
                                Context.ApplyChanges(x);
                            });
                    }

                    //Si se borra un SKU de la orden original, se tiene que generar el movimiento de stock pertinente.
                    //OJO! Aca el tema de fondo es que al borrar un SKU de la coleccion NO se genera ningun movimiento de stock y el manejo es medio enchacatado.
                    foreach (var skuBorrado in ordenOriginalChanges.EntregaSKUsBorrados)
                    {
                        // Only positive delivered quantities are reversed here, so zero or
                        // negative quantities produce no movement.
                        if (skuBorrado.CantEntregada > 0)
                        {

                            var entrega = orden.EntregasParciales.
                                Where(x => x.SKUs.Any(y => y.ID == skuBorrado.ID)).
                                FirstOrDefault();

                            //Si es null, quiere decir que la entrega donde estaba
                            //el SKU, fue borrada completamente.
                            if (entrega == null)
                            {
                                // First throws if the SKU is found in neither the current nor the
                                // deleted deliveries.
                                entrega = ordenOriginalChanges.EntregasBorradas.
                                    Where(x => x.SKUs.Any(y => y.ID == skuBorrado.ID)).
                                    First();
                            }


                            // A deleted SKU that had 5 delivered yields a movement of -5 against
                            // the delivery that held it.
                            CreateMovimientoStockForOrdenEntregaParcialSKU(idtipoMovStockRecepcionEntrega, entrega, skuBorrado, -skuBorrado.CantEntregada);

                        }
                    }
                }
            }

            // Changes to the order are applied only after all movements have been created.
            Context.ApplyChanges(orden);
        }

        /// <summary>
        /// Creates nothing for a zero quantity. Comments start with the delivery's comments, with "
        /// | " and the extra text appended, so null delivery comments plus "x" give " | x". The
        /// quantity is converted to decimal and stamped with DateTime.Now.
        /// </summary>
        private void CreateMovimientoStockForOrdenEntregaParcialSKU(long idtipoMovStockRecepcionEntrega, OrdenEntregaParcial entrega, OrdenEntregaParcialSKU entregaSku, double cantidad, string comentarios = null, bool setEntregaReference = true)
        {
            if (cantidad != 0)
            {
                var comentariosCompleto = entrega.Comentarios ?? "";
                if (!comentarios.IsNullOrWhiteSpace())
                    comentariosCompleto = comentariosCompleto + " | " + comentarios;

                CreateMovimientosStock(
                            entregaSku.GetReferenceEntityID(x => x.SKUEmpresa),
                            new EntityID<TipoMovimientoStock>(idtipoMovStockRecepcionEntrega),
                            entrega.GetReferenceEntityID(x => x.DepositoUbicacionIngreso),
                            (decimal)cantidad,
                            entrega,
                            DateTime.Now,
                            comentariosCompleto,
                            setEntregaReference: setEntregaReference);
            }
        }

        #endregion

        #region OrdenEntregaParcial

        public void SaveOrdenEntregaParcial(OrdenEntregaParcial entrega, OrdenEntregaParcial entregaOriginal)
        {
            // Tracking is started on the parent order before its Finalizada flag is reassigned.
            entrega.Orden.StartNulleableTracking();
            entrega.Orden.Finalizada = this.CheckIfOrdenFinalizada(entrega.Orden);

            if (!entrega.FechaRecepcionReal.HasValue)
                throw new BusinessException(Messages.SaveOrdenEntrega_FechaRecepcionRealEmpty);

            if (entrega.NroDocProveedor.IsNullOrWhiteSpace())
                throw new ArgumentNullException("NroDocProveedor");

            var idProv = entrega.GetReferenceEntityID(x => x.Proveedor);
            // Supplier document numbers of deliveries must be unique per supplier regardless of
            // case, and the delivery's own ID is excluded.
            var ordenEncontrada = Context.EmptyOrdenEntregaParcialSet
                .Include(x => x.Proveedor)
                .Where(x => x.IDProveedor == idProv.ID && x.NroDocProveedor.ToUpper() == entrega.NroDocProveedor.ToUpper())
                .AsEnumerable()
                .FirstOrDefault(x => x.ID != entrega.ID);

            if (ordenEncontrada != null)
                throw new BusinessException(Messages.Orden_YaExisteNumeroOrden.FormatString(entrega.NroDocProveedor, ordenEncontrada.Proveedor.Nombre), ExceptionType.Validate);


            long idtipoMovStockRecepcionEntrega =
                Context.EmptyTipoMovimientoStockSet
                    .Where(x => x.Codigo == TipoMovStockRecepcionEntregaParcialCode)
                    .Select(x => x.IDTipoMovimientoStock)
                    .First();

            foreach (var sku in entrega.SKUs)
            {
                var cantNueva = sku.CantEntregada;
                // Every SKU, including newly added ones, must have a match by ID in
                // entregaOriginal or First throws.
                var cantAnterior = entregaOriginal.SKUs.Where(x => x.ID == sku.ID).First().CantEntregada;

                var resta = cantNueva - cantAnterior;
                if (resta != 0)
                {
                    // Unlike the helper, this call passes the SKUEmpresa entity itself and the
                    // delivery's comments unchanged. The resta check above stands in for the
                    // helper's zero skip.
                    CreateMovimientosStock(
                        sku.SKUEmpresa,
                        new EntityID<TipoMovimientoStock>(idtipoMovStockRecepcionEntrega),
                        entrega.GetReferenceEntityID(x => x.DepositoUbicacionIngreso),
                        (decimal)resta,
                        entrega,
                        DateTime.Now,
                        entrega.Comentarios,
                        setEntregaReference: true);
                }
            }

            Context.ApplyChanges(entrega);


        }

        #endregion

        #region Misc

        /// <summary>
        /// An order counts as finished only when, for every ordered SKU, the quantities delivered
        /// across all deliveries add up to exactly the ordered amount. For example, 10 ordered with
        /// deliveries of 4 and 6 matches, while 12 delivered returns false. An order with no SKUs
        /// returns true.
        /// </summary>
        private bool CheckIfOrdenFinalizada(Orden orden)
        {
            foreach (var sku in orden.SKUs)
            {
                double cantEntregada = 0;
                foreach (var entrega in orden.EntregasParciales)
                {
                    // SingleOrDefault throws if one delivery lists the same SKUEmpresa twice.
                    var skuEntregaParcial = entrega.SKUs.SingleOrDefault(x => x.IDSKUEmpresa == sku.IDSKUEmpresa);
                    if (skuEntregaParcial != null)
                        cantEntregada += skuEntregaParcial.CantEntregada;
                }

                // The sums are compared as doubles with exact equality, so any over- or
                // under-delivery leaves the order unfinished.
                if (cantEntregada != sku.Cantidad)
                    return false;
            }

            return true;
        }

        #endregion
    }
}
