/*
 * Models a Sucursal entity that keeps its own change state and keeps both ends of its
 * relationships in step. Scalar setters hand the previous value to the ChangeTracker and raise
 * PropertyChanged. Through OnPropertyChanged they also move an Unchanged entity to Modified, and
 * foreign-key setters drop a loaded reference whose key no longer matches. Navigation setters, and
 * the CollectionChanged handlers attached to each lazily created collection, call the Fixup
 * methods. These update the other side's Sucursales collection or Sucursal reference, copy keys,
 * start tracking on newly reached entities and log original values or collection changes.
 * IsDeserializing is true between the OnDeserializing and OnDeserialized callbacks and switches
 * fixup off while a graph is read; a move to Deleted clears every navigation property.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Runtime.Serialization;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;

namespace MileLio.Entities
{
    [DataContract(IsReference = true)]
    public partial class Sucursal : ISTEntity, IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity
    {
        #region Primitive Properties

        /// <summary>
        /// Read-only alias of the IDSucursal key that reads the backing field directly, so reading
        /// it never involves the tracker or raises any event.
        /// </summary>
        public long ID { get { return _iDSucursal; } }
        /// <summary>
        /// The key's property name is returned as the same literal both statically and per
        /// instance, so code holding only the type and code holding an instance get the same
        /// answer. A rename of IDSucursal has to change both strings, the instance one below and
        /// the text in the key setter's exception.
        /// </summary>
        public static string StaticIDPropertyName { get { return "IDSucursal"; } }
        public string IDPropertyName { get { return "IDSucursal"; } }
        /// <summary>
        /// Both flags are constant true, meaning the key consists of the single IDSucursal
        /// property.
        /// </summary>
        public static bool StaticHasOnePropertyID { get { return true; } }
        public bool HasOnePropertyID { get { return true; } }

        private long _iDSucursal;
        [DataMember]
        public long IDSucursal
        {
            get { return _iDSucursal; }
            set
            {
                // Assigning the value already held is a no-op: no exception, no notification and
                // no state change.
                if (_iDSucursal != value)
                {
                    // The key may change only while tracking is off or the entity is still Added.
                    // Example: a tracked entity in state Unchanged with IDSucursal 10 throws when
                    // set to 11, while a new Added entity may receive its key. Unlike every other
                    // scalar setter, no original value is recorded for the key.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new InvalidOperationException("The property 'IDSucursal' is part of the object's key and cannot be changed.");
                    _iDSucursal = value;
                    // Besides notifying listeners, this goes through OnPropertyChanged, which
                    // marks a non-Added, non-Deleted entity as Modified.
                    OnPropertyChanged("IDSucursal");
                }
            }
        }

        private long _usrCreacion;
        [DataMember]
        public long UsrCreacion
        {
            get { return _usrCreacion; }
            set
            {
                // Equal values skip the whole block, so repeating an assignment records nothing,
                // raises no event and leaves the state as it was.
                if (_usrCreacion != value)
                {
                    // The old value reaches the tracker before the field is overwritten; swapping
                    // these two lines would hand the new value over as the original.
                    ChangeTracker.RecordOriginalValue("UsrCreacion", _usrCreacion);
                    _usrCreacion = value;
                    OnPropertyChanged("UsrCreacion");
                }
            }
        }

        private DateTime _fechaCreacion;
        [DataMember]
        public DateTime FechaCreacion
        {
            get { return _fechaCreacion; }
            set
            {
                // DateTime inequality compares ticks and ignores Kind, so the same instant
                // assigned with a different Kind counts as no change and the stored Kind stays as
                // it was.
                if (_fechaCreacion != value)
                {
                    ChangeTracker.RecordOriginalValue("FechaCreacion", _fechaCreacion);
                    _fechaCreacion = value;
                    OnPropertyChanged("FechaCreacion");
                }
            }
        }

        private long? _usrModificacion;
        [DataMember]
        public long? UsrModificacion
        {
            get { return _usrModificacion; }
            set
            {
                // Lifted comparison on long?: null against null is equal, while null against a
                // value, or a value against null, counts as a change and is recorded.
                if (_usrModificacion != value)
                {
                    ChangeTracker.RecordOriginalValue("UsrModificacion", _usrModificacion);
                    _usrModificacion = value;
                    OnPropertyChanged("UsrModificacion");
                }
            }
        }

        private DateTime? _fechaModificacion;
        [DataMember]
        public DateTime? FechaModificacion
        {
            get { return _fechaModificacion; }
            set
            {
                if (_fechaModificacion != value)
                {
                    ChangeTracker.RecordOriginalValue("FechaModificacion", _fechaModificacion);
                    _fechaModificacion = value;
                    OnPropertyChanged("FechaModificacion");
                }
            }
        }

        private string _nombre;
        [DataMember]
        public string Nombre
        {
            get { return _nombre; }
            set
            {
                // String inequality compares contents ordinally, so an equal string from another
                // instance changes nothing; null and the empty string are different values here.
                if (_nombre != value)
                {
                    ChangeTracker.RecordOriginalValue("Nombre", _nombre);
                    _nombre = value;
                    OnPropertyChanged("Nombre");
                }
            }
        }

        private long _iDEmpresa;
        [DataMember]
        public long IDEmpresa
        {
            get { return _iDEmpresa; }
            set
            {
                if (_iDEmpresa != value)
                {
                    ChangeTracker.RecordOriginalValue("IDEmpresa", _iDEmpresa);
                    // Keeps key and reference in agreement by dropping a loaded Empresa that
                    // carries another key, before the new key is stored. Example: Empresa with
                    // IDEmpresa 5 attached, IDEmpresa set to 7. Empresa becomes null, FixupEmpresa
                    // removes this entity from that Empresa's Sucursales and, finding Empresa
                    // null, leaves the key alone, and then 7 is stored. During deserialization the
                    // check is skipped, since the serializer may assign the reference and the key
                    // in either order.
                    if (!IsDeserializing && Empresa != null && Empresa.IDEmpresa != value) Empresa = null;
                    _iDEmpresa = value;
                    OnPropertyChanged("IDEmpresa");
                }
            }
        }

        private bool _borrado;
        [DataMember]
        public bool Borrado
        {
            get { return _borrado; }
            set
            {
                if (_borrado != value)
                {
                    ChangeTracker.RecordOriginalValue("Borrado", _borrado);
                    _borrado = value;
                    OnPropertyChanged("Borrado");
                }
            }
        }

        private string _codigo;
        [DataMember]
        public string Codigo
        {
            get { return _codigo; }
            set
            {
                if (_codigo != value)
                {
                    ChangeTracker.RecordOriginalValue("Codigo", _codigo);
                    _codigo = value;
                    OnPropertyChanged("Codigo");
                }
            }
        }

        private string _cont_Nro_Aux;
        [DataMember]
        public string Cont_Nro_Aux
        {
            get { return _cont_Nro_Aux; }
            set
            {
                if (_cont_Nro_Aux != value)
                {
                    ChangeTracker.RecordOriginalValue("Cont_Nro_Aux", _cont_Nro_Aux);
                    _cont_Nro_Aux = value;
                    OnPropertyChanged("Cont_Nro_Aux");
                }
            }
        }

        private string _cont_Nro_CC;
        [DataMember]
        public string Cont_Nro_CC
        {
            get { return _cont_Nro_CC; }
            set
            {
                if (_cont_Nro_CC != value)
                {
                    ChangeTracker.RecordOriginalValue("Cont_Nro_CC", _cont_Nro_CC);
                    _cont_Nro_CC = value;
                    OnPropertyChanged("Cont_Nro_CC");
                }
            }
        }

        private int? _prioridadEntrega;
        [DataMember]
        public int? PrioridadEntrega
        {
            get { return _prioridadEntrega; }
            set
            {
                // Nullable like UsrModificacion: moving between null and a number is a recorded
                // change.
                if (_prioridadEntrega != value)
                {
                    ChangeTracker.RecordOriginalValue("PrioridadEntrega", _prioridadEntrega);
                    _prioridadEntrega = value;
                    OnPropertyChanged("PrioridadEntrega");
                }
            }
        }

        private int _tTipoSucursal;
        [DataMember]
        public int tTipoSucursal
        {
            get { return _tTipoSucursal; }
            set
            {
                if (_tTipoSucursal != value)
                {
                    ChangeTracker.RecordOriginalValue("tTipoSucursal", _tTipoSucursal);
                    _tTipoSucursal = value;
                    OnPropertyChanged("tTipoSucursal");
                }
            }
        }

        private string _mensajeImpresion;
        [DataMember]
        public string MensajeImpresion
        {
            get { return _mensajeImpresion; }
            set
            {
                if (_mensajeImpresion != value)
                {
                    ChangeTracker.RecordOriginalValue("MensajeImpresion", _mensajeImpresion);
                    _mensajeImpresion = value;
                    OnPropertyChanged("MensajeImpresion");
                }
            }
        }

        private string _codigoValidacionTC;
        [DataMember]
        public string CodigoValidacionTC
        {
            get { return _codigoValidacionTC; }
            set
            {
                if (_codigoValidacionTC != value)
                {
                    ChangeTracker.RecordOriginalValue("CodigoValidacionTC", _codigoValidacionTC);
                    _codigoValidacionTC = value;
                    OnPropertyChanged("CodigoValidacionTC");
                }
            }
        }

        private string _prefijoNumeracion;
        [DataMember]
        public string PrefijoNumeracion
        {
            get { return _prefijoNumeracion; }
            set
            {
                if (_prefijoNumeracion != value)
                {
                    ChangeTracker.RecordOriginalValue("PrefijoNumeracion", _prefijoNumeracion);
                    _prefijoNumeracion = value;
                    OnPropertyChanged("PrefijoNumeracion");
                }
            }
        }

        private string _telefono1;
        [DataMember]
        public string Telefono1
        {
            get { return _telefono1; }
            set
            {
                if (_telefono1 != value)
                {
                    ChangeTracker.RecordOriginalValue("Telefono1", _telefono1);
                    _telefono1 = value;
                    OnPropertyChanged("Telefono1");
                }
            }
        }

        private string _telefono2;
        [DataMember]
        public string Telefono2
        {
            get { return _telefono2; }
            set
            {
                if (_telefono2 != value)
                {
                    ChangeTracker.RecordOriginalValue("Telefono2", _telefono2);
                    _telefono2 = value;
                    OnPropertyChanged("Telefono2");
                }
            }
        }

        private bool _esShopping;
        [DataMember]
        public bool EsShopping
        {
            get { return _esShopping; }
            set
            {
                if (_esShopping != value)
                {
                    ChangeTracker.RecordOriginalValue("EsShopping", _esShopping);
                    _esShopping = value;
                    OnPropertyChanged("EsShopping");
                }
            }
        }

        private long? _iDImagen;
        [DataMember]
        public long? IDImagen
        {
            get { return _iDImagen; }
            set
            {
                if (_iDImagen != value)
                {
                    ChangeTracker.RecordOriginalValue("IDImagen", _iDImagen);
                    // Same key and reference check as IDEmpresa, but with a nullable key, which
                    // makes it re-entrant. Example: Imagen with IDImagen 3 attached, IDImagen set
                    // to 8. Imagen = null runs FixupImagen, which sets IDImagen to null through
                    // this same setter, recording 3 again and raising a notification. Control then
                    // returns here and 8 is stored, so listeners see two IDImagen changes, first
                    // to null and then to 8.
                    if (!IsDeserializing && Imagen != null && Imagen.IDImagen != value) Imagen = null;
                    _iDImagen = value;
                    OnPropertyChanged("IDImagen");
                }
            }
        }

        private long? _iDDireccion;
        [DataMember]
        public long? IDDireccion
        {
            get { return _iDDireccion; }
            set
            {
                if (_iDDireccion != value)
                {
                    ChangeTracker.RecordOriginalValue("IDDireccion", _iDDireccion);
                    // Same pattern as IDImagen: a mismatching Direccion is dropped, and
                    // FixupDireccion briefly sets IDDireccion to null through this setter before
                    // the new value is stored.
                    if (!IsDeserializing && Direccion != null && Direccion.IDDireccion != value) Direccion = null;
                    _iDDireccion = value;
                    OnPropertyChanged("IDDireccion");
                }
            }
        }

        #endregion
        #region Navigation Properties

        private Empresa _empresa;
        [DataMember]
        public Empresa Empresa
        {
            get { return _empresa; }
            set
            {
                // Reference comparison, not Equals, decides whether anything happens, so assigning
                // a different instance that represents the same Empresa still runs the fixup.
                if (!ReferenceEquals(_empresa, value))
                {
                    // The old reference is kept so FixupEmpresa can detach this entity from it
                    // once the field already holds the new one.
                    var previousValue = _empresa;
                    _empresa = value;
                    FixupEmpresa(previousValue);
                    // Raises PropertyChanged without touching ChangeTracker.State; any move to
                    // Modified comes from the IDEmpresa assignment inside the fixup.
                    OnNavigationPropertyChanged("Empresa");
                }
            }
        }

        private Imagen _imagen;
        [DataMember]
        public Imagen Imagen
        {
            get { return _imagen; }
            set
            {
                if (!ReferenceEquals(_imagen, value))
                {
                    var previousValue = _imagen;
                    _imagen = value;
                    // Like Empresa, except that FixupImagen also sets IDImagen to null when the
                    // reference is cleared.
                    FixupImagen(previousValue);
                    OnNavigationPropertyChanged("Imagen");
                }
            }
        }

        private Direccion _direccion;
        [DataMember]
        public Direccion Direccion
        {
            get { return _direccion; }
            set
            {
                if (!ReferenceEquals(_direccion, value))
                {
                    var previousValue = _direccion;
                    _direccion = value;
                    // FixupDireccion only syncs the key and the original value; no collection on
                    // the Direccion side is updated.
                    FixupDireccion(previousValue);
                    OnNavigationPropertyChanged("Direccion");
                }
            }
        }

        private TrackableCollection<ListaPrecioSucursal> _listasPrecios;
        [DataMember]
        public TrackableCollection<ListaPrecioSucursal> ListasPrecios
        {
            get
            {
                // Created on first read and wired to FixupListasPrecios at once, so items added to
                // a collection that was never assigned still get their back-reference and are
                // tracked.
                if (_listasPrecios == null)
                {
                    _listasPrecios = new TrackableCollection<ListaPrecioSucursal>();
                    _listasPrecios.CollectionChanged += FixupListasPrecios;
                }
                return _listasPrecios;
            }
            set
            {
                if (!ReferenceEquals(_listasPrecios, value))
                {
                    // Replacing the whole collection is refused while tracking is on unless
                    // ManualPropertySet is set. Such a swap raises no CollectionChanged for the
                    // items it brings, so neither back-references nor additions would be handled.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    // The handler moves from the old collection to the new one, so later edits to
                    // the discarded collection no longer reach this entity.
                    if (_listasPrecios != null) _listasPrecios.CollectionChanged -= FixupListasPrecios;
                    _listasPrecios = value;
                    if (_listasPrecios != null) _listasPrecios.CollectionChanged += FixupListasPrecios;
                    // With ManualPropertySet on, the swap is silent and no PropertyChanged is
                    // raised.
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("ListasPrecios");
                }
            }
        }

        private TrackableCollection<Deposito> _depositos;
        [DataMember]
        public TrackableCollection<Deposito> Depositos
        {
            get
            {
                // Lazy creation and handler wiring as for ListasPrecios; FixupDepositos keeps each
                // Deposito's Sucursal reference in step.
                if (_depositos == null)
                {
                    _depositos = new TrackableCollection<Deposito>();
                    _depositos.CollectionChanged += FixupDepositos;
                }
                return _depositos;
            }
            set
            {
                if (!ReferenceEquals(_depositos, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    if (_depositos != null) _depositos.CollectionChanged -= FixupDepositos;
                    _depositos = value;
                    if (_depositos != null) _depositos.CollectionChanged += FixupDepositos;
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Depositos");
                }
            }
        }

        private TrackableCollection<POS> _pOSs;
        [DataMember]
        public TrackableCollection<POS> POSs
        {
            get
            {
                if (_pOSs == null)
                {
                    _pOSs = new TrackableCollection<POS>();
                    _pOSs.CollectionChanged += FixupPOSs;
                }
                return _pOSs;
            }
            set
            {
                if (!ReferenceEquals(_pOSs, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    if (_pOSs != null) _pOSs.CollectionChanged -= FixupPOSs;
                    _pOSs = value;
                    if (_pOSs != null) _pOSs.CollectionChanged += FixupPOSs;
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("POSs");
                }
            }
        }

        private TrackableCollection<Caja> _cajas;
        [DataMember]
        public TrackableCollection<Caja> Cajas
        {
            get
            {
                // Each collection getter creates and wires its own instance, so
                // ClearNavigationProperties may allocate collections that were never read before.
                if (_cajas == null)
                {
                    _cajas = new TrackableCollection<Caja>();
                    _cajas.CollectionChanged += FixupCajas;
                }
                return _cajas;
            }
            set
            {
                if (!ReferenceEquals(_cajas, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    if (_cajas != null) _cajas.CollectionChanged -= FixupCajas;
                    _cajas = value;
                    if (_cajas != null) _cajas.CollectionChanged += FixupCajas;
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Cajas");
                }
            }
        }

        private TrackableCollection<SucursalEmpleadosFijos> _empleadosFijos;
        [DataMember]
        public TrackableCollection<SucursalEmpleadosFijos> EmpleadosFijos
        {
            get
            {
                if (_empleadosFijos == null)
                {
                    _empleadosFijos = new TrackableCollection<SucursalEmpleadosFijos>();
                    _empleadosFijos.CollectionChanged += FixupEmpleadosFijos;
                }
                return _empleadosFijos;
            }
            set
            {
                if (!ReferenceEquals(_empleadosFijos, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    if (_empleadosFijos != null) _empleadosFijos.CollectionChanged -= FixupEmpleadosFijos;
                    _empleadosFijos = value;
                    if (_empleadosFijos != null) _empleadosFijos.CollectionChanged += FixupEmpleadosFijos;
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("EmpleadosFijos");
                }
            }
        }

        private TrackableCollection<SucursalEmpleadosVar> _empleadosVar;
        [DataMember]
        public TrackableCollection<SucursalEmpleadosVar> EmpleadosVar
        {
            get
            {
                if (_empleadosVar == null)
                {
                    _empleadosVar = new TrackableCollection<SucursalEmpleadosVar>();
                    _empleadosVar.CollectionChanged += FixupEmpleadosVar;
                }
                return _empleadosVar;
            }
            set
            {
                if (!ReferenceEquals(_empleadosVar, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    if (_empleadosVar != null) _empleadosVar.CollectionChanged -= FixupEmpleadosVar;
                    _empleadosVar = value;
                    if (_empleadosVar != null) _empleadosVar.CollectionChanged += FixupEmpleadosVar;
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("EmpleadosVar");
                }
            }
        }

        private TrackableCollection<GrupoSucursales> _gruposSucursales;
        [DataMember]
        public TrackableCollection<GrupoSucursales> GruposSucursales
        {
            get
            {
                if (_gruposSucursales == null)
                {
                    // Wired to FixupGruposSucursales, which, unlike the one-to-many handlers, sets
                    // no reference on the items and acts only while tracking is on.
                    _gruposSucursales = new TrackableCollection<GrupoSucursales>();
                    _gruposSucursales.CollectionChanged += FixupGruposSucursales;
                }
                return _gruposSucursales;
            }
            set
            {
                if (!ReferenceEquals(_gruposSucursales, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    if (_gruposSucursales != null) _gruposSucursales.CollectionChanged -= FixupGruposSucursales;
                    _gruposSucursales = value;
                    if (_gruposSucursales != null) _gruposSucursales.CollectionChanged += FixupGruposSucursales;
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("GruposSucursales");
                }
            }
        }

        private TrackableCollection<TipoMedioPago> _tiposMediosPagoHabilitados;
        [DataMember]
        public TrackableCollection<TipoMedioPago> TiposMediosPagoHabilitados
        {
            get
            {
                if (_tiposMediosPagoHabilitados == null)
                {
                    _tiposMediosPagoHabilitados = new TrackableCollection<TipoMedioPago>();
                    _tiposMediosPagoHabilitados.CollectionChanged += FixupTiposMediosPagoHabilitados;
                }
                return _tiposMediosPagoHabilitados;
            }
            set
            {
                if (!ReferenceEquals(_tiposMediosPagoHabilitados, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    if (_tiposMediosPagoHabilitados != null) _tiposMediosPagoHabilitados.CollectionChanged -= FixupTiposMediosPagoHabilitados;
                    _tiposMediosPagoHabilitados = value;
                    if (_tiposMediosPagoHabilitados != null) _tiposMediosPagoHabilitados.CollectionChanged += FixupTiposMediosPagoHabilitados;
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("TiposMediosPagoHabilitados");
                }
            }
        }

        private TrackableCollection<Sucursal> _autorizaVales2;
        [DataMember]
        public TrackableCollection<Sucursal> AutorizaVales2
        {
            get
            {
                if (_autorizaVales2 == null)
                {
                    // The items are other Sucursal instances; the handler starts tracking on them
                    // and records membership but sets nothing back on them.
                    _autorizaVales2 = new TrackableCollection<Sucursal>();
                    _autorizaVales2.CollectionChanged += FixupAutorizaVales2;
                }
                return _autorizaVales2;
            }
            set
            {
                if (!ReferenceEquals(_autorizaVales2, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    if (_autorizaVales2 != null) _autorizaVales2.CollectionChanged -= FixupAutorizaVales2;
                    _autorizaVales2 = value;
                    if (_autorizaVales2 != null) _autorizaVales2.CollectionChanged += FixupAutorizaVales2;
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("AutorizaVales2");
                }
            }
        }

        private TrackableCollection<SucursalDatos> _datos;
        [DataMember]
        public TrackableCollection<SucursalDatos> Datos
        {
            get
            {
                if (_datos == null)
                {
                    // Wired to FixupDatos, which sets each SucursalDatos item's Sucursal like the
                    // other one-to-many collections.
                    _datos = new TrackableCollection<SucursalDatos>();
                    _datos.CollectionChanged += FixupDatos;
                }
                return _datos;
            }
            set
            {
                if (!ReferenceEquals(_datos, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    if (_datos != null) _datos.CollectionChanged -= FixupDatos;
                    _datos = value;
                    if (_datos != null) _datos.CollectionChanged += FixupDatos;
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Datos");
                }
            }
        }

        #endregion
        #region ChangeTracking

        /// <summary>
        /// State becomes Modified only from states other than Added and Deleted: Unchanged turns
        /// Modified, an Added entity stays Added and a Deleted one stays Deleted. Listeners are
        /// notified in every case.
        /// </summary>
        protected virtual void OnPropertyChanged(String propertyName)
        {
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
                ChangeTracker.State = ObjectState.Modified;
            if (_propertyChanged != null) _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Only raises the event; navigation and collection changes are logged by the Fixup methods
        /// rather than through State.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null) _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Explicit interface implementation: subscribers go through INotifyPropertyChanged, and
        /// their handlers are stored in the private _propertyChanged event that the two methods
        /// above raise.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged { add { _propertyChanged += value; } remove { _propertyChanged -= value; } }
        /// <summary>
        /// Not a DataMember, so subscribers are not carried through serialization.
        /// </summary>
        private event PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;

        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // Created on first access with the Deleted handler attached; every setter in this
                // class reads ChangeTracker, so any of them can create it.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // The subscription moves with the tracker. A tracker set by deserialization or by
                // a caller then triggers ClearNavigationProperties on Deleted, and the replaced
                // one no longer does.
                if (_changeTracker != null) _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                _changeTracker = value;
                if (_changeTracker != null) _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
            }
        }

        /// <summary>
        /// True only between the OnDeserializing and OnDeserialized callbacks; the Fixup methods
        /// and the checks in the foreign-key setters test it.
        /// </summary>
        protected bool IsDeserializing { get; private set; }

        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            // Set before any member is read, so setters run by the serializer skip all fixup and
            // the key and reference checks.
            IsDeserializing = true;
        }

        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            // Deserialized entities leave with tracking on, whatever the tracker held when it was
            // read.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Only a transition to Deleted acts; every other state change is ignored here.
            if (e.NewState == ObjectState.Deleted) ClearNavigationProperties();
        }

        protected virtual void ClearNavigationProperties()
        {
            // Each null assignment runs the normal fixup, so this entity leaves the Sucursales of
            // its Empresa and Imagen, and IDImagen and IDDireccion become null. IDEmpresa is a
            // non-nullable long and keeps its value.
            Empresa = null;
            Imagen = null;
            Direccion = null;
            // Each collection is emptied through its getter, which first creates it if it was
            // still null.
            ListasPrecios.Clear();
            Depositos.Clear();
            POSs.Clear();
            Cajas.Clear();
            EmpleadosFijos.Clear();
            EmpleadosVar.Clear();
            GruposSucursales.Clear();
            TiposMediosPagoHabilitados.Clear();
            AutorizaVales2.Clear();
            Datos.Clear();
        }

        #endregion
        #region Association Fixup

        private void FixupEmpresa(Empresa previousValue)
        {
            // While deserializing, the reference is stored as read, with no inverse update, key
            // copy or tracking.
            if (IsDeserializing) return;
            // The Contains test means a previous Empresa that no longer lists this entity is left
            // untouched.
            if (previousValue != null && previousValue.Sucursales.Contains(this)) previousValue.Sucursales.Remove(this);
            if (Empresa != null)
            {
                // The Contains guard prevents a duplicate entry in the new Empresa's collection.
                if (!Empresa.Sucursales.Contains(this)) Empresa.Sucursales.Add(this);
                // Goes through the IDEmpresa setter, so a differing key is recorded and marks the
                // entity Modified. Because the keys now match, that setter's own check does not
                // drop the reference again.
                IDEmpresa = Empresa.IDEmpresa;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the stored original equals (by ==) the reference now set, the change has been
                // undone and the entry is removed; otherwise the previous reference is recorded.
                // Example: A replaced by B records A, and setting A again finds A stored and
                // deletes the entry.
                if (ChangeTracker.OriginalValues.ContainsKey("Empresa") && ChangeTracker.OriginalValues["Empresa"] == Empresa)
                    ChangeTracker.OriginalValues.Remove("Empresa");
                else
                    ChangeTracker.RecordOriginalValue("Empresa", previousValue);
                // An Empresa reached through this reference starts tracking too, so tracking
                // spreads to entities attached after this one.
                if (Empresa != null && !Empresa.ChangeTracker.ChangeTrackingEnabled) Empresa.StartTracking();
            }
        }

        private void FixupImagen(Imagen previousValue)
        {
            if (IsDeserializing) return;
            if (previousValue != null && previousValue.Sucursales.Contains(this)) previousValue.Sucursales.Remove(this);
            if (Imagen != null)
            {
                if (!Imagen.Sucursales.Contains(this)) Imagen.Sucursales.Add(this);
                // Goes through the IDImagen setter; since the keys now match, the reference
                // survives that setter's check.
                IDImagen = Imagen.IDImagen;
            }
            else
            {
                // Unlike Empresa, clearing the reference also clears the nullable key.
                IDImagen = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Imagen") && ChangeTracker.OriginalValues["Imagen"] == Imagen)
                    ChangeTracker.OriginalValues.Remove("Imagen");
                else
                    ChangeTracker.RecordOriginalValue("Imagen", previousValue);
                if (Imagen != null && !Imagen.ChangeTracker.ChangeTrackingEnabled) Imagen.StartTracking();
            }
        }

        private void FixupDireccion(Direccion previousValue)
        {
            if (IsDeserializing) return;
            // Direccion keeps no Sucursales collection here, so only the key and the original
            // value are maintained.
            if (Direccion != null)
            {
                IDDireccion = Direccion.IDDireccion;
            }
            else
            {
                IDDireccion = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Direccion") && ChangeTracker.OriginalValues["Direccion"] == Direccion)
                    ChangeTracker.OriginalValues.Remove("Direccion");
                else
                    ChangeTracker.RecordOriginalValue("Direccion", previousValue);
                // Tracking spreads to the new Direccion exactly as for Empresa and Imagen.
                if (Direccion != null && !Direccion.ChangeTracker.ChangeTrackingEnabled) Direccion.StartTracking();
            }
        }

        private void FixupListasPrecios(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Runs for every change to ListasPrecios: items in NewItems are attached and items in
            // OldItems detached, and a single event may carry both.
            if (IsDeserializing) return;
            if (e.NewItems != null)
                foreach (ListaPrecioSucursal item in e.NewItems)
                {
                    // The back-reference is set even with tracking off; only StartTracking and the
                    // recording below depend on ChangeTrackingEnabled.
                    item.Sucursal = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled) item.StartTracking();
                        ChangeTracker.RecordAdditionToCollectionProperties("ListasPrecios", item);
                    }
                }
            if (e.OldItems != null)
                foreach (ListaPrecioSucursal item in e.OldItems)
                {
                    // A removed item's reference is cleared only while it still points here, so an
                    // item already moved to another Sucursal keeps its new parent.
                    if (ReferenceEquals(item.Sucursal, this)) item.Sucursal = null;
                    // Removals are recorded only while tracking is on, the same condition as
                    // additions.
                    if (ChangeTracker.ChangeTrackingEnabled) ChangeTracker.RecordRemovalFromCollectionProperties("ListasPrecios", item);
                }
        }

        private void FixupDepositos(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing) return;
            if (e.NewItems != null)
                foreach (Deposito item in e.NewItems)
                {
                    // Same one-to-many handling as ListasPrecios, applied to Deposito items.
                    item.Sucursal = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled) item.StartTracking();
                        ChangeTracker.RecordAdditionToCollectionProperties("Depositos", item);
                    }
                }
            if (e.OldItems != null)
                foreach (Deposito item in e.OldItems)
                {
                    if (ReferenceEquals(item.Sucursal, this)) item.Sucursal = null;
                    if (ChangeTracker.ChangeTrackingEnabled) ChangeTracker.RecordRemovalFromCollectionProperties("Depositos", item);
                }
        }

        private void FixupPOSs(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing) return;
            if (e.NewItems != null)
                foreach (POS item in e.NewItems)
                {
                    // POS items follow the same rule: back-reference always, tracking and
                    // recording only while this entity tracks.
                    item.Sucursal = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled) item.StartTracking();
                        ChangeTracker.RecordAdditionToCollectionProperties("POSs", item);
                    }
                }
            if (e.OldItems != null)
                foreach (POS item in e.OldItems)
                {
                    if (ReferenceEquals(item.Sucursal, this)) item.Sucursal = null;
                    if (ChangeTracker.ChangeTrackingEnabled) ChangeTracker.RecordRemovalFromCollectionProperties("POSs", item);
                }
        }

        private void FixupCajas(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing) return;
            if (e.NewItems != null)
                foreach (Caja item in e.NewItems)
                {
                    item.Sucursal = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        // A child whose tracker is off is started before its addition is recorded,
                        // so its own tracker is active when the parent logs it.
                        if (!item.ChangeTracker.ChangeTrackingEnabled) item.StartTracking();
                        ChangeTracker.RecordAdditionToCollectionProperties("Cajas", item);
                    }
                }
            if (e.OldItems != null)
                foreach (Caja item in e.OldItems)
                {
                    if (ReferenceEquals(item.Sucursal, this)) item.Sucursal = null;
                    if (ChangeTracker.ChangeTrackingEnabled) ChangeTracker.RecordRemovalFromCollectionProperties("Cajas", item);
                }
        }

        private void FixupEmpleadosFijos(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing) return;
            if (e.NewItems != null)
                foreach (SucursalEmpleadosFijos item in e.NewItems)
                {
                    item.Sucursal = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled) item.StartTracking();
                        ChangeTracker.RecordAdditionToCollectionProperties("EmpleadosFijos", item);
                    }
                }
            if (e.OldItems != null)
                foreach (SucursalEmpleadosFijos item in e.OldItems)
                {
                    // SucursalEmpleadosFijos items are detached only if their Sucursal is still
                    // this instance.
                    if (ReferenceEquals(item.Sucursal, this)) item.Sucursal = null;
                    if (ChangeTracker.ChangeTrackingEnabled) ChangeTracker.RecordRemovalFromCollectionProperties("EmpleadosFijos", item);
                }
        }

        private void FixupEmpleadosVar(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing) return;
            if (e.NewItems != null)
                foreach (SucursalEmpleadosVar item in e.NewItems)
                {
                    // Same handling for SucursalEmpleadosVar; the two employee collections are
                    // kept apart, each with its own recorded name.
                    item.Sucursal = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled) item.StartTracking();
                        ChangeTracker.RecordAdditionToCollectionProperties("EmpleadosVar", item);
                    }
                }
            if (e.OldItems != null)
                foreach (SucursalEmpleadosVar item in e.OldItems)
                {
                    if (ReferenceEquals(item.Sucursal, this)) item.Sucursal = null;
                    if (ChangeTracker.ChangeTrackingEnabled) ChangeTracker.RecordRemovalFromCollectionProperties("EmpleadosVar", item);
                }
        }

        private void FixupGruposSucursales(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Many-to-many handling: nothing happens while tracking is off, and items never get a
            // reference back. With tracking on, new items start tracking and additions and
            // removals are recorded under the collection's name.
            if (IsDeserializing || !ChangeTracker.ChangeTrackingEnabled) return;
            if (e.NewItems != null)
                foreach (GrupoSucursales item in e.NewItems)
                {
                    if (!item.ChangeTracker.ChangeTrackingEnabled) item.StartTracking();
                    ChangeTracker.RecordAdditionToCollectionProperties("GruposSucursales", item);
                }
            if (e.OldItems != null)
                foreach (GrupoSucursales item in e.OldItems)
                    ChangeTracker.RecordRemovalFromCollectionProperties("GruposSucursales", item);
        }

        private void FixupTiposMediosPagoHabilitados(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Same as GruposSucursales for TipoMedioPago items: recording only, and only while
            // tracking is on.
            if (IsDeserializing || !ChangeTracker.ChangeTrackingEnabled) return;
            if (e.NewItems != null)
                foreach (TipoMedioPago item in e.NewItems)
                {
                    if (!item.ChangeTracker.ChangeTrackingEnabled) item.StartTracking();
                    ChangeTracker.RecordAdditionToCollectionProperties("TiposMediosPagoHabilitados", item);
                }
            if (e.OldItems != null)
                foreach (TipoMedioPago item in e.OldItems)
                    ChangeTracker.RecordRemovalFromCollectionProperties("TiposMediosPagoHabilitados", item);
        }

        private void FixupAutorizaVales2(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Same recording-only handling; the items are Sucursal instances, so StartTracking is
            // called on those other branches.
            if (IsDeserializing || !ChangeTracker.ChangeTrackingEnabled) return;
            if (e.NewItems != null)
                foreach (Sucursal item in e.NewItems)
                {
                    if (!item.ChangeTracker.ChangeTrackingEnabled) item.StartTracking();
                    ChangeTracker.RecordAdditionToCollectionProperties("AutorizaVales2", item);
                }
            if (e.OldItems != null)
                foreach (Sucursal item in e.OldItems)
                    ChangeTracker.RecordRemovalFromCollectionProperties("AutorizaVales2", item);
        }

        private void FixupDatos(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing) return;
            if (e.NewItems != null)
                foreach (SucursalDatos item in e.NewItems)
                {
                    // Unlike the many-to-many handlers, this one also runs while tracking is off,
                    // because the back-reference must be kept either way.
                    item.Sucursal = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled) item.StartTracking();
                        ChangeTracker.RecordAdditionToCollectionProperties("Datos", item);
                    }
                }
            if (e.OldItems != null)
                foreach (SucursalDatos item in e.OldItems)
                {
                    if (ReferenceEquals(item.Sucursal, this)) item.Sucursal = null;
                    if (ChangeTracker.ChangeTrackingEnabled) ChangeTracker.RecordRemovalFromCollectionProperties("Datos", item);
                }
        }

        #endregion

        /// <summary>
        /// Empty virtual body: calling it on a plain Sucursal performs no checks.
        /// </summary>
        public virtual void Validate()
        {
        }

        public virtual List<UniqueConstraint> GetUniqueKeyProperties()
        {
            // Returns null, not an empty list, when no unique keys are declared.
            return null;
        }

        public override bool Equals(object o)
        {
            // Equality is delegated to the IsEntityEqual extension; GetHashCode below has to stay
            // consistent with it.
            return this.IsEntityEqual(o);
        }

        public override int GetHashCode()
        {
            // Entities with a positive key hash by that key, so ID 42 gives 42. With ID 0 or
            // below, for example an entity not yet saved, the object's own hash is used instead.
            return ID > 0 ? (int)ID : base.GetHashCode();
        }

        public override string ToString()
        {
            // The display text is the name alone and is null when Nombre was never set.
            return Nombre;
        }
    }
}
