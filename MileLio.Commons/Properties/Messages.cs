/*
 * Holds the texts shown to the user as static properties that return fixed Spanish literals. Slots
 * {0}, {1} are filled by argument position when the text is formatted. The two texts that end in a
 * question mark are worded for a yes or no answer.
 */
namespace MileLio.Commons.Properties
{
    /// <summary>
    /// Textos para mostrar al usuario.
    /// </summary>
    public static class Messages
    {
        /// <summary>
        /// Group caption for an order, e.g. "Orden 15" for 15.
        /// </summary>
        public static string OrdenEntregaParcialSelection_OrdenGroupText { get { return "Orden {0}"; } }

        public static string AsignarProductosAEmpresa_EmptyEmpresa { get { return "Debe indicar la empresa a la que se asignan los productos."; } }
        public static string AsignarProductosAEmpresa_EmptyImpuesto { get { return "Debe indicar el impuesto de los productos que se asignan."; } }
        /// <summary>
        /// {0} is the document type that has no printer mapping in the POS.
        /// </summary>
        public static string BadPrinterConfiguration_MapeoNotFound { get { return "No hay impresora configurada para el tipo de documento {0} en este POS."; } }
        /// <summary>
        /// Has no slot; it gives the missing form numerator as the cause.
        /// </summary>
        public static string ConfiguracionImpresoras_Error { get { return "La configuración de impresoras es incorrecta: la impresora no tiene numerador de formularios."; } }
        public static string ConfiguracionImpresoras_MapeoImpresoraNotFound { get { return "No se encontró la impresora para el tipo de documento {0}. Revise la configuración de impresoras."; } }
        public static string ConfiguracionImpresoras_TipoDocNotConfiguredForPrinting { get { return "El tipo de documento {0} no está configurado para imprimirse."; } }
        public static string Facade_UsuarioInvalido { get { return "Usuario o clave incorrectos."; } }
        /// <summary>
        /// The slots appear out of order in the text: the first argument is the document type and
        /// the second is the implementation. So ("Factura", 3) reads "No se encontró la
        /// implementación de impresión 3 del tipo de documento Factura."
        /// </summary>
        public static string ImpresionDocs_DLLNotFound { get { return "No se encontró la implementación de impresión {1} del tipo de documento {0}."; } }
        /// <summary>
        /// {0} is the serie and {1} the número.
        /// </summary>
        public static string ImpresionDocs_DocumentoSerieNumeroNotFound { get { return "No se encontró el documento de serie {0} y número {1}."; } }
        public static string ImpresionDocs_MotivoReimpresionNotFound { get { return "No se encontró el motivo de reimpresión {0}."; } }
        public static string ImpresionDocs_ReimprimirOtroPos { get { return "El documento se imprimió en otro POS y no se puede reimprimir en este."; } }
        public static string ImpresionDocumento_Customizada_DLLImplNotFound { get { return "No se encontró la implementación de impresión {0}."; } }
        public static string ImpresionDocumento_DocumentoYaImpreso { get { return "El documento {0} ya está impreso."; } }
        /// <summary>
        /// {0} is the shopping and {1} the error detail that follows the colon.
        /// </summary>
        public static string InterfazShopping_Error { get { return "Error en la interfaz con el shopping {0}: {1}"; } }
        public static string MonedaCodeNotFound { get { return "No existe la moneda de código {0}."; } }
        /// <summary>
        /// Order number first, then the proveedor; the remito text below uses the same order.
        /// </summary>
        public static string Orden_YaExisteNumeroOrden { get { return "Ya existe la orden número {0} del proveedor {1}."; } }
        public static string Orden_YaExisteNumeroRemitoIngreso { get { return "Ya existe el remito de ingreso número {0} del proveedor {1}."; } }
        /// <summary>
        /// {0} is the pedido's current estado and {1} the estado that is required.
        /// </summary>
        public static string Pedido_CrearRemito_InvalidEstado { get { return "El pedido está en estado {0}; para crear el remito debe estar en estado {1}."; } }
        /// <summary>
        /// Worded as a question, like the next text, so the reader can choose to go on.
        /// </summary>
        public static string ReimprecionDocumento_CajaCerrada { get { return "La caja en que se emitió el documento está cerrada. ¿Desea reimprimirlo igual?"; } }
        /// <summary>
        /// {0} is the factura.
        /// </summary>
        public static string ReimprecionDocumento_FacturaDeOtraApertura { get { return "La factura {0} es de otra apertura de caja. ¿Desea reimprimirla igual?"; } }
        public static string SaveOrdenEntrega_FechaEstimadaEntregaMenorQueFechaDoc { get { return "La fecha estimada de entrega no puede ser anterior a la fecha del documento."; } }
        public static string SaveOrdenEntrega_FechaRecepcionRealEmpty { get { return "Debe indicar la fecha real de recepción."; } }
        public static string Seguridad_GetListaPreciosRequiresLoggedEmpresa { get { return "Para consultar listas de precios debe ingresar en una empresa."; } }
        public static string Seguridad_OperationRequiresLoggedSucursal { get { return "Esta operación requiere haber ingresado en una sucursal."; } }
    }
}
