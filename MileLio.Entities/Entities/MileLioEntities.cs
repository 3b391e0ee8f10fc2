/*
 * Exposes lazily cached Entity Framework ObjectQuery properties on the MileLioEntities object
 * context. Each getter builds its query from base.CreateObjectSet on first read, stores it in a
 * field and returns that same instance on every later read of that context. Nothing runs against
 * the database until a caller enumerates or executes the query. Each entity has an Empty-named
 * query with no Include and a full query that eager-loads named navigation properties. Types kept
 * in the shared Cliente and Documento sets are narrowed with OfType and split on the Borrado flag
 * by an Entity SQL predicate. Properties can be read in any order, since none depends on another.
 */
using System.Linq;

namespace MileLio.Entities
{
    public partial class MileLioEntities
    {
        /// <summary>
        /// Query over the CategoriaClienteRetailSucursalSet entity set that eager-loads its
        /// CategoriaClienteRetail, ListaPrecio and Sucursal references, so reading those properties
        /// on a result row needs no extra round trip. It has no Borrado filter, so every row of the
        /// set is returned.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectQuery<CategoriaClienteRetailSucursal> _CategoriaClienteRetailSucursalSet
        {
            get
            {
                // The null test makes construction happen once per context instance. The first
                // read builds and stores the query, and later reads skip this block and return the
                // stored object. Callers that chain Where, OrderBy or other operators get new
                // query objects, so the cached one keeps the shape built here.
                if ((this._All_categoriaClienteRetailSucursalSet == null))
                {
                    // Include paths are plain strings. They are resolved against the entity's
                    // navigation properties only when the query is compiled or executed, so a
                    // misspelt or renamed navigation fails at that point and not on this line.
                    this._All_categoriaClienteRetailSucursalSet = base.CreateObjectSet<CategoriaClienteRetailSucursal>("CategoriaClienteRetailSucursalSet").Include("CategoriaClienteRetail").Include("ListaPrecio").Include("Sucursal");
                }
                return this._All_categoriaClienteRetailSucursalSet;
            }
        }

        /// <summary>
        /// Same entity set as _CategoriaClienteRetailSucursalSet but with no Include, so only the
        /// entity's own columns are loaded. It is cached in its own field, so the two properties
        /// return distinct query objects.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectQuery<CategoriaClienteRetailSucursal> _EmptyCategoriaClienteRetailSucursalSet
        {
            get
            {
                if ((this._EmptyAll_categoriaClienteRetailSucursalSet == null))
                {
                    this._EmptyAll_categoriaClienteRetailSucursalSet = base.CreateObjectSet<CategoriaClienteRetailSucursal>("CategoriaClienteRetailSucursalSet");
                }
                return this._EmptyAll_categoriaClienteRetailSucursalSet;
            }
        }

        /// <summary>
        /// Plain query over PromocionSet with no eager loading. Like the other Empty-named
        /// properties, it suits callers that need only the entity's scalar columns and want no
        /// joins to related tables.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectQuery<Promocion> EmptyPromocionSet
        {
            get
            {
                if ((this._empty_promocionSet == null))
                {
                    this._empty_promocionSet = base.CreateObjectSet<Promocion>("PromocionSet");
                }
                return this._empty_promocionSet;
            }
        }

        /// <summary>
        /// Promocion query that eager-loads Empresa. There is no Borrado predicate here, unlike the
        /// Cliente and Documento queries further down, so all Promocion rows come back.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectQuery<Promocion> PromocionSet
        {
            get
            {
                if ((this._promocionSet == null))
                {
                    this._promocionSet = base.CreateObjectSet<Promocion>("PromocionSet").Include("Empresa");
                }
                return this._promocionSet;
            }
        }

        public System.Data.Entity.Core.Objects.ObjectQuery<PromocionAplicada> EmptyPromocionAplicadaSet
        {
            get
            {
                if ((this._empty_promocionAplicadaSet == null))
                {
                    this._empty_promocionAplicadaSet = base.CreateObjectSet<PromocionAplicada>("PromocionAplicadaSet");
                }
                return this._empty_promocionAplicadaSet;
            }
        }

        /// <summary>
        /// PromocionAplicada query that eager-loads five references: Factura, FacturaLinea,
        /// Promocion, PromocionesGrupo and TipoEmpleado. Each Include adds a join to the generated
        /// SQL, so this query is heavier than EmptyPromocionAplicadaSet, which loads none.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectQuery<PromocionAplicada> PromocionAplicadaSet
        {
            get
            {
                if ((this._promocionAplicadaSet == null))
                {
                    this._promocionAplicadaSet = base.CreateObjectSet<PromocionAplicada>("PromocionAplicadaSet").Include("Factura").Include("FacturaLinea").Include("Promocion").Include("PromocionesGrupo").Include("TipoEmpleado");
                }
                return this._promocionAplicadaSet;
            }
        }

        public System.Data.Entity.Core.Objects.ObjectQuery<PromocionEnGrupo> EmptyPromocionEnGrupoSet
        {
            get
            {
                if ((this._empty_promocionEnGrupoSet == null))
                {
                    this._empty_promocionEnGrupoSet = base.CreateObjectSet<PromocionEnGrupo>("PromocionEnGrupoSet");
                }
                return this._empty_promocionEnGrupoSet;
            }
        }

