/*
 * Supplies, for eight entity sets, the Entity SQL query that tells the Entity Framework mapping
 * layer how to build each entity from one store table. Each private method returns a pair: the key
 * is the entity set name qualified by MileLioEntities, and the value is the query text. The methods
 * share no state and can be called in any order. Every query has two layers: an inner SELECT reads
 * all rows of one table in MileLioModelStoreContainer and renames each column to an alias, and an
 * outer SELECT VALUE passes those aliases to the entity type's constructor. Longer queries are
 * built with a StringBuilder and shorter ones are returned as one verbatim literal, but both
 * produce the same kind of text.
 */
namespace Edm_EntityMappingGeneratedViews
{
    using System.Collections.Generic;
    using System.Data.Mapping;
    
    public sealed partial class ViewsForBaseEntitySets9ABFE239A3B8FD0BDE56CADA17C5C9406153E6EF8326B34295E70BECBC320CAD : EntityViewContainer
    {
        /// <summary>
        /// Builds the MonedaCotizacionSet view as one verbatim string. The inner query has no WHERE
        /// clause, so every row of Moneda_Cotizacion becomes exactly one MonedaCotizacion entity,
        /// and an empty table gives an empty set. The constructor receives seventeen arguments.
        /// Entity SQL constructor arguments are positional, so their order, not their alias names,
        /// decides which property each value fills: swapping T1.MonedaCotizacion_Compra and
        /// T1.MonedaCotizacion_Venta would silently swap the two values.
        /// </summary>
        private KeyValuePair<string, string> GetView312()
        {
            
            // The text after -- is an Entity SQL comment that runs to the end of its line. The
            // verbatim literal keeps the line break after it, so joining the constructor onto that
            // line would turn the whole constructor into comment text.
            return new KeyValuePair<string, string>("MileLioEntities.MonedaCotizacionSet", 
                        @"
    SELECT VALUE -- Constructing MonedaCotizacionSet
        [MileLioModel.MonedaCotizacion](T1.MonedaCotizacion_IDMonedaCotizacion, T1.MonedaCotizacion_Fecha, T1.MonedaCotizacion_Compra, T1.MonedaCotizacion_Venta, T1.MonedaCotizacion_IDMoneda, T1.MonedaCotizacion_IDSucursal, T1.MonedaCotizacion_UsrCreacion, T1.MonedaCotizacion_FechaCreacion, T1.MonedaCotizacion_UsrModificacion, T1.MonedaCotizacion_FechaModificacion, T1.MonedaCotizacion_Dato1, T1.MonedaCotizacion_Dato2, T1.MonedaCotizacion_Dato3, T1.MonedaCotizacion_Dato4, T1.MonedaCotizacion_Dato5, T1.MonedaCotizacion_Dato6, T1.MonedaCotizacion_RowVersion)
    FROM (
        SELECT 
            T.ID_Moneda_Cotizacion AS MonedaCotizacion_IDMonedaCotizacion, 
            T.Fecha AS MonedaCotizacion_Fecha, 
            T.Compra AS MonedaCotizacion_Compra, 
            T.Venta AS MonedaCotizacion_Venta, 
            T.ID_Moneda AS MonedaCotizacion_IDMoneda, 
            T.ID_Sucursal AS MonedaCotizacion_IDSucursal, 
            T.Usr_Creacion AS MonedaCotizacion_UsrCreacion, 
            T.Fecha_Creacion AS MonedaCotizacion_FechaCreacion, 
            T.Usr_Modificacion AS MonedaCotizacion_UsrModificacion, 
            T.Fecha_Modificacion AS MonedaCotizacion_FechaModificacion, 
            T.Dato1 AS MonedaCotizacion_Dato1, 
            T.Dato2 AS MonedaCotizacion_Dato2, 
            T.Dato3 AS MonedaCotizacion_Dato3, 
            T.Dato4 AS MonedaCotizacion_Dato4, 
            T.Dato5 AS MonedaCotizacion_Dato5, 
            T.Dato6 AS MonedaCotizacion_Dato6, 
            T.Row_Version AS MonedaCotizacion_RowVersion, 
            True AS _from0
        FROM MileLioModelStoreContainer.Moneda_Cotizacion AS T
    ) AS T1");
        }
        /// <summary>
        /// Builds the MotivoReimpresionDocumentoSet view in the same shape, with fifteen
        /// constructor arguments. The last argument, Borrado, is read straight from the column of
        /// the same name. No row is filtered on it, so rows are returned whatever their Borrado
        /// value.
        /// </summary>
        private KeyValuePair<string, string> GetView313()
        {
            
            // Each inner alias is the entity name, an underscore and the property name, for
            // example ID_Motivo_Reimp_Doc becomes MotivoReimpresionDocumento_IDMotivoReimpDoc. The
            // outer constructor reaches these aliases only through T1, so renaming an alias means
            // changing both places.
            return new KeyValuePair<string, string>("MileLioEntities.MotivoReimpresionDocumentoSet", 
                        @"
    SELECT VALUE -- Constructing MotivoReimpresionDocumentoSet
        [MileLioModel.MotivoReimpresionDocumento](T1.MotivoReimpresionDocumento_IDMotivoReimpDoc, T1.MotivoReimpresionDocumento_Motivo, T1.MotivoReimpresionDocumento_Descripcion, T1.MotivoReimpresionDocumento_UsrCreacion, T1.MotivoReimpresionDocumento_FechaCreacion, T1.MotivoReimpresionDocumento_UsrModificacion, T1.MotivoReimpresionDocumento_FechaModificacion, T1.MotivoReimpresionDocumento_Dato1, T1.MotivoReimpresionDocumento_Dato2, T1.MotivoReimpresionDocumento_Dato3, T1.MotivoReimpresionDocumento_Dato4, T1.MotivoReimpresionDocumento_Dato5, T1.MotivoReimpresionDocumento_Dato6, T1.MotivoReimpresionDocumento_RowVersion, T1.MotivoReimpresionDocumento_Borrado)
    FROM (
        SELECT 
            T.ID_Motivo_Reimp_Doc AS MotivoReimpresionDocumento_IDMotivoReimpDoc, 
            T.Motivo AS MotivoReimpresionDocumento_Motivo, 
            T.Descripcion AS MotivoReimpresionDocumento_Descripcion, 
            T.Usr_Creacion AS MotivoReimpresionDocumento_UsrCreacion, 
            T.Fecha_Creacion AS MotivoReimpresionDocumento_FechaCreacion, 
            T.Usr_Modificacion AS MotivoReimpresionDocumento_UsrModificacion, 
            T.Fecha_Modificacion AS MotivoReimpresionDocumento_FechaModificacion, 
            T.Dato1 AS MotivoReimpresionDocumento_Dato1, 
            T.Dato2 AS MotivoReimpresionDocumento_Dato2, 
            T.Dato3 AS MotivoReimpresionDocumento_Dato3, 
            T.Dato4 AS MotivoReimpresionDocumento_Dato4, 
            T.Dato5 AS MotivoReimpresionDocumento_Dato5, 
            T.Dato6 AS MotivoReimpresionDocumento_Dato6, 
            T.Row_Version AS MotivoReimpresionDocumento_RowVersion, 
            T.Borrado AS MotivoReimpresionDocumento_Borrado, 
            True AS _from0
        FROM MileLioModelStoreContainer.Motivo_Reimpresion_Documento AS T
    ) AS T1");
        }
        /// <summary>
        /// Builds the MovimientoCajaSet view with a StringBuilder; the appended pieces together
        /// form one query of the same two-layer shape. The constructor takes twenty-nine arguments
        /// in the order the outer list gives them, ending with NroComprobante. Each argument needs
        /// a matching alias in the inner SELECT, or the query will not resolve.
        /// </summary>
        private KeyValuePair<string, string> GetView314()
        {
            // 2805 is only the starting capacity. If the text grows past it, the builder enlarges
            // itself, so editing the query never needs a change here.
            System.Text.StringBuilder sb = new System.Text.StringBuilder(2805);
            // The first piece is verbatim so that it carries the line break that ends the --
            // comment before the constructor starts.
            sb.Append(@"
    SELECT VALUE -- Constructing MovimientoCajaSet
        [MileLioModel.MovimientoCaja](T1.MovimientoCaja_IDMovimientoCaja, T1.MovimientoCaja_Descripcion, T1");
            // Piece boundaries can fall inside a reference: the previous piece ends with T1 and
            // this one continues with .MovimientoCaja_FechaHora. Append adds no separator, so any
            // character inserted at a boundary splits the name.
            sb.Append(".MovimientoCaja_FechaHora, T1.MovimientoCaja_Monto, T1.MovimientoCaja_IDCaja, T1");
            sb.Append(".MovimientoCaja_IDTipoMovimientoCaja, T1.MovimientoCaja_IDTipoMedioPago, T1.Movi");
            // The previous piece ends with "T1.Movi" and this one begins "mientoCaja_IDMoneda";
            // together they read T1.MovimientoCaja_IDMoneda.
            sb.Append("mientoCaja_IDMoneda, T1.MovimientoCaja_IDDocumento, T1.MovimientoCaja_UsrCreacio");
            sb.Append("n, T1.MovimientoCaja_FechaCreacion, T1.MovimientoCaja_UsrModificacion, T1.Movimi");
            sb.Append("entoCaja_FechaModificacion, T1.MovimientoCaja_Dato1, T1.MovimientoCaja_Dato2, T1");
            sb.Append(".MovimientoCaja_Dato3, T1.MovimientoCaja_Dato4, T1.MovimientoCaja_Dato5, T1.Movi");
            sb.Append("mientoCaja_Dato6, T1.MovimientoCaja_RowVersion, T1.MovimientoCaja_Manual, T1.Mov");
            // This piece ends mid-name with "IDArqueoA", which the next piece completes as
            // "pertura" to give IDArqueoApertura.
            sb.Append("imientoCaja_Extornado, T1.MovimientoCaja_Cotizacion, T1.MovimientoCaja_IDArqueoA");
            sb.Append("pertura, T1.MovimientoCaja_IDPlanPagos, T1.MovimientoCaja_IDTipoDocVale, T1.Movi");
            sb.Append("mientoCaja_BatchID, T1.MovimientoCaja_IDFacturaMedioPago, T1.MovimientoCaja_NroC");
            // The last piece is verbatim again. It closes the constructor list and holds the whole
            // inner SELECT with its line breaks. In it, column Bach_ID feeds the alias
            // MovimientoCaja_BatchID; only the alias must match the constructor argument, not the
            // column name.
            sb.Append(@"omprobante)
    FROM (
        SELECT 
            T.ID_Movimiento_Caja AS MovimientoCaja_IDMovimientoCaja, 
            T.Descripcion AS MovimientoCaja_Descripcion, 
            T.Fecha_Hora AS MovimientoCaja_FechaHora, 
            T.Monto AS MovimientoCaja_Monto, 
            T.ID_Caja AS MovimientoCaja_IDCaja, 
            T.ID_Tipo_Movimiento_Caja AS MovimientoCaja_IDTipoMovimientoCaja, 
            T.ID_Tipo_Medio_Pago AS MovimientoCaja_IDTipoMedioPago, 
            T.ID_Moneda AS MovimientoCaja_IDMoneda, 
            T.ID_Documento AS MovimientoCaja_IDDocumento, 
            T.Usr_Creacion AS MovimientoCaja_UsrCreacion, 
            T.Fecha_Creacion AS MovimientoCaja_FechaCreacion, 
            T.Usr_Modificacion AS MovimientoCaja_UsrModificacion, 
            T.Fecha_Modificacion AS MovimientoCaja_FechaModificacion, 
            T.Dato1 AS MovimientoCaja_Dato1, 
            T.Dato2 AS MovimientoCaja_Dato2, 
            T.Dato3 AS MovimientoCaja_Dato3, 
            T.Dato4 AS MovimientoCaja_Dato4, 
            T.Dato5 AS MovimientoCaja_Dato5, 
            T.Dato6 AS MovimientoCaja_Dato6, 
            T.Row_Version AS MovimientoCaja_RowVersion, 
            T.Manual AS MovimientoCaja_Manual, 
            T.Extornado AS MovimientoCaja_Extornado, 
            T.Cotizacion AS MovimientoCaja_Cotizacion, 
            T.ID_Arqueo_Apertura AS MovimientoCaja_IDArqueoApertura, 
            T.ID_Plan_Pagos AS MovimientoCaja_IDPlanPagos, 
            T.ID_Tipo_Doc_Vale AS MovimientoCaja_IDTipoDocVale, 
            T.Bach_ID AS MovimientoCaja_BatchID, 
            T.ID_Factura_Medio_Pago AS MovimientoCaja_IDFacturaMedioPago, 
            T.Nro_Comprobante AS MovimientoCaja_NroComprobante, 
            True AS _from0
        FROM MileLioModelStoreContainer.Movimiento_Caja AS T
    ) AS T1");
            // The key is paired with the query only after every piece has been appended, and
            // ToString yields the single string that belongs to that key.
            return new KeyValuePair<string, string>("MileLioEntities.MovimientoCajaSet", sb.ToString());
        }
        /// <summary>
        /// Builds the MovimientoStockSet view with twenty-five constructor arguments; the last two
        /// are IDEntregaParcial and IDSucursal. Some property names differ from their columns:
        /// IDUbicacion reads ID_Deposito_Ubicacion, and IDTipoMovimiento reads
        /// ID_Tipo_Movimiento_Stock. To trace a value back to its table, read the inner SELECT
        /// rather than the property name.
        /// </summary>
        private KeyValuePair<string, string> GetView315()
        {
            // Starting capacity only; a longer query still builds correctly because the builder
            // grows.
            System.Text.StringBuilder sb = new System.Text.StringBuilder(2515);
            sb.Append(@"
    SELECT VALUE -- Constructing MovimientoStockSet
        [MileLioModel.MovimientoStock](T1.MovimientoStock_IDMovimientoStock, T1.MovimientoStock_Fecha, T1.");
            // The previous piece ends with "T1." and this one supplies the name after it. This
            // piece ends with "_ID", which the next piece completes with "Ubicacion".
            sb.Append("MovimientoStock_IDSKUEmpresa, T1.MovimientoStock_Cantidad, T1.MovimientoStock_ID");
            sb.Append("Ubicacion, T1.MovimientoStock_IDTipoMovimiento, T1.MovimientoStock_IDUsrResponsa");
            // The piece boundary runs through MovimientoStock here, as "Movimi" plus
            // "entoStock_IDCarton"; both halves must stay adjacent.
            sb.Append("ble, T1.MovimientoStock_IDRemitoLinea, T1.MovimientoStock_IDDocumento, T1.Movimi");
            sb.Append("entoStock_IDCarton, T1.MovimientoStock_Observaciones, T1.MovimientoStock_Auditad");
            sb.Append("o, T1.MovimientoStock_UsrCreacion, T1.MovimientoStock_FechaCreacion, T1.Movimien");
            sb.Append("toStock_UsrModificacion, T1.MovimientoStock_FechaModificacion, T1.MovimientoStoc");
            sb.Append("k_Dato1, T1.MovimientoStock_Dato2, T1.MovimientoStock_Dato3, T1.MovimientoStock_");
            sb.Append("Dato4, T1.MovimientoStock_Dato5, T1.MovimientoStock_Dato6, T1.MovimientoStock_Ro");
            // The final piece finishes the RowVersion name, adds the two trailing arguments and
            // carries the full inner query over Movimiento_Stock.
            sb.Append(@"wVersion, T1.MovimientoStock_IDEntregaParcial, T1.MovimientoStock_IDSucursal)
    FROM (
        SELECT 
            T.ID_Movimiento_Stock AS MovimientoStock_IDMovimientoStock, 
            T.Fecha AS MovimientoStock_Fecha, 
            T.ID_SKU_Empresa AS MovimientoStock_IDSKUEmpresa, 
            T.Cantidad AS MovimientoStock_Cantidad, 
            T.ID_Deposito_Ubicacion AS MovimientoStock_IDUbicacion, 
            T.ID_Tipo_Movimiento_Stock AS MovimientoStock_IDTipoMovimiento, 
            T.ID_Usr_Responsable AS MovimientoStock_IDUsrResponsable, 
            T.ID_Remito_Linea AS MovimientoStock_IDRemitoLinea, 
            T.ID_Documento AS MovimientoStock_IDDocumento, 
            T.ID_Carton AS MovimientoStock_IDCarton, 
            T.Observaciones AS MovimientoStock_Observaciones, 
            T.Auditado AS MovimientoStock_Auditado, 
            T.Usr_Creacion AS MovimientoStock_UsrCreacion, 
            T.Fecha_Creacion AS MovimientoStock_FechaCreacion, 
            T.Usr_Modificacion AS MovimientoStock_UsrModificacion, 
            T.Fecha_Modificacion AS MovimientoStock_FechaModificacion, 
            T.Dato1 AS MovimientoStock_Dato1, 
            T.Dato2 AS MovimientoStock_Dato2, 
            T.Dato3 AS MovimientoStock_Dato3, 
            T.Dato4 AS MovimientoStock_Dato4, 
            T.Dato5 AS MovimientoStock_Dato5, 
            T.Dato6 AS MovimientoStock_Dato6, 
            T.Row_Version AS MovimientoStock_RowVersion, 
            T.ID_Entrega_Parcial AS MovimientoStock_IDEntregaParcial, 
            T.ID_SUCURSAL AS MovimientoStock_IDSucursal, 
            True AS _from0
        FROM MileLioModelStoreContainer.Movimiento_Stock AS T
    ) AS T1");
            // Pairs the MovimientoStockSet key with the assembled text.
            return new KeyValuePair<string, string>("MileLioEntities.MovimientoStockSet", sb.ToString());
        }
        /// <summary>
        /// Builds the MoviminetoStockUFSet view from the table Movimineto_Stock_UF with eight
        /// arguments and no Dato columns. The key, the bracketed type name and the table name are
        /// resolved by their exact spelling. IDMovimientoStock is read from this table's own
        /// ID_Movimiento_Stock column; no join to Movimiento_Stock is made, so the view returns
        /// rows from this table alone.
        /// </summary>
        private KeyValuePair<string, string> GetView316()
        {
            
            // The view for this entity set is found by this key, so the key must name the set
            // exactly as it appears in the MileLioEntities container.
            return new KeyValuePair<string, string>("MileLioEntities.MoviminetoStockUFSet", 
                        @"
    SELECT VALUE -- Constructing MoviminetoStockUFSet
        [MileLioModel.MoviminetoStockUF](T1.MoviminetoStockUF_IDMovimientoStock, T1.MoviminetoStockUF_IDUnidadFisica, T1.MoviminetoStockUF_CantidadUF, T1.MoviminetoStockUF_UsrCreacion, T1.MoviminetoStockUF_FechaCreacion, T1.MoviminetoStockUF_UsrModificacion, T1.MoviminetoStockUF_FechaModificacion, T1.MoviminetoStockUF_RowVersion)
    FROM (
        SELECT 
            T.ID_Movimiento_Stock AS MoviminetoStockUF_IDMovimientoStock, 
            T.ID_Unidad_Fisica AS MoviminetoStockUF_IDUnidadFisica, 
            T.Cantidad_UF AS MoviminetoStockUF_CantidadUF, 
            T.Usr_Creacion AS MoviminetoStockUF_UsrCreacion, 
            T.Fecha_Creacion AS MoviminetoStockUF_FechaCreacion, 
            T.Usr_Modificacion AS MoviminetoStockUF_UsrModificacion, 
            T.Fecha_Modificacion AS MoviminetoStockUF_FechaModificacion, 
            T.Row_Version AS MoviminetoStockUF_RowVersion, 
            True AS _from0
        FROM MileLioModelStoreContainer.Movimineto_Stock_UF AS T
    ) AS T1");
        }
        /// <summary>
        /// Builds the NotificacionSet view with twenty-seven constructor arguments. Properties
        /// whose names start with t read columns without that prefix: tTipoNotificacion reads
        /// Tipo_Notificacion, tEstado reads Estado and tEntidad reads Entidad.
        /// IDNotificacionRelacionada comes from a column of the same table and is returned as a
        /// plain value; the query does not follow it to the related row.
        /// </summary>
        private KeyValuePair<string, string> GetView317()
        {
            // Starting capacity only; exceeding it makes the builder grow rather than fail.
            System.Text.StringBuilder sb = new System.Text.StringBuilder(2545);
            // Verbatim opening piece; like the others it keeps the line break that ends the --
            // comment.
            sb.Append(@"
    SELECT VALUE -- Constructing NotificacionSet
        [MileLioModel.Notificacion](T1.Notificacion_IDNotificacion, T1.Notificacion_Titulo, T1.Notificacion_M");
            sb.Append("ensaje, T1.Notificacion_tTipoNotificacion, T1.Notificacion_tEstado, T1.Notificac");
            sb.Append("ion_FechaNotificacion, T1.Notificacion_FechaLimite, T1.Notificacion_FechaCerrado");
            sb.Append(", T1.Notificacion_IDUsuarioAsignado, T1.Notificacion_IDEmpresa, T1.Notificacion_");
            sb.Append("IDSucursalOrigen, T1.Notificacion_IDSucursalDestino, T1.Notificacion_IDArea, T1.");
            // "T1.Notificacion_IDNotificacion" at the end of this piece continues as "Relacionada"
            // in the next. The two pieces must join with nothing between them to form
            // T1.Notificacion_IDNotificacionRelacionada.
            sb.Append("Notificacion_tEntidad, T1.Notificacion_IDEntidad, T1.Notificacion_IDNotificacion");
            sb.Append("Relacionada, T1.Notificacion_UsrCreacion, T1.Notificacion_FechaCreacion, T1.Noti");
            sb.Append("ficacion_UsrModificacion, T1.Notificacion_FechaModificacion, T1.Notificacion_Dat");
            sb.Append("o1, T1.Notificacion_Dato2, T1.Notificacion_Dato3, T1.Notificacion_Dato4, T1.Noti");
            // The final piece also holds the inner SELECT over the Notificacion table.
            // Fecha_Limite and Fecha_Cerrado are passed through as read, with no filter on either.
            sb.Append(@"ficacion_Dato5, T1.Notificacion_Dato6, T1.Notificacion_RowVersion)
    FROM (
        SELECT 
            T.ID_Notificacion AS Notificacion_IDNotificacion, 
            T.Titulo AS Notificacion_Titulo, 
            T.Mensaje AS Notificacion_Mensaje, 
            T.Tipo_Notificacion AS Notificacion_tTipoNotificacion, 
            T.Estado AS Notificacion_tEstado, 
            T.Fecha_Notificacion AS Notificacion_FechaNotificacion, 
            T.Fecha_Limite AS Notificacion_FechaLimite, 
            T.Fecha_Cerrado AS Notificacion_FechaCerrado, 
            T.ID_Usuario_Asignado AS Notificacion_IDUsuarioAsignado, 
            T.ID_Empresa AS Notificacion_IDEmpresa, 
            T.ID_Sucursal_Origen AS Notificacion_IDSucursalOrigen, 
            T.ID_Sucursal_Destino AS Notificacion_IDSucursalDestino, 
            T.ID_Area AS Notificacion_IDArea, 
            T.Entidad AS Notificacion_tEntidad, 
            T.ID_Entidad AS Notificacion_IDEntidad, 
            T.ID_Notificacion_Relacionada AS Notificacion_IDNotificacionRelacionada, 
            T.Usr_Creacion AS Notificacion_UsrCreacion, 
            T.Fecha_Creacion AS Notificacion_FechaCreacion, 
            T.Usr_Modificacion AS Notificacion_UsrModificacion, 
            T.Fecha_Modificacion AS Notificacion_FechaModificacion, 
            T.Dato1 AS Notificacion_Dato1, 
            T.Dato2 AS Notificacion_Dato2, 
            T.Dato3 AS Notificacion_Dato3, 
            T.Dato4 AS Notificacion_Dato4, 
            T.Dato5 AS Notificacion_Dato5, 
            T.Dato6 AS Notificacion_Dato6, 
            T.Row_Version AS Notificacion_RowVersion, 
            True AS _from0
        FROM MileLioModelStoreContainer.Notificacion AS T
    ) AS T1");
            // Returns the NotificacionSet key with the finished query.
            return new KeyValuePair<string, string>("MileLioEntities.NotificacionSet", sb.ToString());
        }
        /// <summary>
        /// Builds the NotificacionAccionSet view with seventeen arguments. IDNotificacion is read
        /// from this table's own column, so each action row carries its notification's id. No join
        /// is made, and nothing in this query checks that the id exists in NotificacionSet.
        /// CerrarNotificacion is passed through as stored.
        /// </summary>
        private KeyValuePair<string, string> GetView318()
        {
            
            // Single-literal form, like the other short views; its inner aliases follow the same
            // entity-underscore-property pattern.
            return new KeyValuePair<string, string>("MileLioEntities.NotificacionAccionSet", 
                        @"
    SELECT VALUE -- Constructing NotificacionAccionSet
        [MileLioModel.NotificacionAccion](T1.NotificacionAccion_IDNotificacionAccion, T1.NotificacionAccion_tTipoAccion, T1.NotificacionAccion_IDNotificacion, T1.NotificacionAccion_IDUsuario, T1.NotificacionAccion_Comentarios, T1.NotificacionAccion_CerrarNotificacion, T1.NotificacionAccion_UsrCreacion, T1.NotificacionAccion_FechaCreacion, T1.NotificacionAccion_UsrModificacion, T1.NotificacionAccion_FechaModificacion, T1.NotificacionAccion_Dato1, T1.NotificacionAccion_Dato2, T1.NotificacionAccion_Dato3, T1.NotificacionAccion_Dato4, T1.NotificacionAccion_Dato5, T1.NotificacionAccion_Dato6, T1.NotificacionAccion_RowVersion)
    FROM (
        SELECT 
            T.ID_Notificacion_Accion AS NotificacionAccion_IDNotificacionAccion, 
            T.Tipo_Accion AS NotificacionAccion_tTipoAccion, 
            T.ID_Notificacion AS NotificacionAccion_IDNotificacion, 
            T.ID_Usuario AS NotificacionAccion_IDUsuario, 
            T.Comentarios AS NotificacionAccion_Comentarios, 
            T.Cerrar_Notificacion AS NotificacionAccion_CerrarNotificacion, 
            T.Usr_Creacion AS NotificacionAccion_UsrCreacion, 
            T.Fecha_Creacion AS NotificacionAccion_FechaCreacion, 
            T.Usr_Modificacion AS NotificacionAccion_UsrModificacion, 
            T.Fecha_Modificacion AS NotificacionAccion_FechaModificacion, 
            T.Dato1 AS NotificacionAccion_Dato1, 
            T.Dato2 AS NotificacionAccion_Dato2, 
            T.Dato3 AS NotificacionAccion_Dato3, 
            T.Dato4 AS NotificacionAccion_Dato4, 
            T.Dato5 AS NotificacionAccion_Dato5, 
            T.Dato6 AS NotificacionAccion_Dato6, 
            T.Row_Version AS NotificacionAccion_RowVersion, 
            True AS _from0
        FROM MileLioModelStoreContainer.Notificacion_Accion AS T
    ) AS T1");
        }
        /// <summary>
        /// Builds the ObjetivoSucursalSet view with twenty-one arguments. VigenciaDesde and
        /// VigenciaHasta are passed as read, and the view applies no date filter, so targets
        /// outside their validity range are returned too. CantidadDiasVenta reads the column
        /// Can_Dias_Venta, and tTipo reads Tipo.
        /// </summary>
        private KeyValuePair<string, string> GetView319()
        {
            // Starting capacity only, as in the other builder-based views.
            System.Text.StringBuilder sb = new System.Text.StringBuilder(2170);
            sb.Append(@"
    SELECT VALUE -- Constructing ObjetivoSucursalSet
        [MileLioModel.ObjetivoSucursal](T1.ObjetivoSucursal_IDObjetivoSucursal, T1.ObjetivoSucursal_Descr");
            // This piece ends with a comma and the next begins with a space. It is one of the few
            // boundaries that falls between arguments rather than inside a name, but the space is
            // still part of the query text.
            sb.Append("ipcion, T1.ObjetivoSucursal_ObjetivoMonto, T1.ObjetivoSucursal_ObjetivoUnidades,");
            sb.Append(" T1.ObjetivoSucursal_VigenciaDesde, T1.ObjetivoSucursal_VigenciaHasta, T1.Objeti");
            sb.Append("voSucursal_IDSucursal, T1.ObjetivoSucursal_Codigo, T1.ObjetivoSucursal_UsrCreaci");
            sb.Append("on, T1.ObjetivoSucursal_FechaCreacion, T1.ObjetivoSucursal_UsrModificacion, T1.O");
            sb.Append("bjetivoSucursal_FechaModificacion, T1.ObjetivoSucursal_Dato1, T1.ObjetivoSucursa");
            sb.Append("l_Dato2, T1.ObjetivoSucursal_Dato3, T1.ObjetivoSucursal_Dato4, T1.ObjetivoSucurs");
            sb.Append("al_Dato5, T1.ObjetivoSucursal_Dato6, T1.ObjetivoSucursal_RowVersion, T1.Objetivo");
            // The final piece completes the ObjetivoSucursal name split from the previous piece,
            // then lists tTipo and CantidadDiasVenta as the last two arguments.
            sb.Append(@"Sucursal_tTipo, T1.ObjetivoSucursal_CantidadDiasVenta)
    FROM (
        SELECT 
            T.ID_Objetivo_Sucursal AS ObjetivoSucursal_IDObjetivoSucursal, 
            T.Descripcion AS ObjetivoSucursal_Descripcion, 
            T.Objetivo_Monto AS ObjetivoSucursal_ObjetivoMonto, 
            T.Objetivo_Unidades AS ObjetivoSucursal_ObjetivoUnidades, 
            T.Vigencia_Desde AS ObjetivoSucursal_VigenciaDesde, 
            T.Vigencia_Hasta AS ObjetivoSucursal_VigenciaHasta, 
            T.ID_Sucursal AS ObjetivoSucursal_IDSucursal, 
            T.Codigo AS ObjetivoSucursal_Codigo, 
            T.Usr_Creacion AS ObjetivoSucursal_UsrCreacion, 
            T.Fecha_Creacion AS ObjetivoSucursal_FechaCreacion, 
            T.Usr_Modificacion AS ObjetivoSucursal_UsrModificacion, 
            T.Fecha_Modificacion AS ObjetivoSucursal_FechaModificacion, 
            T.Dato1 AS ObjetivoSucursal_Dato1, 
            T.Dato2 AS ObjetivoSucursal_Dato2, 
            T.Dato3 AS ObjetivoSucursal_Dato3, 
            T.Dato4 AS ObjetivoSucursal_Dato4, 
            T.Dato5 AS ObjetivoSucursal_Dato5, 
            T.Dato6 AS ObjetivoSucursal_Dato6, 
            T.Row_Version AS ObjetivoSucursal_RowVersion, 
            T.Tipo AS ObjetivoSucursal_tTipo, 
            T.Can_Dias_Venta AS ObjetivoSucursal_CantidadDiasVenta, 
            True AS _from0
        FROM MileLioModelStoreContainer.Objetivo_Sucursal AS T
    ) AS T1");
            // Returns the ObjetivoSucursalSet key with the assembled text.
            return new KeyValuePair<string, string>("MileLioEntities.ObjetivoSucursalSet", sb.ToString());
        }
        /// <summary>
        /// Builds the ObjetivoUsuarioSet view with seventeen arguments, one row of Objetivo_Usuario
        /// per entity. PeriodoDesde and PeriodoHasta are read without any filter, so every row is
        /// returned whatever its period.
        /// </summary>
        private KeyValuePair<string, string> GetView320()
        {
            
            // As in every method here, the key is the only link between this query and its entity
            // set, and the type in brackets must name the entity type that set holds.
            return new KeyValuePair<string, string>("MileLioEntities.ObjetivoUsuarioSet", 
                        @"
    SELECT VALUE -- Constructing ObjetivoUsuarioSet
        [MileLioModel.ObjetivoUsuario](T1.ObjetivoUsuario_IDObjetivoUsuario, T1.ObjetivoUsuario_ObjetivoCantidad, T1.ObjetivoUsuario_ObjetivoMonto, T1.ObjetivoUsuario_PeriodoDesde, T1.ObjetivoUsuario_PeriodoHasta, T1.ObjetivoUsuario_IDUsuario, T1.ObjetivoUsuario_UsrCreacion, T1.ObjetivoUsuario_FechaCreacion, T1.ObjetivoUsuario_UsrModificacion, T1.ObjetivoUsuario_FechaModificacion, T1.ObjetivoUsuario_Dato1, T1.ObjetivoUsuario_Dato2, T1.ObjetivoUsuario_Dato3, T1.ObjetivoUsuario_Dato4, T1.ObjetivoUsuario_Dato5, T1.ObjetivoUsuario_Dato6, T1.ObjetivoUsuario_RowVersion)
    FROM (
        SELECT 
            T.ID_Objetivo_Usuario AS ObjetivoUsuario_IDObjetivoUsuario, 
            T.Objetivo_Cantidad AS ObjetivoUsuario_ObjetivoCantidad, 
            T.Objetivo_Monto AS ObjetivoUsuario_ObjetivoMonto, 
            T.Periodo_Desde AS ObjetivoUsuario_PeriodoDesde, 
            T.Periodo_Hasta AS ObjetivoUsuario_PeriodoHasta, 
            T.ID_Usuario AS ObjetivoUsuario_IDUsuario, 
            T.Usr_Creacion AS ObjetivoUsuario_UsrCreacion, 
            T.Fecha_Creacion AS ObjetivoUsuario_FechaCreacion, 
            T.Usr_Modificacion AS ObjetivoUsuario_UsrModificacion, 
            T.Fecha_Modificacion AS ObjetivoUsuario_FechaModificacion, 
            T.Dato1 AS ObjetivoUsuario_Dato1, 
            T.Dato2 AS ObjetivoUsuario_Dato2, 
            T.Dato3 AS ObjetivoUsuario_Dato3, 
            T.Dato4 AS ObjetivoUsuario_Dato4, 
            T.Dato5 AS ObjetivoUsuario_Dato5, 
            T.Dato6 AS ObjetivoUsuario_Dato6, 
            T.Row_Version AS ObjetivoUsuario_RowVersion, 
            True AS _from0
        FROM MileLioModelStoreContainer.Objetivo_Usuario AS T
    ) AS T1");
        }
    }
}
