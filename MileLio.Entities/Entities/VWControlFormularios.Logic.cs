/*
 * Adds text forms of the internal and the preprinted series-and-number pairs, each built by
 * Documento.GetSerieYNumero.
 */
namespace MileLio.Entities
{
    public partial class VWControlFormularios
    {
        public string SerieYNumeroInterno { get { return Documento.GetSerieYNumero(SerieInterna, NumeroInterno); } }
        public string SerieYNumeroPreImpreso { get { return Documento.GetSerieYNumero(SeriePreImpresa, NumeroPreImpreso); } }
    }
}