        /// <summary>
        /// PromocionEnGrupo query that eager-loads Promocion, PromocionesGrupo and TipoEmpleado,
        /// the same three that PromocionAplicadaSet also loads, without the Factura ones.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectQuery<PromocionEnGrupo> PromocionEnGrupoSet
        {
            get
            {
                if ((this._promocionEnGrupoSet == null))
                {
                    this._promocionEnGrupoSet = base.CreateObjectSet<PromocionEnGrupo>("PromocionEnGrupoSet").Include("Promocion").Include("PromocionesGrupo").Include("TipoEmpleado");
                }
                return this._promocionEnGrupoSet;
            }
        }

        public System.Data.Entity.Core.Objects.ObjectQuery<PromocionesGrupo> EmptyPromocionesGrupoSet
        {
            get
            {
                if ((this._empty_promocionesGrupoSet == null))
                {
                    this._empty_promocionesGrupoSet = base.CreateObjectSet<PromocionesGrupo>("PromocionesGrupoSet");
                }
                return this._empty_promocionesGrupoSet;
            }
        }

        /// <summary>
        /// PromocionesGrupo query with Empresa eager-loaded and no Borrado filter.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectQuery<PromocionesGrupo> PromocionesGrupoSet
        {
            get
            {
                if ((this._promocionesGrupoSet == null))
                {
                    this._promocionesGrupoSet = base.CreateObjectSet<PromocionesGrupo>("PromocionesGrupoSet").Include("Empresa");
                }
                return this._promocionesGrupoSet;
            }
        }

        public System.Data.Entity.Core.Objects.ObjectQuery<FacturaTerminoPago> EmptyFacturaTerminoPagoSet
        {
            get
            {
                if ((this._empty_facturaTerminoPagoSet == null))
                {
                    this._empty_facturaTerminoPagoSet = base.CreateObjectSet<FacturaTerminoPago>("FacturaTerminoPagoSet");
                }
                return this._empty_facturaTerminoPagoSet;
            }
        }

        /// <summary>
        /// FacturaTerminoPago query that eager-loads Factura, Moneda and TerminoPago. Because
        /// Factura is loaded through this navigation and not through FacturaSet, the Borrado =
        /// false filter used by FacturaSet is not applied to it here.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectQuery<FacturaTerminoPago> FacturaTerminoPagoSet
        {
            get
            {
                if ((this._facturaTerminoPagoSet == null))
                {
                    this._facturaTerminoPagoSet = base.CreateObjectSet<FacturaTerminoPago>("FacturaTerminoPagoSet").Include("Factura").Include("Moneda").Include("TerminoPago");
                }
                return this._facturaTerminoPagoSet;
            }
        }

        public System.Data.Entity.Core.Objects.ObjectQuery<TerminoPago> EmptyTerminoPagoSet
        {
            get
            {
                if ((this._empty_terminoPagoSet == null))
                {
                    this._empty_terminoPagoSet = base.CreateObjectSet<TerminoPago>("TerminoPagoSet");
                }
                return this._empty_terminoPagoSet;
            }
        }

        /// <summary>
        /// Unlike the other full queries, this one has no Include, so it returns the same rows and
        /// shape as EmptyTerminoPagoSet. The two are still separate cached objects held in separate
        /// fields.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectQuery<TerminoPago> TerminoPagoSet
        {
            get
            {
                if ((this._terminoPagoSet == null))
                {
                    this._terminoPagoSet = base.CreateObjectSet<TerminoPago>("TerminoPagoSet");
                }
                return this._terminoPagoSet;
            }
        }

        public System.Data.Entity.Core.Objects.ObjectQuery<TerminoPagoEmpresa> EmptyTerminoPagoEmpresaSet
        {
            get
            {
                if ((this._empty_terminoPagoEmpresaSet == null))
                {
                    this._empty_terminoPagoEmpresaSet = base.CreateObjectSet<TerminoPagoEmpresa>("TerminoPagoEmpresaSet");
                }
                return this._empty_terminoPagoEmpresaSet;
            }
        }

        /// <summary>
        /// TerminoPagoEmpresa query that eager-loads both ends it refers to, Empresa and
        /// TerminoPago.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectQuery<TerminoPagoEmpresa> TerminoPagoEmpresaSet
        {
            get
            {
                if ((this._terminoPagoEmpresaSet == null))
                {
                    this._terminoPagoEmpresaSet = base.CreateObjectSet<TerminoPagoEmpresa>("TerminoPagoEmpresaSet").Include("Empresa").Include("TerminoPago");
                }
                return this._terminoPagoEmpresaSet;
            }
        }

        public System.Data.Entity.Core.Objects.ObjectQuery<CuponesConciliacion> EmptyCuponesConciliacionSet
        {
            get
            {
                if ((this._empty_cuponesConciliacionSet == null))
                {
                    this._empty_cuponesConciliacionSet = base.CreateObjectSet<CuponesConciliacion>("CuponesConciliacionSet");
                }
                return this._empty_cuponesConciliacionSet;
            }
        }

