using System.Runtime.Serialization;

namespace MileLio.Entities
{
    /// <summary>
    /// Qué impresora de un POS imprime un tipo de documento (o el ticket de cambio, o los vouchers de
    /// tarjeta) y cómo: con un reporte (IDReporteLayout) o con una implementación Imprimible de una DLL
    /// (ImplImprimible, con sus opciones "clave=valor;..."). IDImpresoraVirtual es el numerador de
    /// formularios (FormularioNumerador.IDImpresora) que numera lo que se imprime.
    /// ConfiguracionCommonMgr guarda los de cada POS juntos, serializados.
    /// </summary>
    [DataContract]
    public class MapeoImpresoraLocal
    {
        [DataMember] public long IDPOS { get; set; }
        /// <summary>null para el ticket de cambio y los vouchers de tarjeta.</summary>
        [DataMember] public long? IDTipoDocumento { get; set; }
        [DataMember] public bool IsTicketCambio { get; set; }
        [DataMember] public bool IsVoucherTC { get; set; }

        /// <summary>El nombre de la impresora en el sistema operativo del POS.</summary>
        [DataMember] public string NombreImpresoraSistema { get; set; }
        [DataMember] public string ModeloImpresora { get; set; }
        [DataMember] public string NumeroSerieImpresora { get; set; }
        [DataMember] public string PuertoImpresora { get; set; }

        [DataMember] public bool IsImpresionReporte { get; set; }
        [DataMember] public long? IDReporteLayout { get; set; }
        [DataMember] public bool IsImpresionCustomizada { get; set; }
        [DataMember] public long? ImplImprimible { get; set; }
        [DataMember] public string ImprimibleOpciones { get; set; }

        [DataMember] public long IDImpresoraVirtual { get; set; }
    }
}
