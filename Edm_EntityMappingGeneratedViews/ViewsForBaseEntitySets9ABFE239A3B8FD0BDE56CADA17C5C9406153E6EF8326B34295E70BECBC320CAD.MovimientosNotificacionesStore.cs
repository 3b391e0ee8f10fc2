/*
 * Supplies precomputed Entity SQL views, one per method, each pairing a store entity set name with
 * a query that rebuilds that store table's rows from the matching conceptual entity set. Each
 * query has two layers. An inner SELECT reads every property of a conceptual set such as
 * MileLioEntities.MonedaSet and aliases it to a store column name. The outer SELECT VALUE then
 * passes those aliases, in order, to the store type's constructor. The methods share no state and
 * can run in any order; each returns a new KeyValuePair built from constant text, and the key and
 * query must match the store and conceptual models exactly.
 */
namespace Edm_EntityMappingGeneratedViews {
    
    public sealed partial class ViewsForBaseEntitySets9ABFE239A3B8FD0BDE56CADA17C5C9406153E6EF8326B34295E70BECBC320CAD : System.Data.Mapping.EntityViewContainer {
        /// <summary>
        /// Builds the currency view by mapping each MonedaSet property straight to a store column;
        /// tTipoRedondeo is the only property whose name changes, becoming Tipo_Redondeo. Aliases
        /// that contain a dot, such as [Moneda.ID_Moneda], must be bracketed, while dot-free
        /// aliases such as Moneda_Nombre are written bare; both forms name the same kind of column.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView89() {
            // The key is the store container name, a dot, then the store entity set name, and it
            // must match that set name character for character. The pieces joined by + are all
            // string literals, so C# folds them into one constant and no concatenation happens at
            // run time.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Moneda", "\r\n" +
"    SELECT VALUE -- Constructing Moneda\r\n" +
"        [MileLioModel.Store.Moneda](T1.[Moneda.ID_Moneda], T1.Moneda_Nombre, T1.Moneda_Simbolo, T1.Moneda_Codigo, T1.[Moneda.Tipo_Redondeo], T1.[Moneda.Usr_Creacion], T1.[Moneda.Fecha_Creacion], T1.[Moneda.Usr_Modificacion], T1.[Moneda.Fecha_Modificacion], T1.[Moneda.Row_Version], T1.Moneda_Dato1, T1.Moneda_Dato2, T1.Moneda_Dato3, T1.Moneda_Dato4, T1.Moneda_Dato5, T1.Moneda_Dato6, T1.Moneda_Borrado)\r\n" +
"    FROM (\r\n" +
"        SELECT \r\n" +
"            T.IDMoneda AS [Moneda.ID_Moneda], \r\n" +
"            T.Nombre AS Moneda_Nombre, \r\n" +
"            T.Simbolo AS Moneda_Simbolo, \r\n" +
"            T.Codigo AS Moneda_Codigo, \r\n" +
"            T.tTipoRedondeo AS [Moneda.Tipo_Redondeo], \r\n" +
"            T.UsrCreacion AS [Moneda.Usr_Creacion], \r\n" +
"            T.FechaCreacion AS [Moneda.Fecha_Creacion], \r\n" +
"            T.UsrModificacion AS [Moneda.Usr_Modificacion], \r\n" +
"            T.FechaModificacion AS [Moneda.Fecha_Modificacion], \r\n" +
"            T.RowVersion AS [Moneda.Row_Version], \r\n" +
"            T.Dato1 AS Moneda_Dato1, \r\n" +
"            T.Dato2 AS Moneda_Dato2, \r\n" +
"            T.Dato3 AS Moneda_Dato3, \r\n" +
"            T.Dato4 AS Moneda_Dato4, \r\n" +
"            T.Dato5 AS Moneda_Dato5, \r\n" +
"            T.Dato6 AS Moneda_Dato6, \r\n" +
"            T.Borrado AS Moneda_Borrado, \r\n" +
"            True AS _from0\r\n" +
"        FROM MileLioEntities.MonedaSet AS T\r\n" +
"    ) AS T1");
        }
        /// <summary>
        /// Builds the exchange-rate view over MonedaCotizacionSet. It has 17 constructor arguments
        /// and, unlike the currency view, no Borrado column. The foreign keys IDMoneda and
        /// IDSucursal pass through unchanged as ID_Moneda and ID_Sucursal.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView90() {
            // The "-- Constructing" text is an Entity SQL line comment that runs to the end of the
            // line, so the \r\n after it is required; without it the constructor call that follows
            // would be commented out. The store type constructor takes arguments by position, not
            // by alias. For example, T1.[Moneda_Cotizacion.Compra] is third and fills the third
            // store property, so swapping it with Venta would silently swap the buy and sell
            // values.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Moneda_Cotizacion", "\r\n" +
