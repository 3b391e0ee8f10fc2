/*
 * Supplies Entity SQL mapping views that build ten entity sets of the MileLioEntities container
 * from store tables. Each private GetView method of this EntityViewContainer subclass returns a
 * pair: the key is the container-qualified set name and the value is the query for that set. Every
 * query has one shape. An inner SELECT reads a single MileLioModelStoreContainer table, renames
 * each column to an Entity_Property alias and adds a constant _from0. An outer SELECT VALUE then
 * passes those aliases, in order, to the entity type's constructor. The methods share no state and
 * may run in any order, since each returns constant text.
 */
namespace Edm_EntityMappingGeneratedViews
{
    using System;
    using System.Data.Metadata.Edm;
    
    /// <summary>
    /// Class representing the views for the entity sets defined within the <see cref="MileLioEntities"/> entity container.
    /// </summary>
    public sealed partial class ViewsForBaseEntitySets9ABFE239A3B8FD0BDE56CADA17C5C9406153E6EF8326B34295E70BECBC320CAD : System.Data.Mapping.EntityViewContainer
    {
        /// <summary>
        /// Maps every row of the Orden table to one MileLioModel.Orden entity, with no filter or
        /// join, so n rows give n entities. The constructor in SELECT VALUE is positional: its
        /// nineteen arguments must keep the order of the Orden type's properties. A new column
        /// therefore needs both an alias in the inner SELECT and an argument at the matching
        /// position outside. Most columns only lose their underscores, but Tipo_Orden arrives as
        /// Orden_tTipoOrden; a row with Tipo_Orden 2 yields an entity whose fourth constructor
        /// argument is 2. Renaming the set or container means changing the key string too.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView321()
        {
            // Produce View #321 (for extent 'OrdenSet')
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.OrdenSet", @"
    SELECT VALUE -- Constructing OrdenSet
        [MileLioModel.Orden](T1.Orden_IDOrden, T1.Orden_Fecha, T1.Orden_Entregacompletaest, T1.Orden_tTipoOrden, T1.Orden_IDProveedor, T1.Orden_Finalizada, T1.Orden_UsrCreacion, T1.Orden_FechaCreacion, T1.Orden_UsrModificacion, T1.Orden_FechaModificacion, T1.Orden_Dato1, T1.Orden_Dato2, T1.Orden_Dato3, T1.Orden_Dato4, T1.Orden_Dato5, T1.Orden_Dato6, T1.Orden_RowVersion, T1.Orden_NroOrdenProveedor, T1.Orden_IDSucursalRecepcion)
    FROM (
        SELECT 
            T.ID_Orden AS Orden_IDOrden, 
            T.Fecha AS Orden_Fecha, 
            T.Entrega_completa_est AS Orden_Entregacompletaest, 
            T.Tipo_Orden AS Orden_tTipoOrden, 
            T.ID_Proveedor AS Orden_IDProveedor, 
            T.Finalizada AS Orden_Finalizada, 
            T.Usr_Creacion AS Orden_UsrCreacion, 
            T.Fecha_Creacion AS Orden_FechaCreacion, 
            T.Usr_Modificacion AS Orden_UsrModificacion, 
            T.Fecha_Modificacion AS Orden_FechaModificacion, 
            T.Dato1 AS Orden_Dato1, 
            T.Dato2 AS Orden_Dato2, 
            T.Dato3 AS Orden_Dato3, 
            T.Dato4 AS Orden_Dato4, 
            T.Dato5 AS Orden_Dato5, 
            T.Dato6 AS Orden_Dato6, 
            T.Row_Version AS Orden_RowVersion, 
            T.Nro_Orden_Proveedor AS Orden_NroOrdenProveedor, 
            T.ID_Sucursal_Recepcion AS Orden_IDSucursalRecepcion, 
            True AS _from0
        FROM MileLioModelStoreContainer.Orden AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Builds the OrdenEntregaParcialSet view from the Orden_Entrega_Parcial table, one entity
        /// per row. The text is assembled by concatenating literals with explicit \r\n breaks, and
        /// the pieces split identifiers mid-word, as in "T1.OrdenEntre" +
        /// "gaParcial_FechaEstimadaEntrega". An edit must keep each joined name intact, or the
        /// query refers to a name that does not resolve. The twenty-two constructor arguments keep
        /// the entity's property order. The last four, NroDocProveedor, FechaRecepcionReal,
        /// IDDepositoUbicacionIngreso and FechaDocProveedor, come after RowVersion rather than
        /// beside the other fields, and must stay there.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView322()
        {
            // Produce View #322 (for extent 'OrdenEntregaParcialSet')
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.OrdenEntregaParcialSet", "\r\n    " +
                    "SELECT VALUE -- Constructing OrdenEntregaParcialSet\r\n        [MileLioModel" +
                    ".OrdenEntregaParcial](T1.OrdenEntregaParcial_IDOrdenEntregaParcial, T1.OrdenEntre" +
                    "gaParcial_FechaEstimadaEntrega, T1.OrdenEntregaParcial_IDOrden, T1.OrdenEntregaP" +
                    "arcial_IDProveedor, T1.OrdenEntregaParcial_IDFacturaTerceros, T1.OrdenEntregaPar" +
                    "cial_Comentarios, T1.OrdenEntregaParcial_NroDespachoAduana, T1.OrdenEntregaParci" +
                    "al_UsrCreacion, T1.OrdenEntregaParcial_FechaCreacion, T1.OrdenEntregaParcial_Usr" +
                    "Modificacion, T1.OrdenEntregaParcial_FechaModificacion, T1.OrdenEntregaParcial_D" +
                    "ato1, T1.OrdenEntregaParcial_Dato2, T1.OrdenEntregaParcial_Dato3, T1.OrdenEntreg" +
                    "aParcial_Dato4, T1.OrdenEntregaParcial_Dato5, T1.OrdenEntregaParcial_Dato6, T1.O" +
                    "rdenEntregaParcial_RowVersion, T1.OrdenEntregaParcial_NroDocProveedor, T1.OrdenE" +
                    "ntregaParcial_FechaRecepcionReal, T1.OrdenEntregaParcial_IDDepositoUbicacionIngr" +
                    "eso, T1.OrdenEntregaParcial_FechaDocProveedor)\r\n    FROM (\r\n        SELECT " +
                    "\r\n            T.ID_Orden_Entrega_Parcial AS OrdenEntregaParcial_IDOrdenEntregaParcial" +
                    ", \r\n            T.Fecha_Estimada_Entrega AS OrdenEntregaParcial_FechaEstimadaEnt" +
                    "rega, \r\n            T.ID_Orden AS OrdenEntregaParcial_IDOrden, \r\n            T.I" +
                    "D_Proveedor AS OrdenEntregaParcial_IDProveedor, \r\n            T.ID_Factura_Terce" +
                    "ros AS OrdenEntregaParcial_IDFacturaTerceros, \r\n            T.Comentarios AS Ord" +
                    "enEntregaParcial_Comentarios, \r\n            T.Nro_Despacho_Aduana AS OrdenEntreg" +
                    "aParcial_NroDespachoAduana, \r\n            T.Usr_Creacion AS OrdenEntregaParcial_" +
                    "UsrCreacion, \r\n            T.Fecha_Creacion AS OrdenEntregaParcial_FechaCreacion" +
                    ", \r\n            T.Usr_Modificacion AS OrdenEntregaParcial_UsrModificacion, \r\n   " +
                    "         T.Fecha_Modificacion AS OrdenEntregaParcial_FechaModificacion, \r\n      " +
                    "      T.Dato1 AS OrdenEntregaParcial_Dato1, \r\n            T.Dato2 AS OrdenEntreg" +
                    "aParcial_Dato2, \r\n            T.Dato3 AS OrdenEntregaParcial_Dato3, \r\n          " +
                    "  T.Dato4 AS OrdenEntregaParcial_Dato4, \r\n            T.Dato5 AS OrdenEntregaPar" +
                    "cial_Dato5, \r\n            T.Dato6 AS OrdenEntregaParcial_Dato6, \r\n            T." +
                    "Row_Version AS OrdenEntregaParcial_RowVersion, \r\n            T.Nro_Doc_Proveedor" +
                    " AS OrdenEntregaParcial_NroDocProveedor, \r\n            T.Fecha_Recepcion_Real AS" +
                    " OrdenEntregaParcial_FechaRecepcionReal, \r\n            T.ID_Deposito_Ubicacion_I" +
                    "ngreso AS OrdenEntregaParcial_IDDepositoUbicacionIngreso, \r\n            T.Fecha_" +
                    "Doc_Proveedor AS OrdenEntregaParcial_FechaDocProveedor, \r\n            True AS _f" +
                    "rom0\r\n        FROM MileLioModelStoreContainer.Orden_Entrega_Parcial AS T\r\n    ) A" +
                    "S T1");
        }
        
        /// <summary>
        /// Builds OrdenEntregaParcialSKUSet from Orden_Entrega_Parcial_SKU, one entity per row,
        /// again from concatenated literals that split names across pieces. The store column
        /// ID_Orden_Entrega_Parcial is exposed under the shorter alias
        /// OrdenEntregaParcialSKU_IDEntregaParcial, so a search of this type for
        /// IDOrdenEntregaParcial will not find it. Cant_Estimada and Cant_Entregada are the second
        /// and third of seventeen positional arguments. A row with Cant_Estimada 10 and
        /// Cant_Entregada 4 yields an entity holding 10 and 4 in those two properties, with no
        /// arithmetic between them.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView323()
        {
            // Produce View #323 (for extent 'OrdenEntregaParcialSKUSet')
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.OrdenEntregaParcialSKUSet", "\r\n    " +
                    "SELECT VALUE -- Constructing OrdenEntregaParcialSKUSet\r\n        [MileLioMod" +
                    "el.OrdenEntregaParcialSKU](T1.OrdenEntregaParcialSKU_IDOrdenEntregaParcialSKU, T" +
                    "1.OrdenEntregaParcialSKU_CantEstimada, T1.OrdenEntregaParcialSKU_CantEntregada, " +
                    "T1.OrdenEntregaParcialSKU_IDSKUEmpresa, T1.OrdenEntregaParcialSKU_IDEntregaParci" +
                    "al, T1.OrdenEntregaParcialSKU_IDFacturaTercerosLinea, T1.OrdenEntregaParcialSKU_" +
                    "UsrCreacion, T1.OrdenEntregaParcialSKU_FechaCreacion, T1.OrdenEntregaParcialSKU_" +
                    "UsrModificacion, T1.OrdenEntregaParcialSKU_FechaModificacion, T1.OrdenEntregaPar" +
                    "cialSKU_Dato1, T1.OrdenEntregaParcialSKU_Dato2, T1.OrdenEntregaParcialSKU_Dato3," +
                    " T1.OrdenEntregaParcialSKU_Dato4, T1.OrdenEntregaParcialSKU_Dato5, T1.OrdenEntre" +
                    "gaParcialSKU_Dato6, T1.OrdenEntregaParcialSKU_RowVersion)\r\n    FROM (\r\n        S" +
                    "ELECT \r\n            T.ID_Orden_Entrega_Parcial_SKU AS OrdenEntregaParcialSKU_IDO" +
                    "rdenEntregaParcialSKU, \r\n            T.Cant_Estimada AS OrdenEntregaParcialSKU_C" +
                    "antEstimada, \r\n            T.Cant_Entregada AS OrdenEntregaParcialSKU_CantEntreg" +
                    "ada, \r\n            T.ID_SKU_Empresa AS OrdenEntregaParcialSKU_IDSKUEmpresa, \r\n  " +
                    "          T.ID_Orden_Entrega_Parcial AS OrdenEntregaParcialSKU_IDEntregaParcial," +
                    " \r\n            T.ID_Factura_Terceros_Linea AS OrdenEntregaParcialSKU_IDFacturaTe" +
                    "rcerosLinea, \r\n            T.Usr_Creacion AS OrdenEntregaParcialSKU_UsrCreacion," +
                    " \r\n            T.Fecha_Creacion AS OrdenEntregaParcialSKU_FechaCreacion, \r\n     " +
                    "       T.Usr_Modificacion AS OrdenEntregaParcialSKU_UsrModificacion, \r\n         " +
                    "   T.Fecha_Modificacion AS OrdenEntregaParcialSKU_FechaModificacion, \r\n         " +
                    "   T.Dato1 AS OrdenEntregaParcialSKU_Dato1, \r\n            T.Dato2 AS OrdenEntreg" +
                    "aParcialSKU_Dato2, \r\n            T.Dato3 AS OrdenEntregaParcialSKU_Dato3, \r\n    " +
                    "        T.Dato4 AS OrdenEntregaParcialSKU_Dato4, \r\n            T.Dato5 AS OrdenE" +
                    "ntregaParcialSKU_Dato5, \r\n            T.Dato6 AS OrdenEntregaParcialSKU_Dato6, \r" +
                    "\n            T.Row_Version AS OrdenEntregaParcialSKU_RowVersion, \r\n            T" +
                    "rue AS _from0\r\n        FROM MileLioModelStoreContainer.Orden_Entrega_Parcial_SKU " +
                    "AS T\r\n    ) AS T1");
        }
        