        /// <summary>
        /// CuponesConciliacion query that eager-loads TarjetaCredito, FacturaMedioPago, Moneda and
        /// UsuarioConciliacion.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectQuery<CuponesConciliacion> CuponesConciliacionSet
        {
            get
            {
                if ((this._cuponesConciliacionSet == null))
                {
                    this._cuponesConciliacionSet = base.CreateObjectSet<CuponesConciliacion>("CuponesConciliacionSet").Include("TarjetaCredito").Include("FacturaMedioPago").Include("Moneda").Include("UsuarioConciliacion");
                }
                return this._cuponesConciliacionSet;
            }
        }

        public System.Data.Entity.Core.Objects.ObjectQuery<CuentaCliente> EmptyCuentaClienteSet
        {
            get
            {
                if ((this._empty_cuentaClienteSet == null))
                {
                    this._empty_cuentaClienteSet = base.CreateObjectSet<CuentaCliente>("CuentaClienteSet");
                }
                return this._empty_cuentaClienteSet;
            }
        }

        /// <summary>
        /// CuentaCliente query that eager-loads Cliente and SistemaExterno. The Cliente loaded here
        /// comes from the navigation property, so rows with Borrado = true are not excluded the way
        /// ClienteRetailSet and the other Cliente queries exclude them.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectQuery<CuentaCliente> CuentaClienteSet
        {
            get
            {
                if ((this._cuentaClienteSet == null))
                {
                    this._cuentaClienteSet = base.CreateObjectSet<CuentaCliente>("CuentaClienteSet").Include("Cliente").Include("SistemaExterno");
                }
                return this._cuentaClienteSet;
            }
        }

        public System.Data.Entity.Core.Objects.ObjectQuery<SistemaExterno> EmptySistemaExternoSet
        {
            get
            {
                if ((this._empty_sistemaExternoSet == null))
                {
                    this._empty_sistemaExternoSet = base.CreateObjectSet<SistemaExterno>("SistemaExternoSet");
                }
                return this._empty_sistemaExternoSet;
            }
        }

        /// <summary>
        /// SistemaExterno query with Empresa eager-loaded.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectQuery<SistemaExterno> SistemaExternoSet
        {
            get
            {
                if ((this._sistemaExternoSet == null))
                {
                    this._sistemaExternoSet = base.CreateObjectSet<SistemaExterno>("SistemaExternoSet").Include("Empresa");
                }
                return this._sistemaExternoSet;
            }
        }

        public System.Data.Entity.Core.Objects.ObjectQuery<MapeoCodigosSistema> EmptyMapeoCodigosSistemaSet
        {
            get
            {
                if ((this._empty_mapeoCodigosSistemaSet == null))
                {
                    this._empty_mapeoCodigosSistemaSet = base.CreateObjectSet<MapeoCodigosSistema>("MapeoCodigosSistemaSet");
                }
                return this._empty_mapeoCodigosSistemaSet;
            }
        }

        /// <summary>
        /// MapeoCodigosSistema query that eager-loads SistemaExterno and Sucursal.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectQuery<MapeoCodigosSistema> MapeoCodigosSistemaSet
        {
            get
            {
                if ((this._mapeoCodigosSistemaSet == null))
                {
                    this._mapeoCodigosSistemaSet = base.CreateObjectSet<MapeoCodigosSistema>("MapeoCodigosSistemaSet").Include("SistemaExterno").Include("Sucursal");
                }
                return this._mapeoCodigosSistemaSet;
            }
        }

        public System.Data.Entity.Core.Objects.ObjectQuery<CasoUsoGridView> EmptyCasoUsoGridViewSet
        {
            get
            {
                if ((this._empty_casoUsoGridViewSet == null))
                {
                    this._empty_casoUsoGridViewSet = base.CreateObjectSet<CasoUsoGridView>("CasoUsoGridViewSet");
                }
                return this._empty_casoUsoGridViewSet;
            }
        }

        /// <summary>
        /// CasoUsoGridView query with no Include, equivalent in rows and shape to
        /// EmptyCasoUsoGridViewSet but cached in a different field.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectQuery<CasoUsoGridView> CasoUsoGridViewSet
        {
            get
            {
                if ((this._casoUsoGridViewSet == null))
                {
                    this._casoUsoGridViewSet = base.CreateObjectSet<CasoUsoGridView>("CasoUsoGridViewSet");
                }
                return this._casoUsoGridViewSet;
            }
        }

        /// <summary>
        /// ClienteFinalRetail rows not marked Borrado, with no eager loading. The query starts from
        /// the shared ClienteSet and narrows by type, so it keeps rows whose entity type is
        /// ClienteFinalRetail or derives from it.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectQuery<ClienteFinalRetail> EmptyClienteFinalRetailSet
        {
            get
            {
                if ((this._emptyClienteFinalRetail == null))
                {
                    // The object set is created for the base type Cliente because the derived
                    // types live in the ClienteSet entity set. OfType then narrows the element
                    // type, which also lets the Include and Where calls refer to members of the
                    // derived type.
                    this._emptyClienteFinalRetail = base.CreateObjectSet<Cliente>("ClienteSet").OfType<ClienteFinalRetail>();
                    // Where with a string takes an Entity SQL predicate, and "it" is the default
                    // alias for the current row. Where returns a new query and leaves its source
                    // unchanged, so the result is assigned back to the field. Without that
                    // reassignment the cached query would carry no Borrado filter and would return
                    // deleted rows too.
                    _emptyClienteFinalRetail = _emptyClienteFinalRetail.Where("it.Borrado = false");
                }
                return this._emptyClienteFinalRetail;
            }
        }

