/*
 * Reads invoices through the broad GetFacturas overload. It returns either the set that qualifies
 * for reaundacion in a given currency and POS within the manager's branch, or a single invoice by
 * its ID, and leaves images out in both cases.
 */
using System.Collections.Generic;
using System.Linq;
using MileLio.Commons.Utils;
using MileLio.Entities;
using MileLio.Commons;

namespace MileLio.Common.BL
{
  public partial class FacturacionCommonMgr : BLManager
  {
    #region Facturas

    /// <summary>
    /// Devuelve las facturas que cumplen la condicion de reaundables
    /// </summary>
    /// <returns>Retorna las facturas reaundables</returns>
    public List<FacturaSelectionData> GetFacturasForReaundacion(TipoDocumento tipoDocumento, Moneda moneda, POS pos)
    {
      // Both calls are the same except for cancelada: with a document type it takes that type's
      // Manual flag, and with none it is null. No other property of tipoDocumento is used.
      return tipoDocumento != null
               ? GetFacturas(tipoFactura: null, facturaID: null, arqueoID: null, reaundacion: true, clientID: null, monedaID: moneda,
                             facturaInicial: null, facturaFinal: null, negocioClasificacionesID: null,
                             inicialComprobanteFiscal: null, numeroDocumento: null, finalComprobanteFiscal: null,
                             posID: pos, sucursalID: IDsHelper.GetEntityID<Sucursal>(Sucursal),
                             userID: null, cancelada: tipoDocumento.Manual, caja: null, accion: 0,
                             imagenOriginal: TipoIncluirImagen.NO_INCLUIR, imagenReducida: TipoIncluirImagen.NO_INCLUIR)
               : GetFacturas(tipoFactura: null, facturaID: null, arqueoID: null, reaundacion: true, clientID: null, monedaID: moneda,
                             facturaInicial: null, facturaFinal: null, negocioClasificacionesID: null,
                             inicialComprobanteFiscal: null, numeroDocumento: null, finalComprobanteFiscal: null,
                             posID: pos, sucursalID: IDsHelper.GetEntityID<Sucursal>(Sucursal),
                             userID: null, cancelada: null, caja: null, accion: 0,
                             imagenOriginal: TipoIncluirImagen.NO_INCLUIR, imagenReducida: TipoIncluirImagen.NO_INCLUIR);
    }

    public FacturaSelectionData GetFactura(EntityID<Factura> facturaID)
    {
      // Only facturaID is set among the filters, so the list holds that invoice or nothing, and
      // FirstOrDefault turns an empty list into null.
      return GetFacturas(null, facturaID, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, 0, TipoIncluirImagen.NO_INCLUIR, TipoIncluirImagen.NO_INCLUIR).FirstOrDefault();
    }
    #endregion
  }
}
