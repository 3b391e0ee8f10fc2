/*
 * TerminoPagoEmpresa links a TerminoPago to an Empresa, holding both foreign keys and both
 * referenced objects and keeping each pair in step. Setting a reference runs a fixup that copies
 * the referenced key into the foreign key, records the replaced reference in the tracker, and
 * starts tracking on the new object. Setting a foreign key that no longer matches the loaded
 * reference drops that reference. Both directions are skipped while IsDeserializing is set, so the
 * serializer can fill keys and references in any order. A change to Deleted clears both
 * references. The class has no audit fields and does not implement ISTAuditableEntity.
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
    public partial class TerminoPagoEmpresa : ISTEntity, IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

        /// <summary>
        /// ID and the name properties resolve to ID_Termino_Pago_Empresa, the key of the link
        /// itself, not either foreign key.
        /// </summary>
        public long ID { get { return _iD_Termino_Pago_Empresa; } }
        public static string StaticIDPropertyName { get { return "ID_Termino_Pago_Empresa"; } }
        public string IDPropertyName { get { return "ID_Termino_Pago_Empresa"; } }
        public static bool StaticHasOnePropertyID { get { return true; } }
        public bool HasOnePropertyID { get { return true; } }

        private long _iD_Termino_Pago_Empresa;
        [DataMember]
        public long ID_Termino_Pago_Empresa
        {
            get { return _iD_Termino_Pago_Empresa; }
            set
            {
                if (_iD_Termino_Pago_Empresa != value)
                {
                    // Same key guard as the other entities: with tracking on, only an Added object
                    // may take a new key.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new InvalidOperationException("The property 'ID_Termino_Pago_Empresa' is part of the object's key and cannot be changed.");
                    _iD_Termino_Pago_Empresa = value;
                    OnPropertyChanged("ID_Termino_Pago_Empresa");
                }
            }
        }

        private long _iDTerminoPago;
        [DataMember]
        public long IDTerminoPago
        {
            get { return _iDTerminoPago; }
            set
            {
                if (_iDTerminoPago != value)
                {
                    // The old foreign key is recorded before the reference check and the
                    // assignment.
                    ChangeTracker.RecordOriginalValue("IDTerminoPago", _iDTerminoPago);
                    // A loaded TerminoPago whose key differs from the new value is dropped.
                    // Example: with TerminoPago.IDTerminoPago 3, assigning 7 clears TerminoPago.
                    // Its fixup leaves the key alone because the reference is now null, and then 7
                    // is stored. Assigning 3 again would keep the reference.
                    if (!IsDeserializing && TerminoPago != null && TerminoPago.IDTerminoPago != value) TerminoPago = null;
                    _iDTerminoPago = value;
                    OnPropertyChanged("IDTerminoPago");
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
                    // Same rule for Empresa: a loaded Empresa whose IDEmpresa differs is released
                    // before the new key is stored. During deserialization both the key and the
                    // reference are kept as read.
                    if (!IsDeserializing && Empresa != null && Empresa.IDEmpresa != value) Empresa = null;
                    _iDEmpresa = value;
                    OnPropertyChanged("IDEmpresa");
                }
            }
        }

        #endregion
        #region Navigation Properties

        private TerminoPago _terminoPago;
        [DataMember]
        public TerminoPago TerminoPago
        {
            get { return _terminoPago; }
            set
            {
                // Compared by reference, so a different instance of the same record still counts
                // as a change and runs the fixup.
                if (!ReferenceEquals(_terminoPago, value))
                {
                    // The replaced reference is kept so the fixup can record it as the original
                    // value.
                    var previousValue = _terminoPago;
                    _terminoPago = value;
                    // The fixup runs before the notification, so listeners already see
                    // IDTerminoPago updated.
                    FixupTerminoPago(previousValue);
                    OnNavigationPropertyChanged("TerminoPago");
                }
            }
        }

        private Empresa _empresa;
        [DataMember]
        public Empresa Empresa
        {
            get { return _empresa; }
            set
            {
                if (!ReferenceEquals(_empresa, value))
                {
                    var previousValue = _empresa;
                    _empresa = value;
                    // The Empresa fixup likewise runs first, updating IDEmpresa before
                    // PropertyChanged fires for Empresa.
                    FixupEmpresa(previousValue);
                    OnNavigationPropertyChanged("Empresa");
                }
            }
        }

        #endregion
        #region ChangeTracking

        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Reference changes do not pass through here directly; the state moves to Modified
            // only through the foreign-key setter that a fixup calls.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
                ChangeTracker.State = ObjectState.Modified;
            if (_propertyChanged != null) _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            // Raises the event only; the tracker state changes through the foreign-key setters.
            if (_propertyChanged != null) _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Explicit implementation; handlers are stored in _propertyChanged.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged { add { _propertyChanged += value; } remove { _propertyChanged -= value; } }
        private event PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;

        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // Created on first use and hooked to HandleObjectStateChanging, so deletions can
                // clear the references.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // Moves the ObjectStateChanging subscription to the new tracker, so the outgoing
                // tracker no longer triggers ClearNavigationProperties.
                if (_changeTracker != null) _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                _changeTracker = value;
                if (_changeTracker != null) _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
            }
        }

        protected bool IsDeserializing { get; private set; }

        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            // While set, both fixups and both foreign-key checks are bypassed.
            IsDeserializing = true;
        }

        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            // Tracking is enabled once deserialization completes.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // A change to Deleted releases both references through ClearNavigationProperties.
            if (e.NewState == ObjectState.Deleted) ClearNavigationProperties();
        }

        protected virtual void ClearNavigationProperties()
        {
            // Nulling each reference runs its fixup, which records the old reference while
            // tracking is on. The foreign keys keep their values, because a null reference does
            // not reset a non-nullable key here.
            TerminoPago = null;
            Empresa = null;
        }

        #endregion
        #region Association Fixup

        private void FixupTerminoPago(TerminoPago previousValue)
        {
            // Skipped during deserialization, so references and keys read from the stream are
            // neither rewritten nor recorded.
            if (IsDeserializing) return;
            if (TerminoPago != null)
            {
                // Copies the referenced key through the IDTerminoPago setter; since the keys now
                // match, that setter keeps the reference. A null reference leaves IDTerminoPago
                // unchanged.
                IDTerminoPago = TerminoPago.IDTerminoPago;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the tracker already holds the new reference as the original, the reference
                // has returned to its starting value and the entry is removed. Otherwise the
                // replaced reference is recorded. Example: A to B records A, and B back to A finds
                // A and removes it.
                if (ChangeTracker.OriginalValues.ContainsKey("TerminoPago") && ChangeTracker.OriginalValues["TerminoPago"] == TerminoPago)
                    ChangeTracker.OriginalValues.Remove("TerminoPago");
                else
                    ChangeTracker.RecordOriginalValue("TerminoPago", previousValue);
                // A newly attached TerminoPago that is not yet tracking gets StartTracking, so
                // later edits to it are tracked too.
                if (TerminoPago != null && !TerminoPago.ChangeTracker.ChangeTrackingEnabled) TerminoPago.StartTracking();
            }
        }

        private void FixupEmpresa(Empresa previousValue)
        {
            if (IsDeserializing) return;
            if (Empresa != null)
            {
                // Same flow as FixupTerminoPago: IDEmpresa follows the attached Empresa, and a
                // null Empresa leaves the key alone.
                IDEmpresa = Empresa.IDEmpresa;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Empresa") && ChangeTracker.OriginalValues["Empresa"] == Empresa)
                    ChangeTracker.OriginalValues.Remove("Empresa");
                else
                    ChangeTracker.RecordOriginalValue("Empresa", previousValue);
                // An attached Empresa that is not yet tracking gets StartTracking.
                if (Empresa != null && !Empresa.ChangeTracker.ChangeTrackingEnabled) Empresa.StartTracking();
            }
        }

        #endregion

        public virtual void Validate()
        {
        }

        /// <summary>
        /// Null rather than an empty list; callers must test for it.
        /// </summary>
        public virtual List<UniqueConstraint> GetUniqueKeyProperties()
        {
            return null;
        }

        public override bool Equals(object o)
        {
            return this.IsEntityEqual(o);
        }

        public override int GetHashCode()
        {
            // A positive ID_Termino_Pago_Empresa is the hash; 0 or below uses the object-based
            // hash.
            return ID > 0 ? (int)ID : base.GetHashCode();
        }
    }
}
