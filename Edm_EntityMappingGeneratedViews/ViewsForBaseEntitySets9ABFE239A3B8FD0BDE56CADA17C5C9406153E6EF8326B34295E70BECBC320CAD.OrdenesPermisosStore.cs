/*
 * Supplies Entity Framework's mapping layer with ready-made views for one conceptual-to-store
 * container pair. Each private method returns a pair whose key names a table in
 * MileLioModelStoreContainer and whose value is an Entity SQL query that rebuilds that table's rows
 * from the matching MileLioEntities entity set. Because each view defines a store table in terms of
 * conceptual entities, these are the views Entity Framework uses to turn entity changes into table
 * rows when saving. The methods share no state and each call builds a new pair, so they can be
 * called in any order. The query text must stay in step with both models, because it names their
 * sets and properties directly.
 */
namespace Edm_EntityMappingGeneratedViews
{
    public sealed partial class ViewsForBaseEntitySets9ABFE239A3B8FD0BDE56CADA17C5C9406153E6EF8326B34295E70BECBC320CAD : System.Data.Mapping.EntityViewContainer
    {
        /// <summary>
        /// Maps every ObjetivoUsuarioSet entity onto one Objetivo_Usuario row with no filter. The
        /// inner SELECT renames each conceptual property to a column alias, and the outer SELECT
        /// VALUE passes those aliases to the store type constructor. For example, T.PeriodoDesde
        /// becomes [Objetivo_Usuario.Periodo_Desde] and fills the fourth constructor slot.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView98()
        {
            // The key must be the store extent's full container-qualified name so it matches the
            // table the view replaces. The constructor arguments are positional, so their order
            // must follow the property order of MileLioModel.Store.Objetivo_Usuario. The constant
            // _from0 column is projected but never read by the outer SELECT, so every source
            // entity yields exactly one row.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Objetivo_Usuario", @"
    SELECT VALUE -- Constructing Objetivo_Usuario
        [MileLioModel.Store.Objetivo_Usuario](T1.[Objetivo_Usuario.ID_Objetivo_Usuario], T1.[Objetivo_Usuario.Objetivo_Cantidad], T1.[Objetivo_Usuario.Objetivo_Monto], T1.[Objetivo_Usuario.Periodo_Desde], T1.[Objetivo_Usuario.Periodo_Hasta], T1.[Objetivo_Usuario.ID_Usuario], T1.[Objetivo_Usuario.Usr_Creacion], T1.[Objetivo_Usuario.Fecha_Creacion], T1.[Objetivo_Usuario.Usr_Modificacion], T1.[Objetivo_Usuario.Fecha_Modificacion], T1.[Objetivo_Usuario.Row_Version], T1.[Objetivo_Usuario.Dato1], T1.[Objetivo_Usuario.Dato2], T1.[Objetivo_Usuario.Dato3], T1.[Objetivo_Usuario.Dato4], T1.[Objetivo_Usuario.Dato5], T1.[Objetivo_Usuario.Dato6])
    FROM (
        SELECT 
            T.IDObjetivoUsuario AS [Objetivo_Usuario.ID_Objetivo_Usuario], 
            T.ObjetivoCantidad AS [Objetivo_Usuario.Objetivo_Cantidad], 
            T.ObjetivoMonto AS [Objetivo_Usuario.Objetivo_Monto], 
            T.PeriodoDesde AS [Objetivo_Usuario.Periodo_Desde], 
            T.PeriodoHasta AS [Objetivo_Usuario.Periodo_Hasta], 
            T.IDUsuario AS [Objetivo_Usuario.ID_Usuario], 
            T.UsrCreacion AS [Objetivo_Usuario.Usr_Creacion], 
            T.FechaCreacion AS [Objetivo_Usuario.Fecha_Creacion], 
            T.UsrModificacion AS [Objetivo_Usuario.Usr_Modificacion], 
            T.FechaModificacion AS [Objetivo_Usuario.Fecha_Modificacion], 
            T.RowVersion AS [Objetivo_Usuario.Row_Version], 
            T.Dato1 AS [Objetivo_Usuario.Dato1], 
            T.Dato2 AS [Objetivo_Usuario.Dato2], 
            T.Dato3 AS [Objetivo_Usuario.Dato3], 
            T.Dato4 AS [Objetivo_Usuario.Dato4], 
            T.Dato5 AS [Objetivo_Usuario.Dato5], 
            T.Dato6 AS [Objetivo_Usuario.Dato6], 
            True AS _from0
        FROM MileLioEntities.ObjetivoUsuarioSet AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Builds the Orden table view from OrdenSet. Most aliases are bracketed and dotted, but
        /// four kinds of column use plain underscore aliases: Fecha becomes Orden_Fecha, Finalizada
        /// becomes Orden_Finalizada, and Dato1 to Dato6 become Orden_Dato1 to Orden_Dato6.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView99()
        {
            // The outer constructor must refer to each column by exactly the alias the inner query
            // gives it. That is why Orden_Fecha appears without brackets while [Orden.ID_Orden]
            // keeps them. The conceptual property tTipoOrden feeds the store column Tipo_Orden,
            // and the two trailing columns, Nro_Orden_Proveedor and ID_Sucursal_Recepcion, sit
            // last in both the argument list and the inner projection.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Orden", @"
    SELECT VALUE -- Constructing Orden
        [MileLioModel.Store.Orden](T1.[Orden.ID_Orden], T1.Orden_Fecha, T1.[Orden.Entrega_completa_est], T1.[Orden.Tipo_Orden], T1.[Orden.ID_Proveedor], T1.Orden_Finalizada, T1.[Orden.Usr_Creacion], T1.[Orden.Fecha_Creacion], T1.[Orden.Usr_Modificacion], T1.[Orden.Fecha_Modificacion], T1.[Orden.Row_Version], T1.Orden_Dato1, T1.Orden_Dato2, T1.Orden_Dato3, T1.Orden_Dato4, T1.Orden_Dato5, T1.Orden_Dato6, T1.[Orden.Nro_Orden_Proveedor], T1.[Orden.ID_Sucursal_Recepcion])
    FROM (
        SELECT 
            T.IDOrden AS [Orden.ID_Orden], 
            T.Fecha AS Orden_Fecha, 
            T.Entregacompletaest AS [Orden.Entrega_completa_est], 
            T.tTipoOrden AS [Orden.Tipo_Orden], 
            T.IDProveedor AS [Orden.ID_Proveedor], 
            T.Finalizada AS Orden_Finalizada, 
            T.UsrCreacion AS [Orden.Usr_Creacion], 
            T.FechaCreacion AS [Orden.Fecha_Creacion], 
            T.UsrModificacion AS [Orden.Usr_Modificacion], 
            T.FechaModificacion AS [Orden.Fecha_Modificacion], 
            T.RowVersion AS [Orden.Row_Version], 
            T.Dato1 AS Orden_Dato1, 
            T.Dato2 AS Orden_Dato2, 
            T.Dato3 AS Orden_Dato3, 
            T.Dato4 AS Orden_Dato4, 
            T.Dato5 AS Orden_Dato5, 
            T.Dato6 AS Orden_Dato6, 
            T.NroOrdenProveedor AS [Orden.Nro_Orden_Proveedor], 
            T.IDSucursalRecepcion AS [Orden.ID_Sucursal_Recepcion], 
            True AS _from0
        FROM MileLioEntities.OrdenSet AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Unlike the shorter views, this one builds its query text in a StringBuilder before
        /// pairing it with the Orden_Entrega_Parcial extent name. The mapping itself is the same
        /// one-entity-to-one-row projection from OrdenEntregaParcialSet, covering 22 columns.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView100()
        {
            // The capacity argument only presizes the buffer. Because a single Append follows, the
            // resulting string is identical to the literal whatever this number is.
            System.Text.StringBuilder builder = new System.Text.StringBuilder(2762);
            // The columns after Dato6 (Nro_Doc_Proveedor, Fecha_Recepcion_Real,
            // ID_Deposito_Ubicacion_Ingreso and Fecha_Doc_Proveedor) follow the audit and Dato
            // fields rather than the keys. Any new column must be added in the same position in
            // both the constructor list and the inner SELECT.
            builder.Append(@"
    SELECT VALUE -- Constructing Orden_Entrega_Parcial
        [MileLioModel.Store.Orden_Entrega_Parcial](T1.[Orden_Entrega_Parcial.ID_Orden_Entrega_Parcial], T1.[Orden_Entrega_Parcial.Fecha_Estimada_Entrega], T1.[Orden_Entrega_Parcial.ID_Orden], T1.[Orden_Entrega_Parcial.ID_Proveedor], T1.[Orden_Entrega_Parcial.ID_Factura_Terceros], T1.[Orden_Entrega_Parcial.Comentarios], T1.[Orden_Entrega_Parcial.Nro_Despacho_Aduana], T1.[Orden_Entrega_Parcial.Usr_Creacion], T1.[Orden_Entrega_Parcial.Fecha_Creacion], T1.[Orden_Entrega_Parcial.Usr_Modificacion], T1.[Orden_Entrega_Parcial.Fecha_Modificacion], T1.[Orden_Entrega_Parcial.Row_Version], T1.[Orden_Entrega_Parcial.Dato1], T1.[Orden_Entrega_Parcial.Dato2], T1.[Orden_Entrega_Parcial.Dato3], T1.[Orden_Entrega_Parcial.Dato4], T1.[Orden_Entrega_Parcial.Dato5], T1.[Orden_Entrega_Parcial.Dato6], T1.[Orden_Entrega_Parcial.Nro_Doc_Proveedor], T1.[Orden_Entrega_Parcial.Fecha_Recepcion_Real], T1.[Orden_Entrega_Parcial.ID_Deposito_Ubicacion_Ingreso], T1.[Orden_Entrega_Parcial.Fecha_Doc_Proveedor])
    FROM (
        SELECT 
            T.IDOrdenEntregaParcial AS [Orden_Entrega_Parcial.ID_Orden_Entrega_Parcial], 
            T.FechaEstimadaEntrega AS [Orden_Entrega_Parcial.Fecha_Estimada_Entrega], 
            T.IDOrden AS [Orden_Entrega_Parcial.ID_Orden], 
            T.IDProveedor AS [Orden_Entrega_Parcial.ID_Proveedor], 
            T.IDFacturaTerceros AS [Orden_Entrega_Parcial.ID_Factura_Terceros], 
            T.Comentarios AS [Orden_Entrega_Parcial.Comentarios], 
            T.NroDespachoAduana AS [Orden_Entrega_Parcial.Nro_Despacho_Aduana], 
            T.UsrCreacion AS [Orden_Entrega_Parcial.Usr_Creacion], 
            T.FechaCreacion AS [Orden_Entrega_Parcial.Fecha_Creacion], 
            T.UsrModificacion AS [Orden_Entrega_Parcial.Usr_Modificacion], 
            T.FechaModificacion AS [Orden_Entrega_Parcial.Fecha_Modificacion], 
            T.RowVersion AS [Orden_Entrega_Parcial.Row_Version], 
            T.Dato1 AS [Orden_Entrega_Parcial.Dato1], 
            T.Dato2 AS [Orden_Entrega_Parcial.Dato2], 
            T.Dato3 AS [Orden_Entrega_Parcial.Dato3], 
            T.Dato4 AS [Orden_Entrega_Parcial.Dato4], 
            T.Dato5 AS [Orden_Entrega_Parcial.Dato5], 
            T.Dato6 AS [Orden_Entrega_Parcial.Dato6], 
            T.NroDocProveedor AS [Orden_Entrega_Parcial.Nro_Doc_Proveedor], 
            T.FechaRecepcionReal AS [Orden_Entrega_Parcial.Fecha_Recepcion_Real], 
            T.IDDepositoUbicacionIngreso AS [Orden_Entrega_Parcial.ID_Deposito_Ubicacion_Ingreso], 
            T.FechaDocProveedor AS [Orden_Entrega_Parcial.Fecha_Doc_Proveedor], 
            True AS _from0
        FROM MileLioEntities.OrdenEntregaParcialSet AS T
    ) AS T1");
            // Here the key is paired with the builder's text only after the query is complete.
            // Swapping the two arguments would hand Entity Framework a query where it expects an
            // extent name.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Orden_Entrega_Parcial", builder.ToString());
        }
        
        /// <summary>
        /// Maps OrdenEntregaParcialSKUSet onto the Orden_Entrega_Parcial_SKU table, again
        /// assembling the text through a StringBuilder before returning the pair.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView101()
        {
            // As in GetView100, the capacity only sizes the buffer, and the single Append produces
            // exactly the literal.
            System.Text.StringBuilder builder = new System.Text.StringBuilder(2289);
            // The conceptual property IDEntregaParcial feeds the store column
            // ID_Orden_Entrega_Parcial, so the entity and table name the parent delivery
            // differently. Renaming either side means editing this alias. Cant_Estimada and
            // Cant_Entregada are copied unchanged from CantEstimada and CantEntregada.
            builder.Append(@"
    SELECT VALUE -- Constructing Orden_Entrega_Parcial_SKU
        [MileLioModel.Store.Orden_Entrega_Parcial_SKU](T1.[Orden_Entrega_Parcial_SKU.ID_Orden_Entrega_Parcial_SKU], T1.[Orden_Entrega_Parcial_SKU.Cant_Estimada], T1.[Orden_Entrega_Parcial_SKU.Cant_Entregada], T1.[Orden_Entrega_Parcial_SKU.ID_SKU_Empresa], T1.[Orden_Entrega_Parcial_SKU.ID_Orden_Entrega_Parcial], T1.[Orden_Entrega_Parcial_SKU.ID_Factura_Terceros_Linea], T1.[Orden_Entrega_Parcial_SKU.Usr_Creacion], T1.[Orden_Entrega_Parcial_SKU.Fecha_Creacion], T1.[Orden_Entrega_Parcial_SKU.Usr_Modificacion], T1.[Orden_Entrega_Parcial_SKU.Fecha_Modificacion], T1.[Orden_Entrega_Parcial_SKU.Row_Version], T1.[Orden_Entrega_Parcial_SKU.Dato1], T1.[Orden_Entrega_Parcial_SKU.Dato2], T1.[Orden_Entrega_Parcial_SKU.Dato3], T1.[Orden_Entrega_Parcial_SKU.Dato4], T1.[Orden_Entrega_Parcial_SKU.Dato5], T1.[Orden_Entrega_Parcial_SKU.Dato6])
    FROM (
        SELECT 
            T.IDOrdenEntregaParcialSKU AS [Orden_Entrega_Parcial_SKU.ID_Orden_Entrega_Parcial_SKU], 
            T.CantEstimada AS [Orden_Entrega_Parcial_SKU.Cant_Estimada], 
            T.CantEntregada AS [Orden_Entrega_Parcial_SKU.Cant_Entregada], 
            T.IDSKUEmpresa AS [Orden_Entrega_Parcial_SKU.ID_SKU_Empresa], 
            T.IDEntregaParcial AS [Orden_Entrega_Parcial_SKU.ID_Orden_Entrega_Parcial], 
            T.IDFacturaTercerosLinea AS [Orden_Entrega_Parcial_SKU.ID_Factura_Terceros_Linea], 
            T.UsrCreacion AS [Orden_Entrega_Parcial_SKU.Usr_Creacion], 
            T.FechaCreacion AS [Orden_Entrega_Parcial_SKU.Fecha_Creacion], 
            T.UsrModificacion AS [Orden_Entrega_Parcial_SKU.Usr_Modificacion], 
            T.FechaModificacion AS [Orden_Entrega_Parcial_SKU.Fecha_Modificacion], 
            T.RowVersion AS [Orden_Entrega_Parcial_SKU.Row_Version], 
            T.Dato1 AS [Orden_Entrega_Parcial_SKU.Dato1], 
            T.Dato2 AS [Orden_Entrega_Parcial_SKU.Dato2], 
            T.Dato3 AS [Orden_Entrega_Parcial_SKU.Dato3], 
            T.Dato4 AS [Orden_Entrega_Parcial_SKU.Dato4], 
            T.Dato5 AS [Orden_Entrega_Parcial_SKU.Dato5], 
            T.Dato6 AS [Orden_Entrega_Parcial_SKU.Dato6], 
            True AS _from0
        FROM MileLioEntities.OrdenEntregaParcialSKUSet AS T
    ) AS T1");
            // The key names the store extent Orden_Entrega_Parcial_SKU, matching the type built in
            // the query's SELECT VALUE.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Orden_Entrega_Parcial_SKU", builder.ToString());
        }
        
        /// <summary>
        /// Maps OrdenInsumoSet to the Orden_Insumo table with nine columns. Unlike most views here
        /// it has no Dato1 to Dato6 fields, so the constructor takes only the key, Cantidad, the
        /// two foreign keys and the audit and RowVersion columns.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView102()
        {
            // Each entity yields one row. ID_Orden and ID_SKU_Empresa come straight from IDOrden
            // and IDSKUEmpresa, so the same key values that link a supply entity to its order and
            // product land in the table.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Orden_Insumo", @"
    SELECT VALUE -- Constructing Orden_Insumo
        [MileLioModel.Store.Orden_Insumo](T1.[Orden_Insumo.ID_Orden_Insumo], T1.[Orden_Insumo.Cantidad], T1.[Orden_Insumo.ID_Orden], T1.[Orden_Insumo.ID_SKU_Empresa], T1.[Orden_Insumo.Usr_Creacion], T1.[Orden_Insumo.Fecha_Creacion], T1.[Orden_Insumo.Usr_Modificacion], T1.[Orden_Insumo.Fecha_Modificacion], T1.[Orden_Insumo.Row_Version])
    FROM (
        SELECT 
            T.IDOrdenInsumo AS [Orden_Insumo.ID_Orden_Insumo], 
            T.Cantidad AS [Orden_Insumo.Cantidad], 
            T.IDOrden AS [Orden_Insumo.ID_Orden], 
            T.IDSKUEmpresa AS [Orden_Insumo.ID_SKU_Empresa], 
            T.UsrCreacion AS [Orden_Insumo.Usr_Creacion], 
            T.FechaCreacion AS [Orden_Insumo.Fecha_Creacion], 
            T.UsrModificacion AS [Orden_Insumo.Usr_Modificacion], 
            T.FechaModificacion AS [Orden_Insumo.Fecha_Modificacion], 
            T.RowVersion AS [Orden_Insumo.Row_Version], 
            True AS _from0
        FROM MileLioEntities.OrdenInsumoSet AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Maps OrdenInsumoConsumidoSet to Orden_Insumo_Consumido. The conceptual property is
        /// IDInsumo, but the store column is ID_Orden_Insumo, so this alias is the only place that
        /// links the two names.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView103()
        {
            // Three reference columns are carried per row: the supply line, the remito and the
            // stock movement. The constructor's order, with these three between the key and the
            // audit fields, must match the store type.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Orden_Insumo_Consumido", @"
    SELECT VALUE -- Constructing Orden_Insumo_Consumido
        [MileLioModel.Store.Orden_Insumo_Consumido](T1.[Orden_Insumo_Consumido.ID_Orden_Insumo_Consumido], T1.[Orden_Insumo_Consumido.ID_Orden_Insumo], T1.[Orden_Insumo_Consumido.ID_Remito], T1.[Orden_Insumo_Consumido.ID_Movimiento_Stock], T1.[Orden_Insumo_Consumido.Usr_Creacion], T1.[Orden_Insumo_Consumido.Fecha_Creacion], T1.[Orden_Insumo_Consumido.Usr_Modificacion], T1.[Orden_Insumo_Consumido.Fecha_Modificacion], T1.[Orden_Insumo_Consumido.Row_Version])
    FROM (
        SELECT 
            T.IDOrdenInsumoConsumido AS [Orden_Insumo_Consumido.ID_Orden_Insumo_Consumido], 
            T.IDInsumo AS [Orden_Insumo_Consumido.ID_Orden_Insumo], 
            T.IDRemito AS [Orden_Insumo_Consumido.ID_Remito], 
            T.IDMovimientoStock AS [Orden_Insumo_Consumido.ID_Movimiento_Stock], 
            T.UsrCreacion AS [Orden_Insumo_Consumido.Usr_Creacion], 
            T.FechaCreacion AS [Orden_Insumo_Consumido.Fecha_Creacion], 
            T.UsrModificacion AS [Orden_Insumo_Consumido.Usr_Modificacion], 
            T.FechaModificacion AS [Orden_Insumo_Consumido.Fecha_Modificacion], 
            T.RowVersion AS [Orden_Insumo_Consumido.Row_Version], 
            True AS _from0
        FROM MileLioEntities.OrdenInsumoConsumidoSet AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Maps OrdenSKUSet to Orden_SKU, with Cantidad and the order and product keys followed by
        /// the audit, RowVersion and Dato1 to Dato6 columns. There is no conversion, so each value
        /// reaches the table exactly as the entity holds it.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView104()
        {
            // The argument list has 15 entries and the inner projection 15 aliased columns plus
            // _from0. Keeping these counts and their order equal is what lets the constructor
            // build a valid Orden_SKU row.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Orden_SKU", @"
    SELECT VALUE -- Constructing Orden_SKU
        [MileLioModel.Store.Orden_SKU](T1.[Orden_SKU.ID_Orden_SKU], T1.[Orden_SKU.Cantidad], T1.[Orden_SKU.ID_Orden], T1.[Orden_SKU.ID_SKU_Empresa], T1.[Orden_SKU.Usr_Creacion], T1.[Orden_SKU.Fecha_Creacion], T1.[Orden_SKU.Usr_Modificacion], T1.[Orden_SKU.Fecha_Modificacion], T1.[Orden_SKU.Row_Version], T1.[Orden_SKU.Dato1], T1.[Orden_SKU.Dato2], T1.[Orden_SKU.Dato3], T1.[Orden_SKU.Dato4], T1.[Orden_SKU.Dato5], T1.[Orden_SKU.Dato6])
    FROM (
        SELECT 
            T.IDOrdenSKU AS [Orden_SKU.ID_Orden_SKU], 
            T.Cantidad AS [Orden_SKU.Cantidad], 
            T.IDOrden AS [Orden_SKU.ID_Orden], 
            T.IDSKUEmpresa AS [Orden_SKU.ID_SKU_Empresa], 
            T.UsrCreacion AS [Orden_SKU.Usr_Creacion], 
            T.FechaCreacion AS [Orden_SKU.Fecha_Creacion], 
            T.UsrModificacion AS [Orden_SKU.Usr_Modificacion], 
            T.FechaModificacion AS [Orden_SKU.Fecha_Modificacion], 
            T.RowVersion AS [Orden_SKU.Row_Version], 
            T.Dato1 AS [Orden_SKU.Dato1], 
            T.Dato2 AS [Orden_SKU.Dato2], 
            T.Dato3 AS [Orden_SKU.Dato3], 
            T.Dato4 AS [Orden_SKU.Dato4], 
            T.Dato5 AS [Orden_SKU.Dato5], 
            T.Dato6 AS [Orden_SKU.Dato6], 
            True AS _from0
        FROM MileLioEntities.OrdenSKUSet AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Maps PackingListLineaSet to Packing_List_Linea. Each line carries three references,
        /// ID_Surtido, ID_Carton and ID_Remito, ahead of the shared audit and Dato columns.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView105()
        {
            // Like the other views, there is no WHERE clause, so every entity in the set becomes a
            // row. The property-to-column rename is purely by alias, for example IDCarton to
            // [Packing_List_Linea.ID_Carton].
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Packing_List_Linea", @"
    SELECT VALUE -- Constructing Packing_List_Linea
        [MileLioModel.Store.Packing_List_Linea](T1.[Packing_List_Linea.ID_Packing_List_Linea], T1.[Packing_List_Linea.ID_Surtido], T1.[Packing_List_Linea.ID_Carton], T1.[Packing_List_Linea.ID_Remito], T1.[Packing_List_Linea.Usr_Creacion], T1.[Packing_List_Linea.Fecha_Creacion], T1.[Packing_List_Linea.Usr_Modificacion], T1.[Packing_List_Linea.Fecha_Modificacion], T1.[Packing_List_Linea.Row_Version], T1.[Packing_List_Linea.Dato1], T1.[Packing_List_Linea.Dato2], T1.[Packing_List_Linea.Dato3], T1.[Packing_List_Linea.Dato4], T1.[Packing_List_Linea.Dato5], T1.[Packing_List_Linea.Dato6])
    FROM (
        SELECT 
            T.IDPackingListLinea AS [Packing_List_Linea.ID_Packing_List_Linea], 
            T.IDSurtido AS [Packing_List_Linea.ID_Surtido], 
            T.IDCarton AS [Packing_List_Linea.ID_Carton], 
            T.IDRemito AS [Packing_List_Linea.ID_Remito], 
            T.UsrCreacion AS [Packing_List_Linea.Usr_Creacion], 
            T.FechaCreacion AS [Packing_List_Linea.Fecha_Creacion], 
            T.UsrModificacion AS [Packing_List_Linea.Usr_Modificacion], 
            T.FechaModificacion AS [Packing_List_Linea.Fecha_Modificacion], 
            T.RowVersion AS [Packing_List_Linea.Row_Version], 
            T.Dato1 AS [Packing_List_Linea.Dato1], 
            T.Dato2 AS [Packing_List_Linea.Dato2], 
            T.Dato3 AS [Packing_List_Linea.Dato3], 
            T.Dato4 AS [Packing_List_Linea.Dato4], 
            T.Dato5 AS [Packing_List_Linea.Dato5], 
            T.Dato6 AS [Packing_List_Linea.Dato6], 
            True AS _from0
        FROM MileLioEntities.PackingListLineaSet AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Maps PedidoSKUSet to Pedido_SKU. The key comes from IDPedidoProducto as
        /// ID_Pedido_Producto, and the four quantity columns are kept separate, from ordered
        /// through reserved, supplied and not-to-supply.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView106()
        {
            // Cantidad_Reservada is filled from the conceptual property CantidadReservadaDB, not
            // from one named CantidadReservada. The value written to the table is whatever that
            // property holds when changes are saved. The flags Vigente and Es_Saldo are copied
            // unchanged.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Pedido_SKU", @"
    SELECT VALUE -- Constructing Pedido_SKU
        [MileLioModel.Store.Pedido_SKU](T1.[Pedido_SKU.ID_Pedido_Producto], T1.[Pedido_SKU.Cantidad_Pedida], T1.[Pedido_SKU.Cantidad_Reservada], T1.[Pedido_SKU.Cantidad_Abastecida], T1.[Pedido_SKU.Cantidad_No_Abastecer], T1.[Pedido_SKU.ID_SKU_Empresa], T1.[Pedido_SKU.ID_Pedido], T1.[Pedido_SKU.Vigente], T1.[Pedido_SKU.Es_Saldo], T1.[Pedido_SKU.Usr_Creacion], T1.[Pedido_SKU.Fecha_Creacion], T1.[Pedido_SKU.Usr_Modificacion], T1.[Pedido_SKU.Fecha_Modificacion], T1.[Pedido_SKU.Row_Version], T1.[Pedido_SKU.Dato1], T1.[Pedido_SKU.Dato2], T1.[Pedido_SKU.Dato3], T1.[Pedido_SKU.Dato4], T1.[Pedido_SKU.Dato5], T1.[Pedido_SKU.Dato6])
    FROM (
        SELECT 
            T.IDPedidoProducto AS [Pedido_SKU.ID_Pedido_Producto], 
            T.CantidadPedida AS [Pedido_SKU.Cantidad_Pedida], 
            T.CantidadReservadaDB AS [Pedido_SKU.Cantidad_Reservada], 
            T.CantidadAbastecida AS [Pedido_SKU.Cantidad_Abastecida], 
            T.CantidadNoAbastecer AS [Pedido_SKU.Cantidad_No_Abastecer], 
            T.IDSKUEmpresa AS [Pedido_SKU.ID_SKU_Empresa], 
            T.IDPedido AS [Pedido_SKU.ID_Pedido], 
            T.Vigente AS [Pedido_SKU.Vigente], 
            T.EsSaldo AS [Pedido_SKU.Es_Saldo], 
            T.UsrCreacion AS [Pedido_SKU.Usr_Creacion], 
            T.FechaCreacion AS [Pedido_SKU.Fecha_Creacion], 
            T.UsrModificacion AS [Pedido_SKU.Usr_Modificacion], 
            T.FechaModificacion AS [Pedido_SKU.Fecha_Modificacion], 
            T.RowVersion AS [Pedido_SKU.Row_Version], 
            T.Dato1 AS [Pedido_SKU.Dato1], 
            T.Dato2 AS [Pedido_SKU.Dato2], 
            T.Dato3 AS [Pedido_SKU.Dato3], 
            T.Dato4 AS [Pedido_SKU.Dato4], 
            T.Dato5 AS [Pedido_SKU.Dato5], 
            T.Dato6 AS [Pedido_SKU.Dato6], 
            True AS _from0
        FROM MileLioEntities.PedidoSKUSet AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Maps PermisoSeguridadSet to Permiso_Seguridad. Each permission row carries the
        /// management unit, the system entity, the user and the role as separate columns, followed
        /// by the audit and RowVersion fields, with no Dato columns.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView107()
        {
            // Two columns are renamed rather than just reformatted: IDEntidad feeds
            // ID_Entidad_Sistema, and tEntidad feeds the column Entidad. The constructor positions
            // must follow these store names, not the conceptual ones.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Permiso_Seguridad", @"
    SELECT VALUE -- Constructing Permiso_Seguridad
        [MileLioModel.Store.Permiso_Seguridad](T1.[Permiso_Seguridad.ID_Permiso_Seguridad], T1.[Permiso_Seguridad.ID_Unidad_Gestion], T1.[Permiso_Seguridad.ID_Entidad_Sistema], T1.[Permiso_Seguridad.ID_Usuario], T1.[Permiso_Seguridad.ID_Rol], T1.[Permiso_Seguridad.Entidad], T1.[Permiso_Seguridad.Usr_Creacion], T1.[Permiso_Seguridad.Fecha_Creacion], T1.[Permiso_Seguridad.Usr_Modificacion], T1.[Permiso_Seguridad.Fecha_Modificacion], T1.[Permiso_Seguridad.Row_Version])
    FROM (
        SELECT 
            T.IDPermisoSeguridad AS [Permiso_Seguridad.ID_Permiso_Seguridad], 
            T.IDUnidadGestion AS [Permiso_Seguridad.ID_Unidad_Gestion], 
            T.IDEntidad AS [Permiso_Seguridad.ID_Entidad_Sistema], 
            T.IDUsuario AS [Permiso_Seguridad.ID_Usuario], 
            T.IDRol AS [Permiso_Seguridad.ID_Rol], 
            T.tEntidad AS [Permiso_Seguridad.Entidad], 
            T.UsrCreacion AS [Permiso_Seguridad.Usr_Creacion], 
            T.FechaCreacion AS [Permiso_Seguridad.Fecha_Creacion], 
            T.UsrModificacion AS [Permiso_Seguridad.Usr_Modificacion], 
            T.FechaModificacion AS [Permiso_Seguridad.Fecha_Modificacion], 
            T.RowVersion AS [Permiso_Seguridad.Row_Version], 
            True AS _from0
        FROM MileLioEntities.PermisoSeguridadSet AS T
    ) AS T1");
        }
    }
}
