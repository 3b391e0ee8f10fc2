/*
 * Facade methods covering cash audits, currency quotes, local printer mappings, document
 * numerators and voiding, reprint listings, user permissions and roles, entry and exit records,
 * parameters and invoice printing. Each method runs inside a try block and rethrows failures
 * through BLExceptionHandler.HandleException. Methods taking a QueryHelper borrow a context
 * through GetContext and release it through DisposeIfNeeded in a finally block. The rest create
 * their own context in a using block. Most delegate to a manager built with the caller user,
 * company and branch, and the write methods call SaveChanges after the manager or ApplyChanges has
 * staged the work.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MileLio.Common.BL.Utils;
using MileLio.Common.BL.Model;
using MileLio.Entities;
using MileLio.Commons.Utils;
using MileLio.Commons.Exceptions;
using System.Data;
using System.Data.Entity.Core.EntityClient;
using System.Data.Common;
using MileLio.Reports;
using MileLio.Commons.Properties;
using System.Data.Entity.Core.Objects;
using MileLio.Commons.Interfaces;
using System.Data.SqlClient;
using MileLio.Commons;

namespace MileLio.Common.BL
{
    public partial class CommonFacade
    {
        #region Properties


        #endregion

        #region Impresion ArqueoCaja

        /// <summary>
        /// Prints through FacturacionCommonMgr in a fresh context. No SaveChanges is called here,
        /// so anything the manager stages in this context is discarded when the using block
        /// disposes it.
        /// </summary>
        public void PrintArqueoCambioCajero(EntityID<ArqueoCaja> idArqueo, string nombreImpresoraSistema)
        {
            try
            {
                using (MileLioEntities ctx = CreateNewContext())
                {
                    FacturacionCommonMgr mgr = new FacturacionCommonMgr(ctx, CallerUser, Empresa, Sucursal);                    
                    mgr.PrintArqueoCambioCajero(idArqueo, nombreImpresoraSistema);
                
                }
            }
            catch (Exception ex)
            {
                // HandleException returns an exception rather than throwing one, so the throw
                // keyword here is what actually raises the error.
                throw Utils.BLExceptionHandler.HandleException(ex);
            }
        }

        #endregion

        #region Arqueo de caja

        public ArqueoCaja GetUltimoCierreCaja(QueryHelper qHelper)
        {
            // The context comes from qHelper when one is supplied. The finally block hands both to
            // DisposeIfNeeded, so a borrowed context is not disposed under the caller.
            MileLioEntities ctx = GetContext(qHelper);

            try
            {
                // The check sits inside the try block, so this warning-level BusinessException
                // also passes through HandleException before reaching the caller.
                if (Pos.CajaAcumula == null)
                    throw new BusinessException(ExceptionsMsgs.PosWithoutCaja, ExceptionType.WARNING);

                FacturacionCommonMgr mgr = new FacturacionCommonMgr(ctx, CallerUser, Empresa, Sucursal);
                // Looks up the newest range-of-invoices closing of the POS's accumulating cash box
                // before the current local time, so a closing stamped later than now is not
                // returned.
                return mgr.GetUltimoArqueoCajaAntesDeFecha(TipoArqueo.CierreRangoDeFacturas, Pos.CajaAcumula.GetEntityID(), DateTime.Now);
            }
            catch (Exception ex)
            {
                throw Utils.BLExceptionHandler.HandleException(ex);
            }
            finally
            {
                DisposeIfNeeded(qHelper, ctx);
            }
        }

        /// <summary>
        /// Devuelve una lista de data, con información adicional (e.g. estado de traspaso a las cajas de destino) sobre una lista de arqueos de caja, en base a unos criterios de filtro especificadas
        /// </summary>
        /// <param name="isForEntregaCaja">Filtrar para ver en entrega a caja: arqueos aun no trapasados a otra caja, y con Dif cob &lt; 0 o Dif Cob &lt; Dif Val</param>
        public List<ArqueoCajaSelectionData> GetArqueosCaja(EntityID<ArqueoCaja> id, Sucursal sucursal, Caja caja,
            DateTime fechaDesde, DateTime fechaHasta, Usuario usuario, TipoArqueo? tipo, bool isForEntregaCaja = false, QueryHelper qHelper = null)
        {
            MileLioEntities ctx = GetContext(qHelper);
            try
            {
                // All filters are forwarded unchanged. When isForEntregaCaja is omitted it is
                // false, so no extra filtering for transfer to another cash box is requested.
                return new FacturacionCommonMgr(ctx, this.CallerUser, Empresa, Sucursal).GetArqueosCaja(id, sucursal, caja, fechaDesde, fechaHasta, usuario, tipo, isForEntregaCaja);
            }
            catch (Exception ex)
            {
                throw Utils.BLExceptionHandler.HandleException(ex);
            }
            finally
            {
                DisposeIfNeeded(qHelper, ctx);
            }
        }

        public void AuditarArqueoCaja(EntityID<ArqueoCaja> arqueoID, EstadoAuditoria nuevoEstado, string comentarios)
        {
            try
            {
                using (MileLioEntities ctx = CreateNewContext())
                {
                    // The manager only changes the audit state inside the context. The following
                    // SaveChanges writes it, and the context is disposed right after.
                    new FacturacionCommonMgr(ctx, CallerUser, Empresa, Sucursal).AuditarArqueoCaja(arqueoID, nuevoEstado, comentarios);
                    ctx.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Utils.BLExceptionHandler.HandleException(ex);
            }
        }

        #endregion

        #region Cotizacion Moneda

        public List<MonedaCotizacion> GetCotizacionesActuales()
        {
            try
            {
                // A missing branch is sent as -1 instead of an ID. For example, with Sucursal null
                // the manager receives -1, and with a branch whose IDSucursal is 7 it receives 7.
                using (MileLioEntities ctx = CreateNewContext())
                    return new FacturacionCommonMgr(ctx, CallerUser, Empresa, Sucursal).GetCotizacionesActuales(Sucursal!=null?Sucursal.IDSucursal:-1);
            }
            catch (Exception ex)
            {
                throw Utils.BLExceptionHandler.HandleException(ex);
            }
        }

        public MonedaCotizacion GetCotizacionMoneda(EntityID<Moneda> moneda, DateTime fechaConversion)
        {
            try
            {
                // The current branch's ID is passed first, followed by the currency and the
                // conversion date the caller chose.
                using (MileLioEntities ctx = CreateNewContext())
                    return new FacturacionCommonMgr(ctx, CallerUser, Empresa, Sucursal).GetCotizacionMoneda(Sucursal.GetEntityID(), moneda, fechaConversion);
            }
            catch (Exception ex)
            {
                throw Utils.BLExceptionHandler.HandleException(ex);
            }
        }

        #endregion

        #region Configuracion impresora local

        public void SaveMapeoImpresoraLocal(List<MapeoImpresoraLocal> mapa, EntityID<POS> idPos)
        {
            try
            {
                // This method itself calls no SaveChanges, so anything written for the mapping is
                // written inside ConfiguracionCommonMgr.
                using (MileLioEntities ctx = CreateNewContext())
                    new ConfiguracionCommonMgr(ctx, this.CallerUser, this.Empresa, Sucursal).SaveMapeoImpresoraLocal(mapa, idPos);
            }
            catch (Exception ex)
            {
                throw Utils.BLExceptionHandler.HandleException(ex);
            }
        }

        public List<MapeoImpresoraLocal> GetMapeoImpresoraLocal(EntityID<POS> idPos)
        {
            try
            {
                using (MileLioEntities ctx = CreateNewContext())
                    return new ConfiguracionCommonMgr(ctx, this.CallerUser, this.Empresa, Sucursal).GetMapeoImpresoraLocal(idPos);
            }
            catch (Exception ex)
            {
                throw Utils.BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// mapa defaults to null and is forwarded as is, leaving the choice of which mapping to
        /// check to the manager.
        /// </summary>
        public List<MapeoImpresoraLocal> CheckConfiguracionImpresoras(EntityID<POS> idPos, List<MapeoImpresoraLocal> mapa = null)
        {

            try
            {
                using (MileLioEntities ctx = CreateNewContext())
                    return new ConfiguracionCommonMgr(ctx, this.CallerUser, this.Empresa, Sucursal).CheckConfiguracionImpresoras(idPos, mapa);
            }
            catch (Exception ex)
            {
                throw Utils.BLExceptionHandler.HandleException(ex);
            }
        }

        #endregion

        #region Numeradores de Documentos (UCs Emision Facturas)

        public void SaveFormularioNumerador(FormularioNumerador e)
        {
            try
            {
                using (MileLioEntities ctx = CreateNewContext())
                {
                    // ApplyChanges attaches e to the new context using the change-tracking state
                    // carried by the entity itself, so its inserts, edits or deletes become
                    // pending changes.
                    ctx.ApplyChanges(e);
                    ctx.SaveChanges();
                    // AcceptChanges runs only after a successful SaveChanges and resets e's
                    // tracking state. If saving throws, e keeps its pending state and the caller
                    // can retry with it.
                    e.AcceptChanges();
                }
            }
            catch (Exception ex)
            {
                // Unlike the other handlers in this file, this one also receives the entity being
                // saved along with the exception.
                throw Utils.BLExceptionHandler.HandleException(ex, e);
            }
        }

        #endregion

        #region Anulacion Documentos

        public void AnularFormulario(DateTime fecha, string seriePreImpresa, long numeroPreImpresoDesde, long NumeroPreImpresoHasta,
                 EntityID<MotivoReimpresionDocumento> motivo, EntityID<FormularioNumerador> formulario, EntityID<POS> pos, string comentarios,
             EntityID<ArqueoCaja> aperturaCaja, bool useGivenApertura, bool llamarInterfazShopping)
        {
            try
            {
                using (MileLioEntities ctx = CreateNewContext())
                {
                    // The preprinted number range from numeroPreImpresoDesde to
                    // NumeroPreImpresoHasta and the flags are forwarded unchanged. The voiding
                    // becomes permanent only through the SaveChanges that follows.
                    new DocumentoCommonMgr(ctx, CallerUser, Empresa, Sucursal).AnularFormulario(fecha, seriePreImpresa, 
                                                                                                numeroPreImpresoDesde, NumeroPreImpresoHasta,
                                                                                                motivo, formulario, pos, comentarios, aperturaCaja, useGivenApertura, 
                                                                                                llamarInterfazShopping);
                    ctx.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Utils.BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// Obtiene el Formulario que corresponde a <paramref name="numeroPreImpreso"/>
        /// </summary>
        public FormularioNumerador GetFormularioNumerador(string seriePreImpresa, long numeroPreImpreso)
        {
            try
            {
                using (MileLioEntities ctx = CreateNewContext())
                {
                    return new DocumentoCommonMgr(ctx, CallerUser, Empresa, Sucursal).GetFormularioNumerador(seriePreImpresa, numeroPreImpreso);
                }
            }
            catch (Exception ex)
            {
                throw Utils.BLExceptionHandler.HandleException(ex);
            }
        }

        #endregion

        #region Reimpresion Documentos

        /// <summary>
        /// Devuelve una lista de data, conteniendo info de las reimpresiones existentes que coinciden con los filtros indicados
        /// </summary>
        public List<ReimprecionDocumentosSelectionData> GetReimprecionesdocumentos(DateTime? fechaDesde, DateTime? fechaHasta, long? idSucursal, long? idPOS, long? idTipoDoc)
        {
            try
            {
                using (MileLioEntities ctx = CreateNewContext())
                {
                    return new DocumentoCommonMgr(ctx, CallerUser, Empresa, Sucursal).GetReimprecionesdocumentos(fechaDesde, fechaHasta, idSucursal, idPOS, idTipoDoc);
                }
            }
            catch (Exception ex)
            {
                throw Utils.BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// Devuelve una lista de data, conteniendo info de las anulaciones existentes que coinciden con los filtros indicados
        /// </summary>
        public List<AnulacionFormularioSelectionData> GetAnulacionesFormularios(DateTime? fechaDesde, DateTime? fechaHasta, EntityID<Sucursal> sucursalID, EntityID<POS> posID)
        {
            try
            {
                using (MileLioEntities ctx = CreateNewContext())
                {
                    return new DocumentoCommonMgr(ctx, CallerUser, Empresa, Sucursal).GetAnulacionesFormularios(fechaDesde, fechaHasta, sucursalID, posID);
                }
            }
            catch (Exception ex)
            {
                throw Utils.BLExceptionHandler.HandleException(ex);
            }
        }

        #endregion

        #region Seguridad

        public bool UsuarioTienePermiso(string nombrePermiso, ISTEntity entidadFisica, long idUsuario, QueryHelper qHelper = null)
        {
            MileLioEntities ctx = GetContext(qHelper);
            try
            {
                // The two literal true arguments are fixed for every caller of this overload. The
                // user is identified by idUsuario, and permissions are resolved through the given
                // or borrowed context.
                return new SeguridadCommonMgr(ctx, this.CallerUser, this.Empresa, this.Sucursal).UsuarioTienePermiso(nombrePermiso, entidadFisica, true, true, idUsuario);
            }
            catch (Exception ex)
            {
                throw Utils.BLExceptionHandler.HandleException(ex);
            }
            finally
            {
                DisposeIfNeeded(qHelper, ctx);
            }
        }

        /// <summary>
        /// This overload checks against a permission list the caller already holds instead of a
        /// user ID, but it still opens a new context for the manager.
        /// </summary>
        public bool UsuarioTienePermiso(string nombrePermiso, ISTEntity entidadFisica, List<PermisoFuncionUsuario> permisos)
        {
            try
            {
                using (MileLioEntities ctx = CreateNewContext())
                    return new SeguridadCommonMgr(ctx, this.CallerUser, this.Empresa, this.Sucursal).UsuarioTienePermiso(nombrePermiso, entidadFisica, true, true, permisos);
            }
            catch (Exception ex)
            {
                throw Utils.BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// Checks several permission names in one call and returns one name and result pair per
        /// entry. The final argument is always null from this facade.
        /// </summary>
        public List<KeyValuePair<string, bool>> UsuarioTienePermisos(List<string> nombresPermisos, ISTEntity entidadFisica, List<PermisoFuncionUsuario> permisos)
        {
            try
            {
                using (MileLioEntities ctx = CreateNewContext())
                    return new SeguridadCommonMgr(ctx, this.CallerUser, this.Empresa, this.Sucursal).UsuarioTienePermisos(nombresPermisos, entidadFisica, true, true, permisos, null);
            }
            catch (Exception ex)
            {
                throw Utils.BLExceptionHandler.HandleException(ex);
            }
        }      

        /// <summary>
        /// No user is passed, so the manager works only from the caller user, company and branch it
        /// was built with.
        /// </summary>
        public List<PermisoFuncionUsuario> GetAllPermisosUsuario()
        {
            try
            {
                using (MileLioEntities ctx = CreateNewContext())
                    return new SeguridadCommonMgr(ctx, this.CallerUser, this.Empresa, this.Sucursal).GetAllPermisosUsuario();
            }
            catch (Exception ex)
            {
                throw Utils.BLExceptionHandler.HandleException(ex);
            }
        }

        public List<UsuarioSelectionData> GetUsuariosByFilters(EntityID<Usuario> id, string nombreUsuarioOrNroEmpleadoOrCodigoBarras, string nombre, string apellido, bool soloHabilitados, QueryHelper qHelper = null)
        {
            MileLioEntities ctx = GetContext(qHelper);
            try
            {
                // The single text filter, together with the name, surname and enabled-only flag,
                // is forwarded unchanged to the manager.
                return new SeguridadCommonMgr(ctx, this.CallerUser, this.Empresa, this.Sucursal).GetUsuariosByFilters(id, nombreUsuarioOrNroEmpleadoOrCodigoBarras, nombre, apellido, soloHabilitados);
            }
            catch (Exception ex)
            {
                throw Utils.BLExceptionHandler.HandleException(ex);
            }
            finally
            {
                DisposeIfNeeded(qHelper, ctx);
            }
        }

        public bool UsuarioTieneRol(EntityID<Usuario> usuario, EntityID<Rol> rol, ISTEntity entidad, QueryHelper qHelper = null)
        {
            MileLioEntities ctx = GetContext(qHelper);
            List<PermisoSeguridad> permisosUser;
         
            try
            {
                // Loads every PermisoSeguridad row of the user into memory before the role check,
                // so the manager evaluates the role against this list rather than querying again.
                // A null usuario fails here, inside the try block.
                permisosUser = ctx.EmptyPermisoSeguridadSet.Where(x => x.IDUsuario == usuario.ID).ToList();
                return new SeguridadCommonMgr(ctx, this.CallerUser, this.Empresa, this.Sucursal).UsuarioTieneRol(rol, entidad, permisosUser);
            }
            catch (Exception ex)
            {
                throw Utils.BLExceptionHandler.HandleException(ex);
            }
            finally
            {
                DisposeIfNeeded(qHelper, ctx);
            }
        }


        public List<EntradaSalida> GetEntradasSalidas(EntityID<Sucursal> sucursal, EntityID<Usuario> usuario, DateTime? fechaDesde, DateTime? fechaHasta)
        {
            try
            {
                using (MileLioEntities ctx = CreateNewContext())
                    return new SeguridadCommonMgr(ctx, this.CallerUser, this.Empresa, this.Sucursal).GetEntradasSalidas(sucursal, usuario, fechaDesde, fechaHasta, false);
            }
            catch (Exception ex)
            {
                throw Utils.BLExceptionHandler.HandleException(ex);
            }
        }

        public List<EntradaSalida> GetEntradasSalidasActivas(EntityID<Sucursal> sucursal, EntityID<Usuario> usuario)
        {
            try
            {
                using (MileLioEntities ctx = CreateNewContext())
                    return new SeguridadCommonMgr(ctx, this.CallerUser, this.Empresa, this.Sucursal).GetEntradasSalidas(sucursal, usuario, null, null, true);
            }
            catch (Exception ex)
            {
                throw Utils.BLExceptionHandler.HandleException(ex);
            }
        }

        public void SaveEntradaSalida(EntradaSalida registro)
        {
            try
            {
                using (MileLioEntities ctx = CreateNewContext())
                {
                    // Same attach, save and accept sequence as SaveFormularioNumerador. If
                    // SaveChanges throws, the record keeps its pending tracking state because
                    // AcceptChanges is never reached.
                    ctx.ApplyChanges(registro);
                    ctx.SaveChanges();
                    registro.AcceptChanges();
                }
            }
            catch (Exception ex)
            {
                throw Utils.BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// Obtiene el Puesto que ocupa idUsuario en la fecha de hoy
        /// </summary>
        public TipoEmpleado GetPuestoActualEmpleado(EntityID<Usuario> idUsuario, EntityID<Sucursal> idSucursal = null, QueryHelper qHelper = null)
        {
            MileLioEntities ctx = GetContext(qHelper);
            try
            {
                // An omitted branch falls back to the facade's current branch. The second check
                // throws only if that fallback is also null, and the resulting
                // ArgumentNullException still goes through HandleException.
                if (idSucursal == null)
                    idSucursal = Sucursal.GetEntityID();

                if (idSucursal == null)
                    throw new ArgumentNullException("idSucursal");

                // DateTime.Now is the reference date, so the result is the employee type assigned
                // at the moment of the call.
                return new SeguridadCommonMgr(ctx, this.CallerUser, this.Empresa, this.Sucursal).GetPuestoEmpleado(idUsuario, idSucursal, DateTime.Now);
            }
            catch (Exception ex)
            {
                throw Utils.BLExceptionHandler.HandleException(ex);
            }
            finally
            {
                DisposeIfNeeded(qHelper, ctx);
            }
        }

        #endregion

        #region Configuracion(Parámetros)

        public ParametroInst GetValorParametro(ISTEntity entity, string codParametro, bool recursivo, QueryHelper qHelper = null)
        {
            MileLioEntities ctx = GetContext(qHelper);
            try
            {
                // recursivo is forwarded unchanged, and the entity and parameter code select the
                // value to read.
                return new ConfiguracionCommonMgr(ctx, this.CallerUser, this.Empresa, this.Sucursal).GetValorParametro(entity, codParametro, recursivo);
            }
            catch (Exception ex)
            {
                throw Utils.BLExceptionHandler.HandleException(ex);
            }
            finally
            {
                DisposeIfNeeded(qHelper, ctx);
            }
        }

        public ParametroInst GetValorParametro(Parametro param, ISTEntity entity, bool recursivo)
        {
            try
            {
                // The manager is built with a null context, so this overload neither creates nor
                // disposes a context and works from the Parametro object the caller supplies.
                return new ConfiguracionCommonMgr(null, this.CallerUser, this.Empresa, this.Sucursal).GetValorParametro(param, entity, recursivo);
            }
            catch (Exception ex)
            {
                throw Utils.BLExceptionHandler.HandleException(ex);
            }
        }

        #endregion

        #region Impresion Factura

        public void PrintFactura(long idFactura, long idPos, bool callIShopping = false)
        {
            try
            {
                using (MileLioEntities ctx = CreateNewContext())
                {
                    // BeginTransaction needs an open connection. The connection is opened
                    // explicitly only when it is not already open, so an open connection is not
                    // reopened.
                    if (ctx.Connection.State != ConnectionState.Open) ctx.Connection.Open();
                    using (DbTransaction tran = ctx.Connection.BeginTransaction())
                    {
                        // The overload receives the same context that owns the transaction, so its
                        // database work runs inside it. The raw idPos is wrapped as an
                        // EntityID<POS> first.
                        PrintFactura(ctx, idFactura, new EntityID<POS>(idPos), callIShopping);
                        // Commit is reached only if printing returns normally. An exception skips
                        // it, and disposing the uncommitted DbTransaction rolls the work back.
                        tran.Commit();
                    }
                }
            }
            catch (Exception ex)
            {
                throw Utils.BLExceptionHandler.HandleException(ex);
            }
        }
        #endregion
    }
}
