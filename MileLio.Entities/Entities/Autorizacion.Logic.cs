using MileLio.Commons.Interfaces;

namespace MileLio.Entities
{
    public partial class Autorizacion
    {
        /// <summary>La entidad autorizada cuando todavía no se guardó: al guardar, su ID pasa a IDEntidad.</summary>
        public ISTEntity EntityTemp { get; set; }
    }
}
