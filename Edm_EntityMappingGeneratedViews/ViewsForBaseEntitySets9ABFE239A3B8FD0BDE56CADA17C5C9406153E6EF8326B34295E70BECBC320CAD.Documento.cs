/*
 * Defines an Entity SQL view that reads the DocumentoSet entity set from store tables. One base
 * table holding the shared document columns is left-joined on the document id with five
 * per-subtype tables. Each row is then built as the base Documento type or as one subtype,
 * depending on which of those tables held a matching row. The single method puts the query text
 * together in one StringBuilder and returns it paired with the entity set name, so the view and
 * its set name travel together.
 */
namespace Edm_EntityMappingGeneratedViews
{
    using System.Data.EntityClient;
    using System.Data.Mapping;
    using System.Data.Metadata.Edm;
    using System.Text;
    
    /// <summary>
    /// Mapping code for EntitySets and AssociationSets.
    /// </summary>
    public sealed partial class ViewsForBaseEntitySets9ABFE239A3B8FD0BDE56CADA17C5C9406153E6EF8326B34295E70BECBC320CAD : EntityViewContainer
    {
        /// <summary>
        /// View for the EntitySetMapping MileLioModelStoreContainer.MileLioEntities.DocumentoSet.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView267()
        {
            // The capacity passed here is only an initial buffer size. If the appended text ever
            // grows past it, the StringBuilder enlarges itself, so editing the query never needs
            // this number changed for correctness.
            StringBuilder builder = new StringBuilder(21103);
            // Each joined subquery adds a constant True flag named _fromN. After a LEFT OUTER JOIN
            // with no match, that flag is null, and "(flag AND flag IS NOT NULL)" turns null into
            // false, so the CASE only ever tests true or false. The WHEN order matters: the first
            // test picks the base Documento when no subtype row matched, and after that the first
            // true flag wins, so Factura is checked before Remito, Pedido and Vale. ELSE builds
            // HojaRuta, and it is reached only when _from5 must be true. The Pedido subquery joins
            // on its ID_Pedido column renamed to the document id.
            builder.Append("\r\n    SELECT VALUE -- Constructing DocumentoSet\r\n        CASE\r\n" +
                "            WHEN (NOT(T7._from0) AND NOT(T7._from1) AND NOT(T7._from3) AND NOT(T7._from4) AND NOT(T7._from5)) " +
                "THEN [MileLioModel.Documento](" +
                "T7.Documento_IDDocumento, T7.Documento_FechaDocumento, T7.Documento_UltimaReimpresion, T7.Documento_IDTipoDocumento, " +
                "T7.Documento_IDEmpresa, T7.Documento_IDMoneda, T7.Documento_IDSucursal, T7.Documento_IDProximaHoja, " +
                "T7.Documento_IDImpuestoIVA, T7.Documento_IDPOS, T7.Documento_SerieInterna, T7.Documento_NumeroInterno, " +
                "T7.Documento_FechaImpresion, T7.Documento_UsrCreacion, T7.Documento_FechaCreacion, T7.Documento_UsrModificacion, " +
                "T7.Documento_FechaModificacion, T7.Documento_Dato1, T7.Documento_Dato2, T7.Documento_Dato3, T7.Documento_Dato4, " +
                "T7.Documento_Dato5, T7.Documento_Dato6, T7.Documento_RowVersion, T7.Documento_Borrado, T7.Documento_VersionApp, " +
                "T7.Documento_Renumerando)\r\n" +
                "            WHEN T7._from0 THEN [MileLioModel.Factura](" +
                "T7.Documento_IDDocumento, T7.Documento_FechaDocumento, T7.Documento_UltimaReimpresion, T7.Documento_IDTipoDocumento, " +
                "T7.Documento_IDEmpresa, T7.Documento_IDMoneda, T7.Documento_IDSucursal, T7.Documento_IDProximaHoja, " +
                "T7.Documento_IDImpuestoIVA, T7.Documento_IDPOS, T7.Documento_SerieInterna, T7.Documento_NumeroInterno, " +
                "T7.Documento_FechaImpresion, T7.Documento_UsrCreacion, T7.Documento_FechaCreacion, T7.Documento_UsrModificacion, " +
                "T7.Documento_FechaModificacion, T7.Documento_Dato1, T7.Documento_Dato2, T7.Documento_Dato3, T7.Documento_Dato4, " +
                "T7.Documento_Dato5, T7.Documento_Dato6, T7.Documento_RowVersion, T7.Documento_Borrado, T7.Documento_VersionApp, " +
                "T7.Documento_Renumerando, " +
                "T7.Factura_Monto, T7.Factura_TotalImpuestos, T7.Factura_TotalDescuentos, T7.Factura_Redondeo, T7.Factura_Descuento, " +
                "T7.Factura_Extornada, T7.Factura_IngresoManual, T7.Factura_NumRegImpositivo, T7.Factura_EmpresaCliente, " +
                "T7.Factura_Mensaje, T7.Factura_Observaciones, T7.Factura_Suspendida, T7.Factura_CometariosPendiente, " +
                "T7.Factura_TeimpoOperativo, T7.Factura_tTipo, T7.Factura_FechaVencimiento, T7.Factura_IDCajero, T7.Factura_IDVendedor, " +
                "T7.Factura_IDEnvioVenta, T7.Factura_IDCliente, T7.Factura_IDPedido, T7.Factura_IDListaPrecio, " +
                "T7.Factura_IDFidelizacionCliente, T7.Factura_TotalFinalIVAIncl, T7.Factura_TotalDescuentosSinIVA, T7.Factura_Recargo, " +
                "T7.Factura_IDFacturaAnulacion, T7.Factura_ValorCotizacion, T7.Factura_IDArqueoApertura, T7.Factura_IDValeAutoGenerado, " +
                "T7.Factura_IDValeVendido, T7.Factura_TotalNeto, T7.Factura_Direccion, T7.Factura_SerieFacturaAnulacion, " +
                "T7.Factura_NumeroFacturaAnulacion, T7.Factura_DescuentoTotalUsuarioSinIVA, T7.Factura_DescuentoTotalPromoFinancierasIVAInc, " +
                "T7.Factura_DescuentoTotalPromoReglasSinIVA, T7.Factura_DescuentoTotalPromoReglasIVAInc, T7.Factura_DescuentoPromoReglas, " +
                "T7.Factura_DescuentoTotalPorcentaje, T7.Factura_FactorPuntosGeneradosPromociones, T7.Factura_ComisionVendedor, " +
                "T7.Factura_ComisionVendedorColor, T7.Factura_IDUsuarioDtoAuditado, T7.Factura_IDSucursalFactura, " +
                "T7.Factura_ActiveForReplication, T7.Factura_CodigoDescuento)\r\n" +
                "            WHEN T7._from1 THEN [MileLioModel.Remito](" +
                "T7.Documento_IDDocumento, T7.Documento_FechaDocumento, T7.Documento_UltimaReimpresion, T7.Documento_IDTipoDocumento, " +
                "T7.Documento_IDEmpresa, T7.Documento_IDMoneda, T7.Documento_IDSucursal, T7.Documento_IDProximaHoja, " +
                "T7.Documento_IDImpuestoIVA, T7.Documento_IDPOS, T7.Documento_SerieInterna, T7.Documento_NumeroInterno, " +
                "T7.Documento_FechaImpresion, T7.Documento_UsrCreacion, T7.Documento_FechaCreacion, T7.Documento_UsrModificacion, " +
                "T7.Documento_FechaModificacion, T7.Documento_Dato1, T7.Documento_Dato2, T7.Documento_Dato3, T7.Documento_Dato4, " +
                "T7.Documento_Dato5, T7.Documento_Dato6, T7.Documento_RowVersion, T7.Documento_Borrado, T7.Documento_VersionApp, " +
                "T7.Documento_Renumerando, " +
                "T7.Remito_tEstado, T7.Remito_Descripcion, T7.Remito_ImporteAgencia, T7.Remito_ImporteFlete, T7.Remito_IDTransporte, " +
                "T7.Remito_IDPedido, T7.Remito_IDDepositoOrigen, T7.Remito_IDDepositoDestino, T7.Remito_IDCliente, " +
                "T7.Remito_IDUsuarioConfirmacion, T7.Remito_IDProveedor, T7.Remito_HuboDiferenciasSKU, T7.Remito_HuboDiferenciasUF, " +
                "T7.Remito_IDUsuarioSalida, T7.Remito_CostosAdicionales, T7.Remito_DescCostosAdicionales, T7.Remito_RequiereSeguro, " +
                "T7.Remito_Revisadoauditoria, T7.Remito_OrdenEntregaTransporte, T7.Remito_IDFactura, T7.Remito_FechaEnviar, " +
                "T7.Remito_FechaConfirmado, T7.Remito_MailNotificaciones, T7.Remito_FechaEstimadaArribo, T7.Remito_CreadoEnDestino, " +
                "T7.Remito_IDDireccionDestino, T7.Remito_IDArqueoApertura, T7.Remito_FechaRecibido, T7.Remito_FechaEntregado, " +
                "T7.Remito_IDUsuarioRecepcion)\r\n" +
                "            WHEN T7._from3 THEN [MileLioModel.Pedido](" +
                "T7.Documento_IDDocumento, T7.Documento_FechaDocumento, T7.Documento_UltimaReimpresion, T7.Documento_IDTipoDocumento, " +
                "T7.Documento_IDEmpresa, T7.Documento_IDMoneda, T7.Documento_IDSucursal, T7.Documento_IDProximaHoja, " +
                "T7.Documento_IDImpuestoIVA, T7.Documento_IDPOS, T7.Documento_SerieInterna, T7.Documento_NumeroInterno, " +
                "T7.Documento_FechaImpresion, T7.Documento_UsrCreacion, T7.Documento_FechaCreacion, T7.Documento_UsrModificacion, " +
                "T7.Documento_FechaModificacion, T7.Documento_Dato1, T7.Documento_Dato2, T7.Documento_Dato3, T7.Documento_Dato4, " +
                "T7.Documento_Dato5, T7.Documento_Dato6, T7.Documento_RowVersion, T7.Documento_Borrado, T7.Documento_VersionApp, " +
                "T7.Documento_Renumerando, " +
                "T7.Pedido_Descripcion, T7.Pedido_tEstado, T7.Pedido_FechaPedido, T7.Pedido_IDSucursalOrigen, " +
                "T7.Pedido_IDSucursalDestino, T7.Pedido_Fechalimite, T7.Pedido_tPrioridad, T7.Pedido_IDCliente, " +
                "T7.Pedido_IDVendedorMayorista, T7.Pedido_IDDireccion, T7.Pedido_IDProveedor, T7.Pedido_MailNotificaciones, " +
                "T7.Pedido_CreadoEnDestino)\r\n" +
                "            WHEN T7._from4 THEN [MileLioModel.Vale](" +
                "T7.Documento_IDDocumento, T7.Documento_FechaDocumento, T7.Documento_UltimaReimpresion, T7.Documento_IDTipoDocumento, " +
                "T7.Documento_IDEmpresa, T7.Documento_IDMoneda, T7.Documento_IDSucursal, T7.Documento_IDProximaHoja, " +
                "T7.Documento_IDImpuestoIVA, T7.Documento_IDPOS, T7.Documento_SerieInterna, T7.Documento_NumeroInterno, " +
                "T7.Documento_FechaImpresion, T7.Documento_UsrCreacion, T7.Documento_FechaCreacion, T7.Documento_UsrModificacion, " +
                "T7.Documento_FechaModificacion, T7.Documento_Dato1, T7.Documento_Dato2, T7.Documento_Dato3, T7.Documento_Dato4, " +
                "T7.Documento_Dato5, T7.Documento_Dato6, T7.Documento_RowVersion, T7.Documento_Borrado, T7.Documento_VersionApp, " +
                "T7.Documento_Renumerando, " +
                "T7.Vale_MontoIVAInc, T7.Vale_Vencimiento, T7.Vale_FechaUso, T7.Vale_IDCliente, T7.Vale_IDUsuarioCancelacion, " +
                "T7.Vale_FechaCancelacion, T7.Vale_ComentariosCancelacion, T7.Vale_Comentarios, T7.Vale_MontoSinIVA, " +
                "T7.Vale_IDFacturaMedioPagoUso)\r\n" +
                "            ELSE [MileLioModel.HojaRuta](" +
                "T7.Documento_IDDocumento, T7.Documento_FechaDocumento, T7.Documento_UltimaReimpresion, T7.Documento_IDTipoDocumento, " +
                "T7.Documento_IDEmpresa, T7.Documento_IDMoneda, T7.Documento_IDSucursal, T7.Documento_IDProximaHoja, " +
                "T7.Documento_IDImpuestoIVA, T7.Documento_IDPOS, T7.Documento_SerieInterna, T7.Documento_NumeroInterno, " +
                "T7.Documento_FechaImpresion, T7.Documento_UsrCreacion, T7.Documento_FechaCreacion, T7.Documento_UsrModificacion, " +
                "T7.Documento_FechaModificacion, T7.Documento_Dato1, T7.Documento_Dato2, T7.Documento_Dato3, T7.Documento_Dato4, " +
                "T7.Documento_Dato5, T7.Documento_Dato6, T7.Documento_RowVersion, T7.Documento_Borrado, T7.Documento_VersionApp, " +
                "T7.Documento_Renumerando, " +
                "T7.HojaRuta_Monto, T7.HojaRuta_Unidades, T7.HojaRuta_Observaciones, T7.HojaRuta_CantCajas, " +
                "T7.HojaRuta_IDTransporte)\r\n" +
                "        END\r\n" +
                "    FROM (\r\n" +
                "        SELECT " +
                "T1.Documento_IDDocumento, T1.Documento_FechaDocumento, T1.Documento_UltimaReimpresion, T1.Documento_IDTipoDocumento, " +
                "T1.Documento_IDEmpresa, T1.Documento_IDMoneda, T1.Documento_IDSucursal, T1.Documento_IDProximaHoja, " +
                "T1.Documento_IDImpuestoIVA, T1.Documento_IDPOS, T1.Documento_SerieInterna, T1.Documento_NumeroInterno, " +
                "T1.Documento_FechaImpresion, T1.Documento_UsrCreacion, T1.Documento_FechaCreacion, T1.Documento_UsrModificacion, " +
                "T1.Documento_FechaModificacion, T1.Documento_Dato1, T1.Documento_Dato2, T1.Documento_Dato3, T1.Documento_Dato4, " +
                "T1.Documento_Dato5, T1.Documento_Dato6, T1.Documento_RowVersion, T1.Documento_Borrado, T1.Documento_VersionApp, " +
                "T1.Documento_Renumerando, " +
                "T6.Factura_Monto, T6.Factura_TotalImpuestos, T6.Factura_TotalDescuentos, T6.Factura_Redondeo, T6.Factura_Descuento, " +
                "T6.Factura_Extornada, T6.Factura_IngresoManual, T6.Factura_NumRegImpositivo, T6.Factura_EmpresaCliente, " +
                "T6.Factura_Mensaje, T6.Factura_Observaciones, T6.Factura_Suspendida, T6.Factura_CometariosPendiente, " +
                "T6.Factura_TeimpoOperativo, T6.Factura_tTipo, T6.Factura_FechaVencimiento, T6.Factura_IDCajero, T6.Factura_IDVendedor, " +
                "T6.Factura_IDEnvioVenta, T6.Factura_IDCliente, T6.Factura_IDPedido, T6.Factura_IDListaPrecio, " +
                "T6.Factura_IDFidelizacionCliente, T6.Factura_TotalFinalIVAIncl, T6.Factura_TotalDescuentosSinIVA, T6.Factura_Recargo, " +
                "T6.Factura_IDFacturaAnulacion, T6.Factura_ValorCotizacion, T6.Factura_IDArqueoApertura, T6.Factura_IDValeAutoGenerado, " +
                "T6.Factura_IDValeVendido, T6.Factura_TotalNeto, T6.Factura_Direccion, T6.Factura_SerieFacturaAnulacion, " +
                "T6.Factura_NumeroFacturaAnulacion, T6.Factura_DescuentoTotalUsuarioSinIVA, T6.Factura_DescuentoTotalPromoFinancierasIVAInc, " +
                "T6.Factura_DescuentoTotalPromoReglasSinIVA, T6.Factura_DescuentoTotalPromoReglasIVAInc, T6.Factura_DescuentoPromoReglas, " +
                "T6.Factura_DescuentoTotalPorcentaje, T6.Factura_FactorPuntosGeneradosPromociones, T6.Factura_ComisionVendedor, " +
                "T6.Factura_ComisionVendedorColor, T6.Factura_IDUsuarioDtoAuditado, T6.Factura_IDSucursalFactura, " +
                "T6.Factura_ActiveForReplication, T6.Factura_CodigoDescuento, " +
                "T2.Remito_tEstado, T2.Remito_Descripcion, T2.Remito_ImporteAgencia, T2.Remito_ImporteFlete, T2.Remito_IDTransporte, " +
                "T2.Remito_IDPedido, T2.Remito_IDDepositoOrigen, T2.Remito_IDDepositoDestino, T2.Remito_IDCliente, " +
                "T2.Remito_IDUsuarioConfirmacion, T2.Remito_IDProveedor, T2.Remito_HuboDiferenciasSKU, T2.Remito_HuboDiferenciasUF, " +
                "T2.Remito_IDUsuarioSalida, T2.Remito_CostosAdicionales, T2.Remito_DescCostosAdicionales, T2.Remito_RequiereSeguro, " +
                "T2.Remito_Revisadoauditoria, T2.Remito_OrdenEntregaTransporte, T2.Remito_IDFactura, T2.Remito_FechaEnviar, " +
                "T2.Remito_FechaConfirmado, T2.Remito_MailNotificaciones, T2.Remito_FechaEstimadaArribo, T2.Remito_CreadoEnDestino, " +
                "T2.Remito_IDDireccionDestino, T2.Remito_IDArqueoApertura, T2.Remito_FechaRecibido, T2.Remito_FechaEntregado, " +
                "T2.Remito_IDUsuarioRecepcion, " +
                "T5.Pedido_Descripcion, T5.Pedido_tEstado, T5.Pedido_FechaPedido, T5.Pedido_IDSucursalOrigen, " +
                "T5.Pedido_IDSucursalDestino, T5.Pedido_Fechalimite, T5.Pedido_tPrioridad, T5.Pedido_IDCliente, " +
                "T5.Pedido_IDVendedorMayorista, T5.Pedido_IDDireccion, T5.Pedido_IDProveedor, T5.Pedido_MailNotificaciones, " +
                "T5.Pedido_CreadoEnDestino, " +
                "T4.Vale_MontoIVAInc, T4.Vale_Vencimiento, T4.Vale_FechaUso, T4.Vale_IDCliente, T4.Vale_IDUsuarioCancelacion, " +
                "T4.Vale_FechaCancelacion, T4.Vale_ComentariosCancelacion, T4.Vale_Comentarios, T4.Vale_MontoSinIVA, " +
                "T4.Vale_IDFacturaMedioPagoUso, " +
                "T3.HojaRuta_Monto, T3.HojaRuta_Unidades, T3.HojaRuta_Observaciones, T3.HojaRuta_CantCajas, " +
                "T3.HojaRuta_IDTransporte, " +
                "(T6._from0 AND T6._from0 IS NOT NULL) AS _from0, (T2._from1 AND T2._from1 IS NOT NULL) AS _from1, T1._from2, " +
                "(T5._from3 AND T5._from3 IS NOT NULL) AS _from3, (T4._from4 AND T4._from4 IS NOT NULL) AS _from4, " +
                "(T3._from5 AND T3._from5 IS NOT NULL) AS _from5\r\n" +
                "        FROM  (\r\n" +
                "            SELECT \r\n" +
                "                T.ID_Documento AS Documento_IDDocumento, \r\n" +
                "                T.Fecha_Documento AS Documento_FechaDocumento, \r\n" +
                "                T.Ultima_Reimpresion AS Documento_UltimaReimpresion, \r\n" +
                "                T.ID_Tipo_Documento AS Documento_IDTipoDocumento, \r\n" +
                "                T.ID_Empresa AS Documento_IDEmpresa, \r\n" +
                "                T.ID_Moneda AS Documento_IDMoneda, \r\n" +
                "                T.ID_Sucursal_Emision AS Documento_IDSucursal, \r\n" +
                "                T.ID_Doc_Prox_Hoja AS Documento_IDProximaHoja, \r\n" +
                "                T.ID_ImpuestoIVA AS Documento_IDImpuestoIVA, \r\n" +
                "                T.ID_POS AS Documento_IDPOS, \r\n" +
                "                T.Serie_Interna AS Documento_SerieInterna, \r\n" +
                "                T.Numero_Interno AS Documento_NumeroInterno, \r\n" +
                "                T.Fecha_Impresion AS Documento_FechaImpresion, \r\n" +
                "                T.Usr_Creacion AS Documento_UsrCreacion, \r\n" +
                "                T.Fecha_Creacion AS Documento_FechaCreacion, \r\n" +
                "                T.Usr_Modificacion AS Documento_UsrModificacion, \r\n" +
                "                T.Fecha_Modificacion AS Documento_FechaModificacion, \r\n" +
                "                T.Dato1 AS Documento_Dato1, \r\n" +
                "                T.Dato2 AS Documento_Dato2, \r\n" +
                "                T.Dato3 AS Documento_Dato3, \r\n" +
                "                T.Dato4 AS Documento_Dato4, \r\n" +
                "                T.Dato5 AS Documento_Dato5, \r\n" +
                "                T.Dato6 AS Documento_Dato6, \r\n" +
                "                T.Row_Version AS Documento_RowVersion, \r\n" +
                "                T.Borrado AS Documento_Borrado, \r\n" +
                "                T.Version_App AS Documento_VersionApp, \r\n" +
                "                T.Renumerando AS Documento_Renumerando, \r\n" +
                "                True AS _from2\r\n" +
                "            FROM MileLioModelStoreContainer.Documento AS T) AS T1\r\n" +
                "            LEFT OUTER JOIN (\r\n" +
                "            SELECT \r\n" +
                "                T.ID_Documento AS Documento_IDDocumento, \r\n" +
                "                T.Estado AS Remito_tEstado, \r\n" +
                "                T.Descripcion AS Remito_Descripcion, \r\n" +
                "                T.Importe_Agencia AS Remito_ImporteAgencia, \r\n" +
                "                T.Importe_Flete AS Remito_ImporteFlete, \r\n" +
                "                T.ID_Transporte AS Remito_IDTransporte, \r\n" +
                "                T.ID_Pedido AS Remito_IDPedido, \r\n" +
                "                T.ID_Deposito_Origen AS Remito_IDDepositoOrigen, \r\n" +
                "                T.ID_Deposito_Destino AS Remito_IDDepositoDestino, \r\n" +
                "                T.ID_Cliente AS Remito_IDCliente, \r\n" +
                "                T.ID_Usuario_Confirmacion AS Remito_IDUsuarioConfirmacion, \r\n" +
                "                T.ID_Proveedor AS Remito_IDProveedor, \r\n" +
                "                T.Hubo_Diferencias_SKU AS Remito_HuboDiferenciasSKU, \r\n" +
                "                T.Hubo_Diferencias_UF AS Remito_HuboDiferenciasUF, \r\n" +
                "                T.ID_Usuario_Salida AS Remito_IDUsuarioSalida, \r\n" +
                "                T.Costos_Adicionales AS Remito_CostosAdicionales, \r\n" +
                "                T.Desc_Costos_Adicionales AS Remito_DescCostosAdicionales, \r\n" +
                "                T.Requiere_Seguro AS Remito_RequiereSeguro, \r\n" +
                "                T.Revisado_auditoria AS Remito_Revisadoauditoria, \r\n" +
                "                T.Orden_Entrega_Transporte AS Remito_OrdenEntregaTransporte, \r\n" +
                "                T.ID_Factura AS Remito_IDFactura, \r\n" +
                "                T.Fecha_Enviar AS Remito_FechaEnviar, \r\n" +
                "                T.Fecha_Confirmado AS Remito_FechaConfirmado, \r\n" +
                "                T.Mail_Notificaciones AS Remito_MailNotificaciones, \r\n" +
                "                T.Fecha_Estimada_Arribo AS Remito_FechaEstimadaArribo, \r\n" +
                "                T.Creado_En_Destino AS Remito_CreadoEnDestino, \r\n" +
                "                T.ID_Direccion_Destino AS Remito_IDDireccionDestino, \r\n" +
                "                T.ID_ARQUEO_APERTURA AS Remito_IDArqueoApertura, \r\n" +
                "                T.FECHA_RECIBIDO AS Remito_FechaRecibido, \r\n" +
                "                T.FECHA_ENTREGADO AS Remito_FechaEntregado, \r\n" +
                "                T.ID_Usuario_Recepcion AS Remito_IDUsuarioRecepcion, \r\n" +
                "                True AS _from1\r\n" +
                "            FROM MileLioModelStoreContainer.Remito AS T) AS T2\r\n" +
                "            ON T1.Documento_IDDocumento = T2.Documento_IDDocumento\r\n" +
                "            LEFT OUTER JOIN (\r\n" +
                "            SELECT \r\n" +
                "                T.ID_Documento AS Documento_IDDocumento, \r\n" +
                "                T.Monto AS HojaRuta_Monto, \r\n" +
                "                T.Unidades AS HojaRuta_Unidades, \r\n" +
                "                T.Observaciones AS HojaRuta_Observaciones, \r\n" +
                "                T.Cant_Cajas AS HojaRuta_CantCajas, \r\n" +
                "                T.ID_Transporte AS HojaRuta_IDTransporte, \r\n" +
                "                True AS _from5\r\n" +
                "            FROM MileLioModelStoreContainer.Hoja_Ruta AS T) AS T3\r\n" +
                "            ON T1.Documento_IDDocumento = T3.Documento_IDDocumento\r\n" +
                "            LEFT OUTER JOIN (\r\n" +
                "            SELECT \r\n" +
                "                T.ID_Documento AS Documento_IDDocumento, \r\n" +
                "                T.Monto AS Vale_MontoIVAInc, \r\n" +
                "                T.Vencimiento AS Vale_Vencimiento, \r\n" +
                "                T.Fecha_Uso AS Vale_FechaUso, \r\n" +
                "                T.ID_Cliente AS Vale_IDCliente, \r\n" +
                "                T.ID_Usuario_Cancelacion AS Vale_IDUsuarioCancelacion, \r\n" +
                "                T.Fecha_Cancelacion AS Vale_FechaCancelacion, \r\n" +
                "                T.Comentarios_Cancelacion AS Vale_ComentariosCancelacion, \r\n" +
                "                T.Comentarios AS Vale_Comentarios, \r\n" +
                "                T.Monto_Sin_IVA AS Vale_MontoSinIVA, \r\n" +
                "                T.ID_Factura_Medio_Pago_Uso AS Vale_IDFacturaMedioPagoUso, \r\n" +
                "                True AS _from4\r\n" +
                "            FROM MileLioModelStoreContainer.Vale AS T) AS T4\r\n" +
                "            ON T1.Documento_IDDocumento = T4.Documento_IDDocumento\r\n" +
                "            LEFT OUTER JOIN (\r\n" +
                "            SELECT \r\n" +
                "                T.ID_Pedido AS Documento_IDDocumento, \r\n" +
                "                T.Descripcion AS Pedido_Descripcion, \r\n" +
                "                T.Estado AS Pedido_tEstado, \r\n" +
                "                T.Fecha_Pedido AS Pedido_FechaPedido, \r\n" +
                "                T.ID_Sucursal_Origen AS Pedido_IDSucursalOrigen, \r\n" +
                "                T.ID_Sucursal_Destino AS Pedido_IDSucursalDestino, \r\n" +
                "                T.Fecha_limite AS Pedido_Fechalimite, \r\n" +
                "                T.Prioridad AS Pedido_tPrioridad, \r\n" +
                "                T.ID_Cliente AS Pedido_IDCliente, \r\n" +
                "                T.ID_Vendedor AS Pedido_IDVendedorMayorista, \r\n" +
                "                T.ID_Direccion_Envio AS Pedido_IDDireccion, \r\n" +
                "                T.ID_Proveedor AS Pedido_IDProveedor, \r\n" +
                "                T.Mail_Notificaciones AS Pedido_MailNotificaciones, \r\n" +
                "                T.Creado_En_Destino AS Pedido_CreadoEnDestino, \r\n" +
                "                True AS _from3\r\n" +
                "            FROM MileLioModelStoreContainer.Pedido AS T) AS T5\r\n" +
                "            ON T1.Documento_IDDocumento = T5.Documento_IDDocumento\r\n" +
                "            LEFT OUTER JOIN (\r\n" +
                "            SELECT \r\n" +
                "                T.ID_Documento AS Documento_IDDocumento, \r\n" +
                "                T.Monto AS Factura_Monto, \r\n" +
                "                T.Total_Impuestos AS Factura_TotalImpuestos, \r\n" +
                "                T.Total_Descuentos AS Factura_TotalDescuentos, \r\n" +
                "                T.Redondeo AS Factura_Redondeo, \r\n" +
                "                T.Descuento AS Factura_Descuento, \r\n" +
                "                T.Extornada AS Factura_Extornada, \r\n" +
                "                T.Ingreso_Manual AS Factura_IngresoManual, \r\n" +
                "                T.Num_Reg_Impositivo AS Factura_NumRegImpositivo, \r\n" +
                "                T.Empresa_Cliente AS Factura_EmpresaCliente, \r\n" +
                "                T.Mensaje AS Factura_Mensaje, \r\n" +
                "                T.Observaciones AS Factura_Observaciones, \r\n" +
                "                T.Suspendida AS Factura_Suspendida, \r\n" +
                "                T.Cometarios_Pendiente AS Factura_CometariosPendiente, \r\n" +
                "                T.Teimpo_Operativo AS Factura_TeimpoOperativo, \r\n" +
                "                T.Tipo AS Factura_tTipo, \r\n" +
                "                T.Fecha_Vencimiento AS Factura_FechaVencimiento, \r\n" +
                "                T.ID_Usuario_Cajero AS Factura_IDCajero, \r\n" +
                "                T.ID_Usuario_Vendedor AS Factura_IDVendedor, \r\n" +
                "                T.ID_Envio_Venta AS Factura_IDEnvioVenta, \r\n" +
                "                T.ID_Cliente AS Factura_IDCliente, \r\n" +
                "                T.ID_Pedido AS Factura_IDPedido, \r\n" +
                "                T.ID_Lista_Precio AS Factura_IDListaPrecio, \r\n" +
                "                T.ID_Fidelizacion_Cliente AS Factura_IDFidelizacionCliente, \r\n" +
                "                T.Total_Final_Iva_Incl AS Factura_TotalFinalIVAIncl, \r\n" +
                "                T.Total_Descuentos_Sin_Iva AS Factura_TotalDescuentosSinIVA, \r\n" +
                "                T.Recargo AS Factura_Recargo, \r\n" +
                "                T.ID_Factura_Anulacion AS Factura_IDFacturaAnulacion, \r\n" +
                "                T.Valor_Cotizacion AS Factura_ValorCotizacion, \r\n" +
                "                T.ID_ARQUEO_APERTURA AS Factura_IDArqueoApertura, \r\n" +
                "                T.ID_Vale_AutoGen AS Factura_IDValeAutoGenerado, \r\n" +
                "                T.ID_Vale AS Factura_IDValeVendido, \r\n" +
                "                T.Total_Neto_Sin_IVA AS Factura_TotalNeto, \r\n" +
                "                T.Direccion AS Factura_Direccion, \r\n" +
                "                T.Serie_Factura_Anulacion AS Factura_SerieFacturaAnulacion, \r\n" +
                "                T.Numero_Factura_Anulacion AS Factura_NumeroFacturaAnulacion, \r\n" +
                "                T.Total_Dto_Usuario_SIN_IVA AS Factura_DescuentoTotalUsuarioSinIVA, \r\n" +
                "                T.Total_Dto_Promo_Financieras_IVA_INC AS Factura_DescuentoTotalPromoFinancierasIVAInc, \r\n" +
                "                T.Total_Dto_Promo_Reglas_SIN_IVA AS Factura_DescuentoTotalPromoReglasSinIVA, \r\n" +
                "                T.Total_Dto_Promo_Reglas_IVA_inc AS Factura_DescuentoTotalPromoReglasIVAInc, \r\n" +
                "                T.Dto_Promo_Reglas AS Factura_DescuentoPromoReglas, \r\n" +
                "                T.Ptaje_Dto_Total AS Factura_DescuentoTotalPorcentaje, \r\n" +
                "                T.Factor_Puntos_Generados AS Factura_FactorPuntosGeneradosPromociones, \r\n" +
                "                T.Comision_Vendedor AS Factura_ComisionVendedor, \r\n" +
                "                T.Comision_Vendedor_Color AS Factura_ComisionVendedorColor, \r\n" +
                "                T.ID_Usr_Dto_Auditado AS Factura_IDUsuarioDtoAuditado, \r\n" +
                "                T.ID_Sucursal_Factura AS Factura_IDSucursalFactura, \r\n" +
                "                T.ACTIVE_FOR_REPLICATION AS Factura_ActiveForReplication, \r\n" +
                "                T.Codigo_Descuento AS Factura_CodigoDescuento, \r\n" +
                "                True AS _from0\r\n" +
                "            FROM MileLioModelStoreContainer.Factura AS T) AS T6\r\n" +
                "            ON T1.Documento_IDDocumento = T6.Documento_IDDocumento\r\n" +
                "    ) AS T7");
            // Worked example: for a Documento row with id 5 that has a matching Factura row and no
            // other matches, T6 gives _from0 True and every other flag becomes false. The first
            // WHEN fails because NOT(_from0) is false, so the second WHEN builds a Factura from
            // the 27 shared columns followed by the Factura columns. For a row with no subtype
            // match, all five tested flags are false and a plain Documento is built, with the
            // subtype columns left null and unused. The key in the returned pair must spell the
            // entity set as "MileLioEntities.DocumentoSet", the name this view is stored under.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.DocumentoSet", builder.ToString());
        }
    }
}
