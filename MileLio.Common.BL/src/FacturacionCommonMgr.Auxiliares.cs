using System;
using System.Linq;
using System.Collections.Generic;

using MileLio.Entities;
using MileLio.Entities.Security;
using MileLio.Common.BL;
using MileLio.Common.BL.Helpers;
using MileLio.Common.BL.Adapters;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Utils;
using MileLio.Commons.Utils.PrintingEngine;
using MileLio.Commons.Interfaces;
using MileLio.Commons;
using MileLio.Parser;
using MileLio.Parser.Sql;
using MileLio.Entities.EntitiesExtentions;

using HiperionEntities = MileLio.Entities;
using MileLio.Commons.Messages;
using MileLio.Commons.BL.Providers;
using MileLio.Commons.Messages.Communication;


using MileLio.Common.BL.Adapters.Cuenta_Corriente;
using MileLio.Common.BL.Adapters.Secciones;
using MileLio.Common.BL.Adapters.CategoriaProducto;
using MileLio.Common.BL.Adapters.Secciones.Departamentos;
using MileLio.Common.Rules;
using MileLio.Server.BL;
using MileLio.Server.BL.Model.ReportsDTO;
using MileLio.Server.BL.Model;
using MileLio.Server.BL.Model.StockMercaderia;

using System.Xml.Serialization;
using MileLio.Reports;

using MileLio.Commons.BL.Secciones;

using MileLio.Reports.Fiscal.Adapters;
using MileLio.Reports.KPI.Adapters;

using FacturacionSvcCollectionResponse = MileLio.Parser.Sql.ISQLResultList<MileLio.Entities.FacturaSelectionData>;
using MileLio.Commons.Security;

using MileLio.Common.BL.Adapters.Pagos;
using MileLio.Common.BL.Model.Pagos;
using MileLio.Parser.Sql.Query;
using MileLio.Commons.BL.Providers.Secciones;

using MileLio.CommissionsEngine;
using MileLio.Common.BL.Adapters.Secciones.Lotes;
using MileLio.Commons.Printing;
using MileLio.Reports.Operativos;

using MileLio.Common.BL.Sincronizacion;

using MileLio.Common.BL.Logging;

using MileLio.Commons.Extentions;
using MileLio.Common.BL.Secciones.Alertas;
using MileLio.Reports.Operativos.AdaptersNew;
using MileLio.Common.BL.Model;
using MileLio.Common.BL.Adapters.Pagos.PricingAndPromo;
using MileLio.Entities.Security.Cambios;
using MileLio.Common.BL.SoporteTecnico;
using MileLio.Common.BL.Comunications;
using MileLio.Common.BL.StockMovement.Model;
using MileLio.Common.BL.Adapters.Secciones.Precios;

namespace MileLio.Common.BL
{
	#region Facturacion Multimoneda

	public partial class FacturacionCommonMgr : BLManager
	{
        /// <summary>
        /// Static key selectors handed to queries elsewhere in the class; each returns the entity's
        /// numeric ID untouched. Several of them return exactly the same value: GetFacturaID,
        /// GetFacturaKey and GetFacturaOrderKey all read x.ID, and so do GetFacturaLineaID and
        /// GetFacturaLineaKey. Swapping one of these for another therefore leaves every result
        /// unchanged.
        /// </summary>
        private static long GetMonedaID(MileLio.Entities.Moneda x) => x.IDMoneda;
        private static long GetTipoDocumentoIdentidadID(MileLio.Entities.TipoDocumentoIdentidad x) => x.IDTipoDocumentoIdentidad;

        private static long GetFacturaID(FacturaSelectionData x) => x.ID;
        private static long GetFacturaLineaID(FacturaSelectionData.FacturaLineaSelectionData x) => x.ID;
        private static long GetFacturaLineaKey(FacturaSelectionData.FacturaLineaSelectionData x) => x.ID;
        private static long GetFacturaKey(FacturaSelectionData x) => x.ID;
        private static long GetFacturaOrderKey(FacturaSelectionData x) => x.ID;
        private static long GetSkuEmpresaID(SKUEmpresaSelectionData x) => x.ID;
        private static long GetVentaSkuEmpresaID(RptVentasPorArticulo x) => x.IDSkuEmpresa;
        /// <summary>
        /// Identity and IdentityKey return their argument as is, so a sequence of plain long IDs
        /// can be matched against the entity keys above without conversion.
        /// </summary>
        private static long Identity(long y) => y;
        /// <summary>
        /// Returns the RptVentasPorArticulo and drops the long it was paired with, keeping only the
        /// sale side of the pair; SelectVentaKey behaves the same way.
        /// </summary>
        private static RptVentasPorArticulo SelectVenta(RptVentasPorArticulo x, long y) => x;
        private static long GetSkuEmpresaKey(SKUEmpresaSelectionData x) => x.ID;
        private static long GetMonedaKey(Moneda x) => x.IDMoneda;
        private static long GetVentaSkuEmpresaKey(RptVentasPorArticulo x) => x.IDSkuEmpresa;
        private static long IdentityKey(long y) => y;
        private static RptVentasPorArticulo SelectVentaKey(RptVentasPorArticulo x, long y) => x;

