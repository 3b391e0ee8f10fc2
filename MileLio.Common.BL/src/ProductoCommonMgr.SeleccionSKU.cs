/*
 * Builds the selection data for one SKU empresa from the ALL_SKU_INFO rows, leaving out category
 * data. The rows for the ID are read into memory and grouped so that rows differing only in their
 * barcode columns fall into one group. The first group is then passed, with every Talle keyed by
 * ID, to BuildSKUEmpresaSelectionData.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity.Core.Objects;
using System.Linq;
using MileLio.Entities;
using MileLio.Commons;
using MileLio.Commons.Utils;

namespace MileLio.Common.BL
{
	public partial class ProductoCommonMgr: BLManager
	{
		internal SKUEmpresaSelectionData GetSKUsEmpresaSelectionByIDSinCategorias(EntityID<SKUEmpresa> idSkuEmpresa)
		{
			// A null ID is rejected before any query runs.
			if (idSkuEmpresa == null ) throw new ArgumentNullException("idSkuEmpresa");
			// Every Talle is read once and keyed by IDTalle so the builder can look sizes up
			// without further queries; a repeated IDTalle would make ToDictionary throw.
			Dictionary<long, Talle> allTalles = Context._EmptyTalleSet.ToDictionary(x => x.IDTalle);
			// ToList runs the query here, so the grouping below happens in memory.
			var skusEmpresa = Context.ALL_SKU_INFO.Where(p => p.ID_SKU_Empresa == idSkuEmpresa.ID).Select(p => new
																											  {
																												  p.ID_SKU,
																												  p.ID_Calidad,
																												  p.ID_Producto,
																												  p.ID_Producto_Empresa,
																												  p.ID_SKU_Empresa,
																												  p.Nombre_Producto,
																												  p.ID_Unidad_Gestion,
																												  p.Codigo_Interno,
																												  p.CALIDAD_COD,
																												  p.Calidad_Nombre,
																												  p.ID_Talle,
																												  p.Es_Saldo,
																												  p.A_Liquidar,
																												  p.Saldo_Nivel_Producto,
																												  p.Codigo_Barras,
																												  p.ID_Codigo_Barra,
																												  p.COD_BARRA_ES_INTERNO,
																												  p.TEMPORADA_NOMBRE,
																												  p.Impuesto_Tasa,
																												  p.ID_Imagen_Principal,
																												  p.TAG_ON,
																												  p.Importado
																											  }).ToList();

			// The key holds every projected column except Codigo_Barras, ID_Codigo_Barra and
			// COD_BARRA_ES_INTERNO. A SKU with three barcodes gives three rows but one group,
			// whose elements carry the three barcodes.
			var rr = skusEmpresa.GroupBy(p => new { p.ID_SKU, p.ID_Calidad, p.ID_SKU_Empresa, p.ID_Producto, p.ID_Producto_Empresa, p.Nombre_Producto, p.ID_Unidad_Gestion, p.Codigo_Interno, p.CALIDAD_COD, p.Calidad_Nombre, p.ID_Talle, p.Es_Saldo, p.A_Liquidar, p.Saldo_Nivel_Producto, p.TEMPORADA_NOMBRE, p.Impuesto_Tasa, p.ID_Imagen_Principal, p.TAG_ON, p.Importado}).ToList();
			
			// Only the first group is built; with no rows for the ID the result is null.
			SKUEmpresaSelectionData cht = rr.Select(Prod => BuildSKUEmpresaSelectionData(Prod, allTalles))
										   .FirstOrDefault();
			return cht;
		}
	}
}
