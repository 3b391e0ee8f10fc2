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

        #endregion
        #region Navigation Properties

        #endregion
        #region ChangeTracking

        protected override void ClearNavigationProperties()
        {
            base.ClearNavigationProperties();
        }

        #endregion
        #region Association Fixup

        #endregion
    }
}
