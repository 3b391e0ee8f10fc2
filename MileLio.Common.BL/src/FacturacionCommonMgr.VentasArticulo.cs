/*
 * Produces per-article sales rows for the sales reports. Both methods validate the date range,
 * read a database function filtered by branch and optionally by SKU, and map each row into
 * RptVentasPorArticulo. SKU filtering happens in SQL through a table parameter when the list is
 * short enough, and otherwise by an in-memory join afterwards. The history method also reads cost,
 * tax, unit price and last sale date, then replaces each Importe with the result of
 * ProductoCommonMgr.ConvertPrecio.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using MileLio.Common.BL;
using MileLio.Entities;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Properties;
using MileLio.Entities.Utils;
using MileLio.Server.BL.Model.ReportsDTO;
using MileLio.Commons.Utils;

namespace MileLio.Common.BL
{
	public partial class FacturacionCommonMgr : BLManager
	{
		
		internal List<RptVentasPorArticulo> GetVentasPorArticulo(List<SKUEmpresaSelectionData> skusEmpresaSel, List<long> idsSucursales, DateTime? fechaDesde, DateTime? fechaHasta)
		{
			// A lifted comparison on nullable dates is false when either date is null, so a
			// missing bound passes; only hasta earlier than desde reaches the throw at the end.
			if (!(fechaHasta < fechaDesde))
			{
				if ((idsSucursales == null) || (!idsSucursales.Any()))
				{
					return new List<RptVentasPorArticulo>();
				}
				List<Sucursal> sucursales = (from x in Context.EmptySucursalSet
											 where (idsSucursales.Contains(x.IDSucursal))
											 select x).ToList();
				
				List<long> idsSku = skusEmpresaSel == null ? null : skusEmpresaSel.Select(x => x.ID).ToList();
				// Chooses where SKU filtering happens: with ContainsQueryMax at 500, a selection
				// of 300 SKUs goes to SQL as @param_SKU, while 800 skip the SQL filter and are
				// joined in memory below. A null selection applies no SKU filter.
				bool isContains = ((idsSku != null) && idsSku.Count <= int.Parse(PropertiesManager.GetStaticApplicationProperty("ContainsQueryMax")));
				string query = string.Concat(@"select * from VW_Ventas_Articulos(@desde,@hasta) WHERE 1=1 ",						
											isContains ? "AND ID_SKU_EMPRESA in (SELECT ID FROM @param_SKU)" : "",
											idsSucursales.Any() ? string.Concat("AND ID_SUCURSAL_FACTURA in (",idsSucursales.Flatten(","),")") : null);
				// The last argument is null when the SKU filter is not in the query, so only the
				// two date parameters are bound.
				var table = Context.ExecuteQuery(query, new StoredProcedureParameter("desde", fechaDesde, DbType.DateTime),
															new StoredProcedureParameter("hasta", fechaHasta, DbType.DateTime),
															isContains ? StoredProcedureParameter.CreateIDsTableParameter("param_SKU", idsSku) : null);
				List<RptVentasPorArticulo> ret = new List<RptVentasPorArticulo>(table.Rows.Count);
				foreach (DataRow row in table.Rows)
				{
					ret.Add(new RptVentasPorArticulo {
						IDSkuEmpresa = (long)row["ID_SKU_EMPRESA"],
						IDSucursal = (long)row["ID_SUCURSAL_FACTURA"],
						MonedaID = (long)row["ID_MONEDA"],
						Unidades = (double)row["CANTIDAD"],
						Importe = (decimal)(double)row["Importe_Articulos"]
					});
				}
				//Si hay categorias de SKUs seleccionadas debo filtrar manualmente porque no las tengo al alcance del SP
				if (idsSku != null && idsSku.Any() && !isContains)
				{
					// Join yields one copy of a row per matching ID, so a SKU listed twice in the
					// selection repeats its rows.
					ret = ret.Join(idsSku, x => x.IDSkuEmpresa, y => y, (x, y) => x).ToList();
				}
				return ret;
			}
			throw new BusinessException(ExceptionsMsgs.RangoFechas_Invalido, ExceptionType.Validation);
		}

		internal List<RptVentasPorArticulo> GetVentasPortArticutloHistorialEnUnidades(List<SKUEmpresaSelectionData> skusEmpresaSel, List<long> idsSucursales, DateTime? fechaDesde, DateTime? fechaHasta)
		{
			if (!(fechaHasta < fechaDesde))
			{
				if ((idsSucursales == null) || (!idsSucursales.Any()))
				{
					return new List<RptVentasPorArticulo>();
				}
				List<Sucursal> sucursales = (from x in Context.EmptySucursalSet
											 where (idsSucursales.Contains(x.IDSucursal))
											 select x).ToList();
				
				List<long> idsSku = skusEmpresaSel == null ? null : skusEmpresaSel.Select(x => x.ID).ToList();
				bool isContains = ((idsSku != null) && idsSku.Count <= int.Parse(PropertiesManager.GetStaticApplicationProperty("ContainsQueryMax")));
				string query = string.Concat(@"select * from VW_Ventas_Articulos_Historico(@desde,@hasta) WHERE 1=1 ",
											isContains ? "AND ID_SKU_EMPRESA in (SELECT ID FROM @param_SKU)" : "",
											idsSucursales.Any() ? string.Concat("AND ID_SUCURSAL_FACTURA in (", idsSucursales.Flatten(","), ")") : null);
				var table = Context.ExecuteQuery(query, new StoredProcedureParameter("desde", fechaDesde, DbType.DateTime),
															new StoredProcedureParameter("hasta", fechaHasta, DbType.DateTime),
															isContains ? StoredProcedureParameter.CreateIDsTableParameter("param_SKU", idsSku) : null);

				// Keyed by IDMoneda; gives the base currency each Importe is converted to.
				var allMonedas = Context._EmptyMonedaSet.ToDictionary(x => x.IDMoneda);

				List<RptVentasPorArticulo> ret = new List<RptVentasPorArticulo>(table.Rows.Count);
				foreach (DataRow row in table.Rows)
				{
					ret.Add(new RptVentasPorArticulo
					{
						IDSkuEmpresa = (long)row["ID_SKU_EMPRESA"],
						IDSucursal = (long)row["ID_SUCURSAL_FACTURA"],
						MonedaID = (long)row["ID_MONEDA"],
						Unidades = (double)row["CANTIDAD"],
						Importe = (decimal)(double)row["Importe_Articulos"],
						CostoVenta = (decimal)row["COSTO_SKU"],
						Impuesto = (decimal)row["IMPUESTO"],
						PrecioUnitario = (decimal)row["PRECIO_UNITARIO"],
						EsSaldoVenta = (bool)row["ES_SALDO"],
						UltimaVenta = (DateTime)row["ULTIMA_VENTA"]
					});
				}
				//Si hay categorias de SKUs seleccionadas debo filtrar manualmente porque no las tengo al alcance del SP
				if (idsSku != null && idsSku.Any() && !isContains)
				{
					ret = ret.Join(idsSku, x => x.IDSkuEmpresa, y => y, (x, y) => x).ToList();
				}
                ret.ToList().ForEach(x =>
                {
                   // A missing MonedaPorMonedaBase key throws KeyNotFoundException; the conversion
                   // uses the row's branch rates as of today, not each row's sale date.
                   x.Importe =  new ProductoCommonMgr(Context, CallerUser, Empresa, Sucursal).ConvertPrecio(x.Importe, new EntityID<Moneda>(x.MonedaID), allMonedas[ReportServicios.MonedaPorMonedaBase].GetEntityID(), false, new EntityID<Sucursal>(x.IDSucursal));
                });
               
				return ret;
			}
			throw new BusinessException(ExceptionsMsgs.RangoFechas_Invalido, ExceptionType.Validation);
		}


    }
}
