namespace MileLio.Common.BL.Model
{
    /// <summary>
    /// Una función (permiso) que un rol del usuario le habilita en una estructura (tEntidad/IDEntidad,
    /// ver Entidad); sin estructura vale en todas.
    /// </summary>
    public class PermisoFuncionUsuario
    {
        public long IDRol { get; set; }
        public string NombreFuncion { get; set; }
        public int? tEntidad { get; set; }
        public long? IDEntidad { get; set; }
    }
}
