/*
 * Searches the company's Remito documents and returns them as RemitoSelectionData rows with their
 * lines. The query applies the date range, then either a single-ID filter or the optional
 * criteria, and projects the scalar columns in one round trip. Related depots, document types,
 * invoices, clients, addresses and SKUs are then fetched in one query per kind and keyed into
 * dictionaries. Their values are copied onto each row in memory.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Entity.Core.Objects;
using MileLio.Entities;
using MileLio.Commons.Utils;
using System.Linq.Expressions;
using MileLio.Commons.Interfaces;

namespace MileLio.Common.BL
{
    public partial class DocumentoCommonMgr : BLManager
    {
        public List<RemitoSelectionData> GetRemitosByFilter(EntityID<Remito> remitoID,EntityID<Sucursal> idSucursalOrigen = null, EntityID<Deposito> idDepositoOrigen  = null,EntityID<Sucursal> idsucursalDestino = null, EstadoRemito? estado = null, DateTime? desde = null, DateTime? hasta = null, EntityID<ClienteMayorista> idClienteMayorista = null, EntityID<TipoDocumento> tipoDocID = null)
        {
            // Both bounds are normalised by the helper methods before filtering. Remitos with a
            // null FechaDocumento pass the date filter for any range.
            desde = desde.GetDateFloorOrMinDate();
            hasta = hasta.GetDateCeilingOrMaxDate();

            var qRemitos = this.Context.EmptyRemitoSet.FilterEmpresaAndBorrados(this.Empresa).
                Where(x => (x.FechaDocumento == null || x.FechaDocumento >= desde) && (x.FechaDocumento == null || x.FechaDocumento <= hasta));

            // A given remitoID replaces every other criterion except the date range and the
            // company and deletion filter.
            if(remitoID != null)
            {
                qRemitos = qRemitos.Where(x => x.IDDocumento == remitoID.ID);
            }
            else
            {
                if (tipoDocID != null) qRemitos = qRemitos.Where(x => x.IDTipoDocumento == tipoDocID.ID);
                if (estado != null) qRemitos = qRemitos.Where(x => x.tEstado == (int)estado);
                if (idSucursalOrigen != null) qRemitos = qRemitos.Where(x => x.IDSucursal == idSucursalOrigen.ID);
                if (idDepositoOrigen != null) qRemitos = qRemitos.Where(x => x.DepositoOrigen != null && x.IDDepositoOrigen == idDepositoOrigen.ID);
                // Destination branch is matched through the destination depot's branch, so remitos
                // without a destination depot drop out.
                if (idsucursalDestino != null) qRemitos = qRemitos.Where(x => x.DepositoDestino != null && x.DepositoDestino.IDSucursal == idsucursalDestino.ID);
                if (idClienteMayorista != null) qRemitos = qRemitos.Where(x => x.IDCliente == idClienteMayorista.ID);
            }
            

            // Only the first form's preprinted series and number are projected, into the Via1
            // fields. A remito with no forms gets nulls there.
            var qSelection = qRemitos.Select(x => new RemitoSelectionData()
            {
                ID = x.IDDocumento,
                VersionApp = x.VersionApp,
                SerieInterna = x.SerieInterna,                
                NumeroInterno = x.NumeroInterno,
                FechaDocumento = x.FechaDocumento,
                IDMoneda = x.IDMoneda ?? 0,
                IDTipoDocumento = x.IDTipoDocumento,
                Moneda = x.Moneda.Nombre,
                MonedaSimbolo = x.Moneda.Simbolo,
                NumeroPreImpresoFormVia1 = x.Formularios.FirstOrDefault() == null ? (long?)null : x.Formularios.FirstOrDefault().NumeroPreImp,
                SeriePreImpresaFormVia1 = x.Formularios.FirstOrDefault() == null ? null : x.Formularios.FirstOrDefault().SeriePreImp,

                IDDepositoOrigen = x.IDDepositoOrigen,
                IDDepositoDestino = x.IDDepositoDestino,
                IDCliente = x.IDCliente,
                IDDireccion = x.IDDireccionDestino,
                Descripcion = x.Descripcion,
                FechaEnviar = x.FechaEnviar,
                EstadoRemito = (EstadoRemito)x.tEstado,
                PedidoSerie = x.Pedido.SerieInterna,
                PedidoNumero = (long?)x.Pedido.NumeroInterno,
                CreadoEnDestino = x.CreadoEnDestino,
                IDFactura = x.IDFactura,
                FechaConfirmado = x.FechaConfirmado,
                FechaEntregado = x.FechaEntregado,
                FechaRecibido = x.FechaRecibido,
                FechaImpresion = x.FechaImpresion,
                FechaEstimadaArribo = x.FechaEstimadaArribo,

                Lineas = x.Lineas.Select(l => new RemitoSelectionData.RemitoLineaSelectionData()
                {
                    ID = l.IDRemitoLinea,
                    Cantidad = l.CantidadEnviar,
                    IDSKUEmpresa = l.IDSKUEmpresa,
                    PrecioUnitario = l.PrecioUnitario,
                    PrecioUnitarioLista = l.PrecioUnitarioLista,
                    PrecioManual = l.PrecioManual
                }),
            });

            // The query runs here, and everything after works on the materialised list.
            var list = qSelection.ToList();

            // Origin and destination depot IDs are merged so both are fetched in a single query.
            var idsDepositos = list.Select(x => x.IDDepositoOrigen).Union(list.Where(x=> x.IDDepositoDestino.HasValue).Select(x => x.IDDepositoDestino.Value)).Distinct().ToList();
            // Each lookup uses Contains over an ID list, which becomes one IN query per entity
            // kind rather than one query per remito.
            var depositoInfo = Context._EmptyDepositoSet.Where(x => idsDepositos.Contains(x.IDDeposito)).Select(x => new
            {
                IDDeposito = x.IDDeposito,
                DepositoNombre = x.Nombre,
                SucursalNombre = x.Sucursal == null ? null : x.Sucursal.Nombre,
                IDSucursal = x.IDSucursal,
                SucursalEmpresaNroRegImpositivo = x.Sucursal == null ? null : x.Sucursal.Empresa.NroRegImpositivo
            }).ToDictionary(x => x.IDDeposito);

            var idsTiposDocumento = list.Select(x => x.IDTipoDocumento).Distinct().ToList();
            var tipoDocumentoInfo = Context._EmptyTipoDocumentoSet.Where(x => idsTiposDocumento.Contains(x.IDTipoDocumento)).Select(x => new
            {
                IDTipoDocumento = x.IDTipoDocumento,
                EsDevolucion = x.EsDevolucion,
                Nombre = x.Nombre,
                TipoMovimientoCajatSigno = x.TipoMovimientoCaja == null ? (int?)null : x.TipoMovimientoCaja.tSigno
            }).ToDictionary(x => x.IDTipoDocumento);

            var idsFacturas = list.Where(x => x.IDFactura.HasValue).Select(x => x.IDFactura.Value).Distinct().ToList();
            var facturasInfo = Context._EmptyDocumentoSet.Where(x => idsFacturas.Contains(x.IDDocumento)).Select(x => new
            {
                IDDocumento = x.IDDocumento,
                SerieInterna = x.SerieInterna,
                NumeroInterno = x.NumeroInterno,
                FechaDocumento = x.FechaDocumento
            }).ToDictionary(x => x.IDDocumento);

            var idsClientes = list.Where(x => x.IDCliente.HasValue).Select(x => x.IDCliente.Value).Distinct().ToList();
            var clientesInfo = Context._EmptyClienteSet.Where(x => idsClientes.Contains(x.IDCliente)).Select(x => new
            {
                IDCliente = x.IDCliente,
                Nombre = x.Nombre,
                EmpresaCliente = x.EmpresaCliente,
                NumeroRegistroImpositivo = x.NumeroRegistroImpositivo,
                CategoriaClienteHabilitado = x.CategoriaCliente == null ? false : x.CategoriaCliente.Habilitado,
                IDCategoriaCliente = x.IDCategoriaCliente
            }).ToDictionary(x => x.IDCliente);

            var idsDirecciones = list.Where(x => x.IDDireccion.HasValue).Select(x => x.IDDireccion.Value).Distinct().ToList();
            var direccionesInfo = Context._EmptyDireccionSet.Where(x => idsDirecciones.Contains(x.IDDireccion)).ToDictionary(x => x.IDDireccion);


            // SKUs are loaded through ProductoCommonMgr only when some line exists. With no lines
            // the dictionary stays null, and the line loop below never reads it.
            var idsSKUsEmpresa = list.SelectMany(r => r.Lineas, (r, l) => l.IDSKUEmpresa).Distinct().Select(x => new EntityID<SKUEmpresa>(x)).ToList();
            Dictionary<long, SKUEmpresa> skusEmpresaInfo = null;
            ProductoCommonMgr pMgr = new ProductoCommonMgr(this.Context, this.CallerUser, this.Empresa, this.Sucursal);
            if (idsSKUsEmpresa.Any()) skusEmpresaInfo = pMgr.GetSKUsEmpresaByIDs(idsSKUsEmpresa).ToDictionary(x => x.IDSKUEmpresa);


            foreach (var r in list)
            {
                // The origin depot and the document type are read with the indexer, so each must
                // have been found by its lookup or KeyNotFoundException is thrown. Destination,
                // invoice, client and address are optional and become null when absent.
                var depOrigen = depositoInfo[r.IDDepositoOrigen];
                var depDestino = r.IDDepositoDestino == null || !depositoInfo.ContainsKey(r.IDDepositoDestino.Value) ? null : depositoInfo[r.IDDepositoDestino.Value];
                var facturaInfo = r.IDFactura == null || !facturasInfo.ContainsKey(r.IDFactura.Value) ? null : facturasInfo[r.IDFactura.Value];
                var cliInfo = r.IDCliente == null || !clientesInfo.ContainsKey(r.IDCliente.Value) ? null : clientesInfo[r.IDCliente.Value];
                var dirInfo = r.IDDireccion == null || !direccionesInfo.ContainsKey(r.IDDireccion.Value) ? null : direccionesInfo[r.IDDireccion.Value];

                var tipoDocInfo = tipoDocumentoInfo[r.IDTipoDocumento];

                r.SucursalOrigen = depOrigen.SucursalNombre;
                r.IDSucursalOrigen = depOrigen.IDSucursal;

                r.SucursalDestino = depDestino == null ? null : depDestino.SucursalNombre;
                r.IDSucursalDestino = depDestino == null ? (long?)null : depDestino.IDSucursal;
                r.SucursalDestinoRUT = depDestino == null ? null : depDestino.SucursalEmpresaNroRegImpositivo;

                r.DepositoOrigen = depOrigen.DepositoNombre;
                r.DepositoDestino = depDestino == null ? null : depDestino.DepositoNombre;

                r.FacturaSerieInterna = facturaInfo == null ? null : facturaInfo.SerieInterna;
                r.FacturaNumeroInterno = facturaInfo == null ? (long?)null : facturaInfo.NumeroInterno;
                r.FechaFacturado = facturaInfo == null ? (DateTime?)null : facturaInfo.FechaDocumento;

                r.ClienteNombre = cliInfo == null ? null : cliInfo.Nombre;
                r.ClienteEmpresa = cliInfo == null ? null : cliInfo.EmpresaCliente;
                r.ClienteRUT = cliInfo == null ? null : cliInfo.NumeroRegistroImpositivo;
                // The client's category ID is copied only when that category is enabled.
                r.IDCategoriaCliente = cliInfo == null || !cliInfo.CategoriaClienteHabilitado ? (long?)null : cliInfo.IDCategoriaCliente;

                r.DireccionApto = dirInfo?.Apartamento;
                r.DireccionCalle = dirInfo?.Calle;
                r.DireccionCiudad = dirInfo?.Ciudad;
                r.DireccionCP = dirInfo?.CodigoPostal;
                r.DireccionEstado = dirInfo?.Estado;
                r.DireccionLocalidad = dirInfo?.Localidad;
                r.DireccionNumero = dirInfo?.Numero;
                r.DireccionPais = dirInfo?.Pais;

                r.TipoDocumentoEsDevolucion = tipoDocInfo.EsDevolucion;
                r.TipoDocumentoNombre = tipoDocInfo.Nombre;
                // The cash-movement sign stays null when the document type has no
                // TipoMovimientoCaja.
                r.TipoDocumentoTipoMovimientoCajaSigno = tipoDocInfo.TipoMovimientoCajatSigno == null ? (Signo?)null : (Signo)tipoDocInfo.TipoMovimientoCajatSigno;

                foreach (RemitoSelectionData.RemitoLineaSelectionData rl in r.Lineas)
                {
                    var skuEmp = skusEmpresaInfo[rl.IDSKUEmpresa];
                    // CodigoSKU is the first barcode marked EsInterno. Each SKU needs one, since
                    // reading CodigoBarras after FirstOrDefault throws when there is none.
                    rl.CodigoSKU = skuEmp.CodigosBarras.Where(x => x.EsInterno).FirstOrDefault().CodigoBarras;
                    rl.ImpuestoTasa = skuEmp.ProductoEmpresa.Impuesto.Tasa;
                    rl.Producto = skuEmp.SKU.Producto.Nombre;
                    rl.TalleValor1 = (skuEmp.SKU.Talle == null ? null : skuEmp.SKU.Talle.Valor1);
                    rl.TalleValor2 = (skuEmp.SKU.Talle == null ? null : skuEmp.SKU.Talle.Valor2);
                    rl.TalleValor3 = (skuEmp.SKU.Talle == null ? null : skuEmp.SKU.Talle.Valor3);
                }
            }

            

            return list;
            
        }

        
    }
}
