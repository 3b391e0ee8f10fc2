/*
 * Facade methods for editing orders and for saving, searching, deleting and pricing customers.
 * Most methods open a context, build a ClienteCommonMgr with the facade's CallerUser, Empresa and
 * Sucursal, and delegate to it. Any failure is rethrown as the exception
 * BLExceptionHandler.HandleException returns; saves and deletes also pass it the entity or type
 * name. Contexts from CreateNewContext are disposed by their using block. Contexts from GetContext
 * go back to DisposeIfNeeded in a finally block, so this runs on both success and failure.
 * GetPedidoForEdit is the exception: it takes its context from a required QueryHelper and does not
 * dispose it.
 */
using System;
using System.Data;
using System.Linq;
using System.Collections.Generic;
using MileLio.Entities;
using MileLio.Common.BL.Utils;
using MileLio.Commons.Utils;
using MileLio.Commons.Exceptions;
using System.Data.Entity.Core.Objects;

namespace MileLio.Common.BL
{
    public partial class CommonFacade
    {
        #region pedido

        public Pedido GetPedidoForEdit(EntityID<Pedido> pedidoID, QueryHelper qHelper)
        {
            // Without a QueryHelper there would be no context to keep the order attached to, so
            // the call is rejected as a programming error.
            if (qHelper == null)
                throw new ErrorDeProgramacionException("Se debe pasar un query helper a 'GetPedidoForEdit'");

            // This context is not disposed here, so the returned order stays attached to it.
            var context = qHelper.GetContext(null);
            var pedido = context.EmptyPedidoSet
                .Include(x => x.TipoDocumento)
                .Include(x => x.SucursalDestino)
                .Include(x => x.SucursalOrigen)
                .Include(x => x.VendedorMayorista)
                .Where(x => x.IDDocumento == pedidoID.ID)
                .SingleOrDefault();

            // An unknown order ID returns null instead of throwing, because of SingleOrDefault.
            if (pedido == null)
                return null;

            //Cargo las entidades que trabajaré a mano
            context.CalidadSet.ToList();
            // The lists themselves are discarded; what matters is that the rows are now loaded
            // into the context.
            context.TalleSet.ToList();

            context.LoadPropertiesIfNull(pedido,
                x => x.Sucursal,
                x => x.Remitos,
                x => x.Direccion,
                x => x.SKUs[0].SKUEmpresa.CodigosBarras,
                x => x.SKUs[0].SKUEmpresa.SKU.Valores,
                x => x.SKUs[0].SKUEmpresa.SKU.Producto.ValoresCategoria,
                x => x.SKUs[0].SKUEmpresa.SKU.Producto.Temporada,
                x => x.Cliente
            );

            // Only a wholesale customer gets its company addresses loaded; for any other customer
            // type the cast yields null and the step is skipped.
            if (pedido.Cliente as ClienteMayorista != null)
                context.LoadPropertiesIfNull(pedido.Cliente as ClienteMayorista,

                x => x.DatosEmpresa.Direcciones[0].Direccion);

            return pedido;
        }
        #endregion

        #region Cliente Final

        public void SaveClienteFinalRetail(ClienteFinalRetail e)
        {
            try
            {
                using (var context = CreateNewContext())
                {
                    // Every save, new or edited, overwrites IDSucursalCreacion with the facade's
                    // branch, or with null when there is none.
                    e.IDSucursalCreacion = (Sucursal == null) ? (long?)null : Sucursal.ID;
                    context.ApplyChanges(e);
                    context.SaveChanges();

                    // AcceptChanges runs only after SaveChanges succeeds. If saving throws, the
                    // entity keeps its pending change state for a retry.
                    e.AcceptChanges();
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex, e);
            }
        }
        #endregion

        #region Cliente Mayorista

