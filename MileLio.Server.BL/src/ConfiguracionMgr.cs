/*
 * Server-side business manager for configuration data: cash-movement types, unit conversions,
 * financing promotions and payment plans, code mappings and barcode settings, plus loading
 * quotation gadgets and credit-card reconciliation formats. Every method works on the Context
 * inherited from ServerBLManager, and the save methods only stage changes through
 * Context.ApplyChanges; no method here calls anything that commits them. Helper managers are built
 * per call from the same context, user, company and branch. Validation failures raise
 * BusinessException before the failing entity is applied, so in list-processing methods earlier
 * items may already be staged when a later one fails.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;


using Entities = MileLio.Entities;
using MileLio.Entities;
using MileLio.Commons.Utils;
using MileLio.Common.BL;
using System.Data;
using System.Xml.Serialization;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Properties;
using System.Data.Entity.Core.Objects;
#endregion

namespace MileLio.Server.BL
{
    /// <summary>
    /// The debugger steps over members of this class instead of entering them.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    class ConfiguracionMgr : ServerBLManager
    {        
        /// <summary>
        /// Hands the context, calling user, company and branch to the base class, which exposes
        /// them as Context, CallerUser, Empresa and Sucursal for every method below.
        /// </summary>
        internal ConfiguracionMgr(
            Entities.MileLioEntities context,
            Entities.Usuario callerUser,
            Entities.Empresa empresa,
            Entities.Sucursal sucursal)
            : base(context, callerUser, empresa, sucursal)
        {

        }
        
        /// <summary>
        /// Only when InternoSistema is true, the incoming Codigo, tSigno and InternoSistema must
        /// match the stored row, so a system-internal type keeps those values. Types that are not
        /// internal are staged with no check.
        /// </summary>
        internal void SaveTipoMovimientoCaja(Entities.TipoMovimientoCaja e)
        {
            if (e.InternoSistema == true)
            {
                string[] propArr = new string[] {
                    ReflectionUtils.GetPropertyName<Entities.TipoMovimientoCaja>(c => c.Codigo),
                    ReflectionUtils.GetPropertyName<Entities.TipoMovimientoCaja>(c => c.tSigno),
                    ReflectionUtils.GetPropertyName<Entities.TipoMovimientoCaja>(c => c.InternoSistema)};

                // The stored row is read through a separately created context, which the using
                // block disposes after the comparison.
                using (var emptyContext = Common.BL.CommonFacade.CreateEmptyContext())
                {
                    var dbVersion = new GenericCommonMgr(emptyContext, CallerUser, Empresa, Sucursal)
                        .GetObjectByID<Entities.TipoMovimientoCaja>(e.ID);

                    // A false result means at least one of the three named properties differs from
                    // the stored row, and the update is rejected.
                    if (dbVersion.CompareTwoEntitiesByGivenReadonlyPrimitiveFields(e, propArr) == false)
                        throw new BusinessException(ResourceHelper.GetExceptionMsg("tipoMovimientoCajaUpdateFail"));
                }
            }

            Context.ApplyChanges<Entities.TipoMovimientoCaja>(e);
        }

        /// <summary>
        /// Checks each conversion in list order. A conversion whose origin and destination unit are
        /// the same is rejected. So is any other stored conversion between the same two units in
        /// either direction. For example, if A→B is stored with ID 5, saving B→A with ID 7 fails,
        /// while re-saving ID 5 passes because its own row is excluded by ID.
        /// </summary>
        internal void SaveConversionUnidadList(List<Entities.ConversionUnidad> list)
        {
            foreach (var conversionUnidad in list)
            {
                // Same-unit detection compares Codigo, while the duplicate query below compares
                // IDUnidad.
                if (conversionUnidad.UnidadOrigen.Codigo == conversionUnidad.UnidadDestino.Codigo)
                {
                    string msg = ResourceHelper.GetExceptionMsg("conversionUnidadOrigenIgualDestino",
                        conversionUnidad.UnidadOrigen.Nombre);
                    throw new BusinessException(msg, ExceptionType.EntityValidation);
                }

                var qry = Context.ConversionUnidadSet.Where(
                    c => c.IDConversionUnidad != conversionUnidad.ID &&
                        ((c.UnidadOrigen.IDUnidad == conversionUnidad.UnidadOrigen.IDUnidad
                            && c.UnidadDestino.IDUnidad == conversionUnidad.UnidadDestino.IDUnidad) ||
                        (c.UnidadDestino.IDUnidad == conversionUnidad.UnidadOrigen.IDUnidad
                            && c.UnidadOrigen.IDUnidad == conversionUnidad.UnidadDestino.IDUnidad)));

                if (qry.Any() == true)
                {
                    string msg = ResourceHelper.GetExceptionMsg("conversionUnidadDuplicada",
                        qry.First().UnidadOrigen.Nombre, qry.First().UnidadDestino.Nombre);
                    throw new BusinessException(msg, ExceptionType.EntityValidation);
                }


                // Items in the Unchanged state are skipped, so only entities with pending changes
                // reach the context.
                if (conversionUnidad.ChangeTracker.State != Entities.ObjectState.Unchanged)
                    Context.ApplyChanges<Entities.ConversionUnidad>(conversionUnidad);

            }
        }

        /// <summary>
        /// Obtiene el gadget configurado por Empresa para las cotizaciones
        /// </summary>
        internal IGadget GetGadgetCotizaciones()
        {
            // Returns null when there is no company or the company has no configured quotation
            // gadget. Otherwise the stored implementation value selects the gadget.
            if (this.Empresa == null || this.Empresa.ImplGadgetCotizaciones.HasValue == false) return null;

            else return new GadgetCommonMgr(Context, CallerUser, Empresa, Sucursal)
                .GetGadget(GadgetType.Cotizaciones, this.Empresa.ImplGadgetCotizaciones.Value);
        }

        /// <summary>
        /// Obtiene una instancia del gadget dada su implementacion
        /// </summary>
        internal IGadget GetGadget(long implGadget)
        {
            // The gadget type is always Cotizaciones; only the implementation value comes from the
            // caller.
            return new GadgetCommonMgr(Context, CallerUser, Empresa, Sucursal)
                .GetGadget(GadgetType.Cotizaciones, implGadget);
        }

        internal List<IGadget> GetAllAvailableGadgets()
        {
            // Lists the available gadgets of the Cotizaciones type only.
            return new GadgetCommonMgr(Context, CallerUser, Empresa, Sucursal)
                .GetAllAvailableGadgets(GadgetType.Cotizaciones);
        }

        /// <summary>
        /// Builds one instance of each extension type implementing IConcileableTC by calling its
        /// public parameterless constructor.
        /// </summary>
        internal List<IConcileableTC> GetDllsConciliacionTC()
        {
            List<IConcileableTC> res = new List<IConcileableTC>();
            //Busco los tipos que implementen IConcileableTC en cada uno de las librerias
            List<Type> extensionesTypes = new ConfiguracionCommonMgr(Context, CallerUser, Empresa, Sucursal)
                .GetExtensionesTypes(typeof(IConcileableTC));
            
            foreach (Type t in extensionesTypes)
            {
                IConcileableTC conc = (IConcileableTC)t.GetConstructor(System.Type.EmptyTypes).Invoke(null);
                res.Add(conc);
            }
            return res;
        }

        /// <summary>
        /// Reads reconciliation coupons from dir using the chosen format. Each coupon gets the card
        /// ID and the ID of the currency matching its code, and is then staged. The first coupon
        /// with an unknown currency code throws, leaving earlier coupons already staged.
        /// </summary>
        internal void LeerArchivosConciliacion(TarjetaCredito tarjeta,IConcileableTC formato, string dir)
        {
            if (tarjeta == null)
                throw new ArgumentNullException("tarjeta");
            if (formato == null)
                throw new ArgumentNullException("formato");
            if (dir.IsNullOrWhiteSpace() == true)
                throw new ArgumentNullException("dir");

            // Currencies are loaded once into memory, so each coupon's lookup runs against the
            // list rather than the database.
            var monedas = Context.EmptyMonedaSet.ToList();
            // One timestamp is taken for the whole import, so every coupon from this call gets the
            // same suffix.
            var start = DateTime.Now;
            var cupones = formato.LeerConciliacion(dir).Cast<CuponesConciliacion>();

            foreach (var cupon in cupones)
            {
                // The match ignores case. A null coupon code is compared as an empty string
                // instead of throwing.
                Moneda mon = monedas.Where(x => x.Codigo.ToUpper() == (cupon.MonedaCodigo ?? "").ToUpper()).FirstOrDefault();
                if (mon == null)
                    throw new BusinessException(
                        StringUtils.FormatString(Messages.MonedaCodeNotFound, cupon.MonedaCodigo),
                        Commons.Exceptions.ExceptionType.EntityValidation);
                
                cupon.IDTarjetaCredito = tarjeta.ID;
                cupon.IDMoneda = mon.ID;
                // Appends the short time of the import start, e.g. "file.txt" becomes "file.txt
                // 10:35" (format depends on the current culture).
                cupon.ArchivoImportacion = cupon.ArchivoImportacion + " " + 
                    start.ToShortTimeString();
                Context.ApplyChanges<CuponesConciliacion>(cupon);
            }
        }

        /// <summary>
        /// Returns the barcode configuration for the given company and management unit, with its
        /// items and their categories loaded, or null if none exists.
        /// </summary>
        internal Entities.ConfiguracionCodBarras GetConfiguracionCodBarras(
            EntityID<Entities.Empresa> idEmpresa, EntityID<Entities.UnidadGestion> idUnidadGestion)
        {
            if (idEmpresa == null)
                throw new ArgumentNullException("idEmpresa");
            if (idUnidadGestion == null)
                throw new ArgumentNullException("idUnidadGestion");

            MileLio.Entities.ConfiguracionCodBarras conf = 
                Context.EmptyConfiguracionCodBarrasSet
                .Include(x => x.Items[0].Categoria)
                .Where(ccb => ccb.IDEmpresa == idEmpresa.ID && 
                    ccb.IDUnidadGestion == idUnidadGestion.ID).FirstOrDefault();

            return conf;
        }

        /// <summary>
        /// Stages every promotion in the list, whatever its change state.
        /// </summary>
        internal void SavePromocionesFinancieras(TarjetaCredito tarjeta, List<PromocionFinanciera> promociones)
        {
            foreach (var item in promociones)
            {
                Context.ApplyChanges<PromocionFinanciera>(item);
            }

            
        }

        /// <summary>
        /// Creates one new promotion per payment plan, all with the same parameters. Weekday flags
        /// come from diasDisponible; e.g. {Monday, Friday} sets DisponibleLunes and
        /// DisponibleViernes true and the other five false. A null banco leaves IDBanco null.
        /// </summary>
        internal void CreatePromocionesFinancieras(List<EntityID<PlanPagos>> planes, string nombre, EntityID<Entities.Banco> banco, double? ptjeInteresAbsBanco,
            double? ptjeInteresAbsEmpresa, int? diasCobro, double? ptjeAbsPromo, double? descEnFactura, double? descEstadoCuenta,
            List<DayOfWeek> diasDisponible, DateTime vigenciaDesde, DateTime? vigenciaHasta, decimal? importeDesde, decimal? importeHasta)
        {
            var planesIDs = planes.Select(x => x.ID).ToList();
            var planesEnte = Context.EmptyPlanPagosSet
                .Where(x => planesIDs.Contains(x.IDPlanPagos)).ToList();

            foreach (var ep in planes)
            {
                var newElem = new PromocionFinanciera()
                {
                    IDPlanPagos = ep.ID,
                    IDBanco = banco == null ? (long?)null : banco.ID,
                    Nombre = nombre,
                    DescuentoEnFactura = descEnFactura,
                    DescuentoEstadoCuenta = descEstadoCuenta,
                    DiasParaCobro = diasCobro,
                    DisponibleDomingo = diasDisponible.Contains(DayOfWeek.Sunday),
                    DisponibleLunes = diasDisponible.Contains(DayOfWeek.Monday),
                    DisponibleMartes = diasDisponible.Contains(DayOfWeek.Tuesday),
                    DisponibleMiercoles = diasDisponible.Contains(DayOfWeek.Wednesday),
                    DisponibleJueves = diasDisponible.Contains(DayOfWeek.Thursday),
                    DisponibleViernes = diasDisponible.Contains(DayOfWeek.Friday),
                    DisponibleSabado = diasDisponible.Contains(DayOfWeek.Saturday),
                    PorcentajeAbosrcionPromo = ptjeAbsPromo,
                    PorcentajeInteresAbsorcionBanco = ptjeInteresAbsBanco,
                    PorcentajeInteresAbsorcionEmpresa = ptjeInteresAbsEmpresa,
                    VigenciaDesde = vigenciaDesde,
                    VigenciaHasta = vigenciaHasta,
                    ImporteDesde = importeDesde,
                    ImporteHasta = importeHasta
                    
                };

                Context.ApplyChanges<PromocionFinanciera>(newElem);
            }
        }

        /// <summary>
        /// Marks each promotion as used when any FacturasMedioPago row references it, computed in
        /// one projected query instead of loading the related rows. Promotions whose ID is not
        /// found in the database keep their current IsUsed value.
        /// </summary>
        internal void SetIsUsedMarkToPromocionesFinancieras(IEnumerable<PromocionFinanciera> promociones)
        {
            var ids = promociones.Select(x => x.IDPromocionFinanciera).ToList();
            var foundItems = Context.EmptyPromocionFinancieraSet
                .Where(p => ids.Contains(p.IDPromocionFinanciera))
                .Select(p => new { IDPromocionFinanciera = p.IDPromocionFinanciera, Usada = p.FacturasMedioPago.Any() })
                .ToList();

            foreach (var found in foundItems)
            {
                // If the input holds duplicates of an ID, only the first matching instance is
                // updated.
                promociones.Where(x => x.IDPromocionFinanciera == found.IDPromocionFinanciera).First().IsUsed = found.Usada;
            }
        }

        /// <summary>
        /// Matches the variable name without regard to case and returns values for every company,
        /// each with its Empresa loaded.
        /// </summary>
        internal List<VariableNegocio> GetValoresVariablesNegocio(string nombre)
        {
            return Context.EmptyVariableNegocioSet.Include(x => x.Empresa)
                .Where(x => x.Nombre.ToUpper() == nombre.ToUpper()).ToList();
        }

        /// <summary>
        /// Same approach as the promotion method: IsUsed is set true when any FacturasMediosPago
        /// row references the plan. Plans missing from the database are left as they are.
        /// </summary>
        internal void SetIsUsedMarkToPlanPagos(IEnumerable<PlanPagos> planes)
        {
            var ids = planes.Select(x => x.IDPlanPagos).ToList();
            var foundItems = Context.EmptyPlanPagosSet
                .Where(p => ids.Contains(p.IDPlanPagos))
                .Select(p => new { IDPlanPagos = p.IDPlanPagos, Usada = p.FacturasMediosPago.Any() })
                .ToList();

            foreach (var found in foundItems)
            {
                planes.Where(x => x.IDPlanPagos == found.IDPlanPagos).First().IsUsed = found.Usada;
            }
        }

        internal void SaveMapeoCodigosSistemaList(List<MapeoCodigosSistema> list)
        {
            foreach (var item in list)
            {
                // Only entities with pending changes are staged; Unchanged items are skipped.
                if (item.ChangeTracker.State != Entities.ObjectState.Unchanged)
                    Context.ApplyChanges<MapeoCodigosSistema>(item);
            }
        }
    }
}