        /// <summary>
        /// Maps each Orden_Insumo row to an OrdenInsumo entity through nine positional constructor
        /// arguments. Unlike the order and order-line views, this table has no Dato1 to Dato6
        /// columns, so the constructor goes from the audit fields straight to RowVersion. Copying
        /// the argument list from another view would put values in the wrong properties or name
        /// aliases that do not exist here. A row with Cantidad 3 and ID_Orden 12 becomes an entity
        /// whose second argument is 3 and third is 12.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView324()
        {
            // Produce View #324 (for extent 'OrdenInsumoSet')
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.OrdenInsumoSet", @"
    SELECT VALUE -- Constructing OrdenInsumoSet
        [MileLioModel.OrdenInsumo](T1.OrdenInsumo_IDOrdenInsumo, T1.OrdenInsumo_Cantidad, T1.OrdenInsumo_IDOrden, T1.OrdenInsumo_IDSKUEmpresa, T1.OrdenInsumo_UsrCreacion, T1.OrdenInsumo_FechaCreacion, T1.OrdenInsumo_UsrModificacion, T1.OrdenInsumo_FechaModificacion, T1.OrdenInsumo_RowVersion)
    FROM (
        SELECT 
            T.ID_Orden_Insumo AS OrdenInsumo_IDOrdenInsumo, 
            T.Cantidad AS OrdenInsumo_Cantidad, 
            T.ID_Orden AS OrdenInsumo_IDOrden, 
            T.ID_SKU_Empresa AS OrdenInsumo_IDSKUEmpresa, 
            T.Usr_Creacion AS OrdenInsumo_UsrCreacion, 
            T.Fecha_Creacion AS OrdenInsumo_FechaCreacion, 
            T.Usr_Modificacion AS OrdenInsumo_UsrModificacion, 
            T.Fecha_Modificacion AS OrdenInsumo_FechaModificacion, 
            T.Row_Version AS OrdenInsumo_RowVersion, 
            True AS _from0
        FROM MileLioModelStoreContainer.Orden_Insumo AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Builds OrdenInsumoConsumidoSet from Orden_Insumo_Consumido, with one entity per row and
        /// nine positional arguments. The column ID_Orden_Insumo is renamed
        /// OrdenInsumoConsumido_IDInsumo, so property and column names differ. A change to either
        /// side must update this alias and the matching second constructor argument together.
        /// ID_Remito and ID_Movimiento_Stock keep their names apart from underscores and become the
        /// third and fourth arguments. Like OrdenInsumo, this type carries no Dato fields.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView325()
        {
            // Produce View #325 (for extent 'OrdenInsumoConsumidoSet')
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.OrdenInsumoConsumidoSet", @"
    SELECT VALUE -- Constructing OrdenInsumoConsumidoSet
        [MileLioModel.OrdenInsumoConsumido](T1.OrdenInsumoConsumido_IDOrdenInsumoConsumido, T1.OrdenInsumoConsumido_IDInsumo, T1.OrdenInsumoConsumido_IDRemito, T1.OrdenInsumoConsumido_IDMovimientoStock, T1.OrdenInsumoConsumido_UsrCreacion, T1.OrdenInsumoConsumido_FechaCreacion, T1.OrdenInsumoConsumido_UsrModificacion, T1.OrdenInsumoConsumido_FechaModificacion, T1.OrdenInsumoConsumido_RowVersion)
    FROM (
        SELECT 
            T.ID_Orden_Insumo_Consumido AS OrdenInsumoConsumido_IDOrdenInsumoConsumido, 
            T.ID_Orden_Insumo AS OrdenInsumoConsumido_IDInsumo, 
            T.ID_Remito AS OrdenInsumoConsumido_IDRemito, 
            T.ID_Movimiento_Stock AS OrdenInsumoConsumido_IDMovimientoStock, 
            T.Usr_Creacion AS OrdenInsumoConsumido_UsrCreacion, 
            T.Fecha_Creacion AS OrdenInsumoConsumido_FechaCreacion, 
            T.Usr_Modificacion AS OrdenInsumoConsumido_UsrModificacion, 
            T.Fecha_Modificacion AS OrdenInsumoConsumido_FechaModificacion, 
            T.Row_Version AS OrdenInsumoConsumido_RowVersion, 
            True AS _from0
        FROM MileLioModelStoreContainer.Orden_Insumo_Consumido AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Maps Orden_SKU rows one to one onto OrdenSKU entities. The fifteen arguments run in this
        /// order, which must match the OrdenSKU property order: key, Cantidad, ID_Orden,
        /// ID_SKU_Empresa, four audit fields, Dato1 to Dato6, then RowVersion. A row with ID_Orden
        /// 12 and Cantidad 5 gives an OrdenSKU whose IDOrden is 12 and Cantidad is 5. No filter or
        /// join is applied, so the set holds lines for every order regardless of that order's
        /// state.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView326()
        {
            // Produce View #326 (for extent 'OrdenSKUSet')
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.OrdenSKUSet", @"
    SELECT VALUE -- Constructing OrdenSKUSet
        [MileLioModel.OrdenSKU](T1.OrdenSKU_IDOrdenSKU, T1.OrdenSKU_Cantidad, T1.OrdenSKU_IDOrden, T1.OrdenSKU_IDSKUEmpresa, T1.OrdenSKU_UsrCreacion, T1.OrdenSKU_FechaCreacion, T1.OrdenSKU_UsrModificacion, T1.OrdenSKU_FechaModificacion, T1.OrdenSKU_Dato1, T1.OrdenSKU_Dato2, T1.OrdenSKU_Dato3, T1.OrdenSKU_Dato4, T1.OrdenSKU_Dato5, T1.OrdenSKU_Dato6, T1.OrdenSKU_RowVersion)
    FROM (
        SELECT 
            T.ID_Orden_SKU AS OrdenSKU_IDOrdenSKU, 
            T.Cantidad AS OrdenSKU_Cantidad, 
            T.ID_Orden AS OrdenSKU_IDOrden, 
            T.ID_SKU_Empresa AS OrdenSKU_IDSKUEmpresa, 
            T.Usr_Creacion AS OrdenSKU_UsrCreacion, 
            T.Fecha_Creacion AS OrdenSKU_FechaCreacion, 
            T.Usr_Modificacion AS OrdenSKU_UsrModificacion, 
            T.Fecha_Modificacion AS OrdenSKU_FechaModificacion, 
            T.Dato1 AS OrdenSKU_Dato1, 
            T.Dato2 AS OrdenSKU_Dato2, 
            T.Dato3 AS OrdenSKU_Dato3, 
            T.Dato4 AS OrdenSKU_Dato4, 
            T.Dato5 AS OrdenSKU_Dato5, 
            T.Dato6 AS OrdenSKU_Dato6, 
            T.Row_Version AS OrdenSKU_RowVersion, 
            True AS _from0
        FROM MileLioModelStoreContainer.Orden_SKU AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Maps each Packing_List_Linea row to a PackingListLinea entity with fifteen positional
        /// arguments. Each line carries three references, ID_Surtido, ID_Carton and ID_Remito,
        /// passed through as the second to fourth arguments with only underscores removed from the
        /// names. The view reads just this table, so no related surtido, carton or remito data is
        /// joined here. Each line appears with whatever reference values its row holds.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView327()
        {
            // Produce View #327 (for extent 'PackingListLineaSet')
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.PackingListLineaSet", @"
    SELECT VALUE -- Constructing PackingListLineaSet
        [MileLioModel.PackingListLinea](T1.PackingListLinea_IDPackingListLinea, T1.PackingListLinea_IDSurtido, T1.PackingListLinea_IDCarton, T1.PackingListLinea_IDRemito, T1.PackingListLinea_UsrCreacion, T1.PackingListLinea_FechaCreacion, T1.PackingListLinea_UsrModificacion, T1.PackingListLinea_FechaModificacion, T1.PackingListLinea_Dato1, T1.PackingListLinea_Dato2, T1.PackingListLinea_Dato3, T1.PackingListLinea_Dato4, T1.PackingListLinea_Dato5, T1.PackingListLinea_Dato6, T1.PackingListLinea_RowVersion)
    FROM (
        SELECT 
            T.ID_Packing_List_Linea AS PackingListLinea_IDPackingListLinea, 
            T.ID_Surtido AS PackingListLinea_IDSurtido, 
            T.ID_Carton AS PackingListLinea_IDCarton, 
            T.ID_Remito AS PackingListLinea_IDRemito, 
            T.Usr_Creacion AS PackingListLinea_UsrCreacion, 
            T.Fecha_Creacion AS PackingListLinea_FechaCreacion, 
            T.Usr_Modificacion AS PackingListLinea_UsrModificacion, 
            T.Fecha_Modificacion AS PackingListLinea_FechaModificacion, 
            T.Dato1 AS PackingListLinea_Dato1, 
            T.Dato2 AS PackingListLinea_Dato2, 
            T.Dato3 AS PackingListLinea_Dato3, 
            T.Dato4 AS PackingListLinea_Dato4, 
            T.Dato5 AS PackingListLinea_Dato5, 
            T.Dato6 AS PackingListLinea_Dato6, 
            T.Row_Version AS PackingListLinea_RowVersion, 
            True AS _from0
        FROM MileLioModelStoreContainer.Packing_List_Linea AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Builds PedidoSKUSet from Pedido_SKU, one entity per row. Two names differ from their
        /// columns. The key ID_Pedido_Producto arrives as PedidoSKU_IDPedidoProducto, and
        /// Cantidad_Reservada arrives as PedidoSKU_CantidadReservadaDB, the third argument.
        /// Es_Saldo is appended after RowVersion as the twentieth argument. A row with
        /// Cantidad_Pedida 10, Cantidad_Reservada 4 and Cantidad_Abastecida 6 gives 10, 4 and 6 in
        /// the second to fourth properties unchanged. The view stores each quantity as read and
        /// derives none from the others.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView328()
        {
            // Produce View #328 (for extent 'PedidoSKUSet')
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.PedidoSKUSet", @"
    SELECT VALUE -- Constructing PedidoSKUSet
        [MileLioModel.PedidoSKU](T1.PedidoSKU_IDPedidoProducto, T1.PedidoSKU_CantidadPedida, T1.PedidoSKU_CantidadReservadaDB, T1.PedidoSKU_CantidadAbastecida, T1.PedidoSKU_CantidadNoAbastecer, T1.PedidoSKU_IDSKUEmpresa, T1.PedidoSKU_IDPedido, T1.PedidoSKU_Vigente, T1.PedidoSKU_UsrCreacion, T1.PedidoSKU_FechaCreacion, T1.PedidoSKU_UsrModificacion, T1.PedidoSKU_FechaModificacion, T1.PedidoSKU_Dato1, T1.PedidoSKU_Dato2, T1.PedidoSKU_Dato3, T1.PedidoSKU_Dato4, T1.PedidoSKU_Dato5, T1.PedidoSKU_Dato6, T1.PedidoSKU_RowVersion, T1.PedidoSKU_EsSaldo)
    FROM (
        SELECT 
            T.ID_Pedido_Producto AS PedidoSKU_IDPedidoProducto, 
            T.Cantidad_Pedida AS PedidoSKU_CantidadPedida, 
            T.Cantidad_Reservada AS PedidoSKU_CantidadReservadaDB, 
            T.Cantidad_Abastecida AS PedidoSKU_CantidadAbastecida, 
            T.Cantidad_No_Abastecer AS PedidoSKU_CantidadNoAbastecer, 
            T.ID_SKU_Empresa AS PedidoSKU_IDSKUEmpresa, 
            T.ID_Pedido AS PedidoSKU_IDPedido, 
            T.Vigente AS PedidoSKU_Vigente, 
            T.Usr_Creacion AS PedidoSKU_UsrCreacion, 
            T.Fecha_Creacion AS PedidoSKU_FechaCreacion, 
            T.Usr_Modificacion AS PedidoSKU_UsrModificacion, 
            T.Fecha_Modificacion AS PedidoSKU_FechaModificacion, 
            T.Dato1 AS PedidoSKU_Dato1, 
            T.Dato2 AS PedidoSKU_Dato2, 
            T.Dato3 AS PedidoSKU_Dato3, 
            T.Dato4 AS PedidoSKU_Dato4, 
            T.Dato5 AS PedidoSKU_Dato5, 
            T.Dato6 AS PedidoSKU_Dato6, 
            T.Row_Version AS PedidoSKU_RowVersion, 
            T.Es_Saldo AS PedidoSKU_EsSaldo, 
            True AS _from0
        FROM MileLioModelStoreContainer.Pedido_SKU AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Maps Permiso_Seguridad rows onto PermisoSeguridad entities with eleven positional
        /// arguments. Two columns are renamed: ID_Entidad_Sistema becomes
        /// PermisoSeguridad_IDEntidad, the third argument, and Entidad becomes
        /// PermisoSeguridad_tEntidad, the sixth. Each row carries ID_Unidad_Gestion, ID_Usuario and
        /// ID_Rol side by side. The view copies all three without checking which hold values, so
        /// every permission row reaches the set whatever combination it contains.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView329()
        {
            // Produce View #329 (for extent 'PermisoSeguridadSet')
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.PermisoSeguridadSet", @"
    SELECT VALUE -- Constructing PermisoSeguridadSet
        [MileLioModel.PermisoSeguridad](T1.PermisoSeguridad_IDPermisoSeguridad, T1.PermisoSeguridad_IDUnidadGestion, T1.PermisoSeguridad_IDEntidad, T1.PermisoSeguridad_IDUsuario, T1.PermisoSeguridad_IDRol, T1.PermisoSeguridad_tEntidad, T1.PermisoSeguridad_UsrCreacion, T1.PermisoSeguridad_FechaCreacion, T1.PermisoSeguridad_UsrModificacion, T1.PermisoSeguridad_FechaModificacion, T1.PermisoSeguridad_RowVersion)
    FROM (
        SELECT 
            T.ID_Permiso_Seguridad AS PermisoSeguridad_IDPermisoSeguridad, 
            T.ID_Unidad_Gestion AS PermisoSeguridad_IDUnidadGestion, 
            T.ID_Entidad_Sistema AS PermisoSeguridad_IDEntidad, 
            T.ID_Usuario AS PermisoSeguridad_IDUsuario, 
            T.ID_Rol AS PermisoSeguridad_IDRol, 
            T.Entidad AS PermisoSeguridad_tEntidad, 
            T.Usr_Creacion AS PermisoSeguridad_UsrCreacion, 
            T.Fecha_Creacion AS PermisoSeguridad_FechaCreacion, 
            T.Usr_Modificacion AS PermisoSeguridad_UsrModificacion, 
            T.Fecha_Modificacion AS PermisoSeguridad_FechaModificacion, 
            T.Row_Version AS PermisoSeguridad_RowVersion, 
            True AS _from0
        FROM MileLioModelStoreContainer.Permiso_Seguridad AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Builds PlanPagosSet from Plan_Pagos using concatenated literals with explicit \r\n
        /// breaks that split names across pieces. Several names differ from their columns.
        /// ID_IVA_INTERES becomes IDImpuestoIvaInteres, and Ptaje_Interes_Abs_Banco and
        /// Ptaje_Interes_Abs_Empresa become PorcentajeInteresAbsorcionBanco and
        /// PorcentajeInteresAbsorcionEmpresa. The view applies no filter, so rows with Borrado set
        /// are returned like any other; the view itself excludes nothing. A row with Cuotas 6,
        /// Importe_Desde 1000 and Importe_Hasta 5000 fills the second to fourth of twenty-six
        /// arguments with those values unchanged.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView330()
        {
            // Produce View #330 (for extent 'PlanPagosSet')
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.PlanPagosSet", "\r\n    " +
                    "SELECT VALUE -- Constructing PlanPagosSet\r\n        [MileLioModel.PlanPagos]" +
                    "(T1.PlanPagos_IDPlanPagos, T1.PlanPagos_Cuotas, T1.PlanPagos_ImporteDesde, T1.Pl" +
                    "anPagos_ImporteHasta, T1.PlanPagos_Interes, T1.PlanPagos_IDTarjetaCredito, T1.Pl" +
                    "anPagos_IDEmpresa, T1.PlanPagos_IDImpuestoIvaInteres, T1.PlanPagos_UsrCreacion, " +
                    "T1.PlanPagos_FechaCreacion, T1.PlanPagos_UsrModificacion, T1.PlanPagos_FechaModi" +
                    "ficacion, T1.PlanPagos_Dato1, T1.PlanPagos_Dato2, T1.PlanPagos_Dato3, T1.PlanPag" +
                    "os_Dato4, T1.PlanPagos_Dato5, T1.PlanPagos_Dato6, T1.PlanPagos_RowVersion, T1.Pl" +
                    "anPagos_Borrado, T1.PlanPagos_MostrarComoPromo, T1.PlanPagos_PorcentajeInteresAb" +
                    "sorcionBanco, T1.PlanPagos_PorcentajeInteresAbsorcionEmpresa, T1.PlanPagos_DiasP" +
                    "araCobro, T1.PlanPagos_Arancel, T1.PlanPagos_Nombre)\r\n    FROM (\r\n        SELECT" +
                    " \r\n            T.ID_Plan_Pagos AS PlanPagos_IDPlanPagos, \r\n            T.Cuotas " +
                    "AS PlanPagos_Cuotas, \r\n            T.Importe_Desde AS PlanPagos_ImporteDesde, \r\n" +
                    "            T.Importe_Hasta AS PlanPagos_ImporteHasta, \r\n            T.Interes A" +
                    "S PlanPagos_Interes, \r\n            T.ID_Tarjeta_Credito AS PlanPagos_IDTarjetaCr" +
                    "edito, \r\n            T.ID_Empresa AS PlanPagos_IDEmpresa, \r\n            T.ID_IVA" +
                    "_INTERES AS PlanPagos_IDImpuestoIvaInteres, \r\n            T.Usr_Creacion AS Plan" +
                    "Pagos_UsrCreacion, \r\n            T.Fecha_Creacion AS PlanPagos_FechaCreacion, \r\n" +
                    "            T.Usr_Modificacion AS PlanPagos_UsrModificacion, \r\n            T.Fec" +
                    "ha_Modificacion AS PlanPagos_FechaModificacion, \r\n            T.Dato1 AS PlanPag" +
                    "os_Dato1, \r\n            T.Dato2 AS PlanPagos_Dato2, \r\n            T.Dato3 AS Pla" +
                    "nPagos_Dato3, \r\n            T.Dato4 AS PlanPagos_Dato4, \r\n            T.Dato5 AS" +
                    " PlanPagos_Dato5, \r\n            T.Dato6 AS PlanPagos_Dato6, \r\n            T.Row_" +
                    "Version AS PlanPagos_RowVersion, \r\n            T.Borrado AS PlanPagos_Borrado, \r" +
                    "\n            T.Mostrar_Como_Promo AS PlanPagos_MostrarComoPromo, \r\n            T" +
                    ".Ptaje_Interes_Abs_Banco AS PlanPagos_PorcentajeInteresAbsorcionBanco, \r\n       " +
                    "     T.Ptaje_Interes_Abs_Empresa AS PlanPagos_PorcentajeInteresAbsorcionEmpresa," +
                    " \r\n            T.Dias_Para_Cobro AS PlanPagos_DiasParaCobro, \r\n            T.Ara" +
                    "ncel AS PlanPagos_Arancel, \r\n            T.Nombre AS PlanPagos_Nombre, \r\n       " +
                    "     True AS _from0\r\n        FROM MileLioModelStoreContainer.Plan_Pagos AS T\r\n   " +
                    " ) AS T1");
        }
    }
}
