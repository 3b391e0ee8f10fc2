/*
 * Supplies ready-made Entity SQL views for seven entity sets, so the Entity Framework runtime that
 * calls this EntityViewContainer subclass can read each set's rows from its store table. Each
 * private GetView method returns a pair: the entity set name, qualified by its container, as the
 * key, and as the value a query that turns one store row into one entity of the model type. Every
 * query has the same two layers. An inner SELECT reads the table as T and renames each column to a
 * prefixed alias. An outer SELECT VALUE passes those aliases, in order, to the entity type
 * constructor. The methods share no state, and their results don't depend on the order in which
 * they are called.
 */
namespace Edm_EntityMappingGeneratedViews
{
    using System;
    using System.Data.Metadata.Edm;
    using System.Data.Mapping;
    using System.Collections.Generic;
    
    /// <summary>
    /// Represents the view generation cache for the EntityContainer MileLioEntities.
    /// </summary>
    /// <remarks>
    /// This class is used internally by the Entity Framework Runtime to improve query performance.
    /// </remarks>
    public sealed partial class ViewsForBaseEntitySets9ABFE239A3B8FD0BDE56CADA17C5C9406153E6EF8326B34295E70BECBC320CAD : EntityViewContainer
    {
        /// <summary>
        /// Returns the view for the given extent.
        /// </summary>
        /// <returns> The extent name and its Entity SQL view. </returns>
        private KeyValuePair<string, string> GetView279()
        {
            // The initial capacity only sizes the buffer before the appends. If the text grows
            // past it, StringBuilder enlarges itself, so a value that is too small or too large
            // changes only allocation, never the returned query.
            System.Text.StringBuilder builder = new System.Text.StringBuilder(3039);
            // The text after "--" is an Entity SQL comment, and the "\r\n" right after the set
            // name ends it. If that line break were removed, the constructor call on the following
            // text would become part of the comment and the query would lose its projection. The
            // bracketed type constructor takes its arguments by position, so their order must
            // follow the property order of the entity type.
            builder.Append("\r\n    SELECT VALUE -- Constructing FacturaLineaSet\r\n        [MileLioModel.Factura");
            // Chunks are cut at fixed points, not at word boundaries, so appends join halves of
            // names. For example, "...Factura" followed by "Linea](T1..." yields
            // "FacturaLinea](T1...". When editing, keep each cut exact and never add spaces or
            // line breaks at a chunk edge, or an identifier splits into two tokens.
            builder.Append("Linea](T1.FacturaLinea_IDFacturaLinea, T1.FacturaLinea_IDFacura, T1.FacturaL");
            builder.Append("inea_IDFacturaOrigenVenta, T1.FacturaLinea_IDSKUEmpresa, T1.FacturaLinea_Cant");
            builder.Append("idad, T1.FacturaLinea_Descuento, T1.FacturaLinea_PrecioUnitario, T1.FacturaLi");
            builder.Append("nea_Impuesto, T1.FacturaLinea_Comentario, T1.FacturaLinea_TextoLinea, T1.Factu");
            builder.Append("raLinea_TotalLinea, T1.FacturaLinea_IDUnidadVenta, T1.FacturaLinea_PrecioManu");
            builder.Append("al, T1.FacturaLinea_UsrCreacion, T1.FacturaLinea_FechaCreacion, T1.FacturaLine");
            builder.Append("a_UsrModificacion, T1.FacturaLinea_FechaModificacion, T1.FacturaLinea_Dato1, ");
            builder.Append("T1.FacturaLinea_Dato2, T1.FacturaLinea_Dato3, T1.FacturaLinea_Dato4, T1.Factur");
            builder.Append("aLinea_Dato5, T1.FacturaLinea_Dato6, T1.FacturaLinea_RowVersion, T1.FacturaLine");
            builder.Append("a_EsSaldo, T1.FacturaLinea_CostoSKU, T1.FacturaLinea_PrecioUnitarioLista, T1.Fac");
            builder.Append("turaLinea_IDImpuestoIVA, T1.FacturaLinea_DescuentoPromoReglas, T1.FacturaLinea_");
            builder.Append("FactorPuntosGeneradosPromociones, T1.FacturaLinea_ProductoPropiedades, T1.Factu");
            // The closing parenthesis ends the constructor's argument list, and "FROM (" opens the
            // inner query that defines every T1 alias used above. An alias renamed only here, or
            // only in the argument list, would leave the outer reference unresolved.
            builder.Append("raLinea_StockActual)\r\n    FROM (\r\n        SELECT \r\n            T.ID_Factura_Linea AS FacturaLinea_IDFacturaLinea, \r\n  ");
            // The column ID_Facura and its alias FacturaLinea_IDFacura are spelled exactly as in
            // the store and the model, and must stay so to match them. ID_Factura_Vta_Org, by
            // contrast, is renamed to FacturaLinea_IDFacturaOrigenVenta, so the store column name
            // and the entity property name differ there.
            builder.Append("          T.ID_Facura AS FacturaLinea_IDFacura, \r\n            T.ID_Factura_Vta_Org ");
            builder.Append("AS FacturaLinea_IDFacturaOrigenVenta, \r\n            T.ID_SKU_Empresa AS Fact");
            // This single append holds the rest of the inner projection, the table reference and
            // the closing alias T1. Most columns map by dropping underscores, but some are
            // renamed: Dto_Promo_Reglas becomes DescuentoPromoReglas, and Factor_Puntos_Generados
            // becomes FactorPuntosGeneradosPromociones. Adding a column takes two matching edits:
            // a "T.Column AS FacturaLinea_Name" line here, and an argument at the right position
            // in the constructor list.
            builder.Append("uraLinea_IDSKUEmpresa, \r\n            T.Cantidad AS FacturaLinea_Cantidad, \r\n            T.Descuento AS FacturaLinea_Descuento, \r\n            T.Precio_Unitario AS FacturaLinea_PrecioUnitario, \r\n            T.Impuesto AS FacturaLinea_Impuesto, \r\n            T.Comentario AS FacturaLinea_Comentario, \r\n            T.Texto_Linea AS FacturaLinea_TextoLinea, \r\n            T.Total_Linea AS FacturaLinea_TotalLinea, \r\n            T.ID_Unidad_Venta AS FacturaLinea_IDUnidadVenta, \r\n            T.Precio_Manual AS FacturaLinea_PrecioManual, \r\n            T.Usr_Creacion AS FacturaLinea_UsrCreacion, \r\n            T.Fecha_Creacion AS FacturaLinea_FechaCreacion, \r\n            T.Usr_Modificacion AS FacturaLinea_UsrModificacion, \r\n            T.Fecha_Modificacion AS FacturaLinea_FechaModificacion, \r\n            T.Dato1 AS FacturaLinea_Dato1, \r\n            T.Dato2 AS FacturaLinea_Dato2, \r\n            T.Dato3 AS FacturaLinea_Dato3, \r\n            T.Dato4 AS FacturaLinea_Dato4, \r\n            T.Dato5 AS FacturaLinea_Dato5, \r\n            T.Dato6 AS FacturaLinea_Dato6, \r\n            T.Row_Version AS FacturaLinea_RowVersion, \r\n            T.Es_Saldo AS FacturaLinea_EsSaldo, \r\n            T.Costo_SKU AS FacturaLinea_CostoSKU, \r\n            T.Precio_Unitario_Lista AS FacturaLinea_PrecioUnitarioLista, \r\n            T.ID_IMPUESTO_IVA AS FacturaLinea_IDImpuestoIVA, \r\n            T.Dto_Promo_Reglas AS FacturaLinea_DescuentoPromoReglas, \r\n            T.Factor_Puntos_Generados AS FacturaLinea_FactorPuntosGeneradosPromociones, \r\n            T.Producto_Propiedades AS FacturaLinea_ProductoPropiedades, \r\n            T.Stock_Actual AS FacturaLinea_StockActual, \r\n            True AS _from0\r\n        FROM MileLioModelStoreContainer.Factura_Linea AS T\r\n    ) AS T1");
            // The key names the entity set inside its container, and the value is the finished
            // query. A key that names no set of the container, or a query whose type does not
            // match that set, makes the view unusable for that extent.
            return new KeyValuePair<string, string>("MileLioEntities.FacturaLineaSet", builder.ToString());
        }
    
