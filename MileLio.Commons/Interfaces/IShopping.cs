using System.Collections.Generic;
using System.Data.Common;

namespace MileLio.Commons.Interfaces
{
    /// <summary>
    /// Sistema externo (por ejemplo el de un shopping) al que se reportan las ventas y los cierres de
    /// caja; se carga desde una DLL de extensión por su CodeName.
    /// </summary>
    public interface IShopping
    {
        /// <summary>Nombre del sistema externo; los mapeos de códigos se buscan por él.</summary>
        string CodeName { get; }

        string ReportarVenta(IFactura factura, bool isRollbackFactura, string parametros,
            List<IMapeoCodigosSistema> mapeos, DbConnection conexion);

        void ReportarCierreCaja(IArqueoCaja cierre, string parametros,
            List<IMapeoCodigosSistema> mapeos, DbConnection conexion);

        /// <summary>Informa la anulación de un formulario (los datos de AnulacionFormularioSelectionData).</summary>
        string ReportarAnulacionFormulario(object anulacion, string parametros,
            List<IMapeoCodigosSistema> mapeos, DbConnection conexion);
    }

    /// <summary>Correspondencia de un código propio con el de un sistema externo.</summary>
    public interface IMapeoCodigosSistema
    {
    }

    public interface IArqueoCaja
    {
    }
}
