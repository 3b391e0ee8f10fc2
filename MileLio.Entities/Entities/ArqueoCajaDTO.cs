/*
 * Holds one cash count for a till: when it was taken, the overall difference amount, its type and
 * audit state, the till, the responsible user, a link to the opening record, and the
 * per-payment-method value lines. Every setter stores its value and then raises PropertyChanged
 * with the property's name, so bound views refresh. Clone produces a separate header with freshly
 * created lines that point back to the copy.
 */
using System;
using System.ComponentModel;
using System.Linq;
using MileLio.Commons.Utils;

namespace MileLio.Entities
{
    public class ArqueoCajaDTO : INotifyPropertyChanged
    {
        #region "Privates"

        private long _ID;
        private DateTime _Fecha;
        private decimal _MontoDiferencia;
        private TipoArqueo _TipoArqueo;
        private EstadoAuditoria _EstadoAuditoria;
        private string _Comentarios;
        private Caja _Caja;
        private Usuario _UsuarioResponsable;
        private TrackableCollection<ArqueoValorCajaDTO> _Valores;
        private ArqueoCaja _AperturaCaja;

        #endregion

        #region "Getter/Setters"

        public long ID
        {
            get { return _ID; }
            set
            {
                _ID = value;
                NotifyPropertyChanged("ID");
            }
        }

        public DateTime Fecha
        {
            get { return _Fecha; }
            set
            {
                _Fecha = value;
                NotifyPropertyChanged("Fecha");
            }
        }

        public decimal MontoDiferencia
        {
            get { return _MontoDiferencia; }
            set
            {
                _MontoDiferencia = value;
                NotifyPropertyChanged("MontoDiferencia");
            }
        }

        public TipoArqueo TipoArqueo
        {
            get { return _TipoArqueo; }
            set
            {
                _TipoArqueo = value;
                NotifyPropertyChanged("TipoArqueo");
            }
        }

        public EstadoAuditoria EstadoAuditoria
        {
            get { return _EstadoAuditoria; }
            set
            {
                _EstadoAuditoria = value;
                NotifyPropertyChanged("EstadoAuditoria");
            }
        }

        public string Comentarios
        {
            get { return _Comentarios; }
            set
            {
                _Comentarios = value;
                NotifyPropertyChanged("Comentarios");
            }
        }

        public Caja Caja
        {
            get { return _Caja; }
            set
            {
                _Caja = value;
                NotifyPropertyChanged("Caja");
            }
        }

        public Usuario UsuarioResponsable
        {
            get { return _UsuarioResponsable; }
            set
            {
                _UsuarioResponsable = value;
                NotifyPropertyChanged("UsuarioResponsable");
            }
        }

        /// <summary>
        /// The getter creates an empty collection on demand, so reading Valores never yields null,
        /// even after it has been set to null; that on-demand creation raises no notification.
        /// </summary>
        public TrackableCollection<ArqueoValorCajaDTO> Valores
        {
            get
            {
                if(_Valores == null)
                    _Valores = new TrackableCollection<ArqueoValorCajaDTO>();

                return _Valores;
            }
            set
            {
                _Valores = value;
                NotifyPropertyChanged("Valores");
            }
        }

        public ArqueoCaja AperturaCaja
        {
            get { return _AperturaCaja; }
            set
            {
                _AperturaCaja = value;
                NotifyPropertyChanged("AperturaCaja");
            }
        }

        #endregion


        #region INotifyPropertyChanged implementations

        public ArqueoCajaDTO()
        {
            // Clone's object initializer runs after this constructor, so these defaults are what a
            // copy starts from before its values are overwritten, and the empty collection set
            // here is the one Clone fills.
            this.EstadoAuditoria = EstadoAuditoria.Sincronizado;
            this.Valores = new TrackableCollection<ArqueoValorCajaDTO>();

            NotifyPropertyChanged("Valores");
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged for the given name and does nothing when no handler is attached;
        /// the string must match the property name exactly, because listeners match on it.
        /// </summary>
        public void NotifyPropertyChanged(string prop)
        {
            if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(prop));
        }

        #endregion

        /// <summary>
        /// Copies the header by assignment, so Caja, UsuarioResponsable and AperturaCaja are shared
        /// with the original rather than duplicated, and ID is kept as is. Handlers attached to the
        /// original are not carried over to the copy.
        /// </summary>
        public ArqueoCajaDTO Clone()
        {
            var clon = new ArqueoCajaDTO
                           {
                               AperturaCaja = this.AperturaCaja,
                               Caja = this.Caja,
                               Comentarios = this.Comentarios,
                               EstadoAuditoria = this.EstadoAuditoria,
                               Fecha = this.Fecha,
                               ID = this.ID,
                               MontoDiferencia = this.MontoDiferencia,
                               TipoArqueo = this.TipoArqueo,
                               UsuarioResponsable = this.UsuarioResponsable,
                           };
                               
            // Each line becomes a new ArqueoValorCajaDTO whose ArqueoCaja is the clone, so editing
            // amounts on the copy leaves the original lines alone; Moneda, TipoMedioPago and
            // PlanPagos remain shared. Nombre is read through its getter, so a derived label
            // becomes a stored name: a line with no name of its own and a TipoMedioPago named
            // Efectivo is copied with Nombre set to Efectivo.
            Valores.ToList().ForEach(x => clon.Valores.Add(new ArqueoValorCajaDTO { ArqueoCaja = clon, Moneda = x.Moneda, MontoReal =  x.MontoReal, MontoTeorico = x.MontoTeorico, TipoMedioPago  = x.TipoMedioPago, TipoValorArqueo = x.TipoValorArqueo, Nombre = x.Nombre, PlanPagos = x.PlanPagos, IDTipoDocVale = x.IDTipoDocVale, IDPlanPagos = x.IDPlanPagos, IDTipoMovCajaManual = x.IDTipoMovCajaManual}));

            return clon;
        }
    }
}
