/*
 * Looks up payment-method types through the shared Context. The five single-type getters filter
 * TipoMedioPagoSet by an enum code, eager-load each type's company links, and throw
 * ErrorDeProgramacionException when that type is not configured. The list methods merge the
 * current company's linked types with types linked to no company, and read the types enabled for a
 * branch.
 */
using System.Collections.Generic;
using System.Linq;
using MileLio.Entities;
using MileLio.Commons.Exceptions;
using System.Linq.Expressions;
using System.Data.Entity.Core.Objects;

namespace MileLio.Common.BL
{
	public partial class FacturacionCommonMgr : BLManager
	{
		public TipoMedioPago GetTipoMedioPagoEfectivo()
		{
			// FirstOrDefault yields null when no row carries the code, and the check below turns
			// that into an exception, so callers never receive null.
			TipoMedioPago tMedioPago = Context.TipoMedioPagoSet.Include(x => x.TiposMediosPagoEmpresa).Where(x => x.tMedioPago == ((short)TipoMedioPago.TIPO_MEDIO_PAGO.EFECTIVO)).FirstOrDefault();
			if (tMedioPago == null)
				throw new ErrorDeProgramacionException("No se definió el Tipo de Medio de Pago EFECTIVO en la configuración INICIAL");
			return tMedioPago;
		}

		public TipoMedioPago GetTipoMedioPagoTarjetaCredito()
		{
			TipoMedioPago tMedioPago = Context.TipoMedioPagoSet.Include(x => x.TiposMediosPagoEmpresa).Where(x => x.tMedioPago == ((short)TipoMedioPago.TIPO_MEDIO_PAGO.TARJETA_CREDITO)).FirstOrDefault();
			if (tMedioPago == null)
				throw new ErrorDeProgramacionException("No se definió el Tipo de Medio de Pago TARJETA en la configuración INICIAL");
			return tMedioPago;
		}

		public TipoMedioPago GetTipoMedioPagoCheque()
		{
			TipoMedioPago tMedioPago = Context.TipoMedioPagoSet.Include(x => x.TiposMediosPagoEmpresa).Where(x => x.tMedioPago == ((short)TipoMedioPago.TIPO_MEDIO_PAGO.CHEQUE)).FirstOrDefault();
			if (tMedioPago == null)
				throw new ErrorDeProgramacionException("No se definió el Tipo de Medio de Pago CHEQUE en la configuración INICIAL");
			return tMedioPago;
		}

		public TipoMedioPago GetTipoMedioPagoVale()
		{
			TipoMedioPago tMedioPago = Context.TipoMedioPagoSet.Include(x => x.TiposMediosPagoEmpresa).Where(x => x.tMedioPago == ((short)TipoMedioPago.TIPO_MEDIO_PAGO.VALE)).FirstOrDefault();
			if (tMedioPago == null)
				throw new ErrorDeProgramacionException("No se definió el Tipo de Medio de Pago VALE en la configuración INICIAL");
			return tMedioPago;
		}

		public TipoMedioPago GetTipoMedioPagoTarjetaFidelizacion()
		{
			TipoMedioPago tMedioPago = Context.TipoMedioPagoSet.Include(x => x.TiposMediosPagoEmpresa).Where(x => x.tMedioPago == ((short)TipoMedioPago.TIPO_MEDIO_PAGO.TARJETA_FIDELIZACION)).FirstOrDefault();
			if (tMedioPago == null)
				throw new ErrorDeProgramacionException("No se definió el Tipo de Medio de Pago TARJETA_FIDELIZACION en la configuración INICIAL");
			return tMedioPago;
		}

		public List<TipoMedioPago> GetTiposMediosPagoExternos()
		{
			// The filter runs in memory over the merged list, so the result holds external types
			// linked to this company plus external types linked to no company.
			return GetAllTiposMedioPago().Where(x => x.tMedioPago == ((short)TipoMedioPago.TIPO_MEDIO_PAGO.EXTERNO)).ToList();
		}

		public List<TipoMedioPago> GetAllTiposMedioPago()
		{
			// ToList loads the links before Select, so Distinct works on the loaded entities. A
			// type linked to this company under two currencies comes through once.
			var tpagoEmp = Context.TipoMedioPagoEmpresaSet.FilterEmpresa(this.Empresa).Include(x => x.TipoMedioPago).Include(x => x.Empresa).Include(x => x.Moneda).ToList().Select(x => x.TipoMedioPago).Distinct().ToList();
			// These are only types with no company link at all, so they cannot repeat any type
			// already in tpagoEmp.
			var tpago = Context.TipoMedioPagoSet.Where(x => !x.TiposMediosPagoEmpresa.Any()).ToList();
			tpagoEmp.AddRange(tpago);
			return tpagoEmp;
		}

		internal List<TipoMedioPago> GetTiposMedioPagoSucursalHabilitados(Sucursal sucursal)
		{
			// The argument takes precedence, then the manager's own Sucursal. The value -1 means
			// no branch is known and turns off the branch filter below.
			long idSucursal = sucursal != null ? sucursal.ID : (Sucursal != null ? Sucursal.ID : -1);

			// First throws when no row matches. With -1, it takes whichever EmptySucursal row
			// comes first.
			var result = Context.EmptySucursalSet.Include(x => x.TiposMediosPagoHabilitados[0].TiposMediosPagoEmpresa)
				.Where(x => idSucursal == -1 || x.IDSucursal == idSucursal).First().TiposMediosPagoHabilitados.Distinct().ToList();
			return result;
		}
	}
}
