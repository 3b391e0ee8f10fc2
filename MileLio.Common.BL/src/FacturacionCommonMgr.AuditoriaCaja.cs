/*
 * Handles the back-office side of cash registers. It moves cash counts (ArqueoCaja) through their
 * audit states, finds the currently open register session for a POS, lists register movements by
 * optional filters and computes a register's opening balance in local currency. It also loads the
 * internal compensation movement types. Every method works on the shared Context, and the audit
 * methods stamp the shared CallerUser. Edits follow one pattern: StartTracking, then set the
 * fields, then Context.ApplyChanges, so tracking must start before any field is changed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MileLio.Commons.Utils;
using MileLio.Entities;
using MileLio.Commons.Exceptions;
using System.Data.Entity.SqlServer;
using System.Data.Entity.Core.Objects;
using RuleFunctions;

namespace MileLio.Common.BL
{
    public partial class FacturacionCommonMgr : BLManager
    {
		/// <summary>
		/// Validates the requested audit-state transition, records it with the caller and comments,
		/// and closes the related notification when the count was previously in error. Target
		/// states not listed in the switch pass without any transition check.
		/// </summary>
		public void AuditarArqueoCaja(EntityID<ArqueoCaja> arqueoID, EstadoAuditoria nuevoEstado, string comentarios) {
			var arqueo = Context.EmptyArqueoCajaSet.FirstOrDefault(x => x.IDArqueoCaja == arqueoID.ID);
			if (arqueo == null) throw new EntityNotFoundException(typeof(ArqueoCaja), arqueoID.ID);
			// Kept before the state is overwritten, because both the transition check and the
			// notification step depend on the prior state.
			EstadoAuditoria estadoAnterior = arqueo.EstadoAuditoria;
			#region Validación pasaje de estados
			// Allowed transitions: to OK only from NoAuditado, to Cancelado only from ConError, to
			// CorregidoNotificado from ErrorNotificado or OK, and to ErrorNotificado from ConError
			// or CorregidoNotificado.
			switch (nuevoEstado) {
				case EstadoAuditoria.OK:
					if (estadoAnterior != EstadoAuditoria.NoAuditado) throw new BusinessException("Estado Inválido");
					break;
				case EstadoAuditoria.Cancelado:
					if (estadoAnterior != EstadoAuditoria.ConError) throw new BusinessException("Estado Inválido");
					break;
				case EstadoAuditoria.CorregidoNotificado:
					if (estadoAnterior != EstadoAuditoria.ErrorNotificado && estadoAnterior != EstadoAuditoria.OK) throw new BusinessException("Estado Inválido");
					break;
				case EstadoAuditoria.ErrorNotificado:
					if (estadoAnterior != EstadoAuditoria.ConError && estadoAnterior != EstadoAuditoria.CorregidoNotificado) throw new BusinessException("Estado Inválido");
					break;
			}
			#endregion
			#region Persistencia
			// Tracking must begin before the assignments so that ApplyChanges sees them as
			// modifications.
			arqueo.StartTracking();
			arqueo.IDUsuarioAuditoria = CallerUser.ID;
			arqueo.ComentariosAuditoría = comentarios;
			arqueo.EstadoAuditoria = nuevoEstado;
			Context.ApplyChanges(arqueo);
			#endregion
			#region Actualizar Notificaciones
			// For example, ConError to Cancelado closes the open-or-close-with-differences
			// notification, while NoAuditado to OK does not. The helper manager is built on the
			// same Context, user, company and branch.
			if (estadoAnterior == EstadoAuditoria.ConError) {
				new NotificacionesCommonMgr(Context, CallerUser, Empresa, Sucursal).CerrarNotificacionAperturaCierreCajaconDiferencias(arqueo,comentarios);
			}
			#endregion
		}

        /// <summary>
        /// Forces the state to OK without checking the transition and leaves the audit comments
        /// unchanged.
        /// </summary>
        public void ArqueoCajaSetEstadoAuditoriaOK(EntityID<ArqueoCaja> arqueoID) {
            var arqueo = Context.EmptyArqueoCajaSet.FirstOrDefault(x => x.IDArqueoCaja == arqueoID.ID);
            if (arqueo == null) throw new EntityNotFoundException(typeof(ArqueoCaja), arqueoID.ID);
            #region Persistencia
            arqueo.StartTracking();
            arqueo.IDUsuarioAuditoria = CallerUser.ID;
            arqueo.EstadoAuditoria = EstadoAuditoria.OK;
            Context.ApplyChanges(arqueo);
            #endregion
        }

        /// <summary>
        /// Resets the state to NoAuditado and leaves the recorded audit user unchanged.
        /// </summary>
        internal void ArqueoCajaSetEstadoAuditoriaPendiente(EntityID<ArqueoCaja> arqueoID) {
            var arqueo = Context.EmptyArqueoCajaSet.FirstOrDefault(x => x.IDArqueoCaja == arqueoID.ID);
            if (arqueo == null) throw new EntityNotFoundException(typeof(ArqueoCaja), arqueoID.ID);
            #region Persistencia
            arqueo.StartTracking();
            arqueo.EstadoAuditoria = EstadoAuditoria.NoAuditado;
            Context.ApplyChanges(arqueo);
            #endregion
		}

        /// <summary>
        /// Retorna la ID y la fecha del arqueo para la apertura de una caja abierta actual, o null si no hay.
        /// </summary>
        /// <param name="pos"></param>
        /// <returns></returns>
        public Tuple<EntityID<ArqueoCaja>, DateTime> GetAperturaCajaActual(POS pos) {
            // A POS without an accumulating register has no register session, so this is treated
            // as a calling error.
            if (!pos.IDCajaAcumula.HasValue) throw new ErrorDeProgramacionException("El POS no utiliza CAJA");
            // Both normal and blind openings are candidates, so that a later blind opening hides
            // an earlier normal one.
            var qry = Context.EmptyArqueoCajaSet.Where(x => x.IDCaja == pos.IDCajaAcumula && (x.tTipoArqueo == ArqueoCaja.TTIPOARQUEO_APERTURA_DE_CAJA || x.tTipoArqueo == ArqueoCaja.TTIPOARQUEO_APERTURA_DE_CAJA_CIEGA ));
            if (!qry.Any()) return null;
            else {
                var arqueo_apertura = qry
                    .OrderByDescending(x => x.Fecha)
                    .Select(x => new { x.tTipoArqueo, x.IDArqueoCaja, x.Fecha })
                    .First();
                // Only the latest opening decides the result. If that opening is blind, the method
                // returns null even when an older normal opening exists.
                if (arqueo_apertura.tTipoArqueo == ArqueoCaja.TTIPOARQUEO_APERTURA_DE_CAJA)
                    return new Tuple<EntityID<ArqueoCaja>, DateTime>(arqueo_apertura.IDArqueoCaja, arqueo_apertura.Fecha);
                else return null;

            }

        }

        public List<VW_Movimientos_Caja> GetMovimientosCajaByFilter(
            DateTime? fechaDesde, DateTime? fechaHasta,
            EntityID<TipoMovimientoCaja> tipoMovCaja, EntityID<TipoMedioPago> tipoMedioPago, EntityID<Moneda> moneda, EntityID<Sucursal> sucursal, EntityID<Caja> caja) {

            // A missing filter becomes -1, which each clause below treats as "match everything".
            var idCaja = caja.GetIDOrMenos1IfNull();
            // Dates widen to whole days, and a null bound becomes the minimum or maximum date, so
            // the range is open-ended.
            fechaDesde = DateTimeUtil.FirstHourOfDate(fechaDesde ?? DateTimeUtil.GetMinDate());
            fechaHasta = DateTimeUtil.LastSecondOfDate(fechaHasta ?? DateTimeUtil.GetMaxDate()); //Para que sea por ej del 1/1/2001 00:00:00 al 2/1/2001 23:59:59
            var _tipoMovCaja = tipoMovCaja.GetIDOrMenos1IfNull();
            var _tipoMedioPago = tipoMedioPago.GetIDOrMenos1IfNull();
            var _moneda = moneda.GetIDOrMenos1IfNull();
            var _sucursal = sucursal.GetIDOrMenos1IfNull();
            // The join with the register set exists only to filter by the register's branch.
            var qry = from m in Context.VW_Movimientos_Caja join c in Context.EmptyCajaSet on m.ID_Caja equals c.IDCaja
                      where
                      (idCaja == -1 || m.ID_Caja == idCaja) &&
                      (m.Fecha_Hora >= fechaDesde && m.Fecha_Hora <= fechaHasta) &&
                      (_tipoMovCaja == -1 || m.ID_Tipo_Movimiento_Caja == _tipoMovCaja) &&
                      (_tipoMedioPago == -1 || m.ID_Tipo_Medio_Pago == _tipoMedioPago) &&
                      (_moneda == -1 || m.ID_Moneda == _moneda) &&
									  (_sucursal == -1 || c.IDSucursal == _sucursal)
                      select m;
            // Results come back in ascending date-time order.
            return
                (from x in qry orderby x.Fecha_Hora select x).ToList();
        }
        /// <summary>
        /// Calcula el saldo inicial para una consulta de caja para conocer el saldo total fisico despues de un movimiento de caja.
        /// Utiliza el último arqueo que se hizo antes de la fechaDesde o bien 1/1/1900.
        /// </summary>
        /// <param name="fechaDesde"></param>
        /// <param name="tipoMedioPago"></param>
        /// <param name="moneda"></param>
        /// <param name="caja"></param>
        /// <returns>Tuple(Importe Saldo Inicial en Moneda de Curso, Fecha cuando se hizo el saldo inicial)</returns>
        public Tuple<decimal, DateTime> GetSaldoInicialCaja(
            DateTime? fechaDesde, EntityID<TipoMedioPago> tipoMedioPago, EntityID<Moneda> moneda, EntityID<Sucursal> sucursal, Caja caja) {
            if (caja == null) throw new ArgumentNullException("caja");
            fechaDesde = fechaDesde.GetDateFloorOrMinDate();
            // Uses the latest opening count before the start date. With no such count, the balance
            // is 0 as of 1 Jan 1900.
            var ultArqueo =
                GetUltimoArqueoCajaAntesDeFecha(TipoArqueo.AperturaCaja, caja.GetEntityID(), fechaDesde.Value);
            if (ultArqueo == null) return new Tuple<decimal, DateTime>(0, new DateTime(1900, 1, 1));
            else {
                var val_x_TMP =
                ultArqueo.Valores.Where(x => x.IDTipoMedioPago == tipoMedioPago.ID && x.IDMoneda == moneda.ID).ToList();
                var monedasVistas = val_x_TMP.Select(x => x.Moneda).Distinct().ToList();
                // Exchange rates are taken for the register's branch at the count's date, not at
                // fechaDesde.
                var cotizaciones = GetCotizaciones(caja.IDSucursal, ultArqueo.Fecha);
                decimal ret = 0;
                foreach (var valor in val_x_TMP) {
                    // Local-currency amounts add as they are. For example, 50 foreign units at a
                    // Compra rate of 20 add 1000. First throws if that currency has no rate.
                    if (valor.IDMoneda == Empresa.IDMonedaLocal) ret += valor.MontoTeorico;
                    else {
                        var cot = cotizaciones.Where(x => x.IDMoneda == valor.IDMoneda).First();
                        ret += valor.MontoTeorico * cot.Compra;
                    }
                }
                return new Tuple<decimal, DateTime>(ret, ultArqueo.Fecha);
            }

        }


        /// <summary>
        /// Retorna el tipo de movimiento de caja de 'compensación de medio de pago' 
        /// </summary>
        /// <returns></returns>
        public TipoMovimientoCaja GetTipoMovimientoCajaCompensasionMedioPago() {
            // Eager-loads RolAutoriza and looks only at system-internal types. Returns null when
            // no type matches the code.
            return Context.EmptyTipoMovimientoCajaSet
                .Include(x => x.RolAutoriza)
                .Where(x => x.InternoSistema && x.Codigo == TipoMovimientoCaja_COMP_MEDIO_PAGO)
                .FirstOrDefault();
        }

        /// <summary>
        /// Same lookup as the payment-method compensation type, but for the currency-compensation
        /// code.
        /// </summary>
        internal TipoMovimientoCaja GetTipoMovimientoCajaCompensasionMoneda() {
            return Context.EmptyTipoMovimientoCajaSet
                .Include(x => x.RolAutoriza)
                .Where(x => x.InternoSistema && x.Codigo == TipoMovimientoCaja_COMP_MONEDA)
                .FirstOrDefault();
        }
        
    }
}
