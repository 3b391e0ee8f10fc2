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
    public partial class Factura : Documento, Brilania.PromocionesCommons.Interfaces.IInvoice
    {
        #region Primitive Properties

        private decimal _monto;
        [DataMember]
        public decimal Monto
        {
            get { return _monto; }
            set
            {
                if (_monto != value)
                {
                    ChangeTracker.RecordOriginalValue("Monto", _monto);
                    _monto = value;
                    OnPropertyChanged("Monto");
                }
            }
        }

        #endregion
        #region Navigation Properties

        private TrackableCollection<FacturaLinea> _lineas;
        [DataMember]
        public TrackableCollection<FacturaLinea> Lineas
        {
            get
            {
                if (_lineas == null)
                {
                    _lineas = new TrackableCollection<FacturaLinea>();
                    _lineas.CollectionChanged += FixupLineas;
                }
                return _lineas;
            }
            set
            {
                if (!ReferenceEquals(_lineas, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    if (_lineas != null) _lineas.CollectionChanged -= FixupLineas;
                    _lineas = value;
                    if (_lineas != null) _lineas.CollectionChanged += FixupLineas;
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Lineas");
                }
            }
        }

        #endregion
        #region ChangeTracking

        protected override void ClearNavigationProperties()
        {
            base.ClearNavigationProperties();
            Lineas.Clear();
        }

        #endregion
        #region Association Fixup

        private void FixupLineas(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing) return;
            if (e.NewItems != null)
                foreach (FacturaLinea item in e.NewItems)
                {
                    item.Factura = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled) item.StartTracking();
                        ChangeTracker.RecordAdditionToCollectionProperties("Lineas", item);
                    }
                }
            if (e.OldItems != null)
                foreach (FacturaLinea item in e.OldItems)
                {
                    if (ReferenceEquals(item.Factura, this)) item.Factura = null;
                    if (ChangeTracker.ChangeTrackingEnabled) ChangeTracker.RecordRemovalFromCollectionProperties("Lineas", item);
                }
        }

        #endregion
         IEnumerable<Brilania.PromocionesCommons.Interfaces.IInvoiceArticle> Brilania.PromocionesCommons.Interfaces.IInvoice.Articles { get { return Lineas; } }
    }
}