        /// <summary>
        /// Returns the view for the given extent.
        /// </summary>
        /// <returns> The extent name and its Entity SQL view. </returns>
        private KeyValuePair<string, string> GetView280()
        {
            // This view is longer than the line view, so the buffer starts larger. As with the
            // earlier builder, the capacity affects only how often the buffer grows, not the text
            // that results.
            System.Text.StringBuilder builder = new System.Text.StringBuilder(7131);
            // Same layout as the line view: a comment ended by "\r\n", then the FacturaMedioPago
            // type constructor, whose arguments follow the property order of that entity type.
            builder.Append("\r\n    SELECT VALUE -- Constructing FacturaMedioPagoSet\r\n        [MileLioModel.Fac");
            builder.Append("turaMedioPago](T1.FacturaMedioPago_IDFacturaMediopago, T1.FacturaMedioPago_Mo");
            builder.Append("nto, T1.FacturaMedioPago_IDFactura, T1.FacturaMedioPago_IDCotizacion, T1.Fact");
            builder.Append("uraMedioPago_IDMoneda, T1.FacturaMedioPago_UsrCreacion, T1.FacturaMedioPago_Fec");
            builder.Append("haCreacion, T1.FacturaMedioPago_UsrModificacion, T1.FacturaMedioPago_FechaModi");
            builder.Append("ficacion, T1.FacturaMedioPago_Dato1, T1.FacturaMedioPago_Dato2, T1.FacturaMedio");
            builder.Append("Pago_Dato3, T1.FacturaMedioPago_Dato4, T1.FacturaMedioPago_Dato5, T1.FacturaMed");
            // The constructor arguments need not follow the table's column order.
            // FacturaMedioPago_ValorCotizacion comes after RowVersion here, and the inner SELECT
            // lists its source column in the same relative place. Only the order of the outer
            // argument list has to match the entity type.
            builder.Append("ioPago_Dato6, T1.FacturaMedioPago_RowVersion, T1.FacturaMedioPago_ValorCotizaci");
            builder.Append("on, T1.FacturaMedioPago_IDTipoMedioPago, T1.FacturaMedioPago_Descripcion, T1.Fac");
            builder.Append("turaMedioPago_ChequeNumero, T1.FacturaMedioPago_ChequeSerie, T1.FacturaMedioPago");
            builder.Append("_ChequeIDBanco, T1.FacturaMedioPago_ChequeFecha, T1.FacturaMedioPago_ChequeCodig");
            builder.Append("oAutorizacion, T1.FacturaMedioPago_EfectivoComentarios, T1.FacturaMedioPago_Exte");
            builder.Append("rnoNumero, T1.FacturaMedioPago_ExternoVencimiento, T1.FacturaMedioPago_ExternoCo");
            builder.Append("mentarios, T1.FacturaMedioPago_TarjetaCreditoIDPlanPagos, T1.FacturaMedioPago_Ta");
            builder.Append("rjetaCreditoIDBanco, T1.FacturaMedioPago_TarjetaCreditoFechaCobro, T1.FacturaMed");
            builder.Append("ioPago_TarjetaCreditoNumero, T1.FacturaMedioPago_TarjetaCreditoIDPromocion, T1.F");
            builder.Append("acturaMedioPago_TarjetaCreditoMontoInteres, T1.FacturaMedioPago_TarjetaCreditoLo");
            builder.Append("te, T1.FacturaMedioPago_TarjetaCreditoTitular, T1.FacturaMedioPago_TarjetaCredit");
            builder.Append("oDocIdentidad, T1.FacturaMedioPago_TarjetaCreditoNroTicket, T1.FacturaMedioPago_");
            // The alias FacturaMedioPago_tTarjetaCreditoTipoTarjeta, with its leading lowercase t
            // after the underscore, is spelled the same way in the inner SELECT. Renaming it in
            // one place and not the other breaks the reference.
            builder.Append("TarjetaCreditoFechaDevuelto, T1.FacturaMedioPago_tTarjetaCreditoTipoTarjeta, T1.");
            builder.Append("FacturaMedioPago_TarjetaCreditoAutorizacionManual, T1.FacturaMedioPago_TarjetaCr");
            builder.Append("editoLecturaManual, T1.FacturaMedioPago_TarjetaCreditoVencimiento, T1.FacturaMed");
            builder.Append("ioPago_TarjetaCreditoIDTerminal, T1.FacturaMedioPago_TarjetaCreditoEsDevolucion,");
            builder.Append(" T1.FacturaMedioPago_TarjetaFidIDFidelizacionCliente, T1.FacturaMedioPago_ValeID");
            builder.Append("Documento, T1.FacturaMedioPago_TarjetaCreditoAutorizacionExterna, T1.FacturaMedi");
            builder.Append("oPago_TarjetaCreditoMontoAbsInteresEmpresa, T1.FacturaMedioPago_TarjetaCreditoMo");
            builder.Append("ntoAbsInteresBanco, T1.FacturaMedioPago_ChequeTitular, T1.FacturaMedioPago_Tarje");
            builder.Append("taCreditoAutorizacion, T1.FacturaMedioPago_TarjetaCreditoCodComercio, T1.FacturaM");
            builder.Append("edioPago_TarjetaCreditoDocTransact, T1.FacturaMedioPago_TarjetaCreditoMontoAranc");
            builder.Append("el, T1.FacturaMedioPago_TarjetaCreditoMontoDtoFactura, T1.FacturaMedioPago_Tarjet");
            // The final constructor argument, TarjetaCreditoIDDocDevIVAPromo, closes the list. The
            // following FROM starts the subquery that supplies all the T1 aliases above.
            builder.Append("aCreditoBIN, T1.FacturaMedioPago_TarjetaCreditoIDDocDevIVAPromo)\r\n    FROM (\r\n  ");
            builder.Append("      SELECT \r\n            T.ID_Factura_Medio_pago AS FacturaMedioPago_IDFacturaMe");
            // Some aliases differ from the column name beyond dropping underscores:
            // ID_Moneda_Cotizacion feeds FacturaMedioPago_IDCotizacion, and
            // Tarjeta_Credito_Doc_Dev_IVA feeds FacturaMedioPago_TarjetaCreditoIDDocDevIVAPromo.
            // Each remaining column maps by removing underscores and adding the FacturaMedioPago_
            // prefix.
            builder.Append("diopago, \r\n            T.Monto AS FacturaMedioPago_Monto, \r\n            T.ID_Factura AS FacturaMedioPago_IDFactura, \r\n            T.ID_Moneda_Cotizacion AS FacturaMedioPago_IDCotizacion, \r\n            T.ID_Moneda AS FacturaMedioPago_IDMoneda, \r\n            T.Usr_Creacion AS FacturaMedioPago_UsrCreacion, \r\n            T.Fecha_Creacion AS FacturaMedioPago_FechaCreacion, \r\n            T.Usr_Modificacion AS FacturaMedioPago_UsrModificacion, \r\n            T.Fecha_Modificacion AS FacturaMedioPago_FechaModificacion, \r\n            T.Dato1 AS FacturaMedioPago_Dato1, \r\n            T.Dato2 AS FacturaMedioPago_Dato2, \r\n            T.Dato3 AS FacturaMedioPago_Dato3, \r\n            T.Dato4 AS FacturaMedioPago_Dato4, \r\n            T.Dato5 AS FacturaMedioPago_Dato5, \r\n            T.Dato6 AS FacturaMedioPago_Dato6, \r\n            T.Row_Version AS FacturaMedioPago_RowVersion, \r\n            T.Valor_Cotizacion AS FacturaMedioPago_ValorCotizacion, \r\n            T.ID_Tipo_Medio_Pago AS FacturaMedioPago_IDTipoMedioPago, \r\n            T.Descripcion AS FacturaMedioPago_Descripcion, \r\n            T.Cheque_Numero AS FacturaMedioPago_ChequeNumero, \r\n            T.Cheque_Serie AS FacturaMedioPago_ChequeSerie, \r\n            T.Cheque_ID_Banco AS FacturaMedioPago_ChequeIDBanco, \r\n            T.Cheque_Fecha AS FacturaMedioPago_ChequeFecha, \r\n            T.Cheque_Codigo_Autorizacion AS FacturaMedioPago_ChequeCodigoAutorizacion, \r\n            T.Efectivo_Comentarios AS FacturaMedioPago_EfectivoComentarios, \r\n            T.Externo_Numero AS FacturaMedioPago_ExternoNumero, \r\n            T.Externo_Vencimiento AS FacturaMedioPago_ExternoVencimiento, \r\n            T.Externo_Comentarios AS FacturaMedioPago_ExternoComentarios, \r\n            T.Tarjeta_Credito_ID_Plan_Pagos AS FacturaMedioPago_TarjetaCreditoIDPlanPagos, \r\n            T.Tarjeta_Credito_ID_Banco AS FacturaMedioPago_TarjetaCreditoIDBanco, \r\n            T.Tarjeta_Credito_Fecha_Cobro AS FacturaMedioPago_TarjetaCreditoFechaCobro, \r\n            T.Tarjeta_Credito_Numero AS FacturaMedioPago_TarjetaCreditoNumero, \r\n            T.Tarjeta_Credito_ID_Promocion AS FacturaMedioPago_TarjetaCreditoIDPromocion, \r\n            T.Tarjeta_Credito_Monto_Interes AS FacturaMedioPago_TarjetaCreditoMontoInteres, \r\n            T.Tarjeta_Credito_Lote AS FacturaMedioPago_TarjetaCreditoLote, \r\n            T.Tarjeta_Credito_Titular AS FacturaMedioPago_TarjetaCreditoTitular, \r\n            T.Tarjeta_Credito_Doc_Identidad AS FacturaMedioPago_TarjetaCreditoDocIdentidad, \r\n            T.Tarjeta_Credito_Nro_Ticket AS FacturaMedioPago_TarjetaCreditoNroTicket, \r\n            T.Tarjeta_Credito_Fecha_Devuelto AS FacturaMedioPago_TarjetaCreditoFechaDevuelto, \r\n            T.Tarjeta_Credito_Tipo_Tarjeta AS FacturaMedioPago_tTarjetaCreditoTipoTarjeta, \r\n            T.Tarjeta_Credito_Autorizacion_Manual AS FacturaMedioPago_TarjetaCreditoAutorizacionManual, \r\n            T.Tarjeta_Credito_Lectura_Manual AS FacturaMedioPago_TarjetaCreditoLecturaManual, \r\n            T.Tarjeta_Credito_Vencimiento AS FacturaMedioPago_TarjetaCreditoVencimiento, \r\n            T.Tarjeta_Credito_ID_Terminal AS FacturaMedioPago_TarjetaCreditoIDTerminal, \r\n            T.Tarjeta_Credito_Es_Devolucion AS FacturaMedioPago_TarjetaCreditoEsDevolucion, \r\n            T.Tarjeta_Fid_ID_Fidelizacion_Cliente AS FacturaMedioPago_TarjetaFidIDFidelizacionCliente, \r\n            T.Vale_ID_Documento AS FacturaMedioPago_ValeIDDocumento, \r\n            T.Tarjeta_Credito_Autorizacion_Externa AS FacturaMedioPago_TarjetaCreditoAutorizacionExterna, \r\n            T.Tarjeta_Credito_Monto_Abs_Interes_Empresa AS FacturaMedioPago_TarjetaCreditoMontoAbsInteresEmpresa, \r\n            T.Tarjeta_Credito_Monto_Abs_Interes_Banco AS FacturaMedioPago_TarjetaCreditoMontoAbsInteresBanco, \r\n            T.Cheque_Titular AS FacturaMedioPago_ChequeTitular, \r\n            T.Tarjeta_Credito_Autorizacion AS FacturaMedioPago_TarjetaCreditoAutorizacion, \r\n            T.Tarjeta_Credito_CodComercio AS FacturaMedioPago_TarjetaCreditoCodComercio, \r\n            T.Tarjeta_Credito_Doc_Transact AS FacturaMedioPago_TarjetaCreditoDocTransact, \r\n            T.Tarjeta_Credito_Monto_Arancel AS FacturaMedioPago_TarjetaCreditoMontoArancel, \r\n            T.Tarjeta_Credito_Monto_Dto_Factura AS FacturaMedioPago_TarjetaCreditoMontoDtoFactura, \r\n            T.Tarjeta_Credito_BIN AS FacturaMedioPago_TarjetaCreditoBIN, \r\n            T.Tarjeta_Credito_Doc_Dev_IVA AS FacturaMedioPago_TarjetaCreditoIDDocDevIVAPromo, \r\n            True AS _from0\r\n        FROM MileLioModelStoreContainer.Factura_Medio_Pago AS T\r\n    ) AS T1");
            // The pair binds the query to the payment entity set. The builder is read only once,
            // here.
            return new KeyValuePair<string, string>("MileLioEntities.FacturaMedioPagoSet", builder.ToString());
        }
    