        /// <summary>
        /// Live ClienteFinalRetail rows (Borrado = false) with Empresa, CategoriaCliente,
        /// SucursalCreacion and TipoDocIdentidad eager-loaded. Example: a ClienteFinalRetail row
        /// with Borrado = false appears here and in EmptyClienteFinalRetailSet. The same row after
        /// Borrado is set to true appears only in _ClienteFinalRetail and _EmptyClienteFinalRetail.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectQuery<ClienteFinalRetail> ClienteFinalRetailSet
        {
            get
            {
                if ((this._ClienteFinalRetailSet == null))
                {
                    // Include is applied after OfType, so the path names are resolved against
                    // ClienteFinalRetail and may name navigations declared on it or on Cliente.
                    this._ClienteFinalRetailSet = base.CreateObjectSet<Cliente>("ClienteSet").OfType<ClienteFinalRetail>().Include("Empresa").Include("CategoriaCliente").Include("SucursalCreacion").Include("TipoDocIdentidad");
                    _ClienteFinalRetailSet = _ClienteFinalRetailSet.Where("it.Borrado = false");
                }
                return this._ClienteFinalRetailSet;
            }
        }

        /// <summary>
        /// The leading underscore marks the query for rows with Borrado = true. It has the same
        /// four Includes as ClienteFinalRetailSet but the opposite predicate, so across the two
        /// properties each ClienteFinalRetail row appears in exactly one.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectQuery<ClienteFinalRetail> _ClienteFinalRetail
        {
            get
            {
                if ((this._BorradosClienteFinalRetail == null))
                {
                    this._BorradosClienteFinalRetail = base.CreateObjectSet<Cliente>("ClienteSet").OfType<ClienteFinalRetail>().Include("Empresa").Include("CategoriaCliente").Include("SucursalCreacion").Include("TipoDocIdentidad");
                    // Only the predicate literal differs from the live query. Changing true to
                    // false here would make this property return the same rows as
                    // ClienteFinalRetailSet.
                    _BorradosClienteFinalRetail = _BorradosClienteFinalRetail.Where("it.Borrado = true");
                }
                return this._BorradosClienteFinalRetail;
            }
        }

        /// <summary>
        /// Deleted ClienteFinalRetail rows with no eager loading. Despite the Empty part of the
        /// name, it is filtered on Borrado = true, which makes it the counterpart of
        /// EmptyClienteFinalRetailSet and not a second copy of it.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectQuery<ClienteFinalRetail> _EmptyClienteFinalRetail
        {
            get
            {
                if ((this._EmptyBorradosClienteFinalRetail == null))
                {
                    this._EmptyBorradosClienteFinalRetail = base.CreateObjectSet<Cliente>("ClienteSet").OfType<ClienteFinalRetail>();
                    _EmptyBorradosClienteFinalRetail = _EmptyBorradosClienteFinalRetail.Where("it.Borrado = true");
                }
                return this._EmptyBorradosClienteFinalRetail;
            }
        }

        /// <summary>
        /// Live ClienteMayorista rows without eager loading, narrowed from ClienteSet by OfType and
        /// filtered on Borrado = false.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectQuery<ClienteMayorista> EmptyClienteMayoristaSet
        {
            get
            {
                if ((this._emptyClienteMayorista == null))
                {
                    this._emptyClienteMayorista = base.CreateObjectSet<Cliente>("ClienteSet").OfType<ClienteMayorista>();
                    _emptyClienteMayorista = _emptyClienteMayorista.Where("it.Borrado = false");
                }
                return this._emptyClienteMayorista;
            }
        }

        /// <summary>
        /// Live ClienteMayorista rows. The Include list differs from the retail queries: it loads
        /// DatosEmpresa, Vendedor and TerminoPagoDefault in place of TipoDocIdentidad, alongside
        /// Empresa, CategoriaCliente and SucursalCreacion, for six Includes in all.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectQuery<ClienteMayorista> ClienteMayoristaSet
        {
            get
            {
                if ((this._ClienteMayoristaSet == null))
                {
                    this._ClienteMayoristaSet = base.CreateObjectSet<Cliente>("ClienteSet").OfType<ClienteMayorista>().Include("Empresa").Include("CategoriaCliente").Include("SucursalCreacion").Include("DatosEmpresa").Include("Vendedor").Include("TerminoPagoDefault");
                    _ClienteMayoristaSet = _ClienteMayoristaSet.Where("it.Borrado = false");
                }
                return this._ClienteMayoristaSet;
            }
        }

