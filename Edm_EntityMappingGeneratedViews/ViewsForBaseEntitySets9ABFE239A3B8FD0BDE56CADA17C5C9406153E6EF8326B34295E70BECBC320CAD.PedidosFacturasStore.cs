/*
 * Supplies Entity Framework with prebuilt Entity SQL query views for six store entity sets of
 * MileLioModelStoreContainer, as part of an EntityViewContainer subclass. Each private method
 * returns a pair: the store entity set name, and an Entity SQL text that reads a conceptual set of
 * MileLioEntities and builds instances of the matching MileLioModel.Store type. Pedido, Factura
 * and Remito all read the shared DocumentoSet. Each keeps only entities of exactly one derived
 * type and uses TREAT to reach that type's properties. Documento_Formulario, Empresa and Encuesta
 * each map a whole set column for column with no type filter. The methods share no state, so they
 * can be called in any order and each call rebuilds its text.
 */
namespace Edm_EntityMappingGeneratedViews
{
    using System.Collections.Generic;
    using System.Text;

    public sealed partial class ViewsForBaseEntitySets9ABFE239A3B8FD0BDE56CADA17C5C9406153E6EF8326B34295E70BECBC320CAD : System.Data.Mapping.EntityViewContainer {
        
        /// <summary>
        /// Gets the view for 'MileLioModelStoreContainer.Pedido'.
        /// </summary>
        /// <returns>
        /// The entity set name paired with its view.
        /// </returns>
        private KeyValuePair<string, string> GetView43() {
            // Reads every DocumentoSet entity and keeps only those whose type is exactly
            // MileLioModel.Pedido; ONLY also excludes types derived from Pedido. Because the WHERE
            // already limits rows to Pedido, each TREAT in the inner select reaches a Pedido
            // rather than yielding null. The Store.Pedido constructor takes its arguments by
            // position, so the outer T1 list must stay in the store type's property order. The
            // aliases only link inner and outer parts. For example, IDVendedorMayorista reaches
            // the ID_Vendedor property through the [Pedido.ID_Vendedor] alias.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Pedido", @"
    SELECT VALUE -- Constructing Pedido
        [MileLioModel.Store.Pedido](T1.[Pedido.ID_Pedido], T1.Pedido_Descripcion, T1.Pedido_Estado, T1.[Pedido.Fecha_Pedido], T1.[Pedido.ID_Sucursal_Origen], T1.[Pedido.ID_Sucursal_Destino], T1.[Pedido.Fecha_limite], T1.Pedido_Prioridad, T1.[Pedido.ID_Cliente], T1.[Pedido.ID_Vendedor], T1.[Pedido.ID_Direccion_Envio], T1.[Pedido.ID_Proveedor], T1.[Pedido.Mail_Notificaciones], T1.[Pedido.Creado_En_Destino])
    FROM (
        SELECT 
            T.IDDocumento AS [Pedido.ID_Pedido], 
            TREAT(T AS [MileLioModel.Pedido]).Descripcion AS Pedido_Descripcion, 
            TREAT(T AS [MileLioModel.Pedido]).tEstado AS Pedido_Estado, 
            TREAT(T AS [MileLioModel.Pedido]).FechaPedido AS [Pedido.Fecha_Pedido], 
            TREAT(T AS [MileLioModel.Pedido]).IDSucursalOrigen AS [Pedido.ID_Sucursal_Origen], 
            TREAT(T AS [MileLioModel.Pedido]).IDSucursalDestino AS [Pedido.ID_Sucursal_Destino], 
            TREAT(T AS [MileLioModel.Pedido]).Fechalimite AS [Pedido.Fecha_limite], 
            TREAT(T AS [MileLioModel.Pedido]).tPrioridad AS Pedido_Prioridad, 
            TREAT(T AS [MileLioModel.Pedido]).IDCliente AS [Pedido.ID_Cliente], 
            TREAT(T AS [MileLioModel.Pedido]).IDVendedorMayorista AS [Pedido.ID_Vendedor], 
            TREAT(T AS [MileLioModel.Pedido]).IDDireccion AS [Pedido.ID_Direccion_Envio], 
            TREAT(T AS [MileLioModel.Pedido]).IDProveedor AS [Pedido.ID_Proveedor], 
            TREAT(T AS [MileLioModel.Pedido]).MailNotificaciones AS [Pedido.Mail_Notificaciones], 
            TREAT(T AS [MileLioModel.Pedido]).CreadoEnDestino AS [Pedido.Creado_En_Destino], 
            True AS _from0
        FROM MileLioEntities.DocumentoSet AS T
        WHERE T IS OF (ONLY [MileLioModel.Pedido])
    ) AS T1");
        }
        
