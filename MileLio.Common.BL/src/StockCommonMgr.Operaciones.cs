/*
 * Moves stock between locations and keeps the documents that cause those moves consistent. Every
 * quantity change goes through CreateMovimientosStock, which records the movement and adjusts the
 * balance row returned by GetOrCreateSKUEmpresaUbicacion; _ubicacionesNuevas lets several calls on
 * one manager instance reuse balance rows that are not yet saved. Remitos go from Pendiente to
 * Enviado in EnviarRemito, which takes stock out of the origin and raises CantidadAbastecida on
 * linked pedido lines, then to Confirmado or Entregado when stock enters the destination, and
 * ResolverDiferenciasRemito settles what did not arrive. Pedidos follow Nuevo, Confirmado,
 * Procesado with cancel and reactivate, and inventory regularization and packs also end as stock
 * movements. The queries read these same tables: reserved stock from accepted pedidos, incoming
 * stock from remitos in Enviado.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MileLio.Common.BL.Model;
using MileLio.Common.BL.ParamObjects;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;
using MileLio.Entities;

namespace MileLio.Common.BL
{
    // Métodos de StockCommonMgr que la fachada y las otras partes llaman: movimientos de stock, remitos,
    // pedidos, órdenes, inventarios, cierres y consultas. El stock actual de cada SKU empresa está en
    // SKUEmpresaUbicacion; cada cambio deja un MovimientoStock cuyo tipo da el signo.
    public partial class StockCommonMgr : BLManager
    {
        /// <summary>
        /// Codes resolved to IDs by GetTipoMovimientoStock: DeleteOrden reverses deliveries with
        /// the partial-delivery code, RegularizarInventario uses the inventory one, and
        /// Abrir_CrearPack uses both pack codes, one for the pack and the other for its components.
        /// </summary>
        public const string TipoMovStockRecepcionEntregaParcialCode = "RECEP_ENTREGA_PARCIAL";
        public const string TipoMovStockRegularizacionInventarioCode = "REG_INVENTARIO";
        public const string TipoMovStockAbrirPackCode = "ABRIR_PACK";
        public const string TipoMovStockCrearPackCode = "CREAR_PACK";

        // Ubicaciones creadas en esta unidad de trabajo y aún no guardadas.
        private readonly Dictionary<Tuple<long, long>, SKUEmpresaUbicacion> _ubicacionesNuevas = new Dictionary<Tuple<long, long>, SKUEmpresaUbicacion>();

        #region Movimientos

        /// <summary>
        /// Convenience overload: passes the entity's GetEntityID() to the ID-based version with
        /// every other argument unchanged.
        /// </summary>
        public void CreateMovimientosStock(SKUEmpresa skuEmpresa, EntityID<TipoMovimientoStock> tipo, EntityID<DepositoUbicacion> ubicacion, decimal cantidad,
            ISTEntity origen, DateTime fecha, string comentarios, bool setEntregaReference = false)
        {
            CreateMovimientosStock(skuEmpresa.GetEntityID(), tipo, ubicacion, cantidad, origen, fecha, comentarios, setEntregaReference);
        }

        /// <summary>
        /// Registra un movimiento y suma (o resta, según el signo del tipo) la cantidad en la ubicación.
        /// </summary>
        public void CreateMovimientosStock(EntityID<SKUEmpresa> skuEmpresa, EntityID<TipoMovimientoStock> tipo, EntityID<DepositoUbicacion> ubicacion, decimal cantidad,
            ISTEntity origen, DateTime fecha, string comentarios, bool setEntregaReference = false)
        {
            // A zero quantity returns before any lookup, so no movement is recorded and no balance
            // row is created; callers can pass computed differences without checking for zero.
            if (cantidad == 0) return;
            // Single throws when the type or location ID does not exist; the location is loaded
            // with its Deposito because the movement records that deposit's IDSucursal.
            var tipoMov = Context.EmptyTipoMovimientoStockSet.Single(x => x.IDTipoMovimientoStock == tipo.ID);
            var depositoUbic = Context.EmptyDepositoUbicacionSet.Include(x => x.Deposito).Single(x => x.IDDepositoUbicacion == ubicacion.ID);

            // The quantity is stored exactly as passed, without the type's sign;
            // GetAllMovimientosDeStock applies the sign when listing.
            var mov = new MovimientoStock
            {
                IDSKUEmpresa = skuEmpresa.ID,
                IDTipoMovimiento = tipo.ID,
                IDUbicacion = ubicacion.ID,
                IDSucursal = depositoUbic.Deposito.IDSucursal,
                IDUsrResponsable = CallerUser.ID,
                Cantidad = (double)cantidad,
                Fecha = fecha,
                Observaciones = comentarios
            };
            // The partial-delivery link is set only when the caller asks for it, and IDDocumento
            // only when the origin is a Documento; a null origin leaves both empty.
            if (origen is OrdenEntregaParcial entrega && setEntregaReference) mov.EntregaParcial = entrega;
            if (origen is Documento documento) mov.IDDocumento = documento.ID;
            Context.ApplyChanges(mov);

            // Positive-sign types add and all others subtract: with a negative type and cantidad 5
            // the balance drops by 5, and with a positive type a cantidad of -3 from an inventory
            // difference also lowers it by 3.
            var signo = tipoMov.tSigno == (int)TipoMovimientoStock.Signo.Positivo ? 1 : -1;
            GetOrCreateSKUEmpresaUbicacion(skuEmpresa.ID, ubicacion.ID).Cantidad += signo * (double)cantidad;
        }

        /// <summary>
        /// Returns the balance row for a SKU and location: first from rows created earlier on this
        /// instance, then from the database, and only then by creating one.
        /// </summary>
        private SKUEmpresaUbicacion GetOrCreateSKUEmpresaUbicacion(long idSKUEmpresa, long idUbicacion)
        {
            var key = Tuple.Create(idSKUEmpresa, idUbicacion);
            if (_ubicacionesNuevas.TryGetValue(key, out var nueva)) return nueva;

            // Entity Framework queries go to the database, so a row added but not saved would not
            // be found here; without the dictionary a second movement for the same pair would add
            // a duplicate balance row.
            var existente = Context.SKUEmpresaUbicacionSet.FirstOrDefault(x => x.IDSKUEmpresa == idSKUEmpresa && x.IDUbicacion == idUbicacion);
            if (existente != null) return existente;

            // The new row starts from the entity's initial Cantidad, and the caller adds the
            // signed movement to it right away.
            nueva = new SKUEmpresaUbicacion { IDSKUEmpresa = idSKUEmpresa, IDUbicacion = idUbicacion };
            Context.ApplyChanges(nueva);
            _ubicacionesNuevas.Add(key, nueva);
            return nueva;
        }

        /// <summary>
        /// Single throws when the deposit does not exist; a deposit without IDUbicacionDefault
        /// raises a BusinessException naming it, which stops every operation here that relies on
        /// the default location.
        /// </summary>
        private EntityID<DepositoUbicacion> GetUbicacionDefault(long idDeposito)
        {
            var deposito = Context.EmptyDepositoSet.Single(x => x.IDDeposito == idDeposito);
            if (deposito.IDUbicacionDefault == null)
                throw new BusinessException("El depósito " + deposito.Nombre + " no tiene ubicación por defecto.");
            return new EntityID<DepositoUbicacion>(deposito.IDUbicacionDefault.Value);
        }

        /// <summary>
        /// First throws InvalidOperationException when no movement type has the code, so the
        /// constants above must exist as rows.
        /// </summary>
        private EntityID<TipoMovimientoStock> GetTipoMovimientoStock(string codigo)
        {
            return new EntityID<TipoMovimientoStock>(Context.EmptyTipoMovimientoStockSet.Where(x => x.Codigo == codigo)
                .Select(x => x.IDTipoMovimientoStock).First());
        }

        /// <summary>
        /// Single-SKU form: a filter holding only that ID, no category expansion and no branch
        /// filter.
        /// </summary>
        public List<MovimientoStockSelectionData> GetAllMovimientosDeStock(EntityID<SKUEmpresa> idSKUEmpresa, EntityID<Deposito> idDeposito, DateTime fechaDesde,
            DateTime fechaHasta, List<UnidadGestion> allUnidadesGestionFiltradas, bool usarHoras = false)
        {
            return GetAllMovimientosDeStock(new ProductoFilterParam(new List<long> { idSKUEmpresa.ID }), false, null, idDeposito, fechaDesde, fechaHasta,
                allUnidadesGestionFiltradas, usarHoras);
        }

        /// <summary>
        /// Movimientos de los SKUs que cumplen el filtro, en la sucursal o depósito dados, entre las fechas (días enteros salvo usarHoras).
        /// </summary>
        public List<MovimientoStockSelectionData> GetAllMovimientosDeStock(ProductoFilterParam productoFilter, bool incluirCategorias, EntityID<Sucursal> idSucursal,
            EntityID<Deposito> idDeposito, DateTime fechaDesde, DateTime fechaHasta, List<UnidadGestion> allUnidadesGestionFiltradas, bool usarHoras = false)
        {
            // Without usarHoras, fechaDesde is cut to midnight and fechaHasta goes through
            // DateTimeUtil.GetDateCeilingOrMaxDate; with it, both times are used as given.
            if (!usarHoras)
            {
                fechaDesde = fechaDesde.Date;
                fechaHasta = DateTimeUtil.GetDateCeilingOrMaxDate(fechaHasta);
            }
            // Resolves the filter to SKUs through ProductoCommonMgr on the same context and
            // identity; the dictionary by ID later supplies product name, quality and saldo flag
            // for each movement.
            var skus = new ProductoCommonMgr(Context, CallerUser, Empresa, Sucursal)
                .GetSKUsEmpresaByFilter(null, allUnidadesGestionFiltradas, incluirCategorias, false, productoFilter, null)
                .ToDictionary(x => x.ID);
            // The ID list feeds both the barcode lookup and the movement query; when a SKU has
            // several internal barcodes, only the first one loaded is kept.
            var ids = skus.Keys.ToList();
            // The SKU list leaves the barcodes out: the internal one is read here.
            var internos = Context.EmptyCodigoBarraSet.Where(x => x.EsInterno && ids.Contains(x.IDSKUEmpresa))
                .Select(x => new { x.IDSKUEmpresa, x.CodigoBarras }).ToList()
                .GroupBy(x => x.IDSKUEmpresa).ToDictionary(g => g.Key, g => g.First().CodigoBarras);

            // Both date bounds are inclusive.
            var query = Context.EmptyMovimientoStockSet.Where(x => x.Fecha >= fechaDesde && x.Fecha <= fechaHasta && ids.Contains(x.IDSKUEmpresa));
            // Deposit and branch filters can both apply; a deposit from another branch then yields
            // no movements.
            if (idDeposito != null) query = query.Where(x => x.Ubicacion.IDDeposito == idDeposito.ID);
            if (idSucursal != null) query = query.Where(x => x.Ubicacion.Deposito.IDSucursal == idSucursal.ID);

            // One query ordered by ascending Fecha brings each movement with its type name and
            // sign, location names, user and document; the rest is mapped in memory.
            var movs = query.OrderBy(x => x.Fecha).Select(x => new
            {
                Mov = x,
                TipoNombre = x.TipoMovimiento.Nombre,
                Signo = x.TipoMovimiento.tSigno,
                x.Ubicacion.Deposito,
                x.Ubicacion.Deposito.Sucursal,
                Pasillo = x.Ubicacion.Pasillo.Nombre,
                Estanteria = x.Ubicacion.Estanteria.Nombre,
                Estante = x.Ubicacion.Estante.Nombre,
                Usuario = x.UsrResponsable.NombreUsuario,
                x.Documento
            }).ToList();

            return movs.Select(m =>
            {
                // Cannot miss: the query only returned movements whose IDSKUEmpresa is a key of
                // skus.
                var sku = skus[m.Mov.IDSKUEmpresa];
                // Cantidad becomes signed here, e.g. 4 units of a negative-sign type are listed as
                // -4.
                return new MovimientoStockSelectionData
                {
                    ID = m.Mov.ID,
                    IDSKUEmpresa = sku.ID,
                    NombreProducto = sku.Producto,
                    CodigoInternoSKU = internos.TryGetValue(sku.ID, out var interno) ? interno : null,
                    CalidadSKU = sku.Calidad,
                    EsSaldoSKU = sku.EsSaldo,
                    Fecha = m.Mov.Fecha,
                    TipoMovimiento = m.TipoNombre,
                    Cantidad = m.Mov.Cantidad * (m.Signo == (int)TipoMovimientoStock.Signo.Positivo ? 1 : -1),
                    Pasillo = m.Pasillo,
                    Estanteria = m.Estanteria,
                    Estante = m.Estante,
                    Usuario = m.Usuario,
                    Observaciones = m.Mov.Observaciones,
                    DocumentoID = m.Documento?.ID,
                    DocumentoSerieInterna = m.Documento?.SerieInterna,
                    DocumentoNumeroInterno = m.Documento?.NumeroInterno,
                    IDOrdenEntregaParcial = m.Mov.IDEntregaParcial,
                    DepositoID = m.Deposito.ID,
                    DepositoCodigo = m.Deposito.Codigo,
                    DepositoNombre = m.Deposito.Nombre,
                    IDSucursal = m.Sucursal.ID,
                    SucursalCodigo = m.Sucursal.Codigo,
                    SucursalNombre = m.Sucursal.Nombre
                };
            }).ToList();
        }

        #endregion

        #region Consultas de stock

        /// <summary>
        /// Stock de cada SKU en cada sucursal: lo que hay en sus depósitos (o a una fecha), lo reservado por pedidos
        /// aceptados y lo que viene en remitos enviados hacia ella.
        /// </summary>
        public List<ConsultaStock> GetConsultaStockSKUsEmpresa(List<SKUEmpresaSelectionData> skuEmpresas, List<long> sucursalesIDs, bool calcularStockTeorico = true,
            bool ignoreStockZero = false, DateTime? fechaDesde = null, DateTime? fechaHasta = null, bool usarFechaHastaComoColumnaStockEnDeposito = false,
            bool esDisponibleLoteVencimientos = false, bool esPendienteIngresarIncluido = false, DateTime? stockFecha = null)
        {
            // stockFecha takes precedence; otherwise fechaHasta is used only when
            // usarFechaHastaComoColumnaStockEnDeposito is set, and with no date the current
            // balances are read.
            var fecha = stockFecha ?? (usarFechaHastaComoColumnaStockEnDeposito ? fechaHasta : null);
            var res = new List<ConsultaStock>();
            // Per branch: its deposits are read, then each deposit's stock for all SKUs, either at
            // the date through GetStocksRealAFecha or from current balances.
            foreach (var idSucursal in sucursalesIDs)
            {
                var sucursal = Context.EmptySucursalSet.Single(x => x.IDSucursal == idSucursal);
                var depositos = Context.EmptyDepositoSet.Where(x => x.IDSucursal == idSucursal).ToList();
                var porDeposito = depositos.SelectMany(d => fecha.HasValue
                    ? GetStocksRealAFecha(skuEmpresas, d.GetEntityID(), fecha.Value, true, false)
                    : GetConsultaStockSKUEmpresaEnDeposito(skuEmpresas, d.ID, false)).ToList();

                // One row per SKU and branch; CantDeposito adds that SKU up across every deposit
                // of the branch.
                foreach (var sku in skuEmpresas)
                {
                    var stock = new ConsultaStock
                    {
                        SKUEmpresaData = sku,
                        Sucursal = sucursal,
                        IDSucursal = idSucursal,
                        IDSkuEmpresa = sku.ID,
                        CantDeposito = porDeposito.Where(x => x.IDSkuEmpresa == sku.ID).Sum(x => x.CantDeposito)
                    };
                    // Reserved and incoming amounts cost two queries per SKU and branch; when
                    // skipped, both keep ConsultaStock's initial values.
                    if (calcularStockTeorico)
                    {
                        stock.CantReservada = GetCantidadReservada(sku.ID, idSucursal);
                        stock.CantPendienteIngresar = GetCantidadPendienteIngresar(sku.ID, idSucursal);
                    }
                    // Example: 10 in deposits, 3 reserved and 4 incoming give 7, or 11 when
                    // esPendienteIngresarIncluido is set.
                    stock.CantDisponibleTeorica = stock.CantDeposito - stock.CantReservada + (esPendienteIngresarIncluido ? stock.CantPendienteIngresar : 0);
                    // ignoreStockZero looks only at the deposit quantity, so a SKU with nothing on
                    // hand is dropped even if it has reserved or incoming amounts.
                    if (!ignoreStockZero || stock.CantDeposito != 0) res.Add(stock);
                }
            }
            return res;
        }

        /// <summary>
        /// Stock actual de cada SKU en el depósito: la suma de sus ubicaciones.
        /// </summary>
        public List<ConsultaStock> GetConsultaStockSKUEmpresaEnDeposito(List<SKUEmpresaSelectionData> sKUsEmpresaSelection, long idDeposito, bool calcularReservados,
            bool ignoreStockZero = false)
        {
            // Single throws when the deposit is missing; Sucursal is included because every
            // returned row carries it.
            var deposito = Context.EmptyDepositoSet.Include(x => x.Sucursal).Single(x => x.IDDeposito == idDeposito);
            var ids = sKUsEmpresaSelection.Select(x => x.ID).ToList();
            // Sums the balance rows of all the deposit's locations per SKU in one grouped query.
            var cantidades = Context.EmptySKUEmpresaUbicacionSet
                .Where(x => x.Ubicacion.IDDeposito == idDeposito && ids.Contains((long)x.IDSKUEmpresa))
                .GroupBy(x => x.IDSKUEmpresa)
                .Select(g => new { IDSKUEmpresa = (long)g.Key, Cantidad = g.Sum(x => x.Cantidad) })
                .ToDictionary(x => x.IDSKUEmpresa, x => x.Cantidad);

            // One row per requested SKU, with 0 when the deposit has no balance row for it;
            // ValidarStockRemito relies on this to compare every SKU.
            return sKUsEmpresaSelection.Select(sku => new ConsultaStock
            {
                SKUEmpresaData = sku,
                IDSkuEmpresa = sku.ID,
                Deposito = deposito,
                Sucursal = deposito.Sucursal,
                IDSucursal = deposito.IDSucursal,
                CantDeposito = cantidades.TryGetValue(sku.ID, out var cant) ? cant : 0,
                CantReservada = calcularReservados ? GetCantidadReservada(sku.ID, deposito.IDSucursal) : 0
            }).Where(x => !ignoreStockZero || x.CantDeposito != 0).ToList();
        }

        /// <summary>
        /// Reserved stock for a SKU in a branch: over the lines of the branch's accepted pedidos,
        /// ordered minus not-to-supply minus already supplied. Example: 10 ordered, 2 not supplied
        /// and 5 supplied leave 3; EnviarRemito raises the supplied amount, which lowers this
        /// figure.
        /// </summary>
        private double GetCantidadReservada(long idSKUEmpresa, long idSucursal)
        {
            var aceptado = (int)EstadosValidacionPedido.Aceptado;
            // Summing a nullable lets an empty set give null, which becomes 0.
            return Context.EmptyPedidoSet.Where(p => p.IDSucursalOrigen == idSucursal && p.tEstado == aceptado)
                .SelectMany(p => p.SKUs).Where(s => s.IDSKUEmpresa == idSKUEmpresa)
                .Sum(s => (double?)(s.CantidadPedida - s.CantidadNoAbastecer - s.CantidadAbastecida)) ?? 0;
        }

        /// <summary>
        /// Incoming stock: what remitos in Enviado carry to any deposit of the branch; once
        /// received they leave Enviado and stop counting.
        /// </summary>
        private double GetCantidadPendienteIngresar(long idSKUEmpresa, long idSucursal)
        {
            var enviado = (int)EstadoRemito.Enviado;
            return Context.EmptyRemitoSet.Where(r => r.tEstado == enviado && r.DepositoDestino.IDSucursal == idSucursal)
                .SelectMany(r => r.Lineas).Where(l => l.IDSKUEmpresa == idSKUEmpresa)
                .Sum(l => (double?)l.CantidadEnviar) ?? 0;
        }

        /// <summary>
        /// Para cada SKU de los productos, su stock en cada una de las otras sucursales de la empresa.
        /// </summary>
        public Dictionary<long, StockSKUSucursales> GetFotoStockOtrasSucursales(List<EntityID<Producto>> idsProductos)
        {
            // Every branch of the manager's empresa except the manager's own.
            var idsSucursales = Context.EmptySucursalSet.Where(x => x.IDEmpresa == Empresa.ID && x.IDSucursal != Sucursal.ID)
                .Select(x => x.IDSucursal).ToList();
            var stocks = GetConsultaStockSKUsEmpresa(idsProductos.Select(x => x.ID).ToList(), idsSucursales, false);

            // Groups the rows by SKU and keeps, per SKU, the deposit quantity of each branch as a
            // decimal.
            return stocks.GroupBy(x => x.IDSkuEmpresa).ToDictionary(g => g.Key, g => new StockSKUSucursales
            {
                IDSkuEmpresa = g.Key,
                CantidadPorSucursal = g.ToDictionary(x => x.IDSucursal, x => (decimal)x.CantDeposito)
            });
        }

        /// <summary>
        /// Lo que viaja hacia una sucursal: las líneas de los remitos enviados (y, si se pide, de los confirmados con diferencias aún sin resolver).
        /// </summary>
        public List<SKUsARecibirSelectionData> GetSKUsPendientesRecibir(long? idSucursalOrigen, long? idSucursalDestino, bool includeConfirmado)
        {
            var enviado = (int)EstadoRemito.Enviado;
            var confirmado = (int)EstadoRemito.Confirmado;
            // Enviado remitos always qualify; confirmed ones only with includeConfirmado,
            // HuboDiferenciasSKU set and the line short of what was sent.
            IQueryable<RemitoLinea> query = Context.EmptyRemitoLineaSet.Where(l => l.Remito.tEstado == enviado || (includeConfirmado && l.Remito.tEstado == confirmado
                && l.Remito.HuboDiferenciasSKU && l.CantidadRecibida < l.CantidadEnviar));
            if (idSucursalOrigen != null) query = query.Where(l => l.Remito.DepositoOrigen.IDSucursal == idSucursalOrigen);
            if (idSucursalDestino != null) query = query.Where(l => l.Remito.DepositoDestino.IDSucursal == idSucursalDestino);

            // Example: a confirmed line that sent 10 and received 7 shows 3, while an Enviado line
            // shows all 10.
            var lineas = query.Select(l => new
            {
                l.IDSKUEmpresa,
                Cantidad = l.Remito.tEstado == enviado ? l.CantidadEnviar : l.CantidadEnviar - l.CantidadRecibida,
                l.Remito.tEstado,
                l.Remito.SerieInterna,
                l.Remito.NumeroInterno,
                l.Remito.FechaEstimadaArribo,
                l.Remito.FechaEnviar,
                Origen = l.Remito.DepositoOrigen.Sucursal.Nombre,
                Destino = l.Remito.DepositoDestino.Sucursal.Nombre
            }).ToList();

            // Loads the data for the distinct SKUs of the lines in one call and indexes it by ID
            // for the mapping below.
            var skus = new ProductoCommonMgr(Context, CallerUser, Empresa, Sucursal)
                .GetSKUsEmpresaByFilter(null, null, false, false, new ProductoFilterParam(lineas.Select(x => x.IDSKUEmpresa).Distinct().ToList()), null)
                .ToDictionary(x => x.ID);

            return lineas.Select(l => new SKUsARecibirSelectionData
            {
                ID = l.IDSKUEmpresa,
                SKUEmpresa = skus[l.IDSKUEmpresa],
                Cantidad = l.Cantidad,
                EstadoRemito = (EstadoRemito)l.tEstado,
                RemitoSerieInterna = l.SerieInterna,
                RemitoNumeroInterno = l.NumeroInterno,
                FechaEstimadaArriboRemito = l.FechaEstimadaArribo,
                FechaEnvio = l.FechaEnviar,
                SucursalOrigenNombre = l.Origen,
                SucursalDestinoNombre = l.Destino
            }).ToList();
        }

        /// <summary>
        /// DateTime.MaxValue as the bound means no date limit, so the latest cierre is returned.
        /// </summary>
        public StockCierre GetUltimoCierreStock(long idDeposito, bool includeSKUs)
        {
            return GetUltimoCierreStockAnteriorAFecha(idDeposito, DateTime.MaxValue, includeSKUs);
        }

        /// <summary>
        /// El cierre de stock del depósito más reciente con fecha no posterior a la dada, o null.
        /// </summary>
        public StockCierre GetUltimoCierreStockAnteriorAFecha(long idDeposito, DateTime fecha, bool includeSKUs)
        {
            // The SKUs collection is loaded eagerly only when includeSKUs is set.
            var query = includeSKUs ? Context.EmptyStockCierreSet.Include("SKUs") : Context.EmptyStockCierreSet;
            return query.Where(x => x.IDDeposito == idDeposito && x.FechaCierre <= fecha)
                .OrderByDescending(x => x.FechaCierre).FirstOrDefault();
        }

        #endregion

        #region Remitos

        /// <summary>
        /// Saca del depósito origen lo que el remito envía, lo da por abastecido en el pedido y lo deja Enviado.
        /// </summary>
        public void EnviarRemito(Remito remito)
        {
            // State and origin are checked before anything is touched, so a rejected remito leaves
            // stock and pedidos as they were.
            if (remito.tEstado != (int)EstadoRemito.Pendiente)
                throw new BusinessException("Sólo se puede enviar un remito pendiente.");
            if (remito.IDDepositoOrigen == null)
                throw new BusinessException("El remito no tiene depósito origen.");
            // Lineas are loaded when not already present, because both loops below read them.
            Context.LoadPropertiesIfNull(remito, x => x.Lineas);

            // The document type decides whether stock moves; when MueveStock is false the remito
            // is still marked sent and still supplies its pedido lines.
            var tipoDoc = Context.EmptyTipoDocumentoSet.Single(x => x.IDTipoDocumento == remito.IDTipoDocumento);
            if (tipoDoc.MueveStock)
            {
                // Every line leaves from the origin deposit's default location with the type's
                // exit movement; IDTipoMovimientoStockSalida.Value throws if the type has none.
                var ubicacion = GetUbicacionDefault(remito.IDDepositoOrigen);
                foreach (var linea in remito.Lineas)
                    CreateMovimientosStock(new EntityID<SKUEmpresa>(linea.IDSKUEmpresa), new EntityID<TipoMovimientoStock>(tipoDoc.IDTipoMovimientoStockSalida.Value),
                        ubicacion, (decimal)linea.CantidadEnviar, remito, DateTime.Now, remito.Descripcion);
            }
            // Lo enviado abastece las líneas del pedido: deja de estar reservado.
            foreach (var linea in remito.Lineas.Where(x => x.IDPedidoSKUAbastece.HasValue))
                Context.EmptyPedidoSKUSet.Single(x => x.IDPedidoProducto == linea.IDPedidoSKUAbastece).CantidadAbastecida += linea.CantidadEnviar;
            // The state changes last; FechaEnviar keeps a date set beforehand and falls back to
            // now only when empty.
            remito.tEstado = (int)EstadoRemito.Enviado;
            remito.FechaEnviar = remito.FechaEnviar ?? DateTime.Now;
            remito.IDUsuarioSalida = CallerUser.ID;
        }

        /// <summary>
        /// Ingresa en la ubicación dada lo recibido de cada línea y deja el remito Confirmado.
        /// </summary>
        public void RecepcionarRemito(Remito remito, EntityID<DepositoUbicacion> idDepositoUbicacion)
        {
            // Stock enters line by line before MarcarRecibido because IngresarStockRemito accepts
            // only a remito still in Enviado; each line brings its CantidadRecibida into the given
            // location.
            foreach (var linea in remito.Lineas)
                IngresarStockRemito(remito, linea.IDSKUEmpresa, idDepositoUbicacion, linea.CantidadRecibida);
            MarcarRecibido(remito, EstadoRemito.Confirmado);
        }

        /// <summary>
        /// Recibe todo lo enviado en la ubicación por defecto del depósito destino.
        /// </summary>
        public void RecepcionarRemitoCompleto(EntityID<Remito> remitoID)
        {
            // Lines are included so the loop below and the later RecepcionarRemito see them.
            var remito = Context.RemitoSet.Include(x => x.Lineas).SingleOrDefault(x => x.IDDocumento == remitoID.ID);
            if (remito == null) throw new EntityNotFoundException(typeof(Remito), remitoID.ID);
            // Receiving everything that was sent means MarcarRecibido will find no difference.
            foreach (var linea in remito.Lineas)
                linea.CantidadRecibida = linea.CantidadEnviar;
            ConfirmarRemito(remito);
        }

        /// <summary>
        /// Suma en el depósito destino (ubicación por defecto) lo recibido y deja el remito Confirmado.
        /// </summary>
        public void ConfirmarRemito(Remito remito)
        {
            if (remito.IDDepositoDestino == null)
                throw new BusinessException("El remito no tiene depósito destino.");
            // Uses the destination deposit's default location; GetUbicacionDefault throws if it
            // has none.
            RecepcionarRemito(remito, GetUbicacionDefault(remito.IDDepositoDestino.Value));
        }

        /// <summary>
        /// Recibe el remito ingresando cada artículo en la ubicación elegida: (IDSKUEmpresa, IDDepositoUbicacion, Cantidad).
        /// </summary>
        public void EntregarRemito(Remito remito, List<Tuple<long, long, double>> ubicaciones)
        {
            // Each tuple enters stock at its own location, so one SKU can be split across
            // locations.
            foreach (var ubic in ubicaciones)
                IngresarStockRemito(remito, ubic.Item1, new EntityID<DepositoUbicacion>(ubic.Item2), ubic.Item3);
            // A line's received amount is the total of its SKU's tuples: 4 in one location and 2
            // in another give 6; a line with no tuple gets 0.
            foreach (var linea in remito.Lineas)
                linea.CantidadRecibida = ubicaciones.Where(x => x.Item1 == linea.IDSKUEmpresa).Sum(x => x.Item3);
            // Marked after the stock entries, for the same state check as in RecepcionarRemito;
            // Entregado then also stamps FechaEntregado.
            MarcarRecibido(remito, EstadoRemito.Entregado);
            remito.FechaEntregado = DateTime.Now;
        }

        /// <summary>
        /// Shared receiving step: rejects any remito not in Enviado and, when the document type
        /// moves stock, records an entry movement of the type's entrada movement at the chosen
        /// location.
        /// </summary>
        private void IngresarStockRemito(Remito remito, long idSKUEmpresa, EntityID<DepositoUbicacion> ubicacion, double cantidad)
        {
            if (remito.tEstado != (int)EstadoRemito.Enviado)
                throw new BusinessException("Sólo se puede recibir un remito enviado.");
            // Uses the loaded TipoDocumento when present and queries it otherwise.
            var tipoDoc = remito.TipoDocumento ?? Context.EmptyTipoDocumentoSet.Single(x => x.IDTipoDocumento == remito.IDTipoDocumento);
            if (tipoDoc.MueveStock)
                CreateMovimientosStock(new EntityID<SKUEmpresa>(idSKUEmpresa), new EntityID<TipoMovimientoStock>(tipoDoc.IDTipoMovimientoStockEntrada.Value),
                    ubicacion, (decimal)cantidad, remito, DateTime.Now, remito.Descripcion);
        }

        /// <summary>
        /// Sets the final state and stamps reception and confirmation with the same time and user.
        /// </summary>
        private void MarcarRecibido(Remito remito, EstadoRemito estado)
        {
            remito.tEstado = (int)estado;
            remito.FechaRecibido = DateTime.Now;
            remito.FechaConfirmado = DateTime.Now;
            remito.IDUsuarioRecepcion = CallerUser.ID;
            remito.IDUsuarioConfirmacion = CallerUser.ID;
            // Any line whose received amount differs from the sent one flags the remito, e.g. sent
            // 10 and received 9; while Confirmado, GetSKUsPendientesRecibir can then list that
            // line's shortfall.
            remito.HuboDiferenciasSKU = remito.Lineas.Any(x => x.CantidadRecibida != x.CantidadEnviar);
        }

        /// <summary>
        /// Resuelve cada diferencia de un remito recibido según su acción: lo que falta vuelve al depósito origen o se da por no encontrado.
        /// </summary>
        public void ResolverDiferenciasRemito(Remito remito, List<ArticuloRemito> acciones)
        {
            // The document type decides whether a return to origin moves stock.
            var tipoDoc = Context.EmptyTipoDocumentoSet.Single(x => x.IDTipoDocumento == remito.IDTipoDocumento);
            // Only actions with a chosen AccionDiferencia and a nonzero Diferencia on the passed
            // line are handled.
            foreach (var accion in acciones.Where(x => x.AccionDiferencia.HasValue && x.Linea.Diferencia != 0))
            {
                // Single throws when the action's line is not on this remito.
                var linea = remito.Lineas.Single(x => x.IDRemitoLinea == accion.Linea.IDRemitoLinea);
                // The amount is recomputed from the remito's own line: sent 10 and received 7
                // gives 3.
                var diferencia = linea.CantidadEnviar - linea.CantidadRecibida;
                // A return to origin enters the difference back at the origin's default location
                // with the entrada movement type; every other case, including a return when the
                // type does not move stock, records it as CantidadNoEncontrada.
                if (accion.AccionDiferencia == AccionDiferenciaRemito.DevolverAOrigen && tipoDoc.MueveStock)
                    CreateMovimientosStock(new EntityID<SKUEmpresa>(linea.IDSKUEmpresa), new EntityID<TipoMovimientoStock>(tipoDoc.IDTipoMovimientoStockEntrada.Value),
                        GetUbicacionDefault(remito.IDDepositoOrigen), (decimal)diferencia, remito, DateTime.Now, remito.Descripcion);
                else
                    linea.CantidadNoEncontrada = diferencia;
            }
            // Cleared after the loop, so GetSKUsPendientesRecibir no longer lists this remito's
            // lines, including those that had no action.
            remito.HuboDiferenciasSKU = false;
        }

        /// <summary>
        /// Borra un remito pendiente (los enviados ya movieron stock).
        /// </summary>
        public void BorrarRemito(EntityID<Remito> remitoID, EntityID<Usuario> idUsuarioAutorizacion)
        {
            // A missing ID raises EntityNotFoundException.
            var remito = Context.RemitoSet.SingleOrDefault(x => x.IDDocumento == remitoID.ID);
            if (remito == null) throw new EntityNotFoundException(typeof(Remito), remitoID.ID);
            if (remito.tEstado != (int)EstadoRemito.Pendiente)
                throw new BusinessException("Sólo se puede borrar un remito pendiente.");
            // When an authorizing user is given, UsrModificacion records that user before the
            // delete runs.
            if (idUsuarioAutorizacion != null) remito.UsrModificacion = idUsuarioAutorizacion.ID;
            new GenericCommonMgr(Context, CallerUser, Empresa, Sucursal).DeleteObject(remito);
        }

        /// <summary>
        /// Crea un remito por cada remito leído del archivo, con sus líneas, en el estado pedido.
        /// </summary>
        public List<Remito> ImportRemitos(List<RemitoSelectionData> remitosToImport, EstadoRemito estado, EntityID<TipoDocumento> tipoDocumento)
        {
            // Builds one new Remito per imported entry with the given document type and state;
            // nothing is applied to the context here, the caller receives the entities.
            return remitosToImport.Select(r =>
            {
                var remito = new Remito
                {
                    IDTipoDocumento = tipoDocumento.ID,
                    IDEmpresa = Empresa.ID,
                    IDSucursal = r.IDSucursalOrigen,
                    IDDepositoOrigen = r.IDDepositoOrigen,
                    IDDepositoDestino = r.IDDepositoDestino,
                    IDCliente = r.IDCliente,
                    Descripcion = r.Descripcion,
                    FechaEstimadaArribo = r.FechaEstimadaArribo,
                    tEstado = (int)estado
                };
                // Missing unit and list prices become 0; PrecioManual is copied as read.
                foreach (var l in r.LineasList)
                    remito.Lineas.Add(new RemitoLinea
                    {
                        IDSKUEmpresa = l.IDSKUEmpresa,
                        CantidadEnviar = l.Cantidad,
                        PrecioManual = l.PrecioManual,
                        PrecioUnitario = l.PrecioUnitario ?? 0,
                        PrecioUnitarioLista = l.PrecioUnitarioLista ?? 0
                    });
                return remito;
            }).ToList();
        }

        /// <summary>
        /// Rechaza el remito si el depósito origen no alcanza a servir lo que envía de algún SKU (CrearRemitoDePedido con validarStock).
        /// </summary>
        private void ValidarStockRemito(Remito remito, EntityID<Deposito> depositoOrigen)
        {
            // Totals per SKU because a SKU can appear on several lines: 3 and 4 units make 7 to
            // check.
            var pedidos = remito.Lineas.GroupBy(x => x.IDSKUEmpresa).ToDictionary(g => g.Key, g => g.Sum(x => x.CantidadEnviar));
            var stocks = GetConsultaStockSKUEmpresaEnDeposito(pedidos.Keys.Select(id => new SKUEmpresaSelectionData { ID = id }).ToList(), depositoOrigen.ID, false);
            // The first SKU whose deposit quantity is below its total fails the whole remito.
            var faltante = stocks.FirstOrDefault(x => x.CantDeposito < pedidos[x.IDSkuEmpresa]);
            if (faltante == null) return;
            // The message names the SKU by an internal barcode, or by its ID when it has none.
            var codigo = Context.EmptyCodigoBarraSet.Where(x => x.IDSKUEmpresa == faltante.IDSkuEmpresa && x.EsInterno).Select(x => x.CodigoBarras).FirstOrDefault();
            throw new BusinessException(string.Format("El depósito {0} no tiene stock para servir el SKU {1}: hay {2} y se piden {3}.",
                faltante.Deposito.Nombre, codigo ?? faltante.IDSkuEmpresa.ToString(), faltante.CantDeposito, pedidos[faltante.IDSkuEmpresa]));
        }

        /// <summary>
        /// Crea y guarda un remito del pedido del item con las cantidades elegidas por talle.
        /// </summary>
        public void CrearRemitoDePedidoPorProductoItem(ServirPedidoPorProductoItem item, EntityID<TipoDocumento> tipodoc, EntityID<Deposito> depositoOrigen)
        {
            // The remito is built from the pedido without lines; only the sizes chosen in the item
            // are added.
            var remito = CrearRemitoDePedido(new EntityID<Pedido>(item.IDPedido), tipodoc, depositoOrigen, createLineas: false);
            var idsSKUs = item.IDsPedidoSKU.Keys.ToList();
            // Maps each SKU of the item to its size code, the key used by item.Cantidades.
            var talles = Context.EmptySKUEmpresaSet.Where(x => idsSKUs.Contains(x.IDSKUEmpresa))
                .Select(x => new { x.IDSKUEmpresa, x.SKU.Talle.Codigo }).ToDictionary(x => x.IDSKUEmpresa, x => x.Codigo);

            // Each pair maps IDSKUEmpresa to the pedido line it supplies; that link lets
            // EnviarRemito later add the sent amount to the pedido line.
            foreach (var par in item.IDsPedidoSKU)
            {
                // A size code missing from item.Cantidades throws KeyNotFoundException; zero or
                // negative amounts add no line.
                var cantidad = item.Cantidades[talles[par.Key]];
                if (cantidad > 0)
                    remito.Lineas.Add(new RemitoLinea { IDSKUEmpresa = par.Key, CantidadEnviar = cantidad, IDPedidoSKUAbastece = par.Value });
            }
            // If every chosen amount is zero the remito is rejected before SaveRemito.
            if (!remito.Lineas.Any())
                throw new BusinessException("No hay cantidades a remitir.");
            new DocumentoCommonMgr(Context, CallerUser, Empresa, Sucursal).SaveRemito(remito);
        }

        /// <summary>
        /// Línea nueva de remito para el SKU con la cantidad y los precios dados.
        /// </summary>
        public RemitoLinea CreateRemitoLinea(EntityID<Sucursal> sucursal, SKUEmpresa skuEmp, Remito remito, int cant, decimal precioUnitario, decimal precioUnitarioLista)
        {
            // Both the Remito and SKUEmpresa navigations and IDSKUEmpresa are set; EsSaldo is
            // copied from the SKU.
            return new RemitoLinea
            {
                Remito = remito,
                SKUEmpresa = skuEmp,
                IDSKUEmpresa = skuEmp.ID,
                CantidadEnviar = cant,
                PrecioUnitario = precioUnitario,
                PrecioUnitarioLista = precioUnitarioLista,
                EsSaldo = skuEmp.EsSaldo
            };
        }

        /// <summary>
        /// Vuelve a poner el precio de facturación de la sucursal en las líneas sin precio manual.
        /// </summary>
        public void ActualizarPreciosRemitoLinea(TrackableCollection<RemitoLinea> remitoLineas, Sucursal sucursal)
        {
            // Prices come from a ProductoCommonMgr scoped to the given branch rather than the
            // manager's.
            var productoMgr = new ProductoCommonMgr(Context, CallerUser, Empresa, sucursal);
            // Currency is that of the branch's empresa, falling back to the manager's empresa when
            // it is null.
            var moneda = sucursal.Empresa?.Moneda ?? Empresa.Moneda;
            // Lines with a manual price keep it; the others get the billing price for the remito's
            // client, null when the line has no Remito, as both unit and list price.
            foreach (var linea in remitoLineas.Where(x => !x.PrecioManual))
            {
                var precio = productoMgr.GetPrecioSKUEmpresaForFacturacion(linea.IDSKUEmpresa, linea.Remito?.IDCliente, moneda, null, sucursal);
                linea.PrecioUnitario = precio;
                linea.PrecioUnitarioLista = precio;
            }
        }

        #endregion

        #region Pedidos

        /// <summary>
        /// Guarda un pedido nuevo (queda Nuevo) o uno existente si aún es Nuevo.
        /// </summary>
        public void SavePedido(Pedido pedido)
        {
            // New pedidos start as Nuevo, dated now and tied to the manager's empresa and branch;
            // existing ones may change only while Nuevo.
            if (pedido.IsNewEntity())
            {
                pedido.EstadoPedido = EstadoPedido.Nuevo;
                pedido.FechaPedido = DateTime.Now;
                pedido.IDEmpresa = Empresa.ID;
                pedido.IDSucursal = Sucursal.ID;
            }
            else if (pedido.EstadoPedido != EstadoPedido.Nuevo)
                throw new BusinessException("Sólo se puede modificar un pedido nuevo.");
            // Checked for new and existing pedidos alike, so a saved pedido always has at least
            // one line.
            if (!pedido.SKUs.Any())
                throw new BusinessException("El pedido no tiene artículos.");
            Context.ApplyChanges(pedido);
        }

        /// <summary>
        /// Moves Nuevo to Confirmado; any other starting state throws.
        /// </summary>
        public void ConfirmarPedidoPorSolicitante(EntityID<Pedido> idPedido)
        {
            CambiarEstadoPedido(LoadPedido(idPedido.ID), EstadoPedido.Nuevo, EstadoPedido.Confirmado);
        }

        /// <summary>
        /// La sucursal origen acepta el pedido confirmado: queda listo para servir (Procesado).
        /// </summary>
        public void AceptarPedido(EntityID<Pedido> idPedido)
        {
            CambiarEstadoPedido(LoadPedido(idPedido.ID), EstadoPedido.Confirmado, EstadoPedido.Procesado);
        }

        /// <summary>
        /// Any state except Cancelado can be cancelled, including Procesado; no stock or supplied
        /// amount changes here.
        /// </summary>
        public void CancelarPedido(Pedido pedido)
        {
            if (pedido.EstadoPedido == EstadoPedido.Cancelado)
                throw new BusinessException("El pedido ya está cancelado.");
            pedido.EstadoPedido = EstadoPedido.Cancelado;
        }

        /// <summary>
        /// Only a cancelled pedido can be reactivated, and it returns to Nuevo.
        /// </summary>
        public void ReactivarPedido(Pedido pedido)
        {
            CambiarEstadoPedido(pedido, EstadoPedido.Cancelado, EstadoPedido.Nuevo);
        }

        private Pedido LoadPedido(long id)
        {
            var pedido = Context.PedidoSet.SingleOrDefault(x => x.IDDocumento == id);
            if (pedido == null) throw new EntityNotFoundException(typeof(Pedido), id);
            return pedido;
        }

        /// <summary>
        /// Shared transition check: a pedido in any state other than desde raises a
        /// BusinessException naming both states.
        /// </summary>
        private static void CambiarEstadoPedido(Pedido pedido, EstadoPedido desde, EstadoPedido hacia)
        {
            if (pedido.EstadoPedido != desde)
                throw new BusinessException(string.Format("El pedido está {0}; debe estar {1}.", pedido.EstadoPedido, desde));
            pedido.EstadoPedido = hacia;
        }

        public List<PedidoSelectionData> GetPedidosByFilter(EntityID<Sucursal> idSucursalOrigen, EntityID<Sucursal> idSucursalDestino, EntityID<ClienteMayorista> idClienteMayorista,
            EstadoPedido? estado, DateTime? desde, DateTime? hasta, DateTime? limiteDesde, DateTime? limiteHasta, bool mostrarCancelados)
        {
            // Always scoped to the manager's empresa; each other argument narrows the query only
            // when given.
            var query = Context.EmptyPedidoSet.Where(x => x.IDEmpresa == Empresa.ID);
            if (idSucursalOrigen != null) query = query.Where(x => x.IDSucursalOrigen == idSucursalOrigen.ID);
            if (idSucursalDestino != null) query = query.Where(x => x.IDSucursalDestino == idSucursalDestino.ID);
            if (idClienteMayorista != null) query = query.Where(x => x.IDCliente == idClienteMayorista.ID);
            // estado and mostrarCancelados combine: asking for Cancelado with mostrarCancelados
            // false returns nothing.
            if (estado != null) { var t = (int)estado.Value; query = query.Where(x => x.tEstado == t); }
            if (!mostrarCancelados) { var c = (int)EstadoPedido.Cancelado; query = query.Where(x => x.tEstado != c); }
            // Lower bounds are cut to midnight and upper bounds go through
            // GetDateCeilingOrMaxDate, for both FechaPedido and Fechalimite.
            if (desde != null) { var d = desde.Value.Date; query = query.Where(x => x.FechaPedido >= d); }
            if (hasta != null) { var h = DateTimeUtil.GetDateCeilingOrMaxDate(hasta); query = query.Where(x => x.FechaPedido <= h); }
            if (limiteDesde != null) { var d = limiteDesde.Value.Date; query = query.Where(x => x.Fechalimite >= d); }
            if (limiteHasta != null) { var h = DateTimeUtil.GetDateCeilingOrMaxDate(limiteHasta); query = query.Where(x => x.Fechalimite <= h); }

            // Names are projected in the query; the integer state becomes EstadoPedido after
            // ToList, in memory.
            return query.Select(x => new
            {
                x.IDDocumento, x.VersionApp, x.SerieInterna, x.NumeroInterno, x.FechaPedido, x.Fechalimite, x.tEstado, x.IDSucursalOrigen,
                Origen = x.SucursalOrigen.Nombre, Destino = x.SucursalDestino.Nombre, Cliente = x.Cliente.Nombre
            }).ToList().Select(x => new PedidoSelectionData
            {
                ID = x.IDDocumento,
                VersionApp = x.VersionApp,
                SerieInterna = x.SerieInterna,
                NumeroInterno = x.NumeroInterno,
                FechaPedido = x.FechaPedido,
                FechaLimite = x.Fechalimite,
                EstadoPedido = (EstadoPedido)x.tEstado,
                IDSucursalOrigen = x.IDSucursalOrigen,
                SucursalOrigen = x.Origen,
                SucursalDestino = x.Destino,
                Cliente = x.Cliente
            }).ToList();
        }

        #endregion

        #region Ordenes

        /// <summary>
        /// Borra la orden: revierte el stock que entraron sus entregas y borra entregas, SKUs y la orden.
        /// </summary>
        public void DeleteOrden(EntityID<Orden> ordenID)
        {
            var g = new GenericCommonMgr(Context, CallerUser, Empresa, Sucursal);
            // Loads the orden with its SKUs and every delivery's SKUs, all of which the loops
            // below delete.
            var orden = g.GetObjectByID<Orden>(ordenID.ID, true, x => x.SKUs, x => x.EntregasParciales[0].SKUs);
            if (orden == null) throw new EntityNotFoundException(typeof(Orden), ordenID.ID);

            // Reversing movements use the partial-delivery reception type.
            var idTipo = GetTipoMovimientoStock(TipoMovStockRecepcionEntregaParcialCode).ID;
            // ToList copies each collection because the loop deletes its members.
            foreach (var entrega in orden.EntregasParciales.ToList())
            {
                // Existing movements are unlinked from the delivery before it is deleted, so none
                // is left pointing to it.
                Context.MovimientoStockSet.Where(x => x.IDEntregaParcial == entrega.ID).ToList().ForEach(x => x.IDEntregaParcial = null);
                foreach (var sku in entrega.SKUs.ToList())
                {
                    // Records the negated delivered quantity as a new movement without a delivery
                    // link, e.g. a delivery of 12 adds a -12 movement, then deletes the line.
                    CreateMovimientoStockForOrdenEntregaParcialSKU(idTipo, entrega, sku, -sku.CantEntregada, "Orden borrada", false);
                    g.RealDeleteEntity(sku);
                }
                g.RealDeleteEntity(entrega);
            }
            // The order's own SKUs go next, and the order itself last through DeleteObject.
            orden.SKUs.ToList().ForEach(g.RealDeleteEntity);
            g.DeleteObject(orden);
        }

        public List<OrdenSelectionData> GetOrdenesByFilter(TipoOrden tipoOrden, bool mostrarFinalizadas, EntityID<Proveedor> proveedor, EntityID<Sucursal> sucursal,
            DateTime? ordenDesde, DateTime? ordenHasta)
        {
            // The filtered query runs once; the selection objects are built in memory.
            return FilterOrdenes(tipoOrden, mostrarFinalizadas, proveedor, sucursal, ordenDesde, ordenHasta)
                .ToList().Select(CreateOrdenSelectionData).ToList();
        }

        public List<OrdenEntregaParcialSelectionData> GetOrdenEntregasParcialesByFilter(TipoOrden tipoOrden, bool mostrarFinalizadas, EntityID<Proveedor> proveedor,
            EntityID<Sucursal> sucursal, DateTime? ordenDesde, DateTime? ordenHasta)
        {
            // Flattens the deliveries of the matching orders; each carries a back-reference to its
            // order's selection data.
            return GetOrdenesByFilter(tipoOrden, mostrarFinalizadas, proveedor, sucursal, ordenDesde, ordenHasta)
                .SelectMany(o => o.EntregasParciales).ToList();
        }

        private IQueryable<Orden> FilterOrdenes(TipoOrden tipoOrden, bool mostrarFinalizadas, EntityID<Proveedor> proveedor, EntityID<Sucursal> sucursal,
            DateTime? ordenDesde, DateTime? ordenHasta)
        {
            var tipo = (int)tipoOrden;
            // Deliveries with their SKUs, supplier and receiving branch are included because
            // CreateOrdenSelectionData reads them after the query has run.
            IQueryable<Orden> query = Context.EmptyOrdenSet.Include("EntregasParciales.SKUs").Include(x => x.Proveedor).Include(x => x.SucursalRecepcion)
                .Where(x => x.tTipoOrden == tipo);
            // Finished orders are hidden unless mostrarFinalizadas is set.
            if (!mostrarFinalizadas) query = query.Where(x => !x.Finalizada);
            if (proveedor != null) query = query.Where(x => x.IDProveedor == proveedor.ID);
            if (sucursal != null) query = query.Where(x => x.IDSucursalRecepcion == sucursal.ID);
            // Same whole-day bounds as the pedido filter.
            if (ordenDesde != null) { var d = ordenDesde.Value.Date; query = query.Where(x => x.Fecha >= d); }
            if (ordenHasta != null) { var h = DateTimeUtil.GetDateCeilingOrMaxDate(ordenHasta); query = query.Where(x => x.Fecha <= h); }
            return query;
        }

        private OrdenSelectionData CreateOrdenSelectionData(Orden o)
        {
            // CantidadTotalEnviada sums CantEntregada over every SKU of every delivery, e.g.
            // deliveries of 5 and 7 give 12.
            var sel = new OrdenSelectionData
            {
                ID = o.ID,
                Proveedor = o.Proveedor?.Nombre,
                Sucursal = o.SucursalRecepcion?.Nombre,
                NroOrdenProveedor = o.NroOrdenProveedor,
                FechaEntregaComlpetoEstimado = o.Entregacompletaest,
                TipoOrden = (TipoOrden)o.tTipoOrden,
                Finalizado = o.Finalizada,
                FechaCreacion = o.FechaCreacion,
                CantidadTotalEnviada = o.EntregasParciales.SelectMany(e => e.SKUs).Sum(s => s.CantEntregada)
            };
            // Each delivery points back to sel and copies its supplier name.
            sel.EntregasParciales = o.EntregasParciales.Select(e => new OrdenEntregaParcialSelectionData
            {
                ID = e.ID,
                Orden = sel,
                Proveedor = sel.Proveedor,
                NroDocProveedor = e.NroDocProveedor
            }).ToList();
            return sel;
        }

        #endregion

        #region Inventarios

        /// <summary>
        /// Guarda el conteo en curso (FechaFin vacía): una línea por SKU con lo contado y el stock teórico del depósito.
        /// </summary>
        public void SaveInventarioNoFinalizado(Inventario inventario, List<InventarioSKUSelectionData> lineas)
        {
            // An inventory with FechaFin set is rejected.
            if (inventario.FechaFin != null)
                throw new BusinessException("El inventario ya está finalizado.");
            // Only creation checks for another open inventory in the deposit, keeping at most one
            // per deposit; start time and responsible user are set once.
            if (inventario.IsNewEntity())
            {
                if (ExisteInventarioNoFinalizado(new EntityID<Deposito>(inventario.IDDeposito)))
                    throw new BusinessException("Ya existe un inventario sin finalizar en el depósito.");
                inventario.FechaInicio = DateTime.Now;
                inventario.IDUsuarioResponsable = CallerUser.ID;
            }
            // Lines are matched by SKU: existing ones get the new counted and theoretical amounts,
            // new SKUs are added, and lines not in the list stay as they were.
            foreach (var linea in lineas)
            {
                var sku = inventario.SKUs.FirstOrDefault(x => x.IDSKUempresa == linea.IDSKUEmpresa);
                if (sku == null) inventario.SKUs.Add(sku = new InventarioSKU { IDSKUempresa = linea.IDSKUEmpresa });
                sku.CantidadContada = linea.CantidadContada;
                sku.CantidadTeorica = linea.CantidadTeorica;
            }
            Context.ApplyChanges(inventario);
        }

        public List<InventarioSelectionData> GetInventariosByFilter(string usuario, EntityID<Sucursal> idSucursal, EntityID<Deposito> idDeposito, bool soloNoFinalizados)
        {
            var query = Context.EmptyInventarioSet.Where(x => x.Deposito.Sucursal.IDEmpresa == Empresa.ID);
            // Partial match on the responsible user's name.
            if (!string.IsNullOrEmpty(usuario)) query = query.Where(x => x.UsuarioResponsable.NombreUsuario.Contains(usuario));
            if (idSucursal != null) query = query.Where(x => x.Deposito.IDSucursal == idSucursal.ID);
            if (idDeposito != null) query = query.Where(x => x.IDDeposito == idDeposito.ID);
            if (soloNoFinalizados) query = query.Where(x => x.FechaFin == null);

            // Names are projected in the query and mapped to selection data in memory.
            return query.Select(x => new { x.IDInventario, x.FechaInicio, x.FechaFin, Usuario = x.UsuarioResponsable.NombreUsuario, Deposito = x.Deposito.Nombre,
                Sucursal = x.Deposito.Sucursal.Nombre }).ToList()
                .Select(x => new InventarioSelectionData
                {
                    ID = x.IDInventario, FechaInicio = x.FechaInicio, FechaFin = x.FechaFin, Usuario = x.Usuario, Deposito = x.Deposito, Sucursal = x.Sucursal
                }).ToList();
        }

        public List<InventarioSKUSelectionData> GetInvetarioSKUs(EntityID<Inventario> idInventario)
        {
            var lineas = Context.EmptyInventarioSKUSet.Where(x => x.IDInventario == idInventario.ID).ToList();
            var skus = new ProductoCommonMgr(Context, CallerUser, Empresa, Sucursal)
                .GetSKUsEmpresaByFilter(null, null, false, false, new ProductoFilterParam(lineas.Select(x => x.IDSKUempresa).ToList()), null)
                .ToDictionary(x => x.ID);
            // SKU data is looked up by each line's IDSKUempresa.
            return lineas.Select(x => new InventarioSKUSelectionData
            {
                ID = x.ID,
                IDSKUEmpresa = x.IDSKUempresa,
                SKUEmpresa = skus[x.IDSKUempresa],
                CantidadContada = x.CantidadContada,
                CantidadTeorica = x.CantidadTeorica
            }).ToList();
        }

        /// <summary>
        /// An inventory counts as open while FechaFin is null.
        /// </summary>
        public bool ExisteInventarioNoFinalizado(EntityID<Deposito> deposito)
        {
            return Context.EmptyInventarioSet.Any(x => x.IDDeposito == deposito.ID && x.FechaFin == null);
        }

        /// <summary>
        /// Lleva el stock del depósito a lo contado (un movimiento por cada diferencia) y finaliza el inventario.
        /// </summary>
        public void RegularizarInventario(EntityID<Inventario> idInventario, List<InventarioSKUSelectionData> diferencias, string comentarios)
        {
            var inventario = Context.InventarioSet.SingleOrDefault(x => x.IDInventario == idInventario.ID);
            if (inventario == null) throw new EntityNotFoundException(typeof(Inventario), idInventario.ID);
            // A finished inventory cannot be regularized again.
            if (inventario.FechaFin != null) throw new BusinessException("El inventario ya está finalizado.");

            var tipo = GetTipoMovimientoStock(TipoMovStockRegularizacionInventarioCode);
            // The inventory's own location is used when set, otherwise the deposit's default; e.g.
            // counted 7 against theoretical 10 records a movement of -3 there.
            var ubicacion = inventario.IDDepositoUbicacion != null
                ? new EntityID<DepositoUbicacion>(inventario.IDDepositoUbicacion.Value) : GetUbicacionDefault(inventario.IDDeposito);
            // El tipo de regularización suma; una diferencia negativa resta.
            foreach (var dif in diferencias.Where(x => x.CantidadContada != x.CantidadTeorica))
                CreateMovimientosStock(new EntityID<SKUEmpresa>(dif.IDSKUEmpresa), tipo, ubicacion, (decimal)(dif.CantidadContada - dif.CantidadTeorica),
                    null, DateTime.Now, comentarios);
            // Setting FechaFin closes it, so ExisteInventarioNoFinalizado no longer finds it and a
            // new inventory can start.
            inventario.FechaFin = DateTime.Now;
        }

        #endregion

        #region Packs

        /// <summary>
        /// Abre (o arma) packs del SKU en el depósito: un movimiento del tipo ABRIR_PACK (o CREAR_PACK) en su ubicación por defecto, y sus componentes (cantidad x Cantidad) al revés.
        /// </summary>
        public void Abrir_CrearPack(EntityID<SKUEmpresa> skuEmpresa, decimal cantidadAMover, bool abrirPack, EntityID<Deposito> deposito, string observaciones)
        {
            // Zero and negative amounts are rejected; the direction comes from abrirPack.
            if (cantidadAMover <= 0) throw new BusinessException("La cantidad a mover debe ser mayor que cero.");
            // The pack and all its components move in the deposit's default location.
            var ubicacion = GetUbicacionDefault(deposito.ID);
            // The pack itself moves with ABRIR_PACK when opening and CREAR_PACK when building.
            CreateMovimientosStock(skuEmpresa, GetTipoMovimientoStock(abrirPack ? TipoMovStockAbrirPackCode : TipoMovStockCrearPackCode),
                ubicacion, cantidadAMover, null, DateTime.Now, observaciones);
            // Los componentes se mueven al revés que el pack (con el tipo contrario): abrirlo los ingresa, armarlo los consume.
            var tipoComponentes = GetTipoMovimientoStock(abrirPack ? TipoMovStockCrearPackCode : TipoMovStockAbrirPackCode);
            // Each component moves cantidadAMover times its Cantidad: opening 2 packs that hold 3
            // units of a component moves 6; a SKU with no components moves only the pack.
            foreach (var componente in Context.EmptySKUComponenteSet.Where(x => x.IDCompuesto == skuEmpresa.ID).ToList())
                CreateMovimientosStock(new EntityID<SKUEmpresa>(componente.IDComponente), tipoComponentes, ubicacion,
                    cantidadAMover * (decimal)componente.Cantidad, null, DateTime.Now, observaciones);
        }

        #endregion
    }
}