        /// <summary>
        /// Deleted ClienteMayorista rows (Borrado = true) with the same six Includes as
        /// ClienteMayoristaSet. Any change to the Include list there needs mirroring here to keep
        /// the two shapes alike.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectQuery<ClienteMayorista> _ClienteMayorista
        {
            get
            {
                if ((this._BorradosClienteMayorista == null))
                {
                    this._BorradosClienteMayorista = base.CreateObjectSet<Cliente>("ClienteSet").OfType<ClienteMayorista>().Include("Empresa").Include("CategoriaCliente").Include("SucursalCreacion").Include("DatosEmpresa").Include("Vendedor").Include("TerminoPagoDefault");
                    _BorradosClienteMayorista = _BorradosClienteMayorista.Where("it.Borrado = true");
                }
                return this._BorradosClienteMayorista;
            }
        }

        /// <summary>
        /// Deleted ClienteMayorista rows with no eager loading. Its live counterpart is
        /// EmptyClienteMayoristaSet.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectQuery<ClienteMayorista> _EmptyClienteMayorista
        {
            get
            {
                if ((this._EmptyBorradosClienteMayorista == null))
                {
                    this._EmptyBorradosClienteMayorista = base.CreateObjectSet<Cliente>("ClienteSet").OfType<ClienteMayorista>();
                    _EmptyBorradosClienteMayorista = _EmptyBorradosClienteMayorista.Where("it.Borrado = true");
                }
                return this._EmptyBorradosClienteMayorista;
            }
        }

        /// <summary>
        /// Live ClienteRetail rows with no eager loading. OfType keeps ClienteRetail and any type
        /// derived from it, so the result depends on the model's inheritance tree and not only on
        /// the name.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectQuery<ClienteRetail> EmptyClienteRetailSet
        {
            get
            {
                if ((this._emptyClienteRetail == null))
                {
                    this._emptyClienteRetail = base.CreateObjectSet<Cliente>("ClienteSet").OfType<ClienteRetail>();
                    _emptyClienteRetail = _emptyClienteRetail.Where("it.Borrado = false");
                }
                return this._emptyClienteRetail;
            }
        }

        /// <summary>
        /// Live ClienteRetail rows with the same four Includes as ClienteFinalRetailSet: Empresa,
        /// CategoriaCliente, SucursalCreacion and TipoDocIdentidad.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectQuery<ClienteRetail> ClienteRetailSet
        {
            get
            {
                if ((this._ClienteRetailSet == null))
                {
                    this._ClienteRetailSet = base.CreateObjectSet<Cliente>("ClienteSet").OfType<ClienteRetail>().Include("Empresa").Include("CategoriaCliente").Include("SucursalCreacion").Include("TipoDocIdentidad");
                    _ClienteRetailSet = _ClienteRetailSet.Where("it.Borrado = false");
                }
                return this._ClienteRetailSet;
            }
        }

        /// <summary>
        /// Deleted ClienteRetail rows (Borrado = true) with the four retail Includes.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectQuery<ClienteRetail> _ClienteRetail
        {
            get
            {
                if ((this._BorradosClienteRetail == null))
                {
                    this._BorradosClienteRetail = base.CreateObjectSet<Cliente>("ClienteSet").OfType<ClienteRetail>().Include("Empresa").Include("CategoriaCliente").Include("SucursalCreacion").Include("TipoDocIdentidad");
                    _BorradosClienteRetail = _BorradosClienteRetail.Where("it.Borrado = true");
                }
                return this._BorradosClienteRetail;
            }
        }

        /// <summary>
        /// Deleted ClienteRetail rows with no eager loading. Its live counterpart is
        /// EmptyClienteRetailSet.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectQuery<ClienteRetail> _EmptyClienteRetail
        {
            get
            {
                if ((this._EmptyBorradosClienteRetail == null))
                {
                    this._EmptyBorradosClienteRetail = base.CreateObjectSet<Cliente>("ClienteSet").OfType<ClienteRetail>();
                    _EmptyBorradosClienteRetail = _EmptyBorradosClienteRetail.Where("it.Borrado = true");
                }
                return this._EmptyBorradosClienteRetail;
            }
        }

        /// <summary>
        /// Live Empleado rows with no eager loading, taken from ClienteSet through OfType like the
        /// other client kinds.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectQuery<Empleado> EmptyEmpleadoSet
        {
            get
            {
                if ((this._emptyEmpleado == null))
                {
                    this._emptyEmpleado = base.CreateObjectSet<Cliente>("ClienteSet").OfType<Empleado>();
                    _emptyEmpleado = _emptyEmpleado.Where("it.Borrado = false");
                }
                return this._emptyEmpleado;
            }
        }

        /// <summary>
        /// Live Empleado rows. They eager-load the four retail references plus TipoEmpleado, User
        /// and Vendedor, seven Includes in all, the longest list among the Cliente queries.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectQuery<Empleado> EmpleadoSet
        {
            get
            {
                if ((this._EmpleadoSet == null))
                {
                    this._EmpleadoSet = base.CreateObjectSet<Cliente>("ClienteSet").OfType<Empleado>().Include("Empresa").Include("CategoriaCliente").Include("SucursalCreacion").Include("TipoDocIdentidad").Include("TipoEmpleado").Include("User").Include("Vendedor");
                    _EmpleadoSet = _EmpleadoSet.Where("it.Borrado = false");
                }
                return this._EmpleadoSet;
            }
        }

