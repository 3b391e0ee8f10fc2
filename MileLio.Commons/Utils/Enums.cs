namespace MileLio.Commons.Utils
{
    // Valores codificados que las entidades guardan como números (propiedades tXxx) y que las
    // pantallas y reportes usan por nombre. Sólo los valores que el código nombra.

    public enum TipoArqueo : byte
    {
        Apertura,
        AperturaCaja,
        Cierre,
        CierreRangoDeFacturas,
        Closed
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
    }

    public enum EstadoNotificacion
    {
    }

    public enum EntidadNotificacion
    {
    }

    public enum TipoAccionNotificacion
    {
    }

    public enum TipoOrden
    {
    }

    public enum EstadoPedido
    {
        Nuevo,
        Procesado
    }

    public enum TipoPromocionComision
    {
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

    public enum TipoMPago
    {
        Cheque,
        TarjetaCredito,
        TarjetaClienteFiel,
        Financiera,
        Vale,
        ValeCredito
    }

    public enum CondicionIVA
    {
    }
}
