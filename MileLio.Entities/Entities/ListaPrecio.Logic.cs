using System.Collections.Generic;
using System.Linq;

namespace MileLio.Entities
{
    public partial class ListaPrecio
    {
        /// <summary>Esta lista seguida de sus listas base, de la más cercana a la raíz (las cargadas).</summary>
        public List<ListaPrecio> SecuenciaPadres
        {
            get
            {
                var ret = new List<ListaPrecio>();
                for (var l = this; l != null && !ret.Contains(l); l = l.ListaBase == null ? null : l.ListaBase.ListaPrecio)
                    ret.Add(l);
                return ret;
            }
        }

        /// <summary>Las listas cuya base es esta lista (por sus ListaPrecioBase), entre las cargadas.</summary>
        public List<ListaPrecio> ListasHijas
        {
            get { return ListasBasadas.SelectMany(b => b.ListasHijas).ToList(); }
        }

        /// <summary>Las listas que se combinan sobre esta: las que la tienen como base.</summary>
        public List<ListaPrecio> CombosHijos { get { return ListasHijas; } }

        private bool _canRead = true;

        /// <summary>
        /// Si el usuario que consulta puede ver la lista. No se guarda: la lista no conoce al usuario, así que
        /// es legible salvo que quien la filtra por usuario (ListaPrecioUsrsAut) la marque en false.
        /// </summary>
        public bool CanRead
        {
            get { return _canRead; }
            set { _canRead = value; }
        }
    }
}