        /// <summary>
        /// Returns the view for the given extent.
        /// </summary>
        /// <returns> The extent name and its Entity SQL view. </returns>
        private KeyValuePair<string, string> GetView281()
        {
            // From this method on, the query is written as "+"-joined string literals rather than
            // a StringBuilder. Because every operand is a literal, the whole value is one constant
            // string and no text is assembled when the method runs. The same rule applies as with
            // the builder: pieces split mid-word, such as "FacturaTer" + "ceros", must stay joined
            // exactly. Here Monto_Total maps to FacturaTerceros_MontoTotal and Total_Impuestos to
            // FacturaTerceros_TotalImpuestos.
            return new KeyValuePair<string, string>("MileLioEntities.FacturaTercerosSet", "\r\n    SELECT VALUE -- Constructing FacturaTercerosSet\r\n        [MileLioModel.FacturaTer" +
                    "ceros](T1.FacturaTerceros_IDFacturaTerceros, T1.FacturaTerceros_IDProveedor, T1.Fact" +
                    "uraTerceros_Fecha, T1.FacturaTerceros_Numero, T1.FacturaTerceros_Descuento, T1.Fa" +
                    "cturaTerceros_MontoTotal, T1.FacturaTerceros_TotalImpuestos, T1.FacturaTerceros_C" +
                    "omentarios, T1.FacturaTerceros_Redondeo, T1.FacturaTerceros_UsrCreacion, T1.Factu" +
                    "raTerceros_FechaCreacion, T1.FacturaTerceros_UsrModificacion, T1.FacturaTerceros_" +
                    "FechaModificacion, T1.FacturaTerceros_Dato1, T1.FacturaTerceros_Dato2, T1.Factura" +
                    "Terceros_Dato3, T1.FacturaTerceros_Dato4, T1.FacturaTerceros_Dato5, T1.FacturaTer" +
                    "ceros_Dato6, T1.FacturaTerceros_RowVersion)\r\n    FROM (\r\n        SELECT \r\n            T.ID_Factura_Terceros AS FacturaTerceros_IDFacturaTerceros, \r\n            T.ID_Proveedor AS FacturaTerceros_IDProveedor, \r\n            T.Fecha AS FacturaTerceros_Fecha, \r\n            T.Numero AS FacturaTerceros_Numero, \r\n            T.Descuento AS FacturaTerceros_Descuento, \r\n            T.Monto_Total AS FacturaTerceros_MontoTotal, \r\n            T.Total_Impuestos AS FacturaTerceros_TotalImpuestos, \r\n            T.Comentarios AS FacturaTerceros_Comentarios, \r\n            T.Redondeo AS FacturaTerceros_Redondeo, \r\n            T.Usr_Creacion AS FacturaTerceros_UsrCreacion, \r\n            T.Fecha_Creacion AS FacturaTerceros_FechaCreacion, \r\n            T.Usr_Modificacion AS FacturaTerceros_UsrModificacion, \r\n            T.Fecha_Modificacion AS FacturaTerceros_FechaModificacion, \r\n    " +
                    "        T.Dato1 AS FacturaTerceros_Dato1, \r\n            T.Dato2 AS FacturaTerceros_Da" +
                    "to2, \r\n            T.Dato3 AS FacturaTerceros_Dato3, \r\n            T.Dato4 AS FacturaTe" +
                    "rceros_Dato4, \r\n            T.Dato5 AS FacturaTerceros_Dato5, \r\n            T.Dato6 AS F" +
                    "acturaTerceros_Dato6, \r\n            T.Row_Version AS FacturaTerceros_RowVersion, \r\n         " +
                    "   True AS _from0\r\n        FROM MileLioModelStoreContainer.Factura_Terceros AS T\r\n    ) AS T" +
                    "1");
        }
        /// <summary>
        /// Returns the view for the given extent.
        /// </summary>
        /// <returns> The extent name and its Entity SQL view. </returns>
        private KeyValuePair<string, string> GetView282()
        {
            // The lines reference their header through ID_Factura_Terceros, exposed as
            // FacturaTercerosLinea_IDFacturaTerceros. The column Precio_unitario, with a lowercase
            // u, becomes the alias FacturaTercerosLinea_Preciounitario, which keeps that lowercase
            // u and is used the same way in the constructor list.
            return new KeyValuePair<string, string>("MileLioEntities.FacturaTercerosLineaSet", "\r\n    SELECT VALUE -- Constructing FacturaTercerosLineaSet\r\n        [MileLioModel.FacturaT" +
                    "ercerosLinea](T1.FacturaTercerosLinea_IDFacturaTercerosLinea, T1.FacturaTerceros" +
                    "Linea_IDFacturaTerceros, T1.FacturaTercerosLinea_Cantidad, T1.FacturaTercerosLine" +
                    "a_Preciounitario, T1.FacturaTercerosLinea_IDSKUEmpresa, T1.FacturaTercerosLinea_U" +
                    "srCreacion, T1.FacturaTercerosLinea_FechaCreacion, T1.FacturaTercerosLinea_UsrMod" +
                    "ificacion, T1.FacturaTercerosLinea_FechaModificacion, T1.FacturaTercerosLinea_Dat" +
                    "o1, T1.FacturaTercerosLinea_Dato2, T1.FacturaTercerosLinea_Dato3, T1.FacturaTerce" +
                    "rosLinea_Dato4, T1.FacturaTercerosLinea_Dato5, T1.FacturaTercerosLinea_Dato6, T1." +
                    "FacturaTercerosLinea_RowVersion)\r\n    FROM (\r\n        SELECT \r\n            T.ID_F" +
                    "actura_Terceros_Linea AS FacturaTercerosLinea_IDFacturaTercerosLinea, \r\n         " +
                    "   T.ID_Factura_Terceros AS FacturaTercerosLinea_IDFacturaTerceros, \r\n            T." +
                    "Cantidad AS FacturaTercerosLinea_Cantidad, \r\n            T.Precio_unitario AS Factura" +
                    "TercerosLinea_Preciounitario, \r\n            T.ID_SKU_Empresa AS FacturaTercerosLine" +
                    "a_IDSKUEmpresa, \r\n            T.Usr_Creacion AS FacturaTercerosLinea_UsrCreacion, \r\n  " +
                    "          T.Fecha_Creacion AS FacturaTercerosLinea_FechaCreacion, \r\n            T.Usr_" +
                    "Modificacion AS FacturaTercerosLinea_UsrModificacion, \r\n            T.Fecha_Modificac" +
                    "ion AS FacturaTercerosLinea_FechaModificacion, \r\n            T.Dato1 AS FacturaTercer" +
                    "osLinea_Dato1, \r\n            T.Dato2 AS FacturaTercerosLinea_Dato2, \r\n            T.Dato3 " +
                    "AS FacturaTercerosLinea_Dato3, \r\n            T.Dato4 AS FacturaTercerosLinea_Dato4, \r\n    " +
                    "        T.Dato5 AS FacturaTercerosLinea_Dato5, \r\n            T.Dato6 AS FacturaTerc" +
                    "erosLinea_Dato6, \r\n            T.Row_Version AS FacturaTercerosLinea_RowVersion, \r\n     " +
                    "       True AS _from0\r\n        FROM MileLioModelStoreContainer.Factura_Terceros_Linea " +
                    "AS T\r\n    ) AS T1");
        }    
        /// <summary>
        /// Returns the view for the given extent.
        /// </summary>
        /// <returns> The extent name and its Entity SQL view. </returns>
        private KeyValuePair<string, string> GetView283()
        {
            // The key column ID_Falla_SKU becomes FallaMercaderia_IDFallaSKU, and the uppercase
            // column ID_TIPO_FALLA becomes FallaMercaderia_IDTipoFalla. Borrado is mapped last in
            // both layers, after RowVersion, matching its last place among the constructor
            // arguments.
            return new KeyValuePair<string, string>("MileLioEntities.FallaMercaderiaSet", "\r\n    SELECT VALUE -- Constructing FallaMercaderiaSet\r\n        [MileLioModel.FallaMer" +
                    "caderia](T1.FallaMercaderia_IDFallaSKU, T1.FallaMercaderia_Falla, T1.FallaMercade" +
                    "ria_Descripcion, T1.FallaMercaderia_IDTipoFalla, T1.FallaMercaderia_UsrCreacion, " +
                    "T1.FallaMercaderia_FechaCreacion, T1.FallaMercaderia_UsrModificacion, T1.FallaMerca" +
                    "deria_FechaModificacion, T1.FallaMercaderia_Dato1, T1.FallaMercaderia_Dato2, T1.Fal" +
                    "laMercaderia_Dato3, T1.FallaMercaderia_Dato4, T1.FallaMercaderia_Dato5, T1.FallaM" +
                    "ercaderia_Dato6, T1.FallaMercaderia_RowVersion, T1.FallaMercaderia_Borrado)\r\n    " +
                    "FROM (\r\n        SELECT \r\n            T.ID_Falla_SKU AS FallaMercaderia_IDFallaSKU, \r\n    " +
                    "        T.Falla AS FallaMercaderia_Falla, \r\n            T.Descripcion AS FallaMercade" +
                    "ria_Descripcion, \r\n            T.ID_TIPO_FALLA AS FallaMercaderia_IDTipoFalla, \r\n" +
                    "            T.Usr_Creacion AS FallaMercaderia_UsrCreacion, \r\n            T.Fecha_Creac" +
                    "ion AS FallaMercaderia_FechaCreacion, \r\n            T.Usr_Modificacion AS FallaMerca" +
                    "deria_UsrModificacion, \r\n            T.Fecha_Modificacion AS FallaMercaderia_FechaModificac" +
                    "ion, \r\n            T.Dato1 AS FallaMercaderia_Dato1, \r\n            T.Dato2 AS Fall" +
                    "aMercaderia_Dato2, \r\n            T.Dato3 AS FallaMercaderia_Dato3, \r\n            T.Dato4" +
                    " AS FallaMercaderia_Dato4, \r\n            T.Dato5 AS FallaMercaderia_Dato5, \r\n          " +
                    "  T.Dato6 AS FallaMercaderia_Dato6, \r\n            T.Row_Version AS FallaMercaderia_Row" +
                    "Version, \r\n            T.Borrado AS FallaMercaderia_Borrado, \r\n            True AS _" +
                    "from0\r\n        FROM MileLioModelStoreContainer.Falla_Mercaderia AS T\r\n    ) AS T1");
        }
    
