/*
 * Exposes facade operations that wrap each call in a try block and rethrow failures through
 * BLExceptionHandler.HandleException; the one exception is the external-account loader, which
 * wraps failures in a BusinessException of type APIException. The Facebook methods query the Graph
 * API through a client obtained from GetFacebookClient. LoadClienteSistemasExternosProperties
 * feeds a customer's first external account into GetFacebookUser and turns the returned fan date
 * into a page_fan property on the customer. The data methods either borrow a context through
 * GetContext or create their own, delegate to a manager built with the caller user, company and
 * branch, and save changes before the context is disposed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MileLio.Common.BL.Utils;
using MileLio.Entities;
using MileLio.Common.BL.ParamObjects;
using Facebook;
using MileLio.Commons.Exceptions;
using MileLio.Reports;
using MileLio.Commons.Utils;
using System.Data.Entity.SqlServer;
using System.Data.SqlClient;
using System.Data.Common;
using MileLio.Commons.Properties;

namespace MileLio.Common.BL
{
    /// <summary>
    ///  Esta clase implementa la interface implementada por los BL.
    ///  Siguiendo un patron facade, esta clase llama a las managers que
    ///  corresponden y expone al mundo las funcionalidades que deben
    ///  ser accesadas.
    /// </summary>
    partial class CommonFacade
    {
        #region Facebook

        /// <summary>
        /// Returns the user's name, picture URI and the date the user liked the page identified by
        /// pageID, with a null date when no like is found. Two Graph requests run in order: the
        /// likes lookup first, then the name and picture.
        /// </summary>
        public Tuple<string, Uri, DateTime?> GetFacebookUser(string userId)
        {
            FacebookClient client = GetFacebookClient();

            try
            {
                dynamic result = client.Get(string.Format("{0}/likes/{1}?fields=created_time", userId, pageID));
                JsonArray data = result.data;
                DateTime? date = null;
                // A missing or empty data array means the user is not a fan, so date stays null;
                // when there are several entries only the first one is read.
                if (data != null && data.Count > 0)
                {
                    DateTime dateTime = DateTime.Today;
                    // If created_time does not parse, the fan date falls back to today, so a fan
                    // always gets a date even when the timestamp is unreadable.
                    if (DateTime.TryParse(result.data[0].created_time, out dateTime))
                        date = dateTime;
                    else
                        date = DateTime.Today;
                }

                dynamic resultInfo = client.Get(userId + "?fields=picture,name");
                // A missing or malformed picture URL makes new Uri throw, and that error is routed
                // through HandleException like any Graph error.
                string url = resultInfo.picture.data.url;

                return new Tuple<string, Uri, DateTime?>(resultInfo.name, new Uri(url), date);
            }
            catch (Exception e)
            {
                throw BLExceptionHandler.HandleException(e);
            }
        }


        #endregion

        #region GetPageInfo

        /// <summary>
        /// Reads the likes and picture fields of the "me" account in two separate requests and
        /// pairs them as the count and the picture URI.
        /// </summary>
        public Tuple<int, Uri> GetPageInfo(string userId)
        {
            FacebookClient client = GetFacebookClient();

            try
            {
                dynamic likeResult = client.Get("me?fields=likes");
                dynamic photoResult = client.Get("me?fields=picture");

                string url = photoResult.picture;
                return new Tuple<int, Uri>((int)likeResult.likes, new Uri(url));
            }
            catch (Exception e)
            {
                throw BLExceptionHandler.HandleException(e);
            }
        }
        #endregion

        #region Datos de sistemas externos
        public void LoadClienteSistemasExternosProperties(Factura factura)
        {
            // The customer overload runs only when the invoice has a customer with at least one
            // external account, so an invoice without a customer does nothing.
            if (factura.Cliente != null && factura.Cliente.CuentasSistExterno.Any())
            {
                LoadClienteSistemasExternosProperties(factura.Cliente);
            }
        }
        public void LoadClienteSistemasExternosProperties(Cliente cliente, List<CuentaCliente> cuentas = null)
        {
            try
            {
                // Accounts default to the customer's own external accounts, and an empty list
                // returns without any Graph call.
                if (cuentas == null)
                    cuentas = cliente.CuentasSistExterno.ToList();
                if (!cuentas.Any())
                    return;
                // Only the first account is sent to GetFacebookUser; any further accounts are
                // ignored.
                var cuenta = cuentas[0];

                var userInfo = this.GetFacebookUser(cuenta.IdentificadorExterno);
                if (userInfo != null)
                {
                    // A property is built only when a fan date exists, and the
                    // ContainsPropiedadExterna check keeps a repeated load from adding it twice.
                    if (userInfo.Item3.HasValue)
                    {
                        var prop = new PropiedadExternaFactura
                        {
                            IDSistema = 4,
                            Propiedad = "page_fan",
                            Autorizado = true,
                            Resultado = userInfo.Item3.ToString(),
                        };

                        if (!cliente.ContainsPropiedadExterna(prop))
                            cliente.AddPropiedadExterna(prop);
                    }
                }
            }
            catch (Exception e)
            {
                // Every failure here, including one already handled inside GetFacebookUser, is
                // rewrapped with its message appended, so callers see an APIException business
                // error.
                throw new BusinessException("Error de conección con Facebook: " + e.Message, ExceptionType.APIException);
            }
        }
        #endregion

        #region GetEstadisticaCliente

        public EstadisticaCliente GetEstadisticaCliente(ClienteFinalRetail cliente, QueryHelper qHelper = null)
        {
            // GetContext and DisposeIfNeeded both receive qHelper, so the helper decides which
            // context is used and whether it is released; the finally block runs on success and on
            // failure alike.
            MileLioEntities ctx = this.GetContext(qHelper);

            try
            {
                ClienteCommonMgr mgr = new ClienteCommonMgr(ctx, this.CallerUser, this.Empresa, this.Sucursal);
                return mgr.GetEstadisticaCliente(cliente);
            }
            catch (Exception e)
            {
                throw BLExceptionHandler.HandleException(e);
            }
            finally
            {
                this.DisposeIfNeeded(qHelper, ctx);
            }
        }

        #endregion
                #region CreateFormularios
        public void CreateFormulariosFiscales(EntityID<Sucursal> sucursal, int nroFiscal)
        {
            try
            {
                using (MileLioEntities ctx = this.CreateNewContext())
                {
                    DocumentoCommonMgr mgr = new DocumentoCommonMgr(ctx, this.CallerUser, this.Empresa, this.Sucursal);
                    // The manager only stages the forms in the context; nothing reaches the
                    // database until SaveChanges, so a failure inside the manager leaves this new
                    // context unsaved.
                    mgr.CreateFormulariosFiscales(sucursal, nroFiscal);

                    ctx.SaveChanges();
                }
            }
            catch (Exception e)
            {
                throw BLExceptionHandler.HandleException(e);
            }
        }

        #endregion

        #region GetCuentasContablesANetear
        public List<CuentaContableSelectionData> GetCuentasContablesANetear(long idEmpresa)
        {
            try
            {
                using (var ctx = CreateNewContext())
                {
                    // Filters by company and the netting flag and projects only code and name.
                    // ToList runs inside the using block because the query must execute before the
                    // context is disposed.
                    return ctx.EmptyCuentaContableSet.Where(X => X.IDEmpresa == idEmpresa && X.NetearCuenta == true).Select(x => new CuentaContableSelectionData()
                    {
                        Codigo = x.Codigo,
                        Nombre = x.Nombre
                    }).ToList();
                }
            }
            catch (Exception e)
            {
                throw BLExceptionHandler.HandleException(e);
            }
        }
        #endregion

        #region DeleteTipoEmpleado
        public void DeleteTipoEmpleado(TipoEmpleado e)
        {
            try
            {
                using (MileLioEntities ctx = this.CreateNewContext())
                {
                    // Reads whether any employee belongs to the type. An ID with no matching row
                    // yields false from FirstOrDefault, so the deletion goes ahead.
                    bool existe = ctx.TipoEmpleadoSet.Where(x => x.IDTipoEmpleado == e.ID).Select(x => x.Empleados.Any()).FirstOrDefault();
                    if (existe)
                        throw new BusinessException(string.Format(ExceptionsMsgs.ExistsEmpleadosClasificados, e.Nombre));
                    var g = new GenericCommonMgr(ctx, this.CallerUser, this.Empresa, this.Sucursal);
                    // Removes the entity through the generic manager, and SaveChanges then commits
                    // the delete in the same context that performed the check.
                    g.RealDeleteEntity(e);
                    ctx.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }
        #endregion
  
        #region Abrir_CrearPack

        public void Abrir_CrearPack(EntityID<SKUEmpresa> skuEmpresa, decimal CantidadAMover, bool abrirPack, EntityID<Deposito> deposito, string observaciones)
        {
            try
            {
                using (MileLioEntities ctx = this.CreateNewContext())
                {
                    StockCommonMgr mgr = new StockCommonMgr(ctx, this.CallerUser, this.Empresa, this.Sucursal);
                    // abrirPack chooses between opening a pack and building one. The quantity,
                    // warehouse and notes are passed unchanged to StockCommonMgr, and the stock
                    // movement is committed only by the SaveChanges call after the manager
                    // returns.
                    mgr.Abrir_CrearPack(skuEmpresa, CantidadAMover, abrirPack, deposito, observaciones);
                    ctx.SaveChanges();
                }
            }
            catch (Exception e)
            {
                throw BLExceptionHandler.HandleException(e);
            }
        }
        
        #endregion
    }
}