        /// <summary>
        /// Both conditions must hold, so when Empresa.IDMonedaLocal is null the result is false.
        /// This holds even for a row whose Moneda is 0, which GetValueOrDefault alone would have
        /// matched.
        /// </summary>
        private bool EsMonedaLocal(hk<string, string, string, long, decimal, decimal, double, long> x){long a=x.Moneda;System.Nullable<long> b=Empresa.IDMonedaLocal;return a == b.GetValueOrDefault() && b.HasValue;}

        /// <summary>
        /// The employee's name is the first and last names joined by one space. VentaUnidades is
        /// cast to long, so any fractional part of the source value is dropped.
        /// </summary>
        private static RptVentasEmpleado ToRptVentasEmpleado(hk<string, string, string, long, decimal, decimal, double, long> x)=>new RptVentasEmpleado(){NombreApellidoEmpleado=x.NombreEmpleado + " " + x.ApellidoEmpleado,NombreUsuarioEmpleado=x.NombreUsuarioEmpleado,NumeroEmpleado=x.NumeroEmpleado,VentaMonto=x.VentaMonto,VentaMontoSinIVA=x.VentaMontoSinIVA,VentaUnidades=(long)x.VentaUnidades};
        /// <summary>
        /// This is the exact complement of EsMonedaLocal. A null IDMonedaLocal boxes to null,
        /// Equals returns false, and the row counts as not local. With a value set, the boxed long
        /// is compared as in EsMonedaLocal. The two predicates therefore split any row set with no
        /// overlap and no gap.
        /// </summary>
        private bool NoEsMonedaLocal(hk<string, string, string, long, decimal, decimal, double, long> x)=>!x.Moneda.Equals((object)Empresa.IDMonedaLocal);

