/*
 * Represents one line of a cash count: the expected amount and the counted amount for a payment
 * method, currency or value type, tied to its parent count. Diferencia is worked out on each read
 * as counted minus expected. Nombre falls back through several sources to produce a label. The
 * notifying properties raise PropertyChanged when set, while the plan and ID properties are plain
 * auto-properties that raise nothing.
 */
using System.ComponentModel;
using MileLio.Commons.Utils;

namespace MileLio.Entities
{
    public class ArqueoValorCajaDTO : INotifyPropertyChanged
    {
        #region "Privates"

        private decimal _MontoReal;
        private decimal _MontoTeorico;
        private TipoValorArqueo _TipoValorArqueo;
        private ArqueoCajaDTO _ArqueoCaja;
        private TipoMedioPago _TipoMedioPago;
        private Moneda _Moneda;
        private string _Nombre;

        #endregion

        #region "Getter/Setters"

        public decimal MontoReal
        {
            get { return _MontoReal; }
            set
            {
                _MontoReal = value;
                NotifyPropertyChanged("MontoReal");
            }
        }

        public decimal MontoTeorico
        {
            get { return _MontoTeorico; }
            set
            {
                _MontoTeorico = value;
                NotifyPropertyChanged("MontoTeorico");
            }
        }

        public TipoValorArqueo TipoValorArqueo
        {
            get { return _TipoValorArqueo; }
            set
            {
                _TipoValorArqueo = value;
                NotifyPropertyChanged("TipoValorArqueo");
            }
        }

        public ArqueoCajaDTO ArqueoCaja
        {
            get { return _ArqueoCaja; }
            set
            {
                _ArqueoCaja = value;
                NotifyPropertyChanged("ArqueoCaja");
            }
        }

        public TipoMedioPago TipoMedioPago
        {
            get { return _TipoMedioPago; }
            set
            {
                _TipoMedioPago = value;
                NotifyPropertyChanged("TipoMedioPago");
            }
        }

        public Moneda Moneda
        {
            get { return _Moneda; }
            set
            {
                _Moneda = value;
                NotifyPropertyChanged("Moneda");
            }
        }

        /// <summary>
        /// A stored non-empty name comes first; failing that, the payment method's name is used;
        /// failing that, the label converter turns TipoValorArqueo into text. The as cast yields
        /// null if the converter returns anything other than a string.
        /// </summary>
        public string Nombre
        {
            get
            {
                if(!_Nombre.IsNullOrEmpty())
                {
                    return _Nombre;
                }
                else if(TipoMedioPago != null)
                {
                    return TipoMedioPago.Nombre;
                }
                else
                {
                    var conv = new TipoValorArqueoLabelConverter();
                    return conv.Convert(TipoValorArqueo, typeof (string), null, null) as string;
                }
            }
            set
            {
                _Nombre = value;
                NotifyPropertyChanged("Nombre");
            }
        }

        /// <summary>
        /// Counted minus expected: MontoReal 950 and MontoTeorico 1000 give -50. It raises no
        /// notification of its own, so listeners only see the change to MontoReal or MontoTeorico.
        /// </summary>
        public decimal Diferencia
        {
            get { return MontoReal - MontoTeorico; }
        }

        public PlanPagos PlanPagos { get; set; }

        public long IDTipoMovCajaManual { get; set; }

        public long? IDTipoDocVale { get; set; }

        public long? IDPlanPagos { get; set; }

        /// <summary>
        /// Returns the ID of the attached PlanPagos when there is one, so an attached plan takes
        /// precedence over the stored IDPlanPagos. A line that carries only the ID still returns
        /// it, and the result is null when neither is set.
        /// </summary>
        public long? GetIdPlanPagos()
        {
            if (this.PlanPagos != null)
            {
                return this.PlanPagos.ID;
            }
            else return IDPlanPagos;
        }

        #endregion

        #region INotifyPropertyChanged implementations

        public event PropertyChangedEventHandler PropertyChanged;

        public void NotifyPropertyChanged(string prop)
        {
            if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(prop));
        }

        #endregion
    }
}
