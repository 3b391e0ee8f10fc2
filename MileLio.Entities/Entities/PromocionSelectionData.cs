/*
 * Holds the list-view fields for one Promocion: name, description, enabled flag, owning company ID
 * and type. Each value is stored as set by the caller, with no derived values or checks.
 */
using MileLio.Commons.Utils;

namespace MileLio.Entities
{
    public class PromocionSelectionData
        : EntitySelectionData<Promocion>
    {
        private string nombre;

        public string Nombre
        {
            get { return nombre; }
            set { nombre = value; }
        }
        private string descripcion;

        public string Descripcion
        {
            get { return descripcion; }
            set { descripcion = value; }
        }
        private bool habilitada;

        public bool Habilitada
        {
            get { return habilitada; }
            set { habilitada = value; }
        }
        /// <summary>
        /// A plain ID rather than a loaded object, so lists can filter by company without loading
        /// it.
        /// </summary>
        private long iDEmpresa;

        public long IDEmpresa
        {
            get { return iDEmpresa; }
            set { iDEmpresa = value; }
        }
        private TipoPromocionComision tipo;

        public TipoPromocionComision Tipo
        {
            get { return tipo; }
            set { tipo = value; }
        }
    }
}