"    SELECT VALUE -- Constructing Moneda_Cotizacion\r\n" +
"        [MileLioModel.Store.Moneda_Cotizacion](T1.[Moneda_Cotizacion.ID_Moneda_Cotizacion], T1.[Moneda_Cotizacion.Fecha], T1.[Moneda_Cotizacion.Compra], T1.[Moneda_Cotizacion.Venta], T1.[Moneda_Cotizacion.ID_Moneda], T1.[Moneda_Cotizacion.ID_Sucursal], T1.[Moneda_Cotizacion.Usr_Creacion], T1.[Moneda_Cotizacion.Fecha_Creacion], T1.[Moneda_Cotizacion.Usr_Modificacion], T1.[Moneda_Cotizacion.Fecha_Modificacion], T1.[Moneda_Cotizacion.Row_Version], T1.[Moneda_Cotizacion.Dato1], T1.[Moneda_Cotizacion.Dato2], T1.[Moneda_Cotizacion.Dato3], T1.[Moneda_Cotizacion.Dato4], T1.[Moneda_Cotizacion.Dato5], T1.[Moneda_Cotizacion.Dato6])\r\n" +
"    FROM (\r\n" +
"        SELECT \r\n" +
"            T.IDMonedaCotizacion AS [Moneda_Cotizacion.ID_Moneda_Cotizacion], \r\n" +
"            T.Fecha AS [Moneda_Cotizacion.Fecha], \r\n" +
"            T.Compra AS [Moneda_Cotizacion.Compra], \r\n" +
"            T.Venta AS [Moneda_Cotizacion.Venta], \r\n" +
"            T.IDMoneda AS [Moneda_Cotizacion.ID_Moneda], \r\n" +
"            T.IDSucursal AS [Moneda_Cotizacion.ID_Sucursal], \r\n" +
"            T.UsrCreacion AS [Moneda_Cotizacion.Usr_Creacion], \r\n" +
"            T.FechaCreacion AS [Moneda_Cotizacion.Fecha_Creacion], \r\n" +
"            T.UsrModificacion AS [Moneda_Cotizacion.Usr_Modificacion], \r\n" +
"            T.FechaModificacion AS [Moneda_Cotizacion.Fecha_Modificacion], \r\n" +
"            T.RowVersion AS [Moneda_Cotizacion.Row_Version], \r\n" +
"            T.Dato1 AS [Moneda_Cotizacion.Dato1], \r\n" +
"            T.Dato2 AS [Moneda_Cotizacion.Dato2], \r\n" +
"            T.Dato3 AS [Moneda_Cotizacion.Dato3], \r\n" +
"            T.Dato4 AS [Moneda_Cotizacion.Dato4], \r\n" +
"            T.Dato5 AS [Moneda_Cotizacion.Dato5], \r\n" +
"            T.Dato6 AS [Moneda_Cotizacion.Dato6], \r\n" +
"            True AS _from0\r\n" +
"        FROM MileLioEntities.MonedaCotizacionSet AS T\r\n" +
"    ) AS T1");
        }
        /// <summary>
        /// Builds the view for document reprint reasons over MotivoReimpresionDocumentoSet.
        /// IDMotivoReimpDoc becomes ID_Motivo_Reimp_Doc, and the other 14 columns keep their names
        /// apart from the underscore splits used throughout, such as UsrCreacion becoming
        /// Usr_Creacion.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView91() {
            // The inner query also selects a constant True as _from0, but the outer constructor
            // never reads it. Only the 15 aliased columns listed in the constructor reach the
            // store row.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Motivo_Reimpresion_Documento", "\r\n" +