        /// <summary>
        /// Returns the view for the given extent.
        /// </summary>
        /// <returns> The extent name and its Entity SQL view. </returns>
        private KeyValuePair<string, string> GetView284()
        {
            // The column ID_Cliente is exposed as FidelizacionCliente_IDClienteRetail, so the
            // entity property's name differs from the store column's. As in the falla view,
            // Borrado comes after RowVersion in both the constructor list and the inner SELECT.
            return new KeyValuePair<string, string>("MileLioEntities.FidelizacionClienteSet", "\r\n    SELECT VALUE -- Constructing FidelizacionClienteSet\r\n        [MileLioModel.Fideli" +
                    "zacionCliente](T1.FidelizacionCliente_IDFidelizacionCliente, T1.FidelizacionClien" +
                    "te_Numero, T1.FidelizacionCliente_Puntos, T1.FidelizacionCliente_IDClienteRetail," +
                    " T1.FidelizacionCliente_IDTarjetaFidelizacion, T1.FidelizacionCliente_UsrCreacion," +
                    " T1.FidelizacionCliente_FechaCreacion, T1.FidelizacionCliente_UsrModificacion, T1." +
                    "FidelizacionCliente_FechaModificacion, T1.FidelizacionCliente_Dato1, T1.Fidelizaci" +
                    "onCliente_Dato2, T1.FidelizacionCliente_Dato3, T1.FidelizacionCliente_Dato4, T1.Fi" +
                    "delizacionCliente_Dato5, T1.FidelizacionCliente_Dato6, T1.FidelizacionCliente_RowV" +
                    "ersion, T1.FidelizacionCliente_Borrado)\r\n    FROM (\r\n        SELECT \r\n            T" +
                    ".ID_Fidelizacion_Cliente AS FidelizacionCliente_IDFidelizacionCliente, \r\n          " +
                    "  T.Numero AS FidelizacionCliente_Numero, \r\n            T.Puntos AS FidelizacionClien" +
                    "te_Puntos, \r\n            T.ID_Cliente AS FidelizacionCliente_IDClienteRetail, \r\n     " +
                    "       T.ID_Tarjeta_Fidelizacion AS FidelizacionCliente_IDTarjetaFidelizacion, \r\n     " +
                    "       T.Usr_Creacion AS FidelizacionCliente_UsrCreacion, \r\n            T.Fecha_Creacio" +
                    "n AS FidelizacionCliente_FechaCreacion, \r\n            T.Usr_Modificacion AS Fideliza" +
                    "cionCliente_UsrModificacion, \r\n            T.Fecha_Modificacion AS FidelizacionClien" +
                    "te_FechaModificacion, \r\n            T.Dato1 AS FidelizacionCliente_Dato1, \r\n        " +
                    "    T.Dato2 AS FidelizacionCliente_Dato2, \r\n            T.Dato3 AS FidelizacionCliente_" +
                    "Dato3, \r\n            T.Dato4 AS FidelizacionCliente_Dato4, \r\n            T.Dato5 AS Fid" +
                    "elizacionCliente_Dato5, \r\n            T.Dato6 AS FidelizacionCliente_Dato6, \r\n        " +
                    "    T.Row_Version AS FidelizacionCliente_RowVersion, \r\n            T.Borrado AS Fidel" +
                    "izacionCliente_Borrado, \r\n            True AS _from0\r\n        FROM MileLioModelStoreCon" +
                    "tainer.Fidelizacion_Cliente AS T\r\n    ) AS T1");
        }
    
