/*
 * ClienteMayorista extends Cliente with PrioridadEntrega, Codigo, a seller, a default payment term
 * and DatosEmpresa, using the same self-tracking pattern. Scalar setters record the old value and
 * mark the entity Modified through OnPropertyChanged, and each of the three key setters drops a
 * loaded reference whose key differs. Navigation setters run a Fixup that copies the related key
 * into IDVendedor, IDTerminoPagoDefault or IDDatosEmpresa. Its ClearNavigationProperties override
 * adds these three references to the base cleanup when the entity is deleted.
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
    public partial class ClienteMayorista : Cliente
    {
        #region Primitive Properties

        /// <summary>
        /// The value is nullable, and the != check treats null and 0 as different, so changing null
        /// to 0 is recorded as a change.
        /// </summary>
        private int? _prioridadEntrega;
        [DataMember]
        public int? PrioridadEntrega
        {
            get { return _prioridadEntrega; }
            set
            {
                if (_prioridadEntrega != value)
                {
                    ChangeTracker.RecordOriginalValue("PrioridadEntrega", _prioridadEntrega);
                    _prioridadEntrega = value;
                    OnPropertyChanged("PrioridadEntrega");
                }
            }
        }

        private string _codigo;
        /// <summary>
        /// FullNombre combines Codigo with Nombre and falls back to Nombre alone when Codigo is
        /// null or empty.
        /// </summary>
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

        private long? _iDVendedor;
        [DataMember]
        public long? IDVendedor
        {
            get { return _iDVendedor; }
            set
            {
                if (_iDVendedor != value)
                {
                    ChangeTracker.RecordOriginalValue("IDVendedor", _iDVendedor);
                    // As in the base class, a loaded Vendedor whose IDVendedorMayorista differs is
                    // cleared first. Its fixup sets IDVendedor to null, and this call then stores
                    // the new value. Example: Vendedor has key 7 and IDVendedor is set to 9, which
                    // ends with IDVendedor 9 and Vendedor null.
                    if (!IsDeserializing && Vendedor != null && Vendedor.IDVendedorMayorista != value) Vendedor = null;
                    _iDVendedor = value;
                    OnPropertyChanged("IDVendedor");
                }
            }
        }

        private long? _iDTerminoPagoDefault;
        [DataMember]
        public long? IDTerminoPagoDefault
        {
            get { return _iDTerminoPagoDefault; }
            set
            {
                if (_iDTerminoPagoDefault != value)
                {
                    ChangeTracker.RecordOriginalValue("IDTerminoPagoDefault", _iDTerminoPagoDefault);
                    // Same rule: a loaded TerminoPagoDefault with a different IDTerminoPago is
                    // dropped before the new key is stored.
                    if (!IsDeserializing && TerminoPagoDefault != null && TerminoPagoDefault.IDTerminoPago != value) TerminoPagoDefault = null;
                    _iDTerminoPagoDefault = value;
                    OnPropertyChanged("IDTerminoPagoDefault");
                }
            }
        }

        private long? _iDDatosEmpresa;
        [DataMember]
        public long? IDDatosEmpresa
        {
            get { return _iDDatosEmpresa; }
            set
            {
                if (_iDDatosEmpresa != value)
                {
                    ChangeTracker.RecordOriginalValue("IDDatosEmpresa", _iDDatosEmpresa);
                    // Same rule: a loaded DatosEmpresa with a different IDDatosEmpresa is dropped
                    // before the new key is stored.
                    if (!IsDeserializing && DatosEmpresa != null && DatosEmpresa.IDDatosEmpresa != value) DatosEmpresa = null;
                    _iDDatosEmpresa = value;
                    OnPropertyChanged("IDDatosEmpresa");
                }
            }
        }

        #endregion
        #region Navigation Properties

        private DatosEmpresa _datosEmpresa;
        [DataMember]
        public DatosEmpresa DatosEmpresa
        {
            get { return _datosEmpresa; }
            set
            {
                // References are compared, so only a different instance triggers
                // FixupDatosEmpresa; the field is set before the fixup so it reads the new value.
                if (!ReferenceEquals(_datosEmpresa, value))
                {
                    var previousValue = _datosEmpresa;
                    _datosEmpresa = value;
                    FixupDatosEmpresa(previousValue);
                    OnNavigationPropertyChanged("DatosEmpresa");
                }
            }
        }

        private VendedorMayorista _vendedor;
        [DataMember]
        public VendedorMayorista Vendedor
        {
            get { return _vendedor; }
            set
            {
                if (!ReferenceEquals(_vendedor, value))
                {
                    var previousValue = _vendedor;
                    _vendedor = value;
                    FixupVendedor(previousValue);
                    OnNavigationPropertyChanged("Vendedor");
                }
            }
        }

        private TerminoPago _terminoPagoDefault;
        [DataMember]
        public TerminoPago TerminoPagoDefault
        {
            get { return _terminoPagoDefault; }
            set
            {
                if (!ReferenceEquals(_terminoPagoDefault, value))
                {
                    var previousValue = _terminoPagoDefault;
                    _terminoPagoDefault = value;
                    FixupTerminoPagoDefault(previousValue);
                    OnNavigationPropertyChanged("TerminoPagoDefault");
                }
            }
        }

        #endregion
        #region ChangeTracking

        protected override void ClearNavigationProperties()
        {
            // Base references are cleared first, then the three wholesale references. Each is
            // cleared through its setter, so each runs its fixup and sets its key to null.
            base.ClearNavigationProperties();
            DatosEmpresa = null;
            Vendedor = null;
            TerminoPagoDefault = null;
        }

        #endregion
        #region Association Fixup

        private void FixupDatosEmpresa(DatosEmpresa previousValue)
        {
            // Fixup is skipped while the base class reports deserialization, so keys read from the
            // stream are kept.
            if (IsDeserializing) return;
            if (DatosEmpresa != null)
            {
                // Assigning through the setter records the old key and marks the entity Modified
                // when the key changes.
                IDDatosEmpresa = DatosEmpresa.IDDatosEmpresa;
            }
            else
            {
                IDDatosEmpresa = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Setting the reference back to its recorded original removes the entry; any other
                // change records the previous reference.
                if (ChangeTracker.OriginalValues.ContainsKey("DatosEmpresa") && ChangeTracker.OriginalValues["DatosEmpresa"] == DatosEmpresa)
                    ChangeTracker.OriginalValues.Remove("DatosEmpresa");
                else
                    ChangeTracker.RecordOriginalValue("DatosEmpresa", previousValue);
                // A newly attached DatosEmpresa that does not yet track changes has StartTracking
                // called on it, but only while this client tracks.
                if (DatosEmpresa != null && !DatosEmpresa.ChangeTracker.ChangeTrackingEnabled) DatosEmpresa.StartTracking();
            }
        }

        /// <summary>
        /// Same steps as FixupDatosEmpresa, applied to Vendedor and IDVendedor.
        /// </summary>
        private void FixupVendedor(VendedorMayorista previousValue)
        {
            if (IsDeserializing) return;
            if (Vendedor != null)
            {
                IDVendedor = Vendedor.IDVendedorMayorista;
            }
            else
            {
                IDVendedor = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Vendedor") && ChangeTracker.OriginalValues["Vendedor"] == Vendedor)
                    ChangeTracker.OriginalValues.Remove("Vendedor");
                else
                    ChangeTracker.RecordOriginalValue("Vendedor", previousValue);
                if (Vendedor != null && !Vendedor.ChangeTracker.ChangeTrackingEnabled) Vendedor.StartTracking();
            }
        }

        /// <summary>
        /// Same steps as FixupDatosEmpresa, applied to TerminoPagoDefault and IDTerminoPagoDefault.
        /// </summary>
        private void FixupTerminoPagoDefault(TerminoPago previousValue)
        {
            if (IsDeserializing) return;
            if (TerminoPagoDefault != null)
            {
                IDTerminoPagoDefault = TerminoPagoDefault.IDTerminoPago;
            }
            else
            {
                IDTerminoPagoDefault = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("TerminoPagoDefault") && ChangeTracker.OriginalValues["TerminoPagoDefault"] == TerminoPagoDefault)
                    ChangeTracker.OriginalValues.Remove("TerminoPagoDefault");
                else
                    ChangeTracker.RecordOriginalValue("TerminoPagoDefault", previousValue);
                if (TerminoPagoDefault != null && !TerminoPagoDefault.ChangeTracker.ChangeTrackingEnabled) TerminoPagoDefault.StartTracking();
            }
        }

        #endregion
    }
}
