using System.Collections.Generic;

namespace MileLio.Entities
{
    public partial class UnidadGestion
    {
        /// <summary>ID de la unidad de gestión padre.</summary>
        public long? IDParent { get { return IDUnidadGestionPadre; } }

        /// <summary>True si ésta es ug o desciende de ella (por los padres cargados).</summary>
        public bool EsHijaOIgual(UnidadGestion ug)
        {
            for (var u = this; u != null; u = u.UnidadGestionPadre)
                if (u.ID == ug.ID) return true;
            return false;
        }

        /// <summary>Las estructuras de las unidades de gestión padres (desde la raíz) y las propias.</summary>
        public List<EstructuraUnidadGestion> EstructurasUnidadesGestionHeredadas
        {
            get
            {
                var ret = UnidadGestionPadre == null ? new List<EstructuraUnidadGestion>() : UnidadGestionPadre.EstructurasUnidadesGestionHeredadas;
                ret.AddRange(EstructurasUnidadesGestion);
                return ret;
            }
        }
    }
}
