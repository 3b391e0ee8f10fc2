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

        private long _prioridadEntrega;
        [DataMember]
        public long PrioridadEntrega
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
