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

        private string _comentarios;
        [DataMember]
        public string Comentarios
        {
            get { return _comentarios; }
            set
            {
                if (_comentarios != value)
                {
                    ChangeTracker.RecordOriginalValue("Comentarios", _comentarios);
                    _comentarios = value;
                    OnPropertyChanged("Comentarios");
                }
            }
        }

        private decimal _montoIVAInc;
        [DataMember]
        public decimal MontoIVAInc
        {
            get { return _montoIVAInc; }
            set
            {
                if (_montoIVAInc != value)
                {
                    ChangeTracker.RecordOriginalValue("MontoIVAInc", _montoIVAInc);
                    _montoIVAInc = value;
                    OnPropertyChanged("MontoIVAInc");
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
