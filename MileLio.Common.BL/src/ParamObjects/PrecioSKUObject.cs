/*
 * Wraps a PrecioSKUSelectionData for editing, passing price and percentage changes through to it.
 * Each change raises PropertyChanged and marks the object modified. The Set methods and the
 * constructor apply values without marking it, and then restore the flag.
 */
using System.ComponentModel;
using MileLio.Entities;

namespace MileLio.Common.BL.ParamObjects
{
    public class PrecioSKUObject : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged only when there are subscribers.
        /// </summary>
        private void Notify(string prop)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(prop));
        }

        private bool _IsModified;
        private bool _IsVisible;
        private PrecioSKUSelectionData _Precio;
        private decimal _PrecioBaseReal;

        public  bool IsModified
        {
            get { return _IsModified; }
            private set { _IsModified = value; }
        }

        public bool IsVisible
        {
            get { return _IsVisible; }
            set { _IsVisible = value; }
        }

        /// <summary>
        /// Decides whether the price and percentage setters mark the object modified; it is true
        /// except while a Set method or the constructor runs.
        /// </summary>
        private bool _SetModified = true;

        public PrecioSKUSelectionData Precio
        {
            get { return _Precio; }
            set { _Precio = value; }
        }
      
        public decimal PrecioBaseReal
        {
            get { return _PrecioBaseReal; }
            set { _PrecioBaseReal = value; }
        }

        /// <summary>
        /// Reads and writes straight through to the wrapped Precio, so Precio must be set before
        /// this is used.
        /// </summary>
        public decimal PrecioComun
        {
            get
            {
                return Precio.Precio;
            }
            set
            {
                Precio.Precio = value;
                // The change is raised under the name Precio, not under the name of this property.
                Notify("Precio");
                if (_SetModified)
                    IsModified = true;
            }
        }

        public double Porcentaje
        {
            get
            {
                return Precio.Porcentaje;
            }
            set
            {
                Precio.Porcentaje = value;
                Notify("Precio");
                if (_SetModified)
                    IsModified = true;
            }
        }

        /// <summary>
        /// Converts between the price with tax and PrecioComun using ImpuestoTasa; with a rate of
        /// 22, a PrecioComun of 100 reads as 122, and setting 122 stores 122 / 1.22 = 100.
        /// </summary>
        public decimal PrecioMasIVA
        {
            get { return PrecioComun * (1 + (decimal)ImpuestoTasa / 100); }
            // Setting this goes through PrecioComun, so it notifies and marks the object modified
            // the same way.
            set { PrecioComun = (value / (1 + (decimal)ImpuestoTasa / 100)); }
        }

        public decimal PrecioOriginalMasIVA
        {
            get { return Precio.OriginalPrecio * (1 + (decimal)ImpuestoTasa / 100); }
        }

        /// <summary>
        /// Read from the SKU inside Precio, so both Precio and its SKUEmpresa must be set.
        /// </summary>
        public double ImpuestoTasa
        {
            get { return Precio.SKUEmpresa.ImpuestoTasa; }
        }

        /// <summary>
        /// The finally block sets the flag back to true even if the assignment throws, so later
        /// edits still mark the object modified.
        /// </summary>
        public void SetPrecioComun(decimal precio, bool setModificed)
        {
            try
            {
                _SetModified = setModificed;
                PrecioComun = precio;
            }
            finally
            {
                _SetModified = true;
            }
        }

        public void SetPorcentaje(double porcentaje, bool setModificed)
        {
            try
            {
                _SetModified = setModificed;
                Porcentaje = porcentaje;
            }
            finally
            {
                _SetModified = true;
            }
        }

        public void SetPrecioMasIVA(decimal precio, bool setModificed)
        {
            try
            {
                _SetModified = setModificed;
                PrecioMasIVA = precio;
            }
            finally
            {
                _SetModified = true;
            }
        }

        /// <summary>
        /// Starts visible and not modified; the flag is turned off while the fields are assigned,
        /// and a null real price is stored as 0.
        /// </summary>
        public PrecioSKUObject(PrecioSKUSelectionData precio, decimal? precioReal)
        {
            try
            {
                IsVisible = true;
                _SetModified = false;
                Precio = precio;
                PrecioBaseReal = precioReal ?? 0;
            }
            finally
            {
                _SetModified = true;
            }
        }
    }
}
