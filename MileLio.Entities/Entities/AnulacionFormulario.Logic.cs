namespace MileLio.Entities
{
    public partial class AnulacionFormulario
    {
        /// <summary>Serie y número preimpreso del formulario anulado.</summary>
        public string FormularioSerieYNumero { get { return Documento.GetSerieYNumero(SeriePreImpOriginal, NumeroPreImpOriginal); } }

        public string Comentarios { get { return Comentario; } }

        /// <summary>
        /// Nombre de ticket de la anulación. No está en el modelo (no se guarda ni se mapea): queda vacío
        /// salvo que se asigne en memoria.
        /// </summary>
        public string NombreTicket { get; set; }
    }
}
