/*
 * Adds to Documento an optional Transporte link, held both as a key value and as an object
 * reference. The setters and FixupTransporte keep the two in step. When the entity is deleted, the
 * link is cleared together with Documento's own navigation properties.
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
    public partial class HojaRuta : Documento
    {
        #region Primitive Properties

        private long? _iDTransporte;
        [DataMember]
        public long? IDTransporte
        {
            get { return _iDTransporte; }
            set
            {
                if (_iDTransporte != value)
                {
                    ChangeTracker.RecordOriginalValue("IDTransporte", _iDTransporte);
                    // A key that disagrees with the held reference drops the reference. For
                    // example, with a Transporte of ID 3 and a new value of 7, the fixup first
                    // nulls IDTransporte, then this setter resumes and stores 7.
                    if (!IsDeserializing && Transporte != null && Transporte.IDTransporte != value) Transporte = null;
                    _iDTransporte = value;
                    OnPropertyChanged("IDTransporte");
                }
            }
        }

        #endregion
        #region Navigation Properties

        private Transporte _transporte;
        [DataMember]
        public Transporte Transporte
        {
            get { return _transporte; }
            set
            {
                if (!ReferenceEquals(_transporte, value))
                {
                    var previousValue = _transporte;
                    _transporte = value;
                    FixupTransporte(previousValue);
                    OnNavigationPropertyChanged("Transporte");
                }
            }
        }

        #endregion
        #region ChangeTracking

        protected override void ClearNavigationProperties()
        {
            base.ClearNavigationProperties();
            // Goes through the setter, so the fixup also nulls IDTransporte.
            Transporte = null;
        }

        #endregion
        #region Association Fixup

        private void FixupTransporte(Transporte previousValue)
        {
            // Skipped while deserializing, since the key and the reference are both read from the
            // stream.
            if (IsDeserializing) return;
            if (Transporte != null)
            {
                IDTransporte = Transporte.IDTransporte;
            }
            else
            {
                IDTransporte = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Setting the reference back to its recorded original drops that record, so a
                // round trip leaves no pending change.
                if (ChangeTracker.OriginalValues.ContainsKey("Transporte") && ChangeTracker.OriginalValues["Transporte"] == Transporte)
                    ChangeTracker.OriginalValues.Remove("Transporte");
                else
                    ChangeTracker.RecordOriginalValue("Transporte", previousValue);
                // Brings a Transporte that is not yet tracked into tracking.
                if (Transporte != null && !Transporte.ChangeTracker.ChangeTrackingEnabled) Transporte.StartTracking();
            }
        }

        #endregion
    }
}