"    SELECT VALUE -- Constructing Motivo_Reimpresion_Documento\r\n" +
"        [MileLioModel.Store.Motivo_Reimpresion_Documento](T1.[Motivo_Reimpresion_Documento.ID_Motivo_Reimp_Doc], T1.[Motivo_Reimpresion_Documento.Motivo], T1.[Motivo_Reimpresion_Documento.Descripcion], T1.[Motivo_Reimpresion_Documento.Usr_Creacion], T1.[Motivo_Reimpresion_Documento.Fecha_Creacion], T1.[Motivo_Reimpresion_Documento.Usr_Modificacion], T1.[Motivo_Reimpresion_Documento.Fecha_Modificacion], T1.[Motivo_Reimpresion_Documento.Row_Version], T1.[Motivo_Reimpresion_Documento.Dato1], T1.[Motivo_Reimpresion_Documento.Dato2], T1.[Motivo_Reimpresion_Documento.Dato3], T1.[Motivo_Reimpresion_Documento.Dato4], T1.[Motivo_Reimpresion_Documento.Dato5], T1.[Motivo_Reimpresion_Documento.Dato6], T1.[Motivo_Reimpresion_Documento.Borrado])\r\n" +
"    FROM (\r\n" +
"        SELECT \r\n" +
"            T.IDMotivoReimpDoc AS [Motivo_Reimpresion_Documento.ID_Motivo_Reimp_Doc], \r\n" +
"            T.Motivo AS [Motivo_Reimpresion_Documento.Motivo], \r\n" +
"            T.Descripcion AS [Motivo_Reimpresion_Documento.Descripcion], \r\n" +
"            T.UsrCreacion AS [Motivo_Reimpresion_Documento.Usr_Creacion], \r\n" +
"            T.FechaCreacion AS [Motivo_Reimpresion_Documento.Fecha_Creacion], \r\n" +
"            T.UsrModificacion AS [Motivo_Reimpresion_Documento.Usr_Modificacion], \r\n" +
"            T.FechaModificacion AS [Motivo_Reimpresion_Documento.Fecha_Modificacion], \r\n" +
"            T.RowVersion AS [Motivo_Reimpresion_Documento.Row_Version], \r\n" +
"            T.Dato1 AS [Motivo_Reimpresion_Documento.Dato1], \r\n" +
"            T.Dato2 AS [Motivo_Reimpresion_Documento.Dato2], \r\n" +
"            T.Dato3 AS [Motivo_Reimpresion_Documento.Dato3], \r\n" +
"            T.Dato4 AS [Motivo_Reimpresion_Documento.Dato4], \r\n" +
"            T.Dato5 AS [Motivo_Reimpresion_Documento.Dato5], \r\n" +
"            T.Dato6 AS [Motivo_Reimpresion_Documento.Dato6], \r\n" +
"            T.Borrado AS [Motivo_Reimpresion_Documento.Borrado], \r\n" +
"            True AS _from0\r\n" +
"        FROM MileLioEntities.MotivoReimpresionDocumentoSet AS T\r\n" +
"    ) AS T1");
        }
        /// <summary>
        /// Builds the cash-movement view, the widest in this class with 29 constructor arguments.
        /// It assembles the text in a StringBuilder rather than returning a literal, but the
        /// resulting pair has the same form as the literal-returning methods. Note that T.BatchID
        /// maps to the column spelled Bach_ID, and Extornado and Manual pass through unchanged.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView92() {
            // The key is kept in a local so the pair can be built only after the query text is
            // complete.
            string id = "MileLioModelStoreContainer.Movimiento_Caja";
            // 3003 is only an initial capacity hint. If the text were longer the builder would
            // grow, so this number affects allocation but never the content of the query.
            System.Text.StringBuilder sqlBuilder = new System.Text.StringBuilder(3003);
            // The builder starts empty and receives a single Append of one constant, so its final
            // contents are exactly this literal.
            sqlBuilder.Append("\r\n" +
"    SELECT VALUE -- Constructing Movimiento_Caja\r\n" +
"        [MileLioModel.Store.Movimiento_Caja](T1.[Movimiento_Caja.ID_Movimiento_Caja], T1.[Movimiento_Caja.Descripcion], T1.[Movimiento_Caja.Fecha_Hora], T1.[Movimiento_Caja.Monto], T1.[Movimiento_Caja.ID_Caja], T1.[Movimiento_Caja.ID_Tipo_Movimiento_Caja], T1.[Movimiento_Caja.ID_Tipo_Medio_Pago], T1.[Movimiento_Caja.ID_Moneda], T1.[Movimiento_Caja.ID_Documento], T1.[Movimiento_Caja.Manual], T1.[Movimiento_Caja.Extornado], T1.[Movimiento_Caja.Cotizacion], T1.[Movimiento_Caja.Nro_Comprobante], T1.[Movimiento_Caja.ID_Arqueo_Apertura], T1.[Movimiento_Caja.ID_Plan_Pagos], T1.[Movimiento_Caja.ID_Tipo_Doc_Vale], T1.[Movimiento_Caja.ID_Factura_Medio_Pago], T1.[Movimiento_Caja.Bach_ID], T1.[Movimiento_Caja.Row_Version], T1.[Movimiento_Caja.Usr_Creacion], T1.[Movimiento_Caja.Fecha_Creacion], T1.[Movimiento_Caja.Usr_Modificacion], T1.[Movimiento_Caja.Fecha_Modificacion], T1.[Movimiento_Caja.Dato1], T1.[Movimiento_Caja.Dato2], T1.[Movimiento_Caja.Dato3], T1.[Movimiento_Caja.Dato4], T1.[Movimiento_Caja.Dato5], T1.[Movimiento_Caja.Dato6])\r\n" +
"    FROM (\r\n" +
"        SELECT \r\n" +
"            T.IDMovimientoCaja AS [Movimiento_Caja.ID_Movimiento_Caja], \r\n" +
"            T.Descripcion AS [Movimiento_Caja.Descripcion], \r\n" +
"            T.FechaHora AS [Movimiento_Caja.Fecha_Hora], \r\n" +
"            T.Monto AS [Movimiento_Caja.Monto], \r\n" +
"            T.IDCaja AS [Movimiento_Caja.ID_Caja], \r\n" +
"            T.IDTipoMovimientoCaja AS [Movimiento_Caja.ID_Tipo_Movimiento_Caja], \r\n" +
"            T.IDTipoMedioPago AS [Movimiento_Caja.ID_Tipo_Medio_Pago], \r\n" +
"            T.IDMoneda AS [Movimiento_Caja.ID_Moneda], \r\n" +
"            T.IDDocumento AS [Movimiento_Caja.ID_Documento], \r\n" +
"            T.Manual AS [Movimiento_Caja.Manual], \r\n" +
"            T.Extornado AS [Movimiento_Caja.Extornado], \r\n" +
"            T.Cotizacion AS [Movimiento_Caja.Cotizacion], \r\n" +
"            T.NroComprobante AS [Movimiento_Caja.Nro_Comprobante], \r\n" +
"            T.IDArqueoApertura AS [Movimiento_Caja.ID_Arqueo_Apertura], \r\n" +
"            T.IDPlanPagos AS [Movimiento_Caja.ID_Plan_Pagos], \r\n" +
"            T.IDTipoDocVale AS [Movimiento_Caja.ID_Tipo_Doc_Vale], \r\n" +
"            T.IDFacturaMedioPago AS [Movimiento_Caja.ID_Factura_Medio_Pago], \r\n" +
"            T.BatchID AS [Movimiento_Caja.Bach_ID], \r\n" +
"            T.RowVersion AS [Movimiento_Caja.Row_Version], \r\n" +
"            T.UsrCreacion AS [Movimiento_Caja.Usr_Creacion], \r\n" +
"            T.FechaCreacion AS [Movimiento_Caja.Fecha_Creacion], \r\n" +
"            T.UsrModificacion AS [Movimiento_Caja.Usr_Modificacion], \r\n" +
"            T.FechaModificacion AS [Movimiento_Caja.Fecha_Modificacion], \r\n" +
"            T.Dato1 AS [Movimiento_Caja.Dato1], \r\n" +
"            T.Dato2 AS [Movimiento_Caja.Dato2], \r\n" +
"            T.Dato3 AS [Movimiento_Caja.Dato3], \r\n" +
"            T.Dato4 AS [Movimiento_Caja.Dato4], \r\n" +
"            T.Dato5 AS [Movimiento_Caja.Dato5], \r\n" +
"            T.Dato6 AS [Movimiento_Caja.Dato6], \r\n" +
"            True AS _from0\r\n" +
"        FROM MileLioEntities.MovimientoCajaSet AS T\r\n" +
"    ) AS T1");
            // ToString produces the finished query string, which is then paired with the store set
            // name held in id.
            return new System.Collections.Generic.KeyValuePair<string, string>(id, sqlBuilder.ToString());
        }
        /// <summary>
        /// Builds the stock-movement view over MovimientoStockSet with 25 constructor arguments.
        /// Several properties are renamed on the way to the store: IDUbicacion becomes
        /// ID_Deposito_Ubicacion, IDTipoMovimiento becomes ID_Tipo_Movimiento_Stock, and IDSucursal
        /// becomes the upper-case ID_SUCURSAL. Any edit must keep these exact store spellings.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView93() {
            // The key names the store set Movimiento_Stock; the per-unit detail set uses a
            // different spelling and has its own method below.
            string id = "MileLioModelStoreContainer.Movimiento_Stock";
            // As in the cash-movement view, 2697 only sizes the builder's first buffer and has no
            // effect on the resulting text.
            System.Text.StringBuilder sqlBuilder = new System.Text.StringBuilder(2697);
            // In both the inner column list and the constructor, Observaciones and Auditado sit
            // between the document references and the audit columns. The constructor order must
            // follow the store type's property order, because arguments bind by position.
            sqlBuilder.Append("\r\n" +
"    SELECT VALUE -- Constructing Movimiento_Stock\r\n" +
"        [MileLioModel.Store.Movimiento_Stock](T1.[Movimiento_Stock.ID_Movimiento_Stock], T1.[Movimiento_Stock.Fecha], T1.[Movimiento_Stock.ID_SKU_Empresa], T1.[Movimiento_Stock.Cantidad], T1.[Movimiento_Stock.ID_Deposito_Ubicacion], T1.[Movimiento_Stock.ID_SUCURSAL], T1.[Movimiento_Stock.ID_Tipo_Movimiento_Stock], T1.[Movimiento_Stock.ID_Usr_Responsable], T1.[Movimiento_Stock.ID_Remito_Linea], T1.[Movimiento_Stock.ID_Documento], T1.[Movimiento_Stock.ID_Carton], T1.[Movimiento_Stock.ID_Entrega_Parcial], T1.[Movimiento_Stock.Observaciones], T1.[Movimiento_Stock.Auditado], T1.[Movimiento_Stock.Usr_Creacion], T1.[Movimiento_Stock.Fecha_Creacion], T1.[Movimiento_Stock.Usr_Modificacion], T1.[Movimiento_Stock.Fecha_Modificacion], T1.[Movimiento_Stock.Row_Version], T1.[Movimiento_Stock.Dato1], T1.[Movimiento_Stock.Dato2], T1.[Movimiento_Stock.Dato3], T1.[Movimiento_Stock.Dato4], T1.[Movimiento_Stock.Dato5], T1.[Movimiento_Stock.Dato6])\r\n" +
"    FROM (\r\n" +
"        SELECT \r\n" +
"            T.IDMovimientoStock AS [Movimiento_Stock.ID_Movimiento_Stock], \r\n" +
"            T.Fecha AS [Movimiento_Stock.Fecha], \r\n" +
"            T.IDSKUEmpresa AS [Movimiento_Stock.ID_SKU_Empresa], \r\n" +
"            T.Cantidad AS [Movimiento_Stock.Cantidad], \r\n" +
"            T.IDUbicacion AS [Movimiento_Stock.ID_Deposito_Ubicacion], \r\n" +
"            T.IDSucursal AS [Movimiento_Stock.ID_SUCURSAL], \r\n" +
"            T.IDTipoMovimiento AS [Movimiento_Stock.ID_Tipo_Movimiento_Stock], \r\n" +
"            T.IDUsrResponsable AS [Movimiento_Stock.ID_Usr_Responsable], \r\n" +
"            T.IDRemitoLinea AS [Movimiento_Stock.ID_Remito_Linea], \r\n" +
"            T.IDDocumento AS [Movimiento_Stock.ID_Documento], \r\n" +
"            T.IDCarton AS [Movimiento_Stock.ID_Carton], \r\n" +
"            T.IDEntregaParcial AS [Movimiento_Stock.ID_Entrega_Parcial], \r\n" +
"            T.Observaciones AS [Movimiento_Stock.Observaciones], \r\n" +
"            T.Auditado AS [Movimiento_Stock.Auditado], \r\n" +
"            T.UsrCreacion AS [Movimiento_Stock.Usr_Creacion], \r\n" +
"            T.FechaCreacion AS [Movimiento_Stock.Fecha_Creacion], \r\n" +
"            T.UsrModificacion AS [Movimiento_Stock.Usr_Modificacion], \r\n" +
"            T.FechaModificacion AS [Movimiento_Stock.Fecha_Modificacion], \r\n" +
"            T.RowVersion AS [Movimiento_Stock.Row_Version], \r\n" +
"            T.Dato1 AS [Movimiento_Stock.Dato1], \r\n" +
"            T.Dato2 AS [Movimiento_Stock.Dato2], \r\n" +
"            T.Dato3 AS [Movimiento_Stock.Dato3], \r\n" +
"            T.Dato4 AS [Movimiento_Stock.Dato4], \r\n" +
"            T.Dato5 AS [Movimiento_Stock.Dato5], \r\n" +
"            T.Dato6 AS [Movimiento_Stock.Dato6], \r\n" +
"            True AS _from0\r\n" +
"        FROM MileLioEntities.MovimientoStockSet AS T\r\n" +
"    ) AS T1");
            // Returns the stock-movement store set name paired with the text held in the builder.
            return new System.Collections.Generic.KeyValuePair<string, string>(id, sqlBuilder.ToString());
        }
        /// <summary>
        /// Builds the view that links stock movements to physical units. It has only eight columns:
        /// the two IDs, CantidadUF and the audit and row-version fields, with no Dato1 to Dato6 and
        /// no Borrado.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView94() {
            // The key, the store type and the conceptual set MoviminetoStockUFSet all use the
            // spelling Movimineto. These names must be kept as written, because each must match
            // its model name exactly. Its two ID columns map one-to-one: IDMovimientoStock becomes
            // ID_Movimiento_Stock, and IDUnidadFisica becomes ID_Unidad_Fisica.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Movimineto_Stock_UF", "\r\n" +