        /// <summary>
        /// Returns the view for the given extent.
        /// </summary>
        /// <returns> The extent name and its Entity SQL view. </returns>
        private KeyValuePair<string, string> GetView285()
        {
            // The store table and the entity type share the name Financiera. Each column maps by
            // dropping underscores and adding the Financiera_ prefix, and no column is renamed
            // beyond that.
            return new KeyValuePair<string, string>("MileLioEntities.FinancieraSet", "\r\n    SELECT VALUE -- Constructing FinancieraSet\r\n        [MileLioModel.Financiera" +
                    "](T1.Financiera_IDFinanciera, T1.Financiera_Codigo, T1.Financiera_Nombre, T1.Fina" +
                    "nciera_UsrCreacion, T1.Financiera_FechaCreacion, T1.Financiera_UsrModificacion, T" +
                    "1.Financiera_FechaModificacion, T1.Financiera_Dato1, T1.Financiera_Dato2, T1.Fina" +
                    "nciera_Dato3, T1.Financiera_Dato4, T1.Financiera_Dato5, T1.Financiera_Dato6, T1.F" +
                    "inanciera_RowVersion)\r\n    FROM (\r\n        SELECT \r\n            T.ID_Financiera A" +
                    "S Financiera_IDFinanciera, \r\n            T.Codigo AS Financiera_Codigo, \r\n            T" +
                    ".Nombre AS Financiera_Nombre, \r\n            T.Usr_Creacion AS Financiera_UsrCreacion," +
                    " \r\n            T.Fecha_Creacion AS Financiera_FechaCreacion, \r\n            T.Usr_Modif" +
                    "icacion AS Financiera_UsrModificacion, \r\n            T.Fecha_Modificacion AS Financ" +
                    "iera_FechaModificacion, \r\n            T.Dato1 AS Financiera_Dato1, \r\n            T." +
                    "Dato2 AS Financiera_Dato2, \r\n            T.Dato3 AS Financiera_Dato3, \r\n            T.Da" +
                    "to4 AS Financiera_Dato4, \r\n            T.Dato5 AS Financiera_Dato5, \r\n            T.Dato" +
                    "6 AS Financiera_Dato6, \r\n            T.Row_Version AS Financiera_RowVersion, \r\n        " +
                    "    True AS _from0\r\n        FROM MileLioModelStoreContainer.Financiera AS T\r\n    ) AS T1");
        }
    }
}
