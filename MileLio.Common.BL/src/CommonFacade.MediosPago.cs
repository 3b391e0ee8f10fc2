/*
 * Saves the accounting setup and banks, and reads payment-method types, cash-movement types, banks
 * and a form-control view through the Facturacion, Configuracion and Documento managers. Readers
 * take an optional QueryHelper: they get their context from GetContext and hand it back to
 * DisposeIfNeeded in a finally block. Writers open a fresh context, apply the passed entities,
 * save once and only then accept their changes. Every exception is passed to
 * BLExceptionHandler.HandleException, and whatever it returns is thrown in its place.
 */
using System;
using System.Collections.Generic;
using MileLio.Entities;
using MileLio.Common.BL.Utils;
using MileLio.Commons.Utils;
using MileLio.Commons.Interfaces;

namespace MileLio.Common.BL
{
    public partial class CommonFacade
    {
        #region CONFIGURACION CONTABLE

        /// <summary>
        /// All eight inputs are applied to one context and written by a single SaveChanges. Each
        /// list must be non-null, though an empty list is fine: ForEach on a null list throws, and
        /// the handler converts that exception.
        /// </summary>
        public void SaveConfiguracionContable(ConfiguracionContableEmpresa configEmpresa, 
            List<ConfiguracionContableUnidadGestion> configUG, List<ImpuestoEmpresa> configImpuestos,
            List<ConfiguracionContableTarjetaCredito> configTC,
            List<TipoMovimientoCajaEmpresa> configMovCaja, List<TipoMedioPagoEmpresa> configMPago,
            List<ConfiguracionContableVale> configV, List<Sucursal> sucursales)
        {
            try
            {
                using (MileLioEntities ctx = CreateNewContext())
                {
                    ctx.ApplyChanges<ConfiguracionContableEmpresa>(configEmpresa);

                    configUG.ForEach(x => ctx.ApplyChanges<ConfiguracionContableUnidadGestion>(x));
                    configImpuestos.ForEach(x => ctx.ApplyChanges<ImpuestoEmpresa>(x));
                    configTC.ForEach(x => ctx.ApplyChanges<ConfiguracionContableTarjetaCredito>(x));
                    configMovCaja.ForEach(x => ctx.ApplyChanges<TipoMovimientoCajaEmpresa>(x));
                    configMPago.ForEach(x => ctx.ApplyChanges<TipoMedioPagoEmpresa>(x));
                    configV.ForEach(x => ctx.ApplyChanges<ConfiguracionContableVale>(x));
                    sucursales.ForEach(x => ctx.ApplyChanges<Sucursal>(x));

                    ctx.SaveChanges();

                    // AcceptChanges runs only after SaveChanges succeeds; if the save throws, the
                    // passed entities keep their change-tracking state.
                    configEmpresa.AcceptChanges();

                    configUG.ForEach(x => x.AcceptChanges());
                    configImpuestos.ForEach(x => x.AcceptChanges());
                    configTC.ForEach(x => x.AcceptChanges());
                    configMovCaja.ForEach(x => x.AcceptChanges());
                    configMPago.ForEach(x => x.AcceptChanges());
                    configV.ForEach(x => x.AcceptChanges());
                    sucursales.ForEach(x => x.AcceptChanges());
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }
        #endregion CONFIGURACION CONTABLE

        #region TIPOS MEDIO PAGO

        /// <summary>
        /// A QueryHelper lets several calls share one context; leaving it null uses the default
        /// from GetContext. The finally block runs DisposeIfNeeded on success and on failure alike.
        /// </summary>
        public TipoMedioPago GetTipoMedioPagoEfectivo(QueryHelper qHelper = null)
        {
            var ctx = GetContext(qHelper);

            try
            {
                var mgr = new FacturacionCommonMgr(ctx, CallerUser, Empresa, Sucursal);
                return mgr.GetTipoMedioPagoEfectivo();
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
            finally
            {
                DisposeIfNeeded(qHelper, ctx);
            }
        }

        public TipoMedioPago GetTipoMedioPagoCheque(QueryHelper qHelper = null)
        {
            var ctx = GetContext(qHelper);

            try
            {
                var mgr = new FacturacionCommonMgr(ctx, CallerUser, Empresa, Sucursal);
                return mgr.GetTipoMedioPagoCheque();
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
            finally
            {
                DisposeIfNeeded(qHelper, ctx);
            }
        }

        public TipoMedioPago GetTipoMedioPagoTarjetaCredito(QueryHelper qHelper = null)
        {
            var ctx = GetContext(qHelper);

            try
            {
                var mgr = new FacturacionCommonMgr(ctx, CallerUser, Empresa, Sucursal);
                return mgr.GetTipoMedioPagoTarjetaCredito();
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
            finally
            {
                DisposeIfNeeded(qHelper, ctx);
            }
        }

        public TipoMedioPago GetTipoMedioPagoTarjetaFidelizacion(QueryHelper qHelper = null)
        {
            var ctx = GetContext(qHelper);

            try
            {
                var mgr = new FacturacionCommonMgr(ctx, CallerUser, Empresa, Sucursal);
                return mgr.GetTipoMedioPagoTarjetaFidelizacion();
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
            finally
            {
                DisposeIfNeeded(qHelper, ctx);
            }
        }

        public TipoMedioPago GetTipoMedioPagoVale(QueryHelper qHelper = null)
        {
            var ctx = GetContext(qHelper);

            try
            {
                var mgr = new FacturacionCommonMgr(ctx, CallerUser, Empresa, Sucursal);
                return mgr.GetTipoMedioPagoVale();
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
            finally
            {
                DisposeIfNeeded(qHelper, ctx);
            }
        }

        /// <summary>
        /// Same pattern, but the result is a list of types rather than a single one.
        /// </summary>
        public List<TipoMedioPago> GetTiposMediosPagoExternos(QueryHelper qHelper = null)
        {
            var ctx = GetContext(qHelper);

            try
            {
                var mgr = new FacturacionCommonMgr(ctx, CallerUser, Empresa, Sucursal);
                return mgr.GetTiposMediosPagoExternos();
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
            finally
            {
                DisposeIfNeeded(qHelper, ctx);
            }
        }
        #endregion TIPOS MEDIO PAGO

        #region TIPOS MOVIMIENTO CAJA
        /// <summary>
        /// The cash-movement lookups follow the same context pattern as the payment-method ones.
        /// </summary>
        public TipoMovimientoCaja GetTipoMovimientoCajaCompensasionMedioPago(QueryHelper qHelper = null)
        {
            var ctx = GetContext(qHelper);

            try
            {
                var mgr = new FacturacionCommonMgr(ctx, CallerUser, Empresa, Sucursal);
                return mgr.GetTipoMovimientoCajaCompensasionMedioPago();
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
            finally
            {
                DisposeIfNeeded(qHelper, ctx);
            }
        }
        public TipoMovimientoCaja GetTipoMovimientoCajaCompensasionMoneda(QueryHelper qHelper = null)
        {
            var ctx = GetContext(qHelper);

            try
            {
                var mgr = new FacturacionCommonMgr(ctx, CallerUser, Empresa, Sucursal);
                return mgr.GetTipoMovimientoCajaCompensasionMoneda();
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
            finally
            {
                DisposeIfNeeded(qHelper, ctx);
            }
        }
        #endregion TIPOS MOVIMIENTO CAJA

        #region Configuracion

        #region Banco
        /// <summary>
        /// Banks come from ConfiguracionCommonMgr rather than FacturacionCommonMgr, using the same
        /// context handling.
        /// </summary>
        public List<Banco> GetBancos(QueryHelper qHelper = null)
        {
            var ctx = GetContext(qHelper);

            try
            {
                var mgr = new ConfiguracionCommonMgr(ctx, CallerUser, Empresa, Sucursal);
                return mgr.GetBancos();
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
            finally
            {
                DisposeIfNeeded(qHelper, ctx);
            }
        }

        /// <summary>
        /// The bank is saved in a context of its own, and its changes are accepted only after the
        /// save succeeds.
        /// </summary>
        public void SaveBanco(Banco e)
        {
            try
            {
                using (MileLioEntities ctx = CreateNewContext())
                {
                    ctx.ApplyChanges<Banco>(e);

                    ctx.SaveChanges();

                    e.AcceptChanges();
                }   
            }
            catch (Exception ex)
            {
                // The entity being saved is passed to the handler along with the exception.
                throw BLExceptionHandler.HandleException(ex, e);
            }
            
        }
        #endregion Banco

        #endregion Configuracion

        #region Documentos

        /// <summary>
        /// This always opens a new context and ignores any QueryHelper. The nullable filters are
        /// handed unchanged to DocumentoCommonMgr, which decides what a null filter means.
        /// </summary>
        public List<VWControlFormularios> GetControlFormularios(EntityID<Sucursal> sucursal,
            EntityID<FormularioNumerador> formulario, DateTime? fechaDesde, DateTime? fechaHasta, 
            string seriePreImp,long? numeroPreImpDesde, long? numeroPreImpHasta)
        {
            try
            {
                using (MileLioEntities ctx = CreateNewContext())
                {
                    var mgr = new DocumentoCommonMgr(ctx, CallerUser, Empresa, Sucursal);
                    return mgr.GetControlFormularios(sucursal, formulario, fechaDesde, fechaHasta
                        , seriePreImp, numeroPreImpDesde, numeroPreImpHasta);
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        #endregion Documentos
    }
}
