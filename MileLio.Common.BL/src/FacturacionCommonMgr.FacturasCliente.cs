/*
 * Fetches a customer's latest invoices and builds sales summaries by handing off to broader
 * GetFacturas and GetResumenVentas overloads, passing null for most of their filters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MileLio.Commons.Utils;
using MileLio.Entities;
using System.Data.Entity.Core.Objects;
using System.Data;
using MileLio.Server.BL.Model.ReportsDTO;

namespace MileLio.Common.BL {
  public partial class FacturacionCommonMgr : BLManager {
    public List<FacturaSelectionData> GetUltimasFacturasCliente(Cliente cliente, int lastNfacturas, TipoIncluirImagen incluirImagenProductos, TipoIncluirImagen incluirImagenVendedores) {
      // Only the customer, the invoice count and the two image options are set; every other filter
      // is passed as null.
      return GetFacturas(null, null, null, false, null, null, null, null, null, null, null, null, null, null, cliente, null, null,
                         lastNfacturas, incluirImagenProductos, incluirImagenVendedores);
    }

    public List<RptResumenVentas> GetResumenVentas(DateTime fechaDesde, DateTime? fechaHasta, Moneda moneda) {
      // With no current Empresa, the summary covers every IDEmpresa in EmptyEmpresaSet; otherwise
      // a one-item list limits it to the current company.
      if (Empresa == null)
        return GetResumenVentas(Context.EmptyEmpresaSet.Select(x => x.IDEmpresa).ToList(),
                                fechaDesde, fechaHasta, moneda, null);
      else
        return GetResumenVentas(new List<long> { Empresa.IDEmpresa },
                                fechaDesde, fechaHasta, moneda, null);
    }
  }
}