        /// <summary>
        /// Gets the view for 'MileLioModelStoreContainer.Factura'.
        /// </summary>
        /// <returns>
        /// The entity set name paired with its view.
        /// </returns>
        private KeyValuePair<string, string> GetView44() {
            // The capacity only sizes the buffer up front. If the appended text outgrows it, the
            // builder expands, so editing the query never requires changing this number.
            StringBuilder builder = new StringBuilder(6435);
            // The verbatim literal keeps its line breaks and indentation inside the query, and
            // Entity SQL ignores that whitespace. The text after -- up to the end of the line is
            // an Entity SQL comment, not part of the expression.
            builder.Append(@"
    SELECT VALUE -- Constructing Factura
        [MileLioModel.Store.Factura](");
            // The column list is appended in pieces that cut identifiers at arbitrary points, so
            // only the concatenation in this exact order forms valid text. For example,
            // "T1.Factura_Mont" plus "o, T" plus the next piece's "1.[Factura.Total_Impuestos]"
            // yields "T1.Factura_Monto, T1.[Factura.Total_Impuestos]". Moving or dropping one
            // piece breaks identifiers at the seams.
            builder.Append("T1.[Factura.ID_Documento], T1.[Factura.ID_Sucursal_Factura], T1.Factura_Mont" +
                    "o, T");
            // Each piece continues the previous one mid-token. When adding or removing a column,
            // edit the joined text and re-split it, keeping the comma between T1 references.
            builder.Append("1.[Factura.Total_Impuestos], T1.[Factura.Total_Descuentos], T1.[Factura.Tota" +
                    "l_De");
            builder.Append("scuentos_Sin_Iva], T1.[Factura.Total_Final_Iva_Incl], T1.Factura_Redondeo, T" +
                    "1.Fa");
            builder.Append("ctura_Recargo, T1.Factura_Descuento, T1.[Factura.Dto_Promo_Reglas], T1.[Fact" +
                    "ura.");
            builder.Append("Ptaje_Dto_Total], T1.Factura_Extornada, T1.[Factura.Ingreso_Manual], T1.[Fact" +
                    "ura");
            builder.Append(".Num_Reg_Impositivo], T1.[Factura.Empresa_Cliente], T1.Factura_Mensaje, T1.Fa" +
                    "ctu");
            // The order of these references matches the inner select, for example Suspendida, then
            // CometariosPendiente, then TeimpoOperativo. A new column must be placed at the same
            // position in both lists and in the store type's property order.
            builder.Append("ra_Observaciones, T1.Factura_Suspendida, T1.[Factura.Cometarios_Pendiente], " +
                    "T1.[");
            builder.Append("Factura.Teimpo_Operativo], T1.Factura_Tipo, T1.[Factura.Fecha_Vencimiento], " +
                    "T1.[");
            builder.Append("Factura.ID_Usuario_Cajero], T1.[Factura.ID_Usuario_Vendedor], T1.[Factura.ID_E" +
                    "nvio");
            // This piece ends with an empty string literal, so the seam falls just before
            // "_Precio]". The two pieces join into T1.[Factura.ID_Lista_Precio].
            builder.Append("_Venta], T1.[Factura.ID_Cliente], T1.[Factura.ID_Pedido], T1.[Factura.ID_Lista" +
                    "");
            builder.Append("_Precio], T1.[Factura.ID_Vale], T1.[Factura.ID_Vale_AutoGen], T1.[Factura.ID" +
                    "_Fid");
            // This last piece is longer than the rest. It ends with the parenthesis that closes
            // the constructor call opened in the first Append.
            builder.Append("elizacion_Cliente], T1.[Factura.ID_Factura_Anulacion], T1.[Factura.Valor_Cotiz" +
                    "acion], T1.[Factura.ID_ARQUEO_APERTURA], T1.[Factura.Total_Neto_Sin_IVA], T1.Factura_Di" +
                    "reccion, T1.[Factura.Serie_Factura_Anulacion], T1.[Factura.Numero_Factura_Anulacion], " +
                    "T1.[Factura.Total_Dto_Usuario_SIN_IVA], T1.[Factura.Total_Dto_Promo_Financieras_IVA_IN" +
                    "C], T1.[Factura.Total_Dto_Promo_Reglas_SIN_IVA], T1.[Factura.Total_Dto_Promo_Reglas_IV" +
                    "A_inc], T1.[Factura.Factor_Puntos_Generados], T1.[Factura.Comision_Vendedor], T1.[Factu" +
                    "ra.Comision_Vendedor_Color], T1.[Factura.ID_Usr_Dto_Auditado], T1.[Factura.ACTIVE_FOR_R" +
                    "EPLICATION], T1.[Factura.Codigo_Descuento])");
            // The inner select keeps only entities of exactly MileLioModel.Factura and exposes
            // each property under the alias the constructor list uses. IDDocumento is read without
            // TREAT, so it is reachable on DocumentoSet's element type itself. Several store
            // columns take values from differently named properties: IDCajero fills
            // ID_Usuario_Cajero, TotalNeto fills Total_Neto_Sin_IVA, and IDValeVendido fills
            // ID_Vale.
            builder.Append(@"
    FROM (
        SELECT 
            T.IDDocumento AS [Factura.ID_Documento], 
            TREAT(T AS [MileLioModel.Factura]).IDSucursalFactura AS [Factura.ID_Sucursal_Factura], 
            TREAT(T AS [MileLioModel.Factura]).Monto AS Factura_Monto, 
            TREAT(T AS [MileLioModel.Factura]).TotalImpuestos AS [Factura.Total_Impuestos], 
            TREAT(T AS [MileLioModel.Factura]).TotalDescuentos AS [Factura.Total_Descuentos], 
            TREAT(T AS [MileLioModel.Factura]).TotalDescuentosSinIVA AS [Factura.Total_Descuentos_Sin_Iva], 
            TREAT(T AS [MileLioModel.Factura]).TotalFinalIVAIncl AS [Factura.Total_Final_Iva_Incl], 
            TREAT(T AS [MileLioModel.Factura]).Redondeo AS Factura_Redondeo, 
            TREAT(T AS [MileLioModel.Factura]).Recargo AS Factura_Recargo, 
            TREAT(T AS [MileLioModel.Factura]).Descuento AS Factura_Descuento, 
            TREAT(T AS [MileLioModel.Factura]).DescuentoPromoReglas AS [Factura.Dto_Promo_Reglas], 
            TREAT(T AS [MileLioModel.Factura]).DescuentoTotalPorcentaje AS [Factura.Ptaje_Dto_Total], 
            TREAT(T AS [MileLioModel.Factura]).Extornada AS Factura_Extornada, 
            TREAT(T AS [MileLioModel.Factura]).IngresoManual AS [Factura.Ingreso_Manual], 
            TREAT(T AS [MileLioModel.Factura]).NumRegImpositivo AS [Factura.Num_Reg_Impositivo], 
            TREAT(T AS [MileLioModel.Factura]).EmpresaCliente AS [Factura.Empresa_Cliente], 
            TREAT(T AS [MileLioModel.Factura]).Mensaje AS Factura_Mensaje, 
            TREAT(T AS [MileLioModel.Factura]).Observaciones AS Factura_Observaciones, 
            TREAT(T AS [MileLioModel.Factura]).Suspendida AS Factura_Suspendida, 
            TREAT(T AS [MileLioModel.Factura]).CometariosPendiente AS [Factura.Cometarios_Pendiente], 
            TREAT(T AS [MileLioModel.Factura]).TeimpoOperativo AS [Factura.Teimpo_Operativo], 
            TREAT(T AS [MileLioModel.Factura]).tTipo AS Factura_Tipo, 
            TREAT(T AS [MileLioModel.Factura]).FechaVencimiento AS [Factura.Fecha_Vencimiento], 
            TREAT(T AS [MileLioModel.Factura]).IDCajero AS [Factura.ID_Usuario_Cajero], 
            TREAT(T AS [MileLioModel.Factura]).IDVendedor AS [Factura.ID_Usuario_Vendedor], 
            TREAT(T AS [MileLioModel.Factura]).IDEnvioVenta AS [Factura.ID_Envio_Venta], 
            TREAT(T AS [MileLioModel.Factura]).IDCliente AS [Factura.ID_Cliente], 
            TREAT(T AS [MileLioModel.Factura]).IDPedido AS [Factura.ID_Pedido], 
            TREAT(T AS [MileLioModel.Factura]).IDListaPrecio AS [Factura.ID_Lista_Precio], 
            TREAT(T AS [MileLioModel.Factura]).IDValeVendido AS [Factura.ID_Vale], 
            TREAT(T AS [MileLioModel.Factura]).IDValeAutoGenerado AS [Factura.ID_Vale_AutoGen], 
            TREAT(T AS [MileLioModel.Factura]).IDFidelizacionCliente AS [Factura.ID_Fidelizacion_Cliente], 
            TREAT(T AS [MileLioModel.Factura]).IDFacturaAnulacion AS [Factura.ID_Factura_Anulacion], 
            TREAT(T AS [MileLioModel.Factura]).ValorCotizacion AS [Factura.Valor_Cotizacion], 
            TREAT(T AS [MileLioModel.Factura]).IDArqueoApertura AS [Factura.ID_ARQUEO_APERTURA], 
            TREAT(T AS [MileLioModel.Factura]).TotalNeto AS [Factura.Total_Neto_Sin_IVA], 
            TREAT(T AS [MileLioModel.Factura]).Direccion AS Factura_Direccion, 
            TREAT(T AS [MileLioModel.Factura]).SerieFacturaAnulacion AS [Factura.Serie_Factura_Anulacion], 
            TREAT(T AS [MileLioModel.Factura]).NumeroFacturaAnulacion AS [Factura.Numero_Factura_Anulacion], 
            TREAT(T AS [MileLioModel.Factura]).DescuentoTotalUsuarioSinIVA AS [Factura.Total_Dto_Usuario_SIN_IVA], 
            TREAT(T AS [MileLioModel.Factura]).DescuentoTotalPromoFinancierasIVAInc AS [Factura.Total_Dto_Promo_Financieras_IVA_INC], 
            TREAT(T AS [MileLioModel.Factura]).DescuentoTotalPromoReglasSinIVA AS [Factura.Total_Dto_Promo_Reglas_SIN_IVA], 
            TREAT(T AS [MileLioModel.Factura]).DescuentoTotalPromoReglasIVAInc AS [Factura.Total_Dto_Promo_Reglas_IVA_inc], 
            TREAT(T AS [MileLioModel.Factura]).FactorPuntosGeneradosPromociones AS [Factura.Factor_Puntos_Generados], 
            TREAT(T AS [MileLioModel.Factura]).ComisionVendedor AS [Factura.Comision_Vendedor], 
            TREAT(T AS [MileLioModel.Factura]).ComisionVendedorColor AS [Factura.Comision_Vendedor_Color], 
            TREAT(T AS [MileLioModel.Factura]).IDUsuarioDtoAuditado AS [Factura.ID_Usr_Dto_Auditado], 
            TREAT(T AS [MileLioModel.Factura]).ActiveForReplication AS [Factura.ACTIVE_FOR_REPLICATION], 
            TREAT(T AS [MileLioModel.Factura]).CodigoDescuento AS [Factura.Codigo_Descuento], 
            True AS _from0
        FROM MileLioEntities.DocumentoSet AS T
        WHERE T IS OF (ONLY [MileLioModel.Factura])
    ) AS T1");
            // The key names the store entity set this query defines, and the value is the full
            // text. Both are rebuilt on every call.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Factura", builder.ToString());
        }
        
        /// <summary>
        /// Gets the view for 'MileLioModelStoreContainer.Remito'.
        /// </summary>
        /// <returns>
        /// The entity set name paired with its view.
        /// </returns>
        private KeyValuePair<string, string> GetView45() {
            // Same construction as the Factura view: the capacity is only a sizing hint, and the
            // pieces below must be appended in this order.
            StringBuilder builder = new StringBuilder(4012);
            // This literal ends with "T1" right after the open parenthesis. The next piece starts
            // with ".[Remito.ID_Documento]", so together they form the first constructor argument.
            builder.Append(@"
    SELECT VALUE -- Constructing Remito
        [MileLioModel.Store.Remito](T1");
            builder.Append(".[Remito.ID_Documento], T1.Remito_Estado, T1.Remito_Descripcion, T1.[Remito" +
                    ".Impo");
            builder.Append("rte_Agencia], T1.[Remito.Importe_Flete], T1.[Remito.ID_Transporte], T1.[Remi" +
                    "to.I");
            builder.Append("D_Pedido], T1.[Remito.ID_Deposito_Origen], T1.[Remito.ID_Deposito_Destino], " +
                    "T1.[");
            builder.Append("Remito.ID_Cliente], T1.[Remito.ID_Proveedor], T1.[Remito.Hubo_Diferencias_SK" +
                    "U], ");
            builder.Append("T1.[Remito.Hubo_Diferencias_UF], T1.[Remito.ID_Usuario_Confirmacion], T1.[Rem" +
                    "ito");
            // Costos_Adicionales is spread over three pieces, "Costos_Ad" + "icion" + "ales]".
            // Renaming that column means editing all three.
            builder.Append(".ID_Usuario_Salida], T1.[Remito.ID_Usuario_Recepcion], T1.[Remito.Costos_Ad" +
                    "icion");
            builder.Append("ales], T1.[Remito.Desc_Costos_Adicionales], T1.[Remito.Requiere_Seguro], T1." +
                    "[Rem");
            builder.Append("ito.Revisado_auditoria], T1.[Remito.Orden_Entrega_Transporte], T1.[Remito.ID_" +
                    "Fac");
            builder.Append("tura], T1.[Remito.Fecha_Enviar], T1.[Remito.Fecha_Confirmado], T1.[Remito.Mai" +
                    "l_N");
            builder.Append("otificaciones], T1.[Remito.Fecha_Estimada_Arribo], T1.[Remito.Creado_En_Desti" +
                    "no]");
            builder.Append(", T1.[Remito.ID_Direccion_Destino], T1.[Remito.ID_ARQUEO_APERTURA], T1.[Remit" +
                    "o.F");
            // This piece ends the argument list with FECHA_ENTREGADO and FECHA_RECIBIDO and closes
            // the constructor parenthesis.
            builder.Append("ECHA_ENTREGADO], T1.[Remito.FECHA_RECIBIDO])");
            // Remito rows come from the same DocumentoSet that feeds Pedido and Factura. Each of
            // these three views filters on exactly one type with IS OF (ONLY ...), so their
            // subsets never overlap. One document entity appears in at most one of the three store
            // sets.
            builder.Append(@"
    FROM (
        SELECT 
            T.IDDocumento AS [Remito.ID_Documento], 
            TREAT(T AS [MileLioModel.Remito]).tEstado AS Remito_Estado, 
            TREAT(T AS [MileLioModel.Remito]).Descripcion AS Remito_Descripcion, 
            TREAT(T AS [MileLioModel.Remito]).ImporteAgencia AS [Remito.Importe_Agencia], 
            TREAT(T AS [MileLioModel.Remito]).ImporteFlete AS [Remito.Importe_Flete], 
            TREAT(T AS [MileLioModel.Remito]).IDTransporte AS [Remito.ID_Transporte], 
            TREAT(T AS [MileLioModel.Remito]).IDPedido AS [Remito.ID_Pedido], 
            TREAT(T AS [MileLioModel.Remito]).IDDepositoOrigen AS [Remito.ID_Deposito_Origen], 
            TREAT(T AS [MileLioModel.Remito]).IDDepositoDestino AS [Remito.ID_Deposito_Destino], 
            TREAT(T AS [MileLioModel.Remito]).IDCliente AS [Remito.ID_Cliente], 
            TREAT(T AS [MileLioModel.Remito]).IDProveedor AS [Remito.ID_Proveedor], 
            TREAT(T AS [MileLioModel.Remito]).HuboDiferenciasSKU AS [Remito.Hubo_Diferencias_SKU], 
            TREAT(T AS [MileLioModel.Remito]).HuboDiferenciasUF AS [Remito.Hubo_Diferencias_UF], 
            TREAT(T AS [MileLioModel.Remito]).IDUsuarioConfirmacion AS [Remito.ID_Usuario_Confirmacion], 
            TREAT(T AS [MileLioModel.Remito]).IDUsuarioSalida AS [Remito.ID_Usuario_Salida], 
            TREAT(T AS [MileLioModel.Remito]).IDUsuarioRecepcion AS [Remito.ID_Usuario_Recepcion], 
            TREAT(T AS [MileLioModel.Remito]).CostosAdicionales AS [Remito.Costos_Adicionales], 
            TREAT(T AS [MileLioModel.Remito]).DescCostosAdicionales AS [Remito.Desc_Costos_Adicionales], 
            TREAT(T AS [MileLioModel.Remito]).RequiereSeguro AS [Remito.Requiere_Seguro], 
            TREAT(T AS [MileLioModel.Remito]).Revisadoauditoria AS [Remito.Revisado_auditoria], 
            TREAT(T AS [MileLioModel.Remito]).OrdenEntregaTransporte AS [Remito.Orden_Entrega_Transporte], 
            TREAT(T AS [MileLioModel.Remito]).IDFactura AS [Remito.ID_Factura], 
            TREAT(T AS [MileLioModel.Remito]).FechaEnviar AS [Remito.Fecha_Enviar], 
            TREAT(T AS [MileLioModel.Remito]).FechaConfirmado AS [Remito.Fecha_Confirmado], 
            TREAT(T AS [MileLioModel.Remito]).MailNotificaciones AS [Remito.Mail_Notificaciones], 
            TREAT(T AS [MileLioModel.Remito]).FechaEstimadaArribo AS [Remito.Fecha_Estimada_Arribo], 
            TREAT(T AS [MileLioModel.Remito]).CreadoEnDestino AS [Remito.Creado_En_Destino], 
            TREAT(T AS [MileLioModel.Remito]).IDDireccionDestino AS [Remito.ID_Direccion_Destino], 
            TREAT(T AS [MileLioModel.Remito]).IDArqueoApertura AS [Remito.ID_ARQUEO_APERTURA], 
            TREAT(T AS [MileLioModel.Remito]).FechaEntregado AS [Remito.FECHA_ENTREGADO], 
            TREAT(T AS [MileLioModel.Remito]).FechaRecibido AS [Remito.FECHA_RECIBIDO], 
            True AS _from0
        FROM MileLioEntities.DocumentoSet AS T
        WHERE T IS OF (ONLY [MileLioModel.Remito])
    ) AS T1");
            // Pairs the Remito store set name with the assembled text.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Remito", builder.ToString());
        }
        
        /// <summary>
        /// Gets the view for 'MileLioModelStoreContainer.Documento_Formulario'.
        /// </summary>
        /// <returns>
        /// The entity set name paired with its view.
        /// </returns>
        private KeyValuePair<string, string> GetView46() {
            // Capacity hint for the Documento_Formulario text; text longer than this only makes
            // the builder grow.
            StringBuilder builder = new StringBuilder(2313);
            // The literal ends with "T1.", which the next piece completes to
            // T1.[Documento_Formulario.ID_Documento]. The seam falls right after the dot.
            builder.Append(@"
    SELECT VALUE -- Constructing Documento_Formulario
        [MileLioModel.Store.Documento_Formulario](T1.[Documento_Formulario.ID_Documento_Formulario], T1.");
            builder.Append("[Documento_Formulario.ID_Documento], T1.[Documento_Formulario.Nro_Via], T1.[" +
                    "Docu");
            builder.Append("mento_Formulario.Nro_Hoja], T1.[Documento_Formulario.Total_Monto], T1.[Docume" +
                    "nto");
            builder.Append("_Formulario.Serie_Pre_Imp], T1.[Documento_Formulario.Numero_Pre_Imp], T1.[Doc" +
                    "umen");
            builder.Append("to_Formulario.Usr_Creacion], T1.[Documento_Formulario.Fecha_Creacion], T1.[Do" +
                    "cume");
            builder.Append("nto_Formulario.Usr_Modificacion], T1.[Documento_Formulario.Fecha_Modificacion" +
                    "], ");
            // Some pieces end on a separator and others cut a name in half. Both read the same
            // once joined, so the seams carry no meaning.
            builder.Append("T1.[Documento_Formulario.ID_Impresora], T1.[Documento_Formulario.Renumerando]" +
                    ", ");
            builder.Append("T1.[Documento_Formulario.Dato1], T1.[Documento_Formulario.Dato2], T1.[Documen" +
                    "to");
            builder.Append("_Formulario.Dato3], T1.[Documento_Formulario.Dato4], T1.[Documento_Formulario" +
                    ".Da");
            // This piece closes the constructor call after Row_Version, the last store property in
            // the list.
            builder.Append("to5], T1.[Documento_Formulario.Dato6], T1.[Documento_Formulario.Row_Version])");
            // There is no type filter or TREAT here, so every entity of DocumentoFormularioSet
            // becomes one store row and its properties are read directly. Most columns differ from
            // their source only by underscores. IDFormulario fills the store column ID_Impresora,
            // and IDDocumento fills ID_Documento.
            builder.Append(@"
    FROM (
        SELECT 
            T.IDDocumentoFormulario AS [Documento_Formulario.ID_Documento_Formulario], 
            T.IDDocumento AS [Documento_Formulario.ID_Documento], 
            T.NroVia AS [Documento_Formulario.Nro_Via], 
            T.NroHoja AS [Documento_Formulario.Nro_Hoja], 
            T.TotalMonto AS [Documento_Formulario.Total_Monto], 
            T.SeriePreImp AS [Documento_Formulario.Serie_Pre_Imp], 
            T.NumeroPreImp AS [Documento_Formulario.Numero_Pre_Imp], 
            T.UsrCreacion AS [Documento_Formulario.Usr_Creacion], 
            T.FechaCreacion AS [Documento_Formulario.Fecha_Creacion], 
            T.UsrModificacion AS [Documento_Formulario.Usr_Modificacion], 
            T.FechaModificacion AS [Documento_Formulario.Fecha_Modificacion], 
            T.IDFormulario AS [Documento_Formulario.ID_Impresora], 
            T.Renumerando AS [Documento_Formulario.Renumerando], 
            T.Dato1 AS [Documento_Formulario.Dato1], 
            T.Dato2 AS [Documento_Formulario.Dato2], 
            T.Dato3 AS [Documento_Formulario.Dato3], 
            T.Dato4 AS [Documento_Formulario.Dato4], 
            T.Dato5 AS [Documento_Formulario.Dato5], 
            T.Dato6 AS [Documento_Formulario.Dato6], 
            T.RowVersion AS [Documento_Formulario.Row_Version], 
            True AS _from0
        FROM MileLioEntities.DocumentoFormularioSet AS T
    ) AS T1");
            // Pairs the Documento_Formulario store set name with the assembled query.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Documento_Formulario", builder.ToString());
        }
        
        /// <summary>
        /// Gets the view for 'MileLioModelStoreContainer.Empresa'.
        /// </summary>
        /// <returns>
        /// The entity set name paired with its view.
        /// </returns>
        private KeyValuePair<string, string> GetView47() {
            // Capacity hint for the Empresa text, with the same growth behaviour as the other
            // builders.
            StringBuilder builder = new StringBuilder(3166);
            // Opens the Empresa constructor. Its closing parenthesis comes at the very end of the
            // last column piece.
            builder.Append(@"
    SELECT VALUE -- Constructing Empresa
        [MileLioModel.Store.Empresa](");
            builder.Append("T1.[Empresa.ID_Empresa], T1.Empresa_Codigo, T1.Empresa_Nombre, T1.[Empresa." +
                    "Razon");
            builder.Append("_Social], T1.[Empresa.Nro_Reg_Impositivo], T1.Empresa_Descripcion, T1.[Empres" +
                    "a.E");
            builder.Append("s_Franquicia], T1.[Empresa.Usa_Presupuesto_Liquidacion], T1.[Empresa.Tipo_Cal" +
                    "culo");
            builder.Append("_Cuota_Vendedores], T1.[Empresa.ID_Direccion], T1.[Empresa.ID_Lista_Precio_Va" +
                    "l_");
            builder.Append("Saldos], T1.[Empresa.ID_Grupo_Comercial], T1.[Empresa.ID_Imagen], T1.[Empresa" +
                    ".ID");
            // The final piece holds every remaining column, from the end of ID_Moneda_Local
            // through ID_Termino_Pago_Default, and closes the constructor.
            builder.Append("_Moneda_Local], T1.[Empresa.ID_ImpuestoIVA], T1.[Empresa.Impl_Gadget_Cotizacione" +
                    "s], T1.[Empresa.Cod_Valid_TC], T1.[Empresa.ID_Pais], T1.[Empresa.MARKUP_OBJETIVO], T1" +
                    ".[Empresa.Usr_Creacion], T1.[Empresa.Fecha_Creacion], T1.[Empresa.Usr_Modificacion], T" +
                    "1.[Empresa.Fecha_Modificacion], T1.[Empresa.Row_Version], T1.Empresa_Dato1, T1.Empresa" +
                    "_Dato2, T1.Empresa_Dato3, T1.Empresa_Dato4, T1.Empresa_Dato5, T1.Empresa_Dato6, T1.Emp" +
                    "resa_Borrado, T1.[Empresa.Tipo_Documento_Reg_Impositivo_Default], T1.[Empresa.ID_Tipo_" +
                    "Documento_Id_Default], T1.[Empresa.ID_Termino_Pago_Default])");
            // Every entity of EmpresaSet becomes one store row, with no WHERE clause. Entities
            // with Borrado set are included, and the flag passes through as Empresa_Borrado.
            // Several properties are renamed on the way, for example tTipoCalculoCuotaVendedores
            // to Tipo_Calculo_Cuota_Vendedores and IDTipoDocumentoIdentidadDefault to
            // ID_Tipo_Documento_Id_Default.
            builder.Append(@"
    FROM (
        SELECT 
            T.IDEmpresa AS [Empresa.ID_Empresa], 
            T.Codigo AS Empresa_Codigo, 
            T.Nombre AS Empresa_Nombre, 
            T.RazonSocial AS [Empresa.Razon_Social], 
            T.NroRegImpositivo AS [Empresa.Nro_Reg_Impositivo], 
            T.Descripcion AS Empresa_Descripcion, 
            T.EsFranquicia AS [Empresa.Es_Franquicia], 
            T.UsaPresupuestoLiquidacion AS [Empresa.Usa_Presupuesto_Liquidacion], 
            T.tTipoCalculoCuotaVendedores AS [Empresa.Tipo_Calculo_Cuota_Vendedores], 
            T.IDDireccion AS [Empresa.ID_Direccion], 
            T.IDListaPrecioValSaldos AS [Empresa.ID_Lista_Precio_Val_Saldos], 
            T.IDGrupoComercial AS [Empresa.ID_Grupo_Comercial], 
            T.IDImagen AS [Empresa.ID_Imagen], 
            T.IDMonedaLocal AS [Empresa.ID_Moneda_Local], 
            T.IDImpuestoIVA AS [Empresa.ID_ImpuestoIVA], 
            T.ImplGadgetCotizaciones AS [Empresa.Impl_Gadget_Cotizaciones], 
            T.CodigoValidacionTC AS [Empresa.Cod_Valid_TC], 
            T.IDPais AS [Empresa.ID_Pais], 
            T.MarkupObjetivo AS [Empresa.MARKUP_OBJETIVO], 
            T.UsrCreacion AS [Empresa.Usr_Creacion], 
            T.FechaCreacion AS [Empresa.Fecha_Creacion], 
            T.UsrModificacion AS [Empresa.Usr_Modificacion], 
            T.FechaModificacion AS [Empresa.Fecha_Modificacion], 
            T.RowVersion AS [Empresa.Row_Version], 
            T.Dato1 AS Empresa_Dato1, 
            T.Dato2 AS Empresa_Dato2, 
            T.Dato3 AS Empresa_Dato3, 
            T.Dato4 AS Empresa_Dato4, 
            T.Dato5 AS Empresa_Dato5, 
            T.Dato6 AS Empresa_Dato6, 
            T.Borrado AS Empresa_Borrado, 
            T.tTipoDocumentoRegImpositivoDefault AS [Empresa.Tipo_Documento_Reg_Impositivo_Default], 
            T.IDTipoDocumentoIdentidadDefault AS [Empresa.ID_Tipo_Documento_Id_Default], 
            T.IDTerminoPagoDefault AS [Empresa.ID_Termino_Pago_Default], 
            True AS _from0
        FROM MileLioEntities.EmpresaSet AS T
    ) AS T1");
            // Pairs the Empresa store set name with the assembled query.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Empresa", builder.ToString());
        }
        
        /// <summary>
        /// Gets the view for 'MileLioModelStoreContainer.Encuesta'.
        /// </summary>
        /// <returns>
        /// The entity set name paired with its view.
        /// </returns>
        private KeyValuePair<string, string> GetView48() {
            // This text is returned as one verbatim literal with no builder. Every EncuestaSet
            // entity becomes one Store.Encuesta row, unfiltered, with properties read directly.
            // The constructor arguments follow the inner select's order, from ID_Encuesta through
            // Row_Version.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Encuesta", @"
    SELECT VALUE -- Constructing Encuesta
        [MileLioModel.Store.Encuesta](T1.[Encuesta.ID_Encuesta], T1.[Encuesta.Por_Producto], T1.Encuesta_Nombre, T1.Encuesta_Descripcion, T1.Encuesta_Fecha, T1.[Encuesta.Usr_Creacion], T1.[Encuesta.Fecha_Creacion], T1.[Encuesta.Usr_Modificacion], T1.[Encuesta.Fecha_Modificacion], T1.[Encuesta.Row_Version])
    FROM (
        SELECT 
            T.IDEncuesta AS [Encuesta.ID_Encuesta], 
            T.PorProducto AS [Encuesta.Por_Producto], 
            T.Nombre AS Encuesta_Nombre, 
            T.Descripcion AS Encuesta_Descripcion, 
            T.Fecha AS Encuesta_Fecha, 
            T.UsrCreacion AS [Encuesta.Usr_Creacion], 
            T.FechaCreacion AS [Encuesta.Fecha_Creacion], 
            T.UsrModificacion AS [Encuesta.Usr_Modificacion], 
            T.FechaModificacion AS [Encuesta.Fecha_Modificacion], 
            T.RowVersion AS [Encuesta.Row_Version], 
            True AS _from0
        FROM MileLioEntities.EncuestaSet AS T
    ) AS T1");
        }
    }
}
