/*
 * Turns an Empleado into a light row for lists and pickers. It copies the employee's number and
 * names, and takes the user name and photo thumbnail from the linked user when one is loaded.
 */
namespace MileLio.Entities
{
    public class EmpleadoSelectionData : EntitySelectionData<Empleado>
    {
        public long NumeroEmpleado { get; set; }
        public string Nombre { get; set; }
        public string Apellido { get; set; }
        public string NombreUsuario { get; set; }
        public byte[] Foto { get; set; }

        /// <summary>
        /// El usuario (y su foto) sólo vienen si la consulta los incluyó.
        /// </summary>
        public override EntitySelectionData<Empleado> CreateSelectionDataFromEntity(Empleado entity)
        {
            // ID is taken from IDCliente. A null User, or a user without Foto, leaves those fields
            // null instead of throwing.
            return new EmpleadoSelectionData
            {
                ID = entity.IDCliente,
                NumeroEmpleado = entity.NumeroEmpleado,
                Nombre = entity.Nombre,
                Apellido = entity.Apellido,
                NombreUsuario = entity.User != null ? entity.User.NombreUsuario : null,
                Foto = entity.User != null && entity.User.Foto != null ? entity.User.Foto.Thumbnail : null
            };
        }
    }
}