        /// <summary>
        /// Deleted Empleado rows (Borrado = true) with the same seven Includes as EmpleadoSet.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectQuery<Empleado> _Empleado
        {
            get
            {
                if ((this._BorradosEmpleado == null))
                {
                    this._BorradosEmpleado = base.CreateObjectSet<Cliente>("ClienteSet").OfType<Empleado>().Include("Empresa").Include("CategoriaCliente").Include("SucursalCreacion").Include("TipoDocIdentidad").Include("TipoEmpleado").Include("User").Include("Vendedor");
                    _BorradosEmpleado = _BorradosEmpleado.Where("it.Borrado = true");
                }
                return this._BorradosEmpleado;
            }
        }

        /// <summary>
        /// Deleted Empleado rows with no eager loading.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectQuery<Empleado> _EmptyEmpleado
        {
            get
            {
                if ((this._EmptyBorradosEmpleado == null))
                {
                    this._EmptyBorradosEmpleado = base.CreateObjectSet<Cliente>("ClienteSet").OfType<Empleado>();
                    _EmptyBorradosEmpleado = _EmptyBorradosEmpleado.Where("it.Borrado = true");
                }
                return this._EmptyBorradosEmpleado;
            }
        }

        /// <summary>
        /// Live Factura rows with no eager loading. Document types share the DocumentoSet entity
        /// set, so the set is created for Documento and narrowed with OfType, the same way the
        /// client types are taken from ClienteSet.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectQuery<Factura> EmptyFacturaSet
        {
            get
            {
                if ((this._emptyFactura == null))
                {
                    this._emptyFactura = base.CreateObjectSet<Documento>("DocumentoSet").OfType<Factura>();
                    _emptyFactura = _emptyFactura.Where("it.Borrado = false");
                }
                return this._emptyFactura;
            }
        }

        /// <summary>
        /// Live Factura rows with nineteen references eager-loaded. The first seven (Empresa,
        /// ImpuestoIVA, Moneda, POS, ProximaHoja, Sucursal, TipoDocumento) open every full
        /// Documento query in this class, and the rest are specific to Factura. Every Include
        /// widens the generated SQL, so EmptyFacturaSet is the lighter choice when only Factura's
        /// own columns are read.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectQuery<Factura> FacturaSet
        {
            get
            {
                if ((this._FacturaSet == null))
                {
                    this._FacturaSet = base.CreateObjectSet<Documento>("DocumentoSet").OfType<Factura>().Include("Empresa").Include("ImpuestoIVA").Include("Moneda").Include("POS").Include("ProximaHoja").Include("Sucursal").Include("TipoDocumento").Include("Cliente").Include("EnvioVenta").Include("FidelizacionCliente").Include("ListaPrecio").Include("Pedido").Include("Cajero").Include("Vendedor").Include("ValeAutoGenerado").Include("ValeVendido").Include("FacturaAnulacion").Include("ArqueoApertura").Include("UsuarioDtoAuditado");
                    // The Borrado filter is applied after all Includes and reassigned to the
                    // field, so the cached query is both eager-loading and filtered.
                    _FacturaSet = _FacturaSet.Where("it.Borrado = false");
                }
                return this._FacturaSet;
            }
        }

        /// <summary>
        /// Deleted Factura rows (Borrado = true) with the same nineteen Includes as FacturaSet.
        /// Keep the two lists in step so a row reads the same before and after it is marked
        /// deleted.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectQuery<Factura> _Factura
        {
            get
            {
                if ((this._BorradosFactura == null))
                {
                    this._BorradosFactura = base.CreateObjectSet<Documento>("DocumentoSet").OfType<Factura>().Include("Empresa").Include("ImpuestoIVA").Include("Moneda").Include("POS").Include("ProximaHoja").Include("Sucursal").Include("TipoDocumento").Include("Cliente").Include("EnvioVenta").Include("FidelizacionCliente").Include("ListaPrecio").Include("Pedido").Include("Cajero").Include("Vendedor").Include("ValeAutoGenerado").Include("ValeVendido").Include("FacturaAnulacion").Include("ArqueoApertura").Include("UsuarioDtoAuditado");
                    _BorradosFactura = _BorradosFactura.Where("it.Borrado = true");
                }
                return this._BorradosFactura;
            }
        }

        /// <summary>
        /// Deleted Factura rows with no eager loading, the counterpart of EmptyFacturaSet.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectQuery<Factura> _EmptyFactura
        {
            get
            {
                if ((this._EmptyBorradosFactura == null))
                {
                    this._EmptyBorradosFactura = base.CreateObjectSet<Documento>("DocumentoSet").OfType<Factura>();
                    _EmptyBorradosFactura = _EmptyBorradosFactura.Where("it.Borrado = true");
                }
                return this._EmptyBorradosFactura;
            }
        }

        /// <summary>
        /// Live HojaRuta rows from DocumentoSet with no eager loading.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectQuery<HojaRuta> EmptyHojaRutaSet
        {
            get
            {
                if ((this._emptyHojaRuta == null))
                {
                    this._emptyHojaRuta = base.CreateObjectSet<Documento>("DocumentoSet").OfType<HojaRuta>();
                    _emptyHojaRuta = _emptyHojaRuta.Where("it.Borrado = false");
                }
                return this._emptyHojaRuta;
            }
        }

