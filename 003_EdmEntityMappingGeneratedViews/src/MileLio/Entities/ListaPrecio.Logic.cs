using System.Collections.Generic;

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
    }
}