        /// <summary>
        /// Carries what AgregarCotizacion needs to fetch one rate per Moneda for a single branch
        /// and date. manager, idSucursal, fecha and a non-null retorno must all be set before
        /// AgregarCotizacion is called.
        /// </summary>
        private sealed class CotizacionesMonedasScope
        {
            public System.Nullable<long> idMonedaLocal;
            public System.Collections.Generic.List<MileLio.Entities.MonedaCotizacion> retorno;
            public FacturacionCommonMgr manager;
            public long idSucursal;
            public System.DateTime fecha;
            public CotizacionesMonedasScope() {}
            /// <summary>
            /// Asks the manager for the rate of x at idSucursal on fecha and appends the result.
            /// retorno grows by one entry per call, in call order, and passing the same Moneda
            /// twice adds it twice.
            /// </summary>
            public void AgregarCotizacion(MileLio.Entities.Moneda x)
                => retorno.Add(manager.GetCotizacionMoneda(new MileLio.Commons.Utils.EntityID<MileLio.Entities.Sucursal>(idSucursal),new MileLio.Commons.Utils.EntityID<MileLio.Entities.Moneda>((MileLio.Commons.Interfaces.ISTEntity)x),fecha));
        }
        /// <summary>
        /// Bundles branch, Moneda and conversion date as typed IDs; the class has no behavior of
        /// its own.
        /// </summary>
        private sealed class ConversionMonedaScope
        {
            public MileLio.Commons.Utils.EntityID<MileLio.Entities.Sucursal> sucursal;
            public MileLio.Commons.Utils.EntityID<MileLio.Entities.Moneda> moneda;
            public System.DateTime fechaConversion;
            public ConversionMonedaScope() {}
        }
        /// <summary>
        /// Criteria for locating ArqueoCaja records: an ID, branch, Caja, date range and Usuario,
        /// plus an optional TipoArqueo, together with the manager that uses them.
        /// </summary>
        private sealed class ArqueoCajaScope
        {
            public FacturacionCommonMgr manager;
            public MileLio.Commons.Utils.EntityID<MileLio.Entities.ArqueoCaja> id;
            public MileLio.Entities.Sucursal sucursal;
            public MileLio.Entities.Caja caja;
            public System.DateTime fechaDesde;
            public System.DateTime fechaHasta;
            public MileLio.Entities.Usuario usuario;
            public System.Nullable<MileLio.Commons.Utils.TipoArqueo> tipo;
            public ArqueoCajaScope() {}
        }
        /// <summary>
        /// tTipoArqueo is a plain int here, not the TipoArqueo enum used in ArqueoCajaScope.
        /// </summary>
        private sealed class TipoArqueoCajaScope
        {
            public int tTipoArqueo;
            public MileLio.Commons.Utils.EntityID<MileLio.Entities.Caja> caja;
            public System.DateTime fecha;
            public TipoArqueoCajaScope() {}
        }
        /// <summary>
        /// Shared state for building a cierre de caja. Other scopes keep a reference to one
        /// instance of it, so every row they add lands in the same movimientosCaja. That list must
        /// be created before any of them adds to it.
        /// </summary>
        private sealed class CierreCajaScope
        {
            public MileLio.Entities.ArqueoCaja arqueo;
            public System.Collections.Generic.List<MileLio.Entities.VW_Movimientos_Caja> movimientosCaja;
            /// <summary>
            /// Compared by exact, case-sensitive string equality in EsValorEfectivo and
            /// NoEsValorEfectivo.
            /// </summary>
            public string tipoMedioPagoEfectivo;
            public MileLio.Commons.Utils.EntityID<MileLio.Entities.ArqueoCaja> arqueoID;
            public CierreCajaScope() {}
            /// <summary>
            /// Turns an AnulacionFormulario into a movement row coded "AN" in report group "2 -
            /// Recaudado". The row uses the reprint Motivo as its payment-method name and carries
            /// the original pre-printed series and number. MotivoReimpresionDocumento must be
            /// loaded, since its Motivo is read with no null check.
            /// </summary>
            public void AgregarAnulacion(MileLio.Entities.AnulacionFormulario x)
                => movimientosCaja.Add(new MileLio.Entities.VW_Movimientos_Caja(){Fecha_Hora=x.FechaHora,Descripcion=x.Comentario,Tipo_Medio_Pago_Nombre=x.MotivoReimpresionDocumento.Motivo,Tipo_Mov_Caja_Codigo="AN",Tipo_Mov_Caja_Nombre="ANULACION",Numero_Pre_Imp=new System.Nullable<long>(x.NumeroPreImpOriginal),Serie_Pre_Imp=x.SeriePreImpOriginal,ReportGroup="2 - Recaudado"});
            /// <summary>
            /// EsValorEfectivo and NoEsValorEfectivo are exact opposites. Filtering one list with
            /// each splits it into two parts with nothing counted twice.
            /// </summary>
            public bool EsValorEfectivo(MileLio.Reports.ListadosOperativos.Adapters.CierreDeCajaValorArqueado x)
                => x.NombreValorArqueo==tipoMedioPagoEfectivo;
            public bool NoEsValorEfectivo(MileLio.Reports.ListadosOperativos.Adapters.CierreDeCajaValorArqueado x)
                => x.NombreValorArqueo!=tipoMedioPagoEfectivo;
        }
        private sealed class ValesAutogeneradosScope
        {
            public FacturacionCommonMgr.CierreCajaScope cierre;
            public long[] idsPosCaja;
            public string tipoMPValeNombre;
            public ValesAutogeneradosScope() {}
            /// <summary>
            /// Appends one "VALEAUTO" row per entry, in group "2 - Recaudado" like
            /// AnulacionFormulario rows, copying the internal and pre-printed series and numbers.
            /// The description is the Moneda symbol followed by the amount with group separators
            /// and two decimals. Under standard .NET formatting, "$" and 1234.5 give "$ 1,234.50",
            /// with the separators following the formatting culture.
            /// </summary>
            public void AgregarValeAutogenerado(gh<decimal, string, string, System.DateTime, string, string, long, long, string> x)
                => cierre.movimientosCaja.Add(new MileLio.Entities.VW_Movimientos_Caja(){Fecha_Hora=x.FechaHora,Descripcion=MileLio.Commons.Utils.StringUtils.FormatString("{0} {1:0,0.00}",new object[]{x.MonedaSimbolo,x.Monto}),Tipo_Medio_Pago_Nombre=tipoMPValeNombre,Tipo_Mov_Caja_Codigo="VALEAUTO",Tipo_Mov_Caja_Nombre="AUTOGENERADO",Tipo_Documento_Nombre=x.TipoDoc,Documento_Numero=new System.Nullable<long>(x.NumeroInterno),Documento_Serie=x.SerieInterna,Numero_Pre_Imp=new System.Nullable<long>(x.NumeroPreImp),Serie_Pre_Imp=x.SeriePreImp,ReportGroup="2 - Recaudado"});
        }
        /// <summary>
        /// Holds one group of VWControlFormularios rows, keyed by a nullable numerador ID, together
        /// with the cierre it belongs to.
        /// </summary>
        private sealed class FormularioScope
        {
            public FacturacionCommonMgr.CierreCajaScope cierre;
            public System.Linq.IGrouping<System.Nullable<long>, MileLio.Entities.VWControlFormularios> form;
            public FormularioScope() {}
            /// <summary>
            /// Matches the numerador whose ID equals the group key. A group with a null key matches
            /// no numerador at all, not even one with ID 0.
            /// </summary>
            public bool EsNumeradorDelFormulario(MileLio.Entities.FormularioNumerador x)
                {long a=x.ID;System.Nullable<long> b=form.Key;return a == b.GetValueOrDefault() && b.HasValue;}
        }
        /// <summary>
        /// Holds a sub-group keyed by TipoDocumento ID inside one formulario group, with links back
        /// to the outer formulario scope and to the cierre.
        /// </summary>
        private sealed class FormularioTipoDocumentoScope
        {
            public FacturacionCommonMgr.FormularioScope formulario;
            public FacturacionCommonMgr.CierreCajaScope cierre;
            public System.Linq.IGrouping<long, MileLio.Entities.VWControlFormularios> formTipoDoc;
            public FormularioTipoDocumentoScope() {}
            /// <summary>
            /// The key is not nullable, so exactly the TipoDocumento entries whose ID equals it
            /// pass.
            /// </summary>
            public bool EsTipoDocumento(MileLio.Entities.TipoDocumento x)
                => x.ID==formTipoDoc.Key;
        }
        /// <summary>
        /// Links a nullable Caja ID to the cierre being built.
        /// </summary>
        private sealed class CajaScope
        {
            public FacturacionCommonMgr.CierreCajaScope cierre;
            public System.Nullable<long> idCaja;
            public CajaScope() {}
        }
        /// <summary>
        /// Pairs one ArqueoValorCaja with the cierre, so its cotizacion and its report row can both
        /// be found.
        /// </summary>
        private sealed class ValorArqueoScope
        {
            public FacturacionCommonMgr.CierreCajaScope cierre;
            public MileLio.Entities.ArqueoValorCaja valorArqueo;
            public ValorArqueoScope() {}
            /// <summary>
            /// Matches rates by Moneda ID only. If several MonedaCotizacion entries share that
            /// Moneda, all of them pass, and a caller that needs one must choose among them.
            /// </summary>
            public bool EsCotizacionDelValor(MileLio.Entities.MonedaCotizacion x)
                => x.IDMoneda==valorArqueo.IDMoneda;