        /// <summary>
        /// compareRUTLike defaults to true here, so the RUT is matched as a substring unless the
        /// caller passes false.
        /// </summary>
        public List<ClienteMayoristaSelectionData> GetClientesMayoristasByFilters(string codigo,
            string nombre, string telefono, string rut, string razonSocial, bool compareRUTLike = true,
            QueryHelper qHelper = null)
        {
            var context = GetContext(qHelper);

            try
            {
                return new ClienteCommonMgr(context, CallerUser, Empresa, Sucursal).GetClientesMayoristasByFilters
                    (codigo, nombre, telefono, rut, razonSocial, compareRUTLike);
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
            finally
            {
                DisposeIfNeeded(qHelper, context);
            }
        }
        #endregion

        #region Cliente Final Retail

        public List<ClienteFinalRetailSelectionData> GetClientesRetailByFilters(string nombre, string apellido,
            string documentoIdentidad, string telefono, string rut, string razonSocial, bool compareRUTLike = true, 
            bool incluirInactivos = false, QueryHelper qHelper = null)
        {
            var context = GetContext(qHelper);

            try
            {
                // The facade takes compareRUTLike before incluirInactivos, but the manager takes
                // them in the reverse order; the arguments are passed in the manager's order.
                return new ClienteCommonMgr(context, CallerUser, Empresa, Sucursal).GetClientesRetailByFilters(
                    nombre, apellido, documentoIdentidad, telefono, rut, razonSocial, incluirInactivos, compareRUTLike);
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
            finally
            {
                DisposeIfNeeded(qHelper, context);
            }
        }

        #endregion

        #region FidelizacionCliente

        public List<FidelizacionCliente> GetFidelizacionesCliente(EntityID<Cliente> idCliente)
        {
            // No QueryHelper is taken, so this always uses a context from GetContext(null, null)
            // and hands it back with a null helper.
            var context = GetContext(null, null);
            try
            {
                return new ClienteCommonMgr(context, CallerUser, Empresa, Sucursal).GetFidelizacionesCliente(idCliente);
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
            finally
            {
                DisposeIfNeeded(null, context);
            }
        }
        #endregion

        #region Cliente Mayorista

        public void SaveClienteMayorista(ClienteMayorista e)
        {
            try
            {
                using (var context = CreateNewContext())
                {
                    // Same creation-branch rule as the retail save: the current branch or null,
                    // written on every save.
                    e.IDSucursalCreacion = (Sucursal == null) ? (long?)null : Sucursal.ID;
                    context.ApplyChanges(e);
                    context.SaveChanges();

                    e.AcceptChanges();
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex, e);
            }
        }

        public void DeleteClienteMayorista(EntityID<Cliente> entityID)
        {
            try
            {
                using (var ctx = CreateNewContext())
                {
                    // The manager only sets Borrado; the SaveChanges that follows on the same
                    // context is what persists it.
                    new ClienteCommonMgr(ctx, CallerUser, Empresa, Sucursal).DeleteClienteMayorista(entityID);
                    ctx.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                // The type name is passed instead of the entity, since only the ID is available
                // here.
                throw BLExceptionHandler.HandleException(ex, typeof(ClienteMayorista).Name);
            }
        }
        #endregion

        #region Categoria Cliente

        public double GetDescuentoCategoriaCliente(CategoriaClienteRetail categoriaCliente, EntityID<Sucursal> sucursalID = null)
        {
            try
            {
                using (var context = CreateNewContext())
                {
                    // A fresh context is used for each lookup and disposed before the discount is
                    // returned.
                    return new ClienteCommonMgr(context, CallerUser, Empresa, Sucursal)
                        .GetDescuentoCategoriaCliente(categoriaCliente, sucursalID);
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        public ListaPrecio GetListaPreciosCategoriaCliente(CategoriaClienteRetail categoriaCliente, EntityID<Sucursal> sucursalID = null)
        {
            try
            {
                using (var context = CreateNewContext())
                {
                    // The returned ListaPrecio comes from a context that is disposed when this
                    // method returns.
                    return new ClienteCommonMgr(context, CallerUser, Empresa, Sucursal)
                        .GetListaPreciosCategoriaCliente(categoriaCliente, sucursalID);
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }
        #endregion
    }
}
