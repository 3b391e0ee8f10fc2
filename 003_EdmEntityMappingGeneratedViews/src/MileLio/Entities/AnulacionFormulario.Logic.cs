namespace MileLio.Entities
{
    public partial class AnulacionFormulario
    {
        /// <summary>Serie y número preimpreso del formulario anulado.</summary>
        public string FormularioSerieYNumero { get { return Documento.GetSerieYNumero(SeriePreImpOriginal, NumeroPreImpOriginal); } }

        public string Comentarios { get { return Comentario; } }
    }
}
