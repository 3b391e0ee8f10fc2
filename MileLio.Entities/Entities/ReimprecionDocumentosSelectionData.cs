/*
 * Holds the list-view data for one ReimpresionDocumento record. It keeps two series-and-number
 * pairs, one for the printed document and one for the original pre-printed form. Each pair gets a
 * combined label worked out on every read. Nothing in this class fills the fields from an entity,
 * so the caller sets every stored value.
 */
using System;

namespace MileLio.Entities
{
    public class ReimprecionDocumentosSelectionData
        : EntitySelectionData<ReimpresionDocumento>
    {
        private string serieOriginal;

        public string SerieOriginal
        {
            get { return serieOriginal; }
            set { serieOriginal = value; }
        }
        private long numeroOriginal;

        public long NumeroOriginal
        {
            get { return numeroOriginal; }
            set { numeroOriginal = value; }
        }
        private DateTime fecha;

        public DateTime Fecha
        {
            get { return fecha; }
            set { fecha = value; }
        }
        private string motivo;

        public string Motivo
        {
            get { return motivo; }
            set { motivo = value; }
        }
        private string tipoDocumento;

        public string TipoDocumento
        {
            get { return tipoDocumento; }
            set { tipoDocumento = value; }
        }
        private string sucursal;

        public string Sucursal
        {
            get { return sucursal; }
            set { sucursal = value; }
        }
        private int pOS;

        public int POS
        {
            get { return pOS; }
            set { pOS = value; }
        }
        private string serieDocumento;

        public string SerieDocumento
        {
            get { return serieDocumento; }
            set { serieDocumento = value; }
        }
        /// <summary>
        /// Together with SerieDocumento, this is the input for the Documento label below.
        /// </summary>
        private long numeroDocumento;

        public long NumeroDocumento
        {
            get { return numeroDocumento; }
            set { numeroDocumento = value; }
        }

        /// <summary>
        /// The property shares its name with the Documento type, so the static call needs the fully
        /// qualified type name. A plain "Documento." here would refer to this string property.
        /// </summary>
        public string Documento
        {
            get { return MileLio.Entities.Documento.GetSerieYNumero(SerieDocumento, NumeroDocumento); }
        }

        /// <summary>
        /// Uses the same fully qualified call as above, applied to the original pair.
        /// </summary>
        public string NumeroYSerieOriginal
        {
            get { return MileLio.Entities.Documento.GetSerieYNumero(SerieOriginal, NumeroOriginal); }
        }
        private string usuarioNombre;

        public string UsuarioNombre
        {
            get { return usuarioNombre; }
            set { usuarioNombre = value; }
        }
        private long usuarioID;

        public long UsuarioID
        {
            get { return usuarioID; }
            set { usuarioID = value; }
        }
        private string comentario;

        public string Comentario
        {
            get { return comentario; }
            set { comentario = value; }
        }
    }
}
