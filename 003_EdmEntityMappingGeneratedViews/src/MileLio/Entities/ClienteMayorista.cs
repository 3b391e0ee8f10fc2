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
                if (!ReferenceEquals(_datosEmpresa, value))
                {
                    var previousValue = _datosEmpresa;
                    _datosEmpresa = value;
                    FixupDatosEmpresa(previousValue);
                    OnNavigationPropertyChanged("DatosEmpresa");
                }
            }
        }

        #endregion
        #region ChangeTracking

        protected override void ClearNavigationProperties()
        {
            base.ClearNavigationProperties();
            DatosEmpresa = null;
        }

        #endregion
        #region Association Fixup

        private void FixupDatosEmpresa(DatosEmpresa previousValue)
        {
            if (IsDeserializing) return;
            if (DatosEmpresa != null)
            {
                IDDatosEmpresa = DatosEmpresa.IDDatosEmpresa;
            }
            else
            {
                IDDatosEmpresa = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("DatosEmpresa") && ChangeTracker.OriginalValues["DatosEmpresa"] == DatosEmpresa)
                    ChangeTracker.OriginalValues.Remove("DatosEmpresa");
                else
                    ChangeTracker.RecordOriginalValue("DatosEmpresa", previousValue);
                if (DatosEmpresa != null && !DatosEmpresa.ChangeTracker.ChangeTrackingEnabled) DatosEmpresa.StartTracking();
            }
        }

        #endregion
    }
}
