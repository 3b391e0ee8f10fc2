/*
 * Extends Cliente with Apellido, Celular, DocumentoIdentidad, tEstadoCivil, FechaNacimiento, tSexo
 * and the document-type link, and keeps change tracking current as these change. Every scalar
 * setter returns early on an equal value, records the old value with ChangeTracker and raises a
 * property change. The document type is held both as the IDTipoDocIdentidad key and as the
 * TipoDocIdentidad reference, and each setter keeps the other consistent. Fidelizaciones and
 * Direcciones are created lazily, each with a CollectionChanged handler, and every fixup is
 * skipped while IsDeserializing is true.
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
    [KnownType(typeof(ClienteFinalRetail))]
    [KnownType(typeof(Empleado))]
    public partial class ClienteRetail : Cliente
    {
        #region Primitive Properties

        private string _apellido;
        [DataMember]
        public string Apellido
        {
            get { return _apellido; }
            set
            {
                // An equal value returns early, so a repeat assignment neither records an original
                // value nor marks the entity modified. The old value goes to the tracker before
                // the field is overwritten, because afterwards it is gone.
                if (_apellido != value)
                {
                    ChangeTracker.RecordOriginalValue("Apellido", _apellido);
                    _apellido = value;
                    OnPropertyChanged("Apellido");
                }
            }
        }

        private string _celular;
        [DataMember]
        public string Celular
        {
            get { return _celular; }
            set
            {
                if (_celular != value)
                {
                    ChangeTracker.RecordOriginalValue("Celular", _celular);
                    _celular = value;
                    OnPropertyChanged("Celular");
                }
            }
        }

        private string _documentoIdentidad;
        [DataMember]
        public string DocumentoIdentidad
        {
            get { return _documentoIdentidad; }
            set
            {
                if (_documentoIdentidad != value)
                {
                    ChangeTracker.RecordOriginalValue("DocumentoIdentidad", _documentoIdentidad);
                    _documentoIdentidad = value;
                    OnPropertyChanged("DocumentoIdentidad");
                }
            }
        }

        /// <summary>
        /// Raw code behind EstadoCivil, which reads and writes it through this tracked setter.
        /// </summary>
        private int? _tEstadoCivil;
        [DataMember]
        public int? tEstadoCivil
        {
            get { return _tEstadoCivil; }
            set
            {
                if (_tEstadoCivil != value)
                {
                    ChangeTracker.RecordOriginalValue("tEstadoCivil", _tEstadoCivil);
                    _tEstadoCivil = value;
                    OnPropertyChanged("tEstadoCivil");
                }
            }
        }

        private DateTime? _fechaNacimiento;
        [DataMember]
        public DateTime? FechaNacimiento
        {
            get { return _fechaNacimiento; }
            set
            {
                // Nullable comparison treats null and a date as different, so clearing
                // FechaNacimiento is recorded like any other change. DiasParaCumpleanos returns
                // null while this is null.
                if (_fechaNacimiento != value)
                {
                    ChangeTracker.RecordOriginalValue("FechaNacimiento", _fechaNacimiento);
                    _fechaNacimiento = value;
                    OnPropertyChanged("FechaNacimiento");
                }
            }
        }

        private int? _tSexo;
        [DataMember]
        public int? tSexo
        {
            get { return _tSexo; }
            set
            {
                if (_tSexo != value)
                {
                    ChangeTracker.RecordOriginalValue("tSexo", _tSexo);
                    _tSexo = value;
                    OnPropertyChanged("tSexo");
                }
            }
        }

        /// <summary>
        /// Key of the document type, kept in step with TipoDocIdentidad: the reference's fixup
        /// copies its key here, and this setter drops the reference when the key no longer matches
        /// it.
        /// </summary>
        private long? _iDTipoDocIdentidad;
        [DataMember]
        public long? IDTipoDocIdentidad
        {
            get { return _iDTipoDocIdentidad; }
            set
            {
                if (_iDTipoDocIdentidad != value)
                {
                    ChangeTracker.RecordOriginalValue("IDTipoDocIdentidad", _iDTipoDocIdentidad);
                    // Example: with a TipoDocIdentidad of key 3 attached, setting this to 5 first
                    // nulls the reference. Its fixup sets this property to null through a nested
                    // call, then execution resumes here and stores 5, leaving key 5 with no
                    // reference. While deserializing the two are stored as read, without clearing
                    // each other.
                    if (!IsDeserializing && TipoDocIdentidad != null && TipoDocIdentidad.IDTipoDocumentoIdentidad != value) TipoDocIdentidad = null;
                    _iDTipoDocIdentidad = value;
                    OnPropertyChanged("IDTipoDocIdentidad");
                }
            }
        }

        #endregion
        #region Navigation Properties

        private TipoDocumentoIdentidad _tipoDocIdentidad;
        [DataMember]
        public TipoDocumentoIdentidad TipoDocIdentidad
        {
            get { return _tipoDocIdentidad; }
            set
            {
                // Compared by reference, so assigning another instance with the same key still
                // runs the fixup and the notification.
                if (!ReferenceEquals(_tipoDocIdentidad, value))
                {
                    var previousValue = _tipoDocIdentidad;
                    _tipoDocIdentidad = value;
                    // The fixup runs before notification, so handlers already see
                    // IDTipoDocIdentidad matching the new reference.
                    FixupTipoDocIdentidad(previousValue);
                    OnNavigationPropertyChanged("TipoDocIdentidad");
                }
            }
        }

        private TrackableCollection<FidelizacionCliente> _fidelizaciones;
        [DataMember]
        public TrackableCollection<FidelizacionCliente> Fidelizaciones
        {
            get
            {
                // Created on first read and hooked to FixupFidelizaciones, so callers can add
                // items without ever assigning the property.
                if (_fidelizaciones == null)
                {
                    _fidelizaciones = new TrackableCollection<FidelizacionCliente>();
                    _fidelizaciones.CollectionChanged += FixupFidelizaciones;
                }
                return _fidelizaciones;
            }
            set
            {
                if (!ReferenceEquals(_fidelizaciones, value))
                {
                    // Replacing the whole collection is refused while tracking is on unless
                    // ManualPropertySet is set, which also suppresses the notification below.
                    // Items in a swapped-in collection would never pass through the add and remove
                    // records.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    // The handler moves from the old collection to the new one, so later edits to
                    // the discarded collection no longer reach this client.
                    if (_fidelizaciones != null) _fidelizaciones.CollectionChanged -= FixupFidelizaciones;
                    _fidelizaciones = value;
                    if (_fidelizaciones != null) _fidelizaciones.CollectionChanged += FixupFidelizaciones;
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Fidelizaciones");
                }
            }
        }

        private TrackableCollection<Direccion> _direcciones;
        [DataMember]
        public TrackableCollection<Direccion> Direcciones
        {
            get
            {
                if (_direcciones == null)
                {
                    _direcciones = new TrackableCollection<Direccion>();
                    _direcciones.CollectionChanged += FixupDirecciones;
                }
                return _direcciones;
            }
            set
            {
                if (!ReferenceEquals(_direcciones, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    if (_direcciones != null) _direcciones.CollectionChanged -= FixupDirecciones;
                    _direcciones = value;
                    if (_direcciones != null) _direcciones.CollectionChanged += FixupDirecciones;
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Direcciones");
                }
            }
        }

        #endregion
        #region ChangeTracking

        /// <summary>
        /// The base level clears its own links first. This level then drops TipoDocIdentidad, which
        /// also nulls IDTipoDocIdentidad through its fixup, and empties both collections.
        /// </summary>
        protected override void ClearNavigationProperties()
        {
            base.ClearNavigationProperties();
            TipoDocIdentidad = null;
            Fidelizaciones.Clear();
            Direcciones.Clear();
        }

        #endregion
        #region Association Fixup

        private void FixupTipoDocIdentidad(TipoDocumentoIdentidad previousValue)
        {
            // While deserializing, the key and the reference are each stored as read, without one
            // overwriting the other.
            if (IsDeserializing) return;
            if (TipoDocIdentidad != null)
            {
                IDTipoDocIdentidad = TipoDocIdentidad.IDTipoDocumentoIdentidad;
            }
            else
            {
                IDTipoDocIdentidad = null;
            }
            // Only while tracking: if the new reference is the recorded original, the change is an
            // undo and the entry is dropped; otherwise the replaced reference is recorded. A newly
            // attached document type is put under tracking if it is not tracked yet.
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("TipoDocIdentidad") && ChangeTracker.OriginalValues["TipoDocIdentidad"] == TipoDocIdentidad)
                    ChangeTracker.OriginalValues.Remove("TipoDocIdentidad");
                else
                    ChangeTracker.RecordOriginalValue("TipoDocIdentidad", previousValue);
                if (TipoDocIdentidad != null && !TipoDocIdentidad.ChangeTracker.ChangeTrackingEnabled) TipoDocIdentidad.StartTracking();
            }
        }

        /// <summary>
        /// Keeps each FidelizacionCliente's ClienteRetail pointing at the client whose collection
        /// holds it, and logs additions and removals while tracking is on.
        /// </summary>
        private void FixupFidelizaciones(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing) return;
            if (e.NewItems != null)
                foreach (FidelizacionCliente item in e.NewItems)
                {
                    // The back-reference is set even when tracking is off; only the logging
                    // depends on tracking.
                    item.ClienteRetail = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled) item.StartTracking();
                        ChangeTracker.RecordAdditionToCollectionProperties("Fidelizaciones", item);
                    }
                }
            if (e.OldItems != null)
                foreach (FidelizacionCliente item in e.OldItems)
                {
                    // Cleared only if the removed item still points here, so an item already moved
                    // to another client keeps its new owner.
                    if (ReferenceEquals(item.ClienteRetail, this)) item.ClienteRetail = null;
                    if (ChangeTracker.ChangeTrackingEnabled) ChangeTracker.RecordRemovalFromCollectionProperties("Fidelizaciones", item);
                }
        }

        /// <summary>
        /// Unlike FixupFidelizaciones, this sets no reference on the Direccion and does nothing
        /// when tracking is off. It only starts tracking on added items and logs additions and
        /// removals.
        /// </summary>
        private void FixupDirecciones(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing || !ChangeTracker.ChangeTrackingEnabled) return;
            if (e.NewItems != null)
                foreach (Direccion item in e.NewItems)
                {
                    if (!item.ChangeTracker.ChangeTrackingEnabled) item.StartTracking();
                    ChangeTracker.RecordAdditionToCollectionProperties("Direcciones", item);
                }
            if (e.OldItems != null)
                foreach (Direccion item in e.OldItems)
                    ChangeTracker.RecordRemovalFromCollectionProperties("Direcciones", item);
        }

        #endregion

        /// <summary>
        /// Both casts go from int? to int?, so this is a plain alias for tEstadoCivil; writes still
        /// pass through the tracked setter.
        /// </summary>
        public int? EstadoCivil
        {
            get { return (int?)tEstadoCivil; }
            set { tEstadoCivil = (int?)value; }
        }

        /// <summary>
        /// Same alias over tSexo.
        /// </summary>
        public int? Sexo
        {
            get { return (int?)tSexo; }
            set { tSexo = (int?)value; }
        }
    }
}
