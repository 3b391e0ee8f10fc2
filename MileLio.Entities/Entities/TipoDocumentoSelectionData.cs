/*
 * Adds a Nombre and a Tipo value to the selection data for TipoDocumento entities.
 */
using MileLio.Commons.Utils;

namespace MileLio.Entities
{
    public class TipoDocumentoSelectionData : EntitySelectionData<TipoDocumento>
    {
        public string Nombre { get; set; }
        public TipoDoc Tipo { get; set; }
    }
}