        /// <summary>
        /// Live HojaRuta rows with the seven common Documento references plus Transporte, eight
        /// Includes in total.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectQuery<HojaRuta> HojaRutaSet
        {
            get
            {
                if ((this._HojaRutaSet == null))
                {
                    this._HojaRutaSet = base.CreateObjectSet<Documento>("DocumentoSet").OfType<HojaRuta>().Include("Empresa").Include("ImpuestoIVA").Include("Moneda").Include("POS").Include("ProximaHoja").Include("Sucursal").Include("TipoDocumento").Include("Transporte");
                    _HojaRutaSet = _HojaRutaSet.Where("it.Borrado = false");
                }
                return this._HojaRutaSet;
            }
        }

        /// <summary>
        /// Deleted HojaRuta rows (Borrado = true) with the same eight Includes as HojaRutaSet.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectQuery<HojaRuta> _HojaRuta
        {
            get
            {
                if ((this._BorradosHojaRuta == null))
                {
                    this._BorradosHojaRuta = base.CreateObjectSet<Documento>("DocumentoSet").OfType<HojaRuta>().Include("Empresa").Include("ImpuestoIVA").Include("Moneda").Include("POS").Include("ProximaHoja").Include("Sucursal").Include("TipoDocumento").Include("Transporte");
                    _BorradosHojaRuta = _BorradosHojaRuta.Where("it.Borrado = true");
                }
                return this._BorradosHojaRuta;
            }
        }

        /// <summary>
        /// Deleted HojaRuta rows with no eager loading.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectQuery<HojaRuta> _EmptyHojaRuta
        {
            get
            {
                if ((this._EmptyBorradosHojaRuta == null))
                {
                    this._EmptyBorradosHojaRuta = base.CreateObjectSet<Documento>("DocumentoSet").OfType<HojaRuta>();
                    _EmptyBorradosHojaRuta = _EmptyBorradosHojaRuta.Where("it.Borrado = true");
                }
                return this._EmptyBorradosHojaRuta;
            }
        }

        /// <summary>
        /// Live Pedido rows from DocumentoSet with no eager loading.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectQuery<Pedido> EmptyPedidoSet
        {
            get
            {
                if ((this._emptyPedido == null))
                {
                    this._emptyPedido = base.CreateObjectSet<Documento>("DocumentoSet").OfType<Pedido>();
                    _emptyPedido = _emptyPedido.Where("it.Borrado = false");
                }
                return this._emptyPedido;
            }
        }

        /// <summary>
        /// Live Pedido rows with thirteen Includes: the seven common Documento references, then
        /// Cliente, Direccion, Proveedor, SucursalDestino, SucursalOrigen and VendedorMayorista.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectQuery<Pedido> PedidoSet
        {
            get
            {
                if ((this._PedidoSet == null))
                {
                    this._PedidoSet = base.CreateObjectSet<Documento>("DocumentoSet").OfType<Pedido>().Include("Empresa").Include("ImpuestoIVA").Include("Moneda").Include("POS").Include("ProximaHoja").Include("Sucursal").Include("TipoDocumento").Include("Cliente").Include("Direccion").Include("Proveedor").Include("SucursalDestino").Include("SucursalOrigen").Include("VendedorMayorista");
                    _PedidoSet = _PedidoSet.Where("it.Borrado = false");
                }
                return this._PedidoSet;
            }
        }

        /// <summary>
        /// Deleted Pedido rows (Borrado = true) with the same thirteen Includes as PedidoSet.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectQuery<Pedido> _Pedido
        {
            get
            {
                if ((this._BorradosPedido == null))
                {
                    this._BorradosPedido = base.CreateObjectSet<Documento>("DocumentoSet").OfType<Pedido>().Include("Empresa").Include("ImpuestoIVA").Include("Moneda").Include("POS").Include("ProximaHoja").Include("Sucursal").Include("TipoDocumento").Include("Cliente").Include("Direccion").Include("Proveedor").Include("SucursalDestino").Include("SucursalOrigen").Include("VendedorMayorista");
                    _BorradosPedido = _BorradosPedido.Where("it.Borrado = true");
                }
                return this._BorradosPedido;
            }
        }

        /// <summary>
        /// Deleted Pedido rows with no eager loading.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectQuery<Pedido> _EmptyPedido
        {
            get
            {
                if ((this._EmptyBorradosPedido == null))
                {
                    this._EmptyBorradosPedido = base.CreateObjectSet<Documento>("DocumentoSet").OfType<Pedido>();
                    _EmptyBorradosPedido = _EmptyBorradosPedido.Where("it.Borrado = true");
                }
                return this._EmptyBorradosPedido;
            }
        }

        /// <summary>
        /// Live Remito rows from DocumentoSet with no eager loading.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectQuery<Remito> EmptyRemitoSet
        {
            get
            {
                if ((this._emptyRemito == null))
                {
                    this._emptyRemito = base.CreateObjectSet<Documento>("DocumentoSet").OfType<Remito>();
                    _emptyRemito = _emptyRemito.Where("it.Borrado = false");
                }
                return this._emptyRemito;
            }
        }