            /// <summary>
            /// Matches report rows by display text, not by ID: both the Moneda name and the value
            /// name must equal those of valorArqueo. valorArqueo.Moneda must therefore be loaded.
            /// Two values with identical names match the same rows.
            /// </summary>
            public bool EsValorArqueado(MileLio.Reports.ListadosOperativos.Adapters.CierreDeCajaValorArqueado x)
                => x.Moneda==valorArqueo.Moneda.Nombre && x.NombreValorArqueo==valorArqueo.Nombre;
        }
        /// <summary>
        /// ArqueoScope, ArqueoValoresScope and ArqueoMovimientosScope each hold only an ArqueoCaja
        /// ID.
        /// </summary>
        private sealed class ArqueoScope
        {
            public MileLio.Commons.Utils.EntityID<MileLio.Entities.ArqueoCaja> arqueoID;
            public ArqueoScope() {}
        }
        private sealed class ArqueoValoresScope
        {
            public MileLio.Commons.Utils.EntityID<MileLio.Entities.ArqueoCaja> arqueoID;
            public ArqueoValoresScope() {}
        }
        private sealed class ArqueoMovimientosScope
        {
            public MileLio.Commons.Utils.EntityID<MileLio.Entities.ArqueoCaja> arqueoID;
            public ArqueoMovimientosScope() {}
        }
        private sealed class PosScope
        {
            public MileLio.Entities.POS pos;
            public PosScope() {}
        }
        /// <summary>
        /// Filters for listing Caja movements: movement type, payment type, Moneda and branch as
        /// plain long IDs, plus an optional date range whose two ends may each be null.
        /// </summary>
        private sealed class MovimientosCajaScope
        {
            public long idCaja;
            public long _tipoMovCaja;
            public long _tipoMedioPago;
            public long _moneda;
            public long _sucursal;
            public System.Nullable<System.DateTime> fechaDesde;
            public System.Nullable<System.DateTime> fechaHasta;
            public MovimientosCajaScope() {}
        }
        /// <summary>
        /// A null tipoMedioPago or moneda leaves that criterion open.
        /// </summary>
        private sealed class ValorArqueoFiltroScope
        {
            public MileLio.Commons.Utils.EntityID<MileLio.Entities.TipoMedioPago> tipoMedioPago;
            public MileLio.Commons.Utils.EntityID<MileLio.Entities.Moneda> moneda;
            public ValorArqueoFiltroScope() {}
            /// <summary>
            /// Passes only values of kind MedioPago that also meet each filter that is set. For
            /// example, with tipoMedioPago ID 5 and moneda null, a MedioPago value with
            /// IDTipoMedioPago 5 passes in any Moneda. One with 6 fails, and a value of any other
            /// kind always fails.
            /// </summary>
            public bool CumpleFiltro(MileLio.Entities.ArqueoValorCaja x)
            {
                if (x.TipoValorArqueo != MileLio.Commons.Utils.TipoValorArqueo.MedioPago)
                    return false;
                // The cast to object makes this a plain reference test for an unset filter,
                // bypassing any equality operator defined on EntityID.
                if ((object)tipoMedioPago != null && x.IDTipoMedioPago != tipoMedioPago.ID)
                    return false;
                return (object)moneda == null || x.IDMoneda == moneda.ID;
            }
        }
        /// <summary>
        /// Pairs one filtered ArqueoValorCaja with its filter, so the value's cotizacion can be
        /// found by Moneda ID.
        /// </summary>
        private sealed class ValorCotizacionScope
        {
            public FacturacionCommonMgr.ValorArqueoFiltroScope filtro;
            public MileLio.Entities.ArqueoValorCaja valor;
            public ValorCotizacionScope() {}
            public bool EsCotizacionDelValor(MileLio.Entities.MonedaCotizacion x)
                => x.IDMoneda==valor.IDMoneda;
        }
        private sealed class FacturaScope
        {
            public MileLio.Entities.Factura factura;
            public FacturaScope() {}
        }
        private sealed class FacturaLineaScope
        {
            public MileLio.Entities.FacturaLinea linea;
            public FacturaLineaScope() {}
            /// <summary>
            /// Delegates to SetValorCategoriaPropertiesForRules on the held line. Calling it for
            /// several categories applies each one in turn to that same line.
            /// </summary>
            public void AplicarCategoria(MileLio.Entities.CategoriaProducto x)
                => linea.SetValorCategoriaPropertiesForRules(x);
        }
        /// <summary>
        /// Invoice search criteria: every field has a nullable type, so any of them can be left
        /// unset.
        /// </summary>
        private sealed class BusquedaFacturaScope
        {
            public FacturacionCommonMgr manager;
            public System.Nullable<MileLio.Commons.Utils.TipoFactura> tipo;
            public MileLio.Commons.Utils.EntityID<MileLio.Entities.Factura> facturaId;
            public MileLio.Commons.Utils.EntityID<MileLio.Entities.ArqueoCaja> aperturaID;
            public System.Nullable<bool> suspendidas;
            public MileLio.Entities.TipoDocumento tipoDoc;
            public MileLio.Entities.Moneda moneda;
            public System.Nullable<System.DateTime> fechaDesde;
            public System.Nullable<System.DateTime> fechaHasta;
            public string serieInterna;
            public System.Nullable<long> numeroInterno;
            public string seriePreImpresa;
            public System.Nullable<long> numeroPreImpreso;
            public MileLio.Entities.POS pos;
            public MileLio.Commons.Utils.EntityID<MileLio.Entities.Sucursal> sucursal;
            public MileLio.Entities.Cliente cliente;
            public System.Nullable<bool> manual;
            public MileLio.Entities.Caja caja;
            public BusquedaFacturaScope() {}
        }
        private sealed partial class FacturaGrupoScope
        {
            /// <summary>
            /// Key carries the document columns, including IDDocumento, which CrearLinea and
            /// CrearMedioPago stamp on every object they build. Each element carries both Linea and
            /// MedioPago columns.
            /// </summary>
            public System.Linq.IGrouping<ha<long, long, string, bool, string, System.Nullable<long>, string, string, string, string, System.Nullable<long>, System.DateTime, System.Nullable<System.DateTime>, long, string, string, string, long, string, System.Nullable<long>, string, string, string, string, long, System.Nullable<int>, int, System.Nullable<int>, double, double, double, decimal, decimal, decimal, decimal, decimal, decimal, decimal, decimal, decimal, decimal, decimal, decimal, long, string, string, System.Nullable<System.DateTime>, string, bool, bool, string, string, string, string, long, string, string, long, int, string, System.Nullable<long>, string, System.Nullable<decimal>, bool, string, string, string, string, string, string, System.Nullable<long>, decimal, double, System.Nullable<long>, System.Nullable<System.DateTime>, decimal, decimal, string, System.Nullable<long>, string, string, string, MileLio.Commons.Utils.ModoImpresion, System.Nullable<long>, System.Nullable<System.DateTime>, decimal, decimal, string, System.Nullable<long>, string, string, string, MileLio.Commons.Utils.ModoImpresion, string>, gz<long, long, string, bool, string, System.Nullable<long>, string, string, string, string, System.Nullable<long>, System.DateTime, System.Nullable<System.DateTime>, string, long, string, string, long, string, System.Nullable<long>, string, string, System.Nullable<int>, long, System.Nullable<int>, int, double, double, double, decimal, decimal, decimal, decimal, decimal, decimal, decimal, decimal, decimal, decimal, decimal, decimal, string, System.Nullable<System.DateTime>, string, bool, bool, string, string, string, string, long, string, string, long, long, string, int, string, System.Nullable<long>, string, System.Nullable<decimal>, bool, string, string, string, string, string, string, string, string, System.Nullable<long>, decimal, double, System.Nullable<long>, System.Nullable<double>, string, string, string, string, System.Nullable<decimal>, string, System.Nullable<bool>, System.Nullable<decimal>, System.Nullable<decimal>, System.Nullable<double>, System.Nullable<long>, System.Nullable<bool>, System.Nullable<bool>, System.Nullable<decimal>, System.Nullable<double>, System.Nullable<long>, System.Nullable<int>, string, string, string, string, System.Nullable<decimal>, string, System.Nullable<decimal>, System.Nullable<decimal>, System.Nullable<long>, System.Nullable<double>, System.Nullable<long>, System.Nullable<bool>, System.Nullable<bool>, string, System.Nullable<int>, string, string, string, System.Nullable<int>, string, string, string, System.Nullable<int>, System.Nullable<decimal>, System.Nullable<long>, System.Nullable<System.DateTime>, decimal, decimal, string, System.Nullable<long>, string, string, string, MileLio.Commons.Utils.ModoImpresion, System.Nullable<long>, System.Nullable<System.DateTime>, decimal, decimal, string, System.Nullable<long>, string, string, string, MileLio.Commons.Utils.ModoImpresion, string, System.Nullable<long>, System.Nullable<decimal>, System.Nullable<long>, string, string, System.Nullable<long>, string, string, string, System.Nullable<decimal>>> grupo;

