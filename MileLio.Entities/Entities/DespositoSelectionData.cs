/*
 * Carries Codigo, Nombre, Sucursal and EsLogico as flat selection data for Deposito entities.
 */
namespace MileLio.Entities
{
    public class DespositoSelectionData : EntitySelectionData<Deposito>
    {
		public string Codigo { get; set; }
        public string Nombre { get; set; }
		public string Sucursal { get; set; }
		public bool EsLogico { get; set; }
    }
}
