namespace MileLio.Commons.Utils
{
    // Valores codificados que las entidades guardan como números (propiedades tXxx) y que las
    // pantallas y reportes usan por nombre. Sólo los valores que el código nombra.

    public enum TipoArqueo : byte
    {
        Apertura = 0,
        AperturaCaja = 0,
        Cierre = 1,
        Closed = 1,
        AperturaCajaCiega = 2,
        CierreRangoDeFacturas = 3
    }

    public enum EstadoAuditoria
    {
        NoAuditado,
        OK,
        ConError,
        Cancelado,
        ErrorNotificado,
        CorregidoNotificado,
        Sincronizado
    }

    public enum TipoValorArqueo
    {
        MedioPago
    }

    public enum Signo
    {
        Positivo
    }

    public enum TipoRedondeo
    {
    }

    public enum TipoListaPrecios
    {
    }

    public enum TipoPreciosLista
    {
        NoListaPrecios,
        Fijos,
        Variables,
        Combinados
    }

    public enum TipoDoc
    {
        Factura,
        Remito,
        RemitoInterno,
        Pedido,
        Vale
    }

    public enum TipoNotificacion
    {
        Mensaje
    }

    public enum EstadoNotificacion
    {
        Nueva,
        Tomada,
        Cerrada,
        Reabierta
    }

    public enum EntidadNotificacion
    {
        ArqueoCaja
    }

    public enum TipoAccionNotificacion
    {
        Tomar,
        Cerrar,
        Reabrir,
        CambioUsuarioAsignado
    }

    public enum TipoOrden
    {
    }

    public enum EstadoPedido
    {
        Nuevo,
        Confirmado,
        Procesado,
        Cancelado
    }

    /// <summary>
    /// Estados de Pedido.tEstado como los nombra la validación de pedidos: uno aceptado (AceptarPedido) queda procesado, listo para servir.
    /// </summary>
    public enum EstadosValidacionPedido
    {
        Aceptado = (int)EstadoPedido.Procesado
    }

    /// <summary>
    /// Estados de documento (Remito.tEstado) por su nombre genérico: uno nuevo es uno pendiente de envío.
    /// </summary>
    public enum EstadosDocumento
    {
        Nuevo = (int)EstadoRemito.Pendiente
    }

    /// <summary>
    /// Tipo de las estructuras de unidad de gestión (EstructuraUnidadGestion.TipoUnidad).
    /// </summary>
    public enum TiposUnidadGestion
    {
        CategoriaFacturacion
    }

    /// <summary>
    /// Producto.tTemporalidad: si el producto se vende siempre o sólo en su temporada. El editor de
    /// reglas lista sus valores en la ayuda de Linea...Producto.Temporalidad.
    /// </summary>
    public enum TemporalidadProducto
    {
        Permanente,
        DeTemporada
    }

    public enum TipoPromocionComision
    {
        Promocion,
        Comision
    }

    public enum EstadoRemito
    {
        Pendiente,
        Enviado,
        Confirmado,
        Desconfirmado,
        Entregado
    }

    public enum TipoFactura
    {
    }

    /// <summary>El tipo de un medio de pago (TipoMedioPago.tMedioPago), con los valores de TipoMedioPago.TIPO_MEDIO_PAGO.</summary>
    public enum TipoMPago
    {
        TarjetaCredito = 1,
        Cheque = 2,
        Vale = 3,
        TarjetaClienteFiel = 4,
        Financiera = 5,
        ValeCredito,
        Comprobante
    }

    public enum ModoImpresion
    {
        Disabled,
        Impresora,
        LocalWindows,
        Fiscal
    }

    public enum TipoRegistroControl
    {
        Registrado,
        Anulado,
        DocumentoFormulario = Registrado,
        AnulacionFormulario = Anulado
    }

    public enum TipoParametroConsultaSQL
    {
        STRING,
        INT,
        LONG,
        DECIMAL,
        BOOL,
        DATE,
        DATE_TIME,
        ENTITY_SELECTOR
    }

    /// <summary>
    /// Códigos de los parámetros de configuración (Parametro.Codigo).
    /// </summary>
    public static class ParametrosCodes
    {
        public const string EXEC_PROG_AFTER_CIERRE_CAJA = "EXEC_PROG_AFTER_CIERRE_CAJA";
        public const string EXEC_PROG_AFTER_CIERRE_CAJA_PARAMS = "EXEC_PROG_AFTER_CIERRE_CAJA_PARAMS";
        public const string EXEC_PROG_AFTER_FACTURA = "EXEC_PROG_AFTER_FACTURA";
        public const string EXEC_PROG_AFTER_FACTURA_PARAMS = "EXEC_PROG_AFTER_FACTURA_PARAMS";
        public const string REDONDEO_WHEN_ZERO = "REDONDEO_WHEN_ZERO";
        public const string SKUFILTER_CALIDADES = "SKUFILTER_CALIDADES";
        public const string SKUFILTER_UNIDADES_GESTION = "SKUFILTER_UNIDADES_GESTION";
        public const string TXT_LIN_FACTURA = "TXT_LIN_FACTURA";
    }

    /// <summary>
    /// Códigos de los valores de lista de los parámetros (ParametroValor.Codigo).
    /// </summary>
    public static class ParametrosValues
    {
        public const string EXEC_PROG_AFTER_FACTURA_NONE = "NONE";
        public const string EXEC_PROG_AFTER_CIERRE_NONE = "NONE";
    }

    public enum ModoTipoDocumento
    {
        Remito,
        TipoDocImpresion
    }

    public enum CondicionIVA
    {
    }

    /// <summary>Qué da cada tramo del código de barras interno que se genera (ConfiguracionCodBarrasItem).</summary>
    public enum TipoItemCodigo
    {
        CodigoProducto,
        CodigoTalle,
        CodigoCalidad,
        CodigoCategoria,
        CodigoTemporada
    }

    /// <summary>Dónde se completa con el carácter de relleno un tramo más corto que sus dígitos.</summary>
    public enum ConfigCodBarraTipoRelleno
    {
        Izquierda,
        Derecha,
        DerechaDelCodigo
    }
}
