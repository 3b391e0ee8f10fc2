using System;
using System.Linq;

namespace MileLio.Entities
{
    public partial class ClienteRetail
    {
        /// <summary>La dirección del cliente: la primera de las suyas.</summary>
        public Direccion Direccion { get { return Direcciones.FirstOrDefault(); } }

        /// <summary>Días que faltan para el cumpleaños de este año; negativo si ya pasó, null sin fecha de nacimiento.</summary>
        public int? DiasParaCumpleanos
        {
            get
            {
                if (FechaNacimiento == null) return null;
                var hoy = DateTime.Today;
                return (FechaNacimiento.Value.Date.AddYears(hoy.Year - FechaNacimiento.Value.Year) - hoy).Days;
            }
        }
    }
}