        /// <summary>
        /// Live Remito rows with nineteen Includes: the seven common Documento references and
        /// twelve Remito ones, covering both deposits, Factura, Pedido, Proveedor, Transporte,
        /// DireccionDestino, ArqueoApertura and the confirmation, exit and reception users.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectQuery<Remito> RemitoSet
        {
            get
            {
                if ((this._RemitoSet == null))
                {
                    // The references include Factura and Pedido, so a Remito read here brings back
                    // those documents too. They are loaded through navigation properties, so the
                    // Borrado filters of FacturaSet and PedidoSet do not apply to them.
                    this._RemitoSet = base.CreateObjectSet<Documento>("DocumentoSet").OfType<Remito>().Include("Empresa").Include("ImpuestoIVA").Include("Moneda").Include("POS").Include("ProximaHoja").Include("Sucursal").Include("TipoDocumento").Include("Cliente").Include("DepositoDestino").Include("DepositoOrigen").Include("Factura").Include("Pedido").Include("Proveedor").Include("Transporte").Include("UsuarioConfirmacion").Include("UsuarioSalida").Include("DireccionDestino").Include("ArqueoApertura").Include("UsuarioRecepcion");
                    _RemitoSet = _RemitoSet.Where("it.Borrado = false");
                }
                return this._RemitoSet;
            }
        }

        /// <summary>
        /// Deleted Remito rows (Borrado = true) with the same nineteen Includes as RemitoSet.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectQuery<Remito> _Remito
        {
            get
            {
                if ((this._BorradosRemito == null))
                {
                    this._BorradosRemito = base.CreateObjectSet<Documento>("DocumentoSet").OfType<Remito>().Include("Empresa").Include("ImpuestoIVA").Include("Moneda").Include("POS").Include("ProximaHoja").Include("Sucursal").Include("TipoDocumento").Include("Cliente").Include("DepositoDestino").Include("DepositoOrigen").Include("Factura").Include("Pedido").Include("Proveedor").Include("Transporte").Include("UsuarioConfirmacion").Include("UsuarioSalida").Include("DireccionDestino").Include("ArqueoApertura").Include("UsuarioRecepcion");
                    _BorradosRemito = _BorradosRemito.Where("it.Borrado = true");
                }
                return this._BorradosRemito;
            }
        }

        /// <summary>
        /// Deleted Remito rows with no eager loading.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectQuery<Remito> _EmptyRemito
        {
            get
            {
                if ((this._EmptyBorradosRemito == null))
                {
                    this._EmptyBorradosRemito = base.CreateObjectSet<Documento>("DocumentoSet").OfType<Remito>();
                    _EmptyBorradosRemito = _EmptyBorradosRemito.Where("it.Borrado = true");
                }
                return this._EmptyBorradosRemito;
            }
        }

        /// <summary>
        /// Live Vale rows from DocumentoSet with no eager loading.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectQuery<Vale> EmptyValeSet
        {
            get
            {
                if ((this._emptyVale == null))
                {
                    this._emptyVale = base.CreateObjectSet<Documento>("DocumentoSet").OfType<Vale>();
                    _emptyVale = _emptyVale.Where("it.Borrado = false");
                }
                return this._emptyVale;
            }
        }

        /// <summary>
        /// Live Vale rows with ten Includes: the seven common Documento references plus Cliente,
        /// UsuarioCancelacion and FacturaMedioPagoUso.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectQuery<Vale> ValeSet
        {
            get
            {
                if ((this._ValeSet == null))
                {
                    this._ValeSet = base.CreateObjectSet<Documento>("DocumentoSet").OfType<Vale>().Include("Empresa").Include("ImpuestoIVA").Include("Moneda").Include("POS").Include("ProximaHoja").Include("Sucursal").Include("TipoDocumento").Include("Cliente").Include("UsuarioCancelacion").Include("FacturaMedioPagoUso");
                    _ValeSet = _ValeSet.Where("it.Borrado = false");
                }
                return this._ValeSet;
            }
        }

        /// <summary>
        /// Deleted Vale rows (Borrado = true) with the same ten Includes as ValeSet.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectQuery<Vale> _Vale
        {
            get
            {
                if ((this._BorradosVale == null))
                {
                    this._BorradosVale = base.CreateObjectSet<Documento>("DocumentoSet").OfType<Vale>().Include("Empresa").Include("ImpuestoIVA").Include("Moneda").Include("POS").Include("ProximaHoja").Include("Sucursal").Include("TipoDocumento").Include("Cliente").Include("UsuarioCancelacion").Include("FacturaMedioPagoUso");
                    _BorradosVale = _BorradosVale.Where("it.Borrado = true");
                }
                return this._BorradosVale;
            }
        }

        /// <summary>
        /// Deleted Vale rows with no eager loading. Its live counterpart is EmptyValeSet.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectQuery<Vale> _EmptyVale
        {
            get
            {
                if ((this._EmptyBorradosVale == null))
                {
                    this._EmptyBorradosVale = base.CreateObjectSet<Documento>("DocumentoSet").OfType<Vale>();
                    // As in every Borrado-split query here, the filtered query replaces the
                    // unfiltered one in the field before the first return. Once cached, the field
                    // therefore always holds the filtered form.
                    _EmptyBorradosVale = _EmptyBorradosVale.Where("it.Borrado = true");
                }
                return this._EmptyBorradosVale;
            }
        }
    }
}
