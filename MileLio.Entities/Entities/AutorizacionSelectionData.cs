/*
 * Holds the list-view fields for one Autorizacion record. Every value is stored as set by the
 * caller except EntityREF, which is built on each read from Entity and EntityID. Nothing in this
 * class fills the fields from an entity.
 */
using System;

namespace MileLio.Entities
{
    public class AutorizacionSelectionData
        : EntitySelectionData<Autorizacion>
    {
        private string entity;

        public string Entity
        {
            get { return entity; }
            set { entity = value; }
        }
        private long entityID;

        public long EntityID
        {
            get { return entityID; }
            set { entityID = value; }
        }
        private DateTime fecha;

        public DateTime Fecha
        {
            get { return fecha; }
            set { fecha = value; }
        }
        private string usuarioAutorizaAccion;

        public string UsuarioAutorizaAccion
        {
            get { return usuarioAutorizaAccion; }
            set { usuarioAutorizaAccion = value; }
        }
        private string usuarioAutorizaSistema;

        public string UsuarioAutorizaSistema
        {
            get { return usuarioAutorizaSistema; }
            set { usuarioAutorizaSistema = value; }
        }
        private string textoAutorizacion;

        public string TextoAutorizacion
        {
            get { return textoAutorizacion; }
            set { textoAutorizacion = value; }
        }
        private string textoAutorizacionUsuario;

        public string TextoAutorizacionUsuario
        {
            get { return textoAutorizacionUsuario; }
            set { textoAutorizacionUsuario = value; }
        }
        private string sucursal;

        public string Sucursal
        {
            get { return sucursal; }
            set { sucursal = value; }
        }

        /// <summary>
        /// Turns the Entity key into a display name through Autorizacion.GetEntityDisplayName and
        /// then appends the ID. For example, EntityID 42 gives "&lt;display name&gt; (REF: 42)". If
        /// the display name is null, C# concatenation treats it as empty, so the result is " (REF:
        /// 42)".
        /// </summary>
        public string EntityREF
        {
            get
            {
                string entityName = Autorizacion.GetEntityDisplayName(Entity);
                return entityName + " (REF: " + EntityID + ")";
            }
            
        }
        /// <summary>
        /// Nullable, so a record with no point of sale can leave it empty instead of showing 0.
        /// </summary>
        private int? posNumero;

        public int? POSNumero
        {
            get { return posNumero; }
            set { posNumero = value; }
        }
    }
}