            public FacturaGrupoScope() {}

            /// <summary>
            /// LineaID, LineaCantidad and LineaEsSalgo are read with .Value, so a row lacking any
            /// of them throws InvalidOperationException. Only rows that carry a line may be passed
            /// in.
            /// </summary>
            public MileLio.Entities.FacturaSelectionData.FacturaLineaSelectionData CrearLinea(gz<long, long, string, bool, string, System.Nullable<long>, string, string, string, string, System.Nullable<long>, System.DateTime, System.Nullable<System.DateTime>, string, long, string, string, long, string, System.Nullable<long>, string, string, System.Nullable<int>, long, System.Nullable<int>, int, double, double, double, decimal, decimal, decimal, decimal, decimal, decimal, decimal, decimal, decimal, decimal, decimal, decimal, string, System.Nullable<System.DateTime>, string, bool, bool, string, string, string, string, long, string, string, long, long, string, int, string, System.Nullable<long>, string, System.Nullable<decimal>, bool, string, string, string, string, string, string, string, string, System.Nullable<long>, decimal, double, System.Nullable<long>, System.Nullable<double>, string, string, string, string, System.Nullable<decimal>, string, System.Nullable<bool>, System.Nullable<decimal>, System.Nullable<decimal>, System.Nullable<double>, System.Nullable<long>, System.Nullable<bool>, System.Nullable<bool>, System.Nullable<decimal>, System.Nullable<double>, System.Nullable<long>, System.Nullable<int>, string, string, string, string, System.Nullable<decimal>, string, System.Nullable<decimal>, System.Nullable<decimal>, System.Nullable<long>, System.Nullable<double>, System.Nullable<long>, System.Nullable<bool>, System.Nullable<bool>, string, System.Nullable<int>, string, string, string, System.Nullable<int>, string, string, string, System.Nullable<int>, System.Nullable<decimal>, System.Nullable<long>, System.Nullable<System.DateTime>, decimal, decimal, string, System.Nullable<long>, string, string, string, MileLio.Commons.Utils.ModoImpresion, System.Nullable<long>, System.Nullable<System.DateTime>, decimal, decimal, string, System.Nullable<long>, string, string, string, MileLio.Commons.Utils.ModoImpresion, string, System.Nullable<long>, System.Nullable<decimal>, System.Nullable<long>, string, string, System.Nullable<long>, string, string, string, System.Nullable<decimal>> x)
            {
                MileLio.Entities.FacturaSelectionData.FacturaLineaSelectionData linea = new MileLio.Entities.FacturaSelectionData.FacturaLineaSelectionData();
                linea.ID = x.LineaID.Value;
                linea.IDFactura = grupo.Key.IDDocumento;
                linea.Cantidad = x.LineaCantidad.Value;
                linea.CalidadSKU = x.LineaCalidadNombre;
                linea.CodigoSKU = x.LineaCodigoInteno;
                linea.NombreProducto = x.LineaProductoNombre;
                linea.Talle = x.LineaTalle;
                // Missing amounts default to zero: total, unit price, discount and tax become 0m,
                // and DescuentoPromoReglas becomes 0.0.
                linea.TotalLinea = x.LineaTotal ?? 0m;
                linea.TextoLinea = x.LineaTexto;
                linea.EsSaldoSKU = x.LineaEsSalgo.Value;
                linea.PrecioUnitario = x.LineaPrecioUnitario ?? 0m;
                linea.Descuento = x.LineaDescuento ?? 0m;
                linea.DescuentoPromoReglas = x.LineaDescuentoPromoReglas ?? 0d;
                linea.IDFacturaOrigenVenta = x.LineaIDFacturaOrigenVenta;
                linea.IsValeAutoGenerado = false;
                // Missing flags default to false, so such a line permits neither a price change
                // nor a description change.
                linea.CambiarPrecio = x.LineaCambiarPrecio ?? false;
                linea.CambiarDescripcion = x.LineaCambiarDescripcion ?? false;
                linea.Impuesto = x.LineaImpuesto ?? 0m;
                // A missing points factor defaults to 1, not 0 like the amounts above.
                linea.FactorPuntosGeneradosPromociones = x.LineaFactorPuntosGeneradosPromociones ?? 1d;
                return linea;
            }

