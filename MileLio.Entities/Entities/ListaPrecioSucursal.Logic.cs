using System;

namespace MileLio.Entities
{
    public partial class ListaPrecioSucursal
    {
        /// <summary>Orden en que la sucursal busca precios en sus listas.</summary>
        public int Orden { get { return Ordenbusqueda; } }

        /// <summary>True si hoy está dentro de la vigencia de la lista en la sucursal.</summary>
        public bool Vigente
        {
            get { return (VigenciaDesde == null || VigenciaDesde <= DateTime.Now) && (VigenciaHasta == null || VigenciaHasta >= DateTime.Now); }
        }

        /// <summary>El nombre de la sucursal (o su ID si no está cargada), para los mensajes.</summary>
        public override string ToString()
        {
            return Sucursal != null ? Sucursal.Nombre : Convert.ToString(IDSucursal);
        }
    }
}
