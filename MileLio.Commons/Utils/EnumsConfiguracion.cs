namespace MileLio.Commons.Utils
{
    // Más valores codificados (ver Enums.cs), de la configuración, los reportes y la seguridad. Sólo los
    // valores que el código nombra.

    /// <summary>
    /// Las estructuras de la empresa a que se asignan parámetros y permisos (tEntidad).
    /// </summary>
    public enum Entidad
    {
        POS,
        Sucursal,
        Empresa,
        GrupoComercial
    }

    public enum DataImportType
    {
        RemitoCompleto,
        RemitoLineas
    }

    public enum TipoDestinatarioMensaje
    {
        Sucursal,
        Usuario,
        Area
    }

    public enum TipoIncluirImagen
    {
        NO_INCLUIR
    }

    public enum TipoReporte
    {
    }

    public enum TipoSucursal
    {
    }

    public enum TipoViewConsultaSQL
    {
    }

    public enum CategoriaImagen
    {
    }
}