            /// <summary>
            /// The ID, payment type and amount are read with .Value, so a row without a payment
            /// throws InvalidOperationException. Every other field falls back to a default.
            /// </summary>
            public MileLio.Entities.FacturaSelectionData.FacturaMedioPagoSelectionData CrearMedioPago(gz<long, long, string, bool, string, System.Nullable<long>, string, string, string, string, System.Nullable<long>, System.DateTime, System.Nullable<System.DateTime>, string, long, string, string, long, string, System.Nullable<long>, string, string, System.Nullable<int>, long, System.Nullable<int>, int, double, double, double, decimal, decimal, decimal, decimal, decimal, decimal, decimal, decimal, decimal, decimal, decimal, decimal, string, System.Nullable<System.DateTime>, string, bool, bool, string, string, string, string, long, string, string, long, long, string, int, string, System.Nullable<long>, string, System.Nullable<decimal>, bool, string, string, string, string, string, string, string, string, System.Nullable<long>, decimal, double, System.Nullable<long>, System.Nullable<double>, string, string, string, string, System.Nullable<decimal>, string, System.Nullable<bool>, System.Nullable<decimal>, System.Nullable<decimal>, System.Nullable<double>, System.Nullable<long>, System.Nullable<bool>, System.Nullable<bool>, System.Nullable<decimal>, System.Nullable<double>, System.Nullable<long>, System.Nullable<int>, string, string, string, string, System.Nullable<decimal>, string, System.Nullable<decimal>, System.Nullable<decimal>, System.Nullable<long>, System.Nullable<double>, System.Nullable<long>, System.Nullable<bool>, System.Nullable<bool>, string, System.Nullable<int>, string, string, string, System.Nullable<int>, string, string, string, System.Nullable<int>, System.Nullable<decimal>, System.Nullable<long>, System.Nullable<System.DateTime>, decimal, decimal, string, System.Nullable<long>, string, string, string, MileLio.Commons.Utils.ModoImpresion, System.Nullable<long>, System.Nullable<System.DateTime>, decimal, decimal, string, System.Nullable<long>, string, string, string, MileLio.Commons.Utils.ModoImpresion, string, System.Nullable<long>, System.Nullable<decimal>, System.Nullable<long>, string, string, System.Nullable<long>, string, string, string, System.Nullable<decimal>> x)
	{MileLio.Entities.FacturaSelectionData.FacturaMedioPagoSelectionData a=new MileLio.Entities.FacturaSelectionData.FacturaMedioPagoSelectionData();
	
	// l, m, n and the other locals below are further names for the same object a, so every
	// assignment lands on that one instance.
	MileLio.Entities.FacturaSelectionData.FacturaMedioPagoSelectionData l=a;System.Nullable<long> b=x.MedioPagoID;
	l.ID=b.Value;a.IDFactura=grupo.Key.IDDocumento;
	
	MileLio.Entities.FacturaSelectionData.FacturaMedioPagoSelectionData m=a;System.Nullable<int> c=x.MedioPagoTipo;
	// The int code is cast to TipoMPago with no range check, so a code outside the enum gives an
	// unnamed enum value rather than an error.
	m.TipoMedioPago=(MileLio.Commons.Utils.TipoMPago)c.Value;a.TipoMedioPagoDesc=x.MedioPagoTipoNombre;a.Moneda=x.MedioPagoMonedaNombre;a.MonedaSimbolo=x.MedioPagoMonedaSimbolo;a.MonedaCodigo=x.MedioPagoMonedaCodigo;
	
	MileLio.Entities.FacturaSelectionData.FacturaMedioPagoSelectionData n=a;System.Nullable<decimal> d=x.MedioPagoMonto;
	n.Monto=d.Value;a.Detalle=x.MedioPagoDescripcion;
	
	MileLio.Entities.FacturaSelectionData.FacturaMedioPagoSelectionData p=a;d=x.MedioPagoValeMontoIVAInc;
	// Vale prices with and without tax default to 0 when the row has none, and ValeID below does
	// the same, so a ValeID of 0 stands for a missing vale ID here.
	p.PrecioUnitarioImpuestoInc=(d.HasValue)?d.GetValueOrDefault():new decimal(0);
	
	MileLio.Entities.FacturaSelectionData.FacturaMedioPagoSelectionData s=a;d=x.MedioPagoValeMontoSinIVA;
	s.PrecioUnitario=(d.HasValue)?d.GetValueOrDefault():new decimal(0);
	
	MileLio.Entities.FacturaSelectionData.FacturaMedioPagoSelectionData u=a;b=x.MedioPagoValeID;
	u.ValeID=(b.HasValue)?b.GetValueOrDefault():0L;
	
	MileLio.Entities.FacturaSelectionData.FacturaMedioPagoSelectionData z=a;System.Nullable<double> e=x.MedioPagoValeTasaImpuestoIVA;
	// The rate arrives as a double and is converted to decimal; a null rate gives 0m.
	z.Impuesto=(decimal)((e.HasValue)?(double)e.GetValueOrDefault():0.0);
	
	MileLio.Entities.FacturaSelectionData.FacturaMedioPagoSelectionData @as=a;System.Nullable<bool> g=x.MedioPagoTCAutorizacionExterna;
	// External authorization defaults to false and manual authorization to true, so a row with
	// neither flag reads as manually authorized.
	@as.TarjetaCreditoAutorizacionExterna=new System.Nullable<bool>((g.HasValue)?g.GetValueOrDefault():false);
	
	MileLio.Entities.FacturaSelectionData.FacturaMedioPagoSelectionData @do=a;g=x.MedioPagoTCAutorizacionManual;
	// Lote and the card number are turned into text with StringUtils.ToStringOrEmpty; the other
	// card fields are copied as they are.
	@do.TarjetaCreditoAutorizacionManual=new System.Nullable<bool>((g.HasValue)?g.GetValueOrDefault():true);a.Lote=MileLio.Commons.Utils.StringUtils.ToStringOrEmpty((object)x.MedioPagoTCLote);a.NroAutorizacion=x.MedioPagoTCNroAutorizacion;a.NroDocumentoIdentidadCliente=x.MedioPagoTCNroDocIdentidad;a.NroTarjetaCredito=MileLio.Commons.Utils.StringUtils.ToStringOrEmpty((object)x.MedioPagoTCNroTarjetaCredito);a.NumeroTicket=x.MedioPagoTCNumeroTicket;a.TitularTarjeta=x.MedioPagoTCTitularTarjeta;
	// Missing installments give 0. On the next line, only a debit value of exactly 1 sets
	// TarjetaCreditoEsDebito; 0, 2 or null all leave it false, since a null compared with 1 is
	// false.
	MileLio.Entities.FacturaSelectionData.FacturaMedioPagoSelectionData du=a;c=x.MedioPagoTCCuotasPlan;du.CuotasPlan=(!c.HasValue)?0:(int)c;a.TarjetaCreditoCodigo=x.MedioPagoTCCodigoTarjeta;
	MileLio.Entities.FacturaSelectionData.FacturaMedioPagoSelectionData ex=a;c=x.MedioPagoTCEsDebito;ex.TarjetaCreditoEsDebito=(c == 1);a.TarjetaNombre=x.MedioPagoTCNombreTarjeta;
	// A missing ValorCotizacion defaults to 1, unlike the amounts above, which default to 0.
	MileLio.Entities.FacturaSelectionData.FacturaMedioPagoSelectionData @if=a;d=x.MedioPagoValorCotizacion;@if.ValorCotizacion=(d.HasValue)?d.GetValueOrDefault():new decimal(1);a.TarjetaCreditoCodComercio=x.MedioPagoTCCodComercio;
	// The payment's creation date is the document date of the row.
	a.FechaCreacion=x.FechaDocumento;
	return a;}
        }
    }
	#endregion
}
