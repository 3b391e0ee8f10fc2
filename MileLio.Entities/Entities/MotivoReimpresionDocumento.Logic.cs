namespace MileLio.Entities
{
    public partial class MotivoReimpresionDocumento
    {
        /// <summary>
        /// Extensión del motivo que se antepone a los comentarios de una anulación de formulario. No está
        /// en el modelo (no se guarda ni se mapea): queda vacía salvo que se asigne en memoria.
        /// </summary>
        public string ExtMotivoAnulacion { get; set; }
    }
}
