/*
 * Holds the list-view data for one AnulacionFormulario record: stored text, numbers and dates,
 * plus a combined series-and-number label worked out on each read. CreateSelectionDataFromEntity
 * is the only code that fills an instance from an entity. It copies scalar fields directly and
 * reads names through navigation properties, giving null or zero when a related object is absent.
 * UsuarioNombre is not assigned there, so it keeps its default unless a caller sets it.
 */
using System;

namespace MileLio.Entities
{
    public class AnulacionFormularioSelectionData
        : EntitySelectionData<AnulacionFormulario>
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

        /// <summary>
        /// Worked out on every read from SerieOriginal and NumeroOriginal, so it reflects any later
        /// change to either value.
        /// </summary>
        public string NumeroYSerieOriginal
        {
            get { return Documento.GetSerieYNumero(SerieOriginal, NumeroOriginal); }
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
        private long iDPos;
        public long IDPos
        {
            get { return iDPos; }
            set { iDPos = value; }
        }
        private long? iDFormulario;
        public long? IDFormulario
        {
            get { return iDFormulario; }
            set { iDFormulario = value; }
        }

        /// <summary>
        /// Builds a new instance and leaves this one unchanged. Example: an entity with POS null
        /// and IDPOS 7 gives Sucursal null, POS 0 and IDPos 7. With a loaded POS, IDPos comes from
        /// POS.ID instead. IDFormulario works the same way: it prefers Formulario.ID and otherwise
        /// uses the entity's own IDFormulario, which may be null.
        /// </summary>
        public override EntitySelectionData<AnulacionFormulario>
            CreateSelectionDataFromEntity(AnulacionFormulario entity)
        {
            AnulacionFormulario a = entity;
            AnulacionFormularioSelectionData data =
                new AnulacionFormularioSelectionData()
                {
                    ID = a.IDAnulacionFormulario,
                    Fecha = a.FechaHora,
                    Motivo = a.MotivoReimpresionDocumento != null ?
                        a.MotivoReimpresionDocumento.Motivo : null,
                    Sucursal = a.POS != null && a.POS.Sucursal != null ? 
                        a.POS.Sucursal.Nombre : null,
                    POS = a.POS != null ?
                        a.POS.Numero : 0,
                    IDPos = a.POS != null ? a.POS.ID : a.IDPOS,
                    IDFormulario = a.Formulario != null ? (long?)a.Formulario.ID : a.IDFormulario,
                    SerieOriginal = a.SeriePreImpOriginal,
                    NumeroOriginal = a.NumeroPreImpOriginal,
                    Comentario = a.Comentario,
                    UsuarioID = a.UsrCreacion
                };

            return data;
        }
    }
}