"    SELECT VALUE -- Constructing Movimineto_Stock_UF\r\n" +
"        [MileLioModel.Store.Movimineto_Stock_UF](T1.[Movimineto_Stock_UF.ID_Movimiento_Stock], T1.[Movimineto_Stock_UF.ID_Unidad_Fisica], T1.[Movimineto_Stock_UF.Cantidad_UF], T1.[Movimineto_Stock_UF.Usr_Creacion], T1.[Movimineto_Stock_UF.Fecha_Creacion], T1.[Movimineto_Stock_UF.Usr_Modificacion], T1.[Movimineto_Stock_UF.Fecha_Modificacion], T1.[Movimineto_Stock_UF.Row_Version])\r\n" +
"    FROM (\r\n" +
"        SELECT \r\n" +
"            T.IDMovimientoStock AS [Movimineto_Stock_UF.ID_Movimiento_Stock], \r\n" +
"            T.IDUnidadFisica AS [Movimineto_Stock_UF.ID_Unidad_Fisica], \r\n" +
"            T.CantidadUF AS [Movimineto_Stock_UF.Cantidad_UF], \r\n" +
"            T.UsrCreacion AS [Movimineto_Stock_UF.Usr_Creacion], \r\n" +
"            T.FechaCreacion AS [Movimineto_Stock_UF.Fecha_Creacion], \r\n" +
"            T.UsrModificacion AS [Movimineto_Stock_UF.Usr_Modificacion], \r\n" +
"            T.FechaModificacion AS [Movimineto_Stock_UF.Fecha_Modificacion], \r\n" +
"            T.RowVersion AS [Movimineto_Stock_UF.Row_Version], \r\n" +
"            True AS _from0\r\n" +
"        FROM MileLioEntities.MoviminetoStockUFSet AS T\r\n" +
"    ) AS T1");
        }
        /// <summary>
        /// Builds the notification view over NotificacionSet with 27 constructor arguments. The
        /// t-prefixed properties lose their prefix: tTipoNotificacion becomes Tipo_Notificacion,
        /// tEstado becomes Estado, and tEntidad becomes Entidad. The three Fecha columns for
        /// notification, deadline and closing, and the origin and destination branch IDs, pass
        /// through unchanged.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView95() {
            // The key pairs this query with the Notificacion store set; the notification-action
            // set has its own key in the next method.
            string id = "MileLioModelStoreContainer.Notificacion";
            // The 2626 capacity is an allocation hint only, so a longer query would still be
            // appended whole.
            System.Text.StringBuilder sqlBuilder = new System.Text.StringBuilder(2626);
            // Dot-free aliases such as Notificacion_Titulo and Notificacion_Estado are mixed with
            // bracketed dotted aliases. The constructor must use each alias exactly as the inner
            // query spelled it, bracketed or bare.
            sqlBuilder.Append("\r\n" +
"    SELECT VALUE -- Constructing Notificacion\r\n" +
"        [MileLioModel.Store.Notificacion](T1.[Notificacion.ID_Notificacion], T1.Notificacion_Titulo, T1.Notificacion_Mensaje, T1.[Notificacion.Tipo_Notificacion], T1.Notificacion_Estado, T1.[Notificacion.Fecha_Notificacion], T1.[Notificacion.Fecha_Limite], T1.[Notificacion.Fecha_Cerrado], T1.[Notificacion.ID_Usuario_Asignado], T1.[Notificacion.ID_Empresa], T1.[Notificacion.ID_Sucursal_Origen], T1.[Notificacion.ID_Sucursal_Destino], T1.[Notificacion.ID_Area], T1.Notificacion_Entidad, T1.[Notificacion.ID_Entidad], T1.[Notificacion.ID_Notificacion_Relacionada], T1.[Notificacion.Usr_Creacion], T1.[Notificacion.Fecha_Creacion], T1.[Notificacion.Usr_Modificacion], T1.[Notificacion.Fecha_Modificacion], T1.[Notificacion.Row_Version], T1.Notificacion_Dato1, T1.Notificacion_Dato2, T1.Notificacion_Dato3, T1.Notificacion_Dato4, T1.Notificacion_Dato5, T1.Notificacion_Dato6)\r\n" +
"    FROM (\r\n" +
"        SELECT \r\n" +
"            T.IDNotificacion AS [Notificacion.ID_Notificacion], \r\n" +
"            T.Titulo AS Notificacion_Titulo, \r\n" +
"            T.Mensaje AS Notificacion_Mensaje, \r\n" +
"            T.tTipoNotificacion AS [Notificacion.Tipo_Notificacion], \r\n" +
"            T.tEstado AS Notificacion_Estado, \r\n" +
"            T.FechaNotificacion AS [Notificacion.Fecha_Notificacion], \r\n" +
"            T.FechaLimite AS [Notificacion.Fecha_Limite], \r\n" +
"            T.FechaCerrado AS [Notificacion.Fecha_Cerrado], \r\n" +
"            T.IDUsuarioAsignado AS [Notificacion.ID_Usuario_Asignado], \r\n" +
"            T.IDEmpresa AS [Notificacion.ID_Empresa], \r\n" +
"            T.IDSucursalOrigen AS [Notificacion.ID_Sucursal_Origen], \r\n" +
"            T.IDSucursalDestino AS [Notificacion.ID_Sucursal_Destino], \r\n" +
"            T.IDArea AS [Notificacion.ID_Area], \r\n" +
"            T.tEntidad AS Notificacion_Entidad, \r\n" +
"            T.IDEntidad AS [Notificacion.ID_Entidad], \r\n" +
"            T.IDNotificacionRelacionada AS [Notificacion.ID_Notificacion_Relacionada], \r\n" +
"            T.UsrCreacion AS [Notificacion.Usr_Creacion], \r\n" +
"            T.FechaCreacion AS [Notificacion.Fecha_Creacion], \r\n" +
"            T.UsrModificacion AS [Notificacion.Usr_Modificacion], \r\n" +
"            T.FechaModificacion AS [Notificacion.Fecha_Modificacion], \r\n" +
"            T.RowVersion AS [Notificacion.Row_Version], \r\n" +
"            T.Dato1 AS Notificacion_Dato1, \r\n" +
"            T.Dato2 AS Notificacion_Dato2, \r\n" +
"            T.Dato3 AS Notificacion_Dato3, \r\n" +
"            T.Dato4 AS Notificacion_Dato4, \r\n" +
"            T.Dato5 AS Notificacion_Dato5, \r\n" +
"            T.Dato6 AS Notificacion_Dato6, \r\n" +
"            True AS _from0\r\n" +
"        FROM MileLioEntities.NotificacionSet AS T\r\n" +
"    ) AS T1");
            // Pairs the notification store set name with the completed query text.
            return new System.Collections.Generic.KeyValuePair<string, string>(id, sqlBuilder.ToString());
        }
        /// <summary>
        /// Builds the notification-action view over NotificacionAccionSet with 17 constructor
        /// arguments. tTipoAccion becomes Tipo_Accion and CerrarNotificacion becomes
        /// Cerrar_Notificacion. IDNotificacion passes through as ID_Notificacion, the column that
        /// links each action to a notification row.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView96() {
            // Unlike the other notification query, every alias here is bracketed and dotted. The
            // constructor reads them in the same order the inner SELECT produces them, from the
            // action ID through Dato6.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Notificacion_Accion", "\r\n" +
