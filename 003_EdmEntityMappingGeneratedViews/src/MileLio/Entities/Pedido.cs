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
    public partial class Pedido : Documento
    {
        #region Primitive Properties

        private DateTime _fechaPedido;
        [DataMember]
        public DateTime FechaPedido
        {
            get { return _fechaPedido; }
            set
            {
                if (_fechaPedido != value)
                {
                    ChangeTracker.RecordOriginalValue("FechaPedido", _fechaPedido);
                    _fechaPedido = value;
                    OnPropertyChanged("FechaPedido");
                }
            }
        }

        private DateTime? _fechalimite;
        [DataMember]
        public DateTime? Fechalimite
        {
            get { return _fechalimite; }
            set
            {
                if (_fechalimite != value)
                {
                    ChangeTracker.RecordOriginalValue("Fechalimite", _fechalimite);
                    _fechalimite = value;
                    OnPropertyChanged("Fechalimite");
                }
            }
        }

        private long _iDSucursalOrigen;
        [DataMember]
        public long IDSucursalOrigen
        {
            get { return _iDSucursalOrigen; }
            set
            {
                if (_iDSucursalOrigen != value)
                {
                    ChangeTracker.RecordOriginalValue("IDSucursalOrigen", _iDSucursalOrigen);
                    _iDSucursalOrigen = value;
                    OnPropertyChanged("IDSucursalOrigen");
                }
            }
        }

        private int _tEstado;
        [DataMember]
        public int tEstado
        {
            get { return _tEstado; }
            set
            {
                if (_tEstado != value)
                {
                    ChangeTracker.RecordOriginalValue("tEstado", _tEstado);
                    _tEstado = value;
                    OnPropertyChanged("tEstado");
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
