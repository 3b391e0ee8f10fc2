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
    public partial class Vale : Documento
    {
        #region Primitive Properties

        private decimal _montoSinIVA;
        [DataMember]
        public decimal MontoSinIVA
        {
            get { return _montoSinIVA; }
            set
            {
                if (_montoSinIVA != value)
                {
                    ChangeTracker.RecordOriginalValue("MontoSinIVA", _montoSinIVA);
                    _montoSinIVA = value;
                    OnPropertyChanged("MontoSinIVA");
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