"    SELECT VALUE -- Constructing Notificacion_Accion\r\n" +
"        [MileLioModel.Store.Notificacion_Accion](T1.[Notificacion_Accion.ID_Notificacion_Accion], T1.[Notificacion_Accion.Tipo_Accion], T1.[Notificacion_Accion.ID_Notificacion], T1.[Notificacion_Accion.ID_Usuario], T1.[Notificacion_Accion.Comentarios], T1.[Notificacion_Accion.Cerrar_Notificacion], T1.[Notificacion_Accion.Usr_Creacion], T1.[Notificacion_Accion.Fecha_Creacion], T1.[Notificacion_Accion.Usr_Modificacion], T1.[Notificacion_Accion.Fecha_Modificacion], T1.[Notificacion_Accion.Row_Version], T1.[Notificacion_Accion.Dato1], T1.[Notificacion_Accion.Dato2], T1.[Notificacion_Accion.Dato3], T1.[Notificacion_Accion.Dato4], T1.[Notificacion_Accion.Dato5], T1.[Notificacion_Accion.Dato6])\r\n" +
"    FROM (\r\n" +
"        SELECT \r\n" +
"            T.IDNotificacionAccion AS [Notificacion_Accion.ID_Notificacion_Accion], \r\n" +
"            T.tTipoAccion AS [Notificacion_Accion.Tipo_Accion], \r\n" +
"            T.IDNotificacion AS [Notificacion_Accion.ID_Notificacion], \r\n" +
"            T.IDUsuario AS [Notificacion_Accion.ID_Usuario], \r\n" +
"            T.Comentarios AS [Notificacion_Accion.Comentarios], \r\n" +
"            T.CerrarNotificacion AS [Notificacion_Accion.Cerrar_Notificacion], \r\n" +
"            T.UsrCreacion AS [Notificacion_Accion.Usr_Creacion], \r\n" +
"            T.FechaCreacion AS [Notificacion_Accion.Fecha_Creacion], \r\n" +
"            T.UsrModificacion AS [Notificacion_Accion.Usr_Modificacion], \r\n" +
"            T.FechaModificacion AS [Notificacion_Accion.Fecha_Modificacion], \r\n" +
"            T.RowVersion AS [Notificacion_Accion.Row_Version], \r\n" +
"            T.Dato1 AS [Notificacion_Accion.Dato1], \r\n" +
"            T.Dato2 AS [Notificacion_Accion.Dato2], \r\n" +
"            T.Dato3 AS [Notificacion_Accion.Dato3], \r\n" +
"            T.Dato4 AS [Notificacion_Accion.Dato4], \r\n" +
"            T.Dato5 AS [Notificacion_Accion.Dato5], \r\n" +
"            T.Dato6 AS [Notificacion_Accion.Dato6], \r\n" +
"            True AS _from0\r\n" +
"        FROM MileLioEntities.NotificacionAccionSet AS T\r\n" +
"    ) AS T1");
        }
        /// <summary>
        /// Builds the branch-target view over ObjetivoSucursalSet with 21 constructor arguments.
        /// Tipo and Can_Dias_Venta come last, after Dato6, rather than beside the other business
        /// columns. That placement reflects the store type's property order, which the positional
        /// constructor must follow.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView97() {
            // The key names the Objetivo_Sucursal store set this view populates.
            string id = "MileLioModelStoreContainer.Objetivo_Sucursal";
            // 2300 is the initial builder capacity and has no bearing on the query content.
            System.Text.StringBuilder sqlBuilder = new System.Text.StringBuilder(2300);
            // Two renames are easy to miss here: tTipo becomes Tipo and CantidadDiasVenta becomes
            // Can_Dias_Venta. By position, tTipo fills the 20th store property and
            // CantidadDiasVenta the 21st. ObjetivoMonto and ObjetivoUnidades are the third and
            // fourth arguments, ahead of the VigenciaDesde and VigenciaHasta dates.
            sqlBuilder.Append("\r\n" +
"    SELECT VALUE -- Constructing Objetivo_Sucursal\r\n" +
"        [MileLioModel.Store.Objetivo_Sucursal](T1.[Objetivo_Sucursal.ID_Objetivo_Sucursal], T1.[Objetivo_Sucursal.Descripcion], T1.[Objetivo_Sucursal.Objetivo_Monto], T1.[Objetivo_Sucursal.Objetivo_Unidades], T1.[Objetivo_Sucursal.Vigencia_Desde], T1.[Objetivo_Sucursal.Vigencia_Hasta], T1.[Objetivo_Sucursal.ID_Sucursal], T1.[Objetivo_Sucursal.Codigo], T1.[Objetivo_Sucursal.Usr_Creacion], T1.[Objetivo_Sucursal.Fecha_Creacion], T1.[Objetivo_Sucursal.Usr_Modificacion], T1.[Objetivo_Sucursal.Fecha_Modificacion], T1.[Objetivo_Sucursal.Row_Version], T1.[Objetivo_Sucursal.Dato1], T1.[Objetivo_Sucursal.Dato2], T1.[Objetivo_Sucursal.Dato3], T1.[Objetivo_Sucursal.Dato4], T1.[Objetivo_Sucursal.Dato5], T1.[Objetivo_Sucursal.Dato6], T1.[Objetivo_Sucursal.Tipo], T1.[Objetivo_Sucursal.Can_Dias_Venta])\r\n" +
"    FROM (\r\n" +
"        SELECT \r\n" +
"            T.IDObjetivoSucursal AS [Objetivo_Sucursal.ID_Objetivo_Sucursal], \r\n" +
"            T.Descripcion AS [Objetivo_Sucursal.Descripcion], \r\n" +
"            T.ObjetivoMonto AS [Objetivo_Sucursal.Objetivo_Monto], \r\n" +
"            T.ObjetivoUnidades AS [Objetivo_Sucursal.Objetivo_Unidades], \r\n" +
"            T.VigenciaDesde AS [Objetivo_Sucursal.Vigencia_Desde], \r\n" +
"            T.VigenciaHasta AS [Objetivo_Sucursal.Vigencia_Hasta], \r\n" +
"            T.IDSucursal AS [Objetivo_Sucursal.ID_Sucursal], \r\n" +
"            T.Codigo AS [Objetivo_Sucursal.Codigo], \r\n" +
"            T.UsrCreacion AS [Objetivo_Sucursal.Usr_Creacion], \r\n" +
"            T.FechaCreacion AS [Objetivo_Sucursal.Fecha_Creacion], \r\n" +
"            T.UsrModificacion AS [Objetivo_Sucursal.Usr_Modificacion], \r\n" +
"            T.FechaModificacion AS [Objetivo_Sucursal.Fecha_Modificacion], \r\n" +
"            T.RowVersion AS [Objetivo_Sucursal.Row_Version], \r\n" +
"            T.Dato1 AS [Objetivo_Sucursal.Dato1], \r\n" +
"            T.Dato2 AS [Objetivo_Sucursal.Dato2], \r\n" +
"            T.Dato3 AS [Objetivo_Sucursal.Dato3], \r\n" +
"            T.Dato4 AS [Objetivo_Sucursal.Dato4], \r\n" +
"            T.Dato5 AS [Objetivo_Sucursal.Dato5], \r\n" +
"            T.Dato6 AS [Objetivo_Sucursal.Dato6], \r\n" +
"            T.tTipo AS [Objetivo_Sucursal.Tipo], \r\n" +
"            T.CantidadDiasVenta AS [Objetivo_Sucursal.Can_Dias_Venta], \r\n" +
"            True AS _from0\r\n" +
"        FROM MileLioEntities.ObjetivoSucursalSet AS T\r\n" +
"    ) AS T1");
            // Returns the branch-target store set name paired with the finished query text.
            return new System.Collections.Generic.KeyValuePair<string, string>(id, sqlBuilder.ToString());
        }
    }
}
