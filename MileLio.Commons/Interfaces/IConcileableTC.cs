using System.Collections;

namespace MileLio.Commons.Interfaces
{
    /// <summary>
    /// Formato de los archivos de conciliación de una tarjeta de crédito, cargado desde una DLL de
    /// extensión: lee los archivos de un directorio y devuelve sus cupones (CuponesConciliacion).
    /// </summary>
    public interface IConcileableTC
    {
        IEnumerable LeerConciliacion(string directorio);
    }
}
