/*
 * Supplies prebuilt Entity SQL mapping views to the Entity Framework view container base class,
 * one view per entity set, so these views do not have to be derived from the mapping metadata at
 * runtime. Each private method returns a pair. Its key names an entity set in the MileLioEntities
 * container. Its value is a query over one store table: an inner SELECT gives every column an
 * alias prefixed with the entity name, and an outer SELECT VALUE passes those aliases to a
 * MileLioModel type constructor. The methods share no state and can be called in any order, but
 * their strings must stay in step with the conceptual model and the store schema.
 */
namespace Edm_EntityMappingGeneratedViews 
{ 
    using System.Collections.Generic; 
    using System.Data.Common; 
    using System.Data.Mapping; 
    using System.Data.Metadata.Edm; 
    using System.Data.Objects; 
    using System.Data.Objects.DataClasses; 


    public sealed partial class ViewsForBaseEntitySets9ABFE239A3B8FD0BDE56CADA17C5C9406153E6EF8326B34295E70BECBC320CAD : EntityViewContainer 
    { 
        /// <summary>
        /// Builds the view for LiquidacionSet from the Liquidacion table, passing 18 constructor
        /// arguments. An Entity SQL type constructor binds its arguments by position to the type's
        /// declared properties. The T1 list must therefore follow the property order of
        /// MileLioModel.Liquidacion. Adding a property means adding both an aliased column in the
        /// inner SELECT and a constructor argument in the matching position.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView300() { 
            // The "\r\n" after "-- Constructing LiquidacionSet" is required: in Entity SQL "--"
            // starts a comment that runs to the end of the line, so without the break the
            // constructor and the rest of the query would be swallowed by the comment. As an
            // example of the renaming, column Fecha_Comienzo becomes alias
            // Liquidacion_FechaComienzo, which supplies the fourth of the 18 arguments. There is
            // no WHERE clause, so every row of the table becomes an entity.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.LiquidacionSet",
                "\r\n" +
                "    SELECT VALUE -- Constructing LiquidacionSet\r\n" +
                "        [MileLioModel.Liquidacion](T1.Liquidacion_IDLiquidacion, T1.Liquidacion_Nombre, T1.Liquidacion_Descripcion, T1.Liquidacion_FechaComienzo, T1.Liquidacion_FechaFin, T1.Liquidacion_IDEmpresa, T1.Liquidacion_IDLiquidacionAnterior, T1.Liquidacion_UsrCreacion, T1.Liquidacion_FechaCreacion, T1.Liquidacion_UsrModificacion, T1.Liquidacion_FechaModificacion, T1.Liquidacion_Dato1, T1.Liquidacion_Dato2, T1.Liquidacion_Dato3, T1.Liquidacion_Dato4, T1.Liquidacion_Dato5, T1.Liquidacion_Dato6, T1.Liquidacion_RowVersion)\r\n" +
                "    FROM (\r\n" +
                "        SELECT \r\n" +
                "            T.ID_Liquidacion AS Liquidacion_IDLiquidacion, \r\n" +
                "            T.Nombre AS Liquidacion_Nombre, \r\n" +
                "            T.Descripcion AS Liquidacion_Descripcion, \r\n" +
                "            T.Fecha_Comienzo AS Liquidacion_FechaComienzo, \r\n" +
                "            T.Fecha_Fin AS Liquidacion_FechaFin, \r\n" +
                "            T.ID_Empresa AS Liquidacion_IDEmpresa, \r\n" +
                "            T.ID_Liquidacion_Anterior AS Liquidacion_IDLiquidacionAnterior, \r\n" +
                "            T.Usr_Creacion AS Liquidacion_UsrCreacion, \r\n" +
                "            T.Fecha_Creacion AS Liquidacion_FechaCreacion, \r\n" +
                "            T.Usr_Modificacion AS Liquidacion_UsrModificacion, \r\n" +
                "            T.Fecha_Modificacion AS Liquidacion_FechaModificacion, \r\n" +
                "            T.Dato1 AS Liquidacion_Dato1, \r\n" +
                "            T.Dato2 AS Liquidacion_Dato2, \r\n" +
                "            T.Dato3 AS Liquidacion_Dato3, \r\n" +
                "            T.Dato4 AS Liquidacion_Dato4, \r\n" +
                "            T.Dato5 AS Liquidacion_Dato5, \r\n" +
                "            T.Dato6 AS Liquidacion_Dato6, \r\n" +
                "            T.Row_Version AS Liquidacion_RowVersion, \r\n" +
                "            True AS _from0\r\n" +
                "        FROM MileLioModelStoreContainer.Liquidacion AS T\r\n" +
                "    ) AS T1");
        } 

        /// <summary>
        /// Builds the LiquidacionProductoSet view over Liquidacion_Producto with 9 arguments.
        /// Unlike most views in this class, it has no Dato1 to Dato6 columns, so RowVersion follows
        /// the four audit columns directly. ID_Liquidacion is carried as a plain value into the
        /// fourth argument. The query makes no join to Liquidacion, so it does not check or resolve
        /// that reference.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView301() { 
            // Each alias is built as entity name, underscore, property name:
            // ID_Liquidacion_Producto becomes LiquidacionProducto_IDLiquidacionProducto. The alias
            // is the only link between the inner SELECT and the T1 references. Renaming it on one
            // side alone leaves T1 pointing at a name the inner SELECT no longer produces, and the
            // view fails to compile.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.LiquidacionProductoSet",
                "\r\n" +
                "    SELECT VALUE -- Constructing LiquidacionProductoSet\r\n" +
                "        [MileLioModel.LiquidacionProducto](T1.LiquidacionProducto_IDLiquidacionProducto, T1.LiquidacionProducto_Presupuesto, T1.LiquidacionProducto_IDProducto, T1.LiquidacionProducto_IDLiquidacion, T1.LiquidacionProducto_UsrCreacion, T1.LiquidacionProducto_FechaCreacion, T1.LiquidacionProducto_UsrModificacion, T1.LiquidacionProducto_FechaModificacion, T1.LiquidacionProducto_RowVersion)\r\n" +
                "    FROM (\r\n" +
                "        SELECT \r\n" +
                "            T.ID_Liquidacion_Producto AS LiquidacionProducto_IDLiquidacionProducto, \r\n" +
                "            T.Presupuesto AS LiquidacionProducto_Presupuesto, \r\n" +
                "            T.ID_Producto AS LiquidacionProducto_IDProducto, \r\n" +
                "            T.ID_Liquidacion AS LiquidacionProducto_IDLiquidacion, \r\n" +
                "            T.Usr_Creacion AS LiquidacionProducto_UsrCreacion, \r\n" +
                "            T.Fecha_Creacion AS LiquidacionProducto_FechaCreacion, \r\n" +
                "            T.Usr_Modificacion AS LiquidacionProducto_UsrModificacion, \r\n" +
                "            T.Fecha_Modificacion AS LiquidacionProducto_FechaModificacion, \r\n" +
                "            T.Row_Version AS LiquidacionProducto_RowVersion, \r\n" +
                "            True AS _from0\r\n" +
                "        FROM MileLioModelStoreContainer.Liquidacion_Producto AS T\r\n" +
                "    ) AS T1");
        } 

        /// <summary>
        /// Builds the LiquidacionSKUSet view over Liquidacion_SKU with 15 arguments. The order is:
        /// its key, Precio, two reference columns, four audit columns, Dato1 to Dato6, and
        /// RowVersion last. That trailing block of audit, Dato and Row_Version columns recurs in
        /// most methods here. A schema change to those shared columns has to be repeated in every
        /// view that lists them.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView302() { 
            // Precio is the second argument and ID_SKU_Empresa the fourth. If two entries in the
            // constructor list were swapped and their types happened to match, the query would
            // still compile. It would then silently place one column's value in the other
            // property, so positions deserve care when editing.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.LiquidacionSKUSet",
                "\r\n" +
                "    SELECT VALUE -- Constructing LiquidacionSKUSet\r\n" +
                "        [MileLioModel.LiquidacionSKU](T1.LiquidacionSKU_IDLiquidacionSKU, T1.LiquidacionSKU_Precio, T1.LiquidacionSKU_IDLiquidacionProducto, T1.LiquidacionSKU_IDSKUEmpresa, T1.LiquidacionSKU_UsrCreacion, T1.LiquidacionSKU_FechaCreacion, T1.LiquidacionSKU_UsrModificacion, T1.LiquidacionSKU_FechaModificacion, T1.LiquidacionSKU_Dato1, T1.LiquidacionSKU_Dato2, T1.LiquidacionSKU_Dato3, T1.LiquidacionSKU_Dato4, T1.LiquidacionSKU_Dato5, T1.LiquidacionSKU_Dato6, T1.LiquidacionSKU_RowVersion)\r\n" +
                "    FROM (\r\n" +
                "        SELECT \r\n" +
                "            T.ID_Liquidacion_SKU AS LiquidacionSKU_IDLiquidacionSKU, \r\n" +
                "            T.Precio AS LiquidacionSKU_Precio, \r\n" +
                "            T.ID_Liquidacion_Producto AS LiquidacionSKU_IDLiquidacionProducto, \r\n" +
                "            T.ID_SKU_Empresa AS LiquidacionSKU_IDSKUEmpresa, \r\n" +
                "            T.Usr_Creacion AS LiquidacionSKU_UsrCreacion, \r\n" +
                "            T.Fecha_Creacion AS LiquidacionSKU_FechaCreacion, \r\n" +
                "            T.Usr_Modificacion AS LiquidacionSKU_UsrModificacion, \r\n" +
                "            T.Fecha_Modificacion AS LiquidacionSKU_FechaModificacion, \r\n" +
                "            T.Dato1 AS LiquidacionSKU_Dato1, \r\n" +
                "            T.Dato2 AS LiquidacionSKU_Dato2, \r\n" +
                "            T.Dato3 AS LiquidacionSKU_Dato3, \r\n" +
                "            T.Dato4 AS LiquidacionSKU_Dato4, \r\n" +
                "            T.Dato5 AS LiquidacionSKU_Dato5, \r\n" +
                "            T.Dato6 AS LiquidacionSKU_Dato6, \r\n" +
                "            T.Row_Version AS LiquidacionSKU_RowVersion, \r\n" +
                "            True AS _from0\r\n" +
                "        FROM MileLioModelStoreContainer.Liquidacion_SKU AS T\r\n" +
                "    ) AS T1");
        } 

        /// <summary>
        /// Builds the ListaPrecioSet view over Lista_Precio, the widest here at 26 arguments. Four
        /// columns map to properties whose names carry a lowercase t prefix: Estado, Tipo_Lista,
        /// Tipo_Precios and Tipo_Redondeo. For example, Estado becomes ListaPrecio_tEstado, the
        /// fifth argument. Borrado and ACTIVE_FOR_REPLICATION come after RowVersion, as arguments
        /// 25 and 26.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView303() { 
            // The reference to a base list reads column ID_Lista_Precio_Base but exposes it under
            // the shorter alias ListaPrecio_IDListaBase, the eleventh argument. The same column
            // name is the leading column of Lista_Precio_Base in GetView304. There is no WHERE
            // clause, so rows whose Borrado column is set are still returned; this view does not
            // filter on it.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.ListaPrecioSet",
                "\r\n" +
                "    SELECT VALUE -- Constructing ListaPrecioSet\r\n" +
                "        [MileLioModel.ListaPrecio](T1.ListaPrecio_IDListaPrecio, T1.ListaPrecio_Nombre, T1.ListaPrecio_Descripcion, T1.ListaPrecio_IDEmpresa, T1.ListaPrecio_tEstado, T1.ListaPrecio_tTipoLista, T1.ListaPrecio_tTipoPrecios, T1.ListaPrecio_tTipoRedondeo, T1.ListaPrecio_ColorFuente, T1.ListaPrecio_ColorFondo, T1.ListaPrecio_IDListaBase, T1.ListaPrecio_IDMoneda, T1.ListaPrecio_IDTemporada, T1.ListaPrecio_UsrCreacion, T1.ListaPrecio_FechaCreacion, T1.ListaPrecio_UsrModificacion, T1.ListaPrecio_FechaModificacion, T1.ListaPrecio_Dato1, T1.ListaPrecio_Dato2, T1.ListaPrecio_Dato3, T1.ListaPrecio_Dato4, T1.ListaPrecio_Dato5, T1.ListaPrecio_Dato6, T1.ListaPrecio_RowVersion, T1.ListaPrecio_Borrado, T1.ListaPrecio_ActiveForReplication)\r\n" +
                "    FROM (\r\n" +
                "        SELECT \r\n" +
                "            T.ID_Lista_Precio AS ListaPrecio_IDListaPrecio, \r\n" +
                "            T.Nombre AS ListaPrecio_Nombre, \r\n" +
                "            T.Descripcion AS ListaPrecio_Descripcion, \r\n" +
                "            T.ID_Empresa AS ListaPrecio_IDEmpresa, \r\n" +
                "            T.Estado AS ListaPrecio_tEstado, \r\n" +
                "            T.Tipo_Lista AS ListaPrecio_tTipoLista, \r\n" +
                "            T.Tipo_Precios AS ListaPrecio_tTipoPrecios, \r\n" +
                "            T.Tipo_Redondeo AS ListaPrecio_tTipoRedondeo, \r\n" +
                "            T.Color_Fuente AS ListaPrecio_ColorFuente, \r\n" +
                "            T.Color_Fondo AS ListaPrecio_ColorFondo, \r\n" +
                "            T.ID_Lista_Precio_Base AS ListaPrecio_IDListaBase, \r\n" +
                "            T.ID_Moneda AS ListaPrecio_IDMoneda, \r\n" +
                "            T.ID_Temporada AS ListaPrecio_IDTemporada, \r\n" +
                "            T.Usr_Creacion AS ListaPrecio_UsrCreacion, \r\n" +
                "            T.Fecha_Creacion AS ListaPrecio_FechaCreacion, \r\n" +
                "            T.Usr_Modificacion AS ListaPrecio_UsrModificacion, \r\n" +
                "            T.Fecha_Modificacion AS ListaPrecio_FechaModificacion, \r\n" +
                "            T.Dato1 AS ListaPrecio_Dato1, \r\n" +
                "            T.Dato2 AS ListaPrecio_Dato2, \r\n" +
                "            T.Dato3 AS ListaPrecio_Dato3, \r\n" +
                "            T.Dato4 AS ListaPrecio_Dato4, \r\n" +
                "            T.Dato5 AS ListaPrecio_Dato5, \r\n" +
                "            T.Dato6 AS ListaPrecio_Dato6, \r\n" +
                "            T.Row_Version AS ListaPrecio_RowVersion, \r\n" +
                "            T.Borrado AS ListaPrecio_Borrado, \r\n" +
                "            T.ACTIVE_FOR_REPLICATION AS ListaPrecio_ActiveForReplication, \r\n" +
                "            True AS _from0\r\n" +
                "        FROM MileLioModelStoreContainer.Lista_Precio AS T\r\n" +
                "    ) AS T1");
        } 

        /// <summary>
        /// Builds the ListaPrecioBaseSet view over Lista_Precio_Base with 13 arguments. The order
        /// is: ID_Lista_Precio_Base, ID_Lista_Precio, the four audit columns, six Dato columns, and
        /// RowVersion.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView304() { 
            // Both ID columns are read straight from this one table with no join. A row with
            // ID_Lista_Precio_Base 5 and ID_Lista_Precio 9 yields an entity whose first two
            // arguments are 5 and 9. Nothing in this query checks the 9 against Lista_Precio.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.ListaPrecioBaseSet",
                "\r\n" +
                "    SELECT VALUE -- Constructing ListaPrecioBaseSet\r\n" +
                "        [MileLioModel.ListaPrecioBase](T1.ListaPrecioBase_IDListaPrecioBase, T1.ListaPrecioBase_IDListaPrecio, T1.ListaPrecioBase_UsrCreacion, T1.ListaPrecioBase_FechaCreacion, T1.ListaPrecioBase_UsrModificacion, T1.ListaPrecioBase_FechaModificacion, T1.ListaPrecioBase_Dato1, T1.ListaPrecioBase_Dato2, T1.ListaPrecioBase_Dato3, T1.ListaPrecioBase_Dato4, T1.ListaPrecioBase_Dato5, T1.ListaPrecioBase_Dato6, T1.ListaPrecioBase_RowVersion)\r\n" +
                "    FROM (\r\n" +
                "        SELECT \r\n" +
                "            T.ID_Lista_Precio_Base AS ListaPrecioBase_IDListaPrecioBase, \r\n" +
                "            T.ID_Lista_Precio AS ListaPrecioBase_IDListaPrecio, \r\n" +
                "            T.Usr_Creacion AS ListaPrecioBase_UsrCreacion, \r\n" +
                "            T.Fecha_Creacion AS ListaPrecioBase_FechaCreacion, \r\n" +
                "            T.Usr_Modificacion AS ListaPrecioBase_UsrModificacion, \r\n" +
                "            T.Fecha_Modificacion AS ListaPrecioBase_FechaModificacion, \r\n" +
                "            T.Dato1 AS ListaPrecioBase_Dato1, \r\n" +
                "            T.Dato2 AS ListaPrecioBase_Dato2, \r\n" +
                "            T.Dato3 AS ListaPrecioBase_Dato3, \r\n" +
                "            T.Dato4 AS ListaPrecioBase_Dato4, \r\n" +
                "            T.Dato5 AS ListaPrecioBase_Dato5, \r\n" +
                "            T.Dato6 AS ListaPrecioBase_Dato6, \r\n" +
                "            T.Row_Version AS ListaPrecioBase_RowVersion, \r\n" +
                "            True AS _from0\r\n" +
                "        FROM MileLioModelStoreContainer.Lista_Precio_Base AS T\r\n" +
                "    ) AS T1");
        } 

        /// <summary>
        /// Builds the ListaPrecioSucursalSet view over Lista_Precio_Sucursal with 17 arguments.
        /// Vigencia_Desde and Vigencia_Hasta are the second and third arguments and come before the
        /// two reference columns, ID_Lista_Precio and ID_Sucursal. The shared audit, Dato and
        /// RowVersion block follows Ordenbusqueda.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView305() { 
            // Orden_busqueda keeps its lowercase b, giving the alias
            // ListaPrecioSucursal_Ordenbusqueda as the sixth argument. Alias text must match
            // character for character between the inner SELECT and T1. No date range is applied,
            // so rows are returned whatever their Vigencia_Desde and Vigencia_Hasta values are.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.ListaPrecioSucursalSet",
                "\r\n" +
                "    SELECT VALUE -- Constructing ListaPrecioSucursalSet\r\n" +
                "        [MileLioModel.ListaPrecioSucursal](T1.ListaPrecioSucursal_IDListaPrecioSucursal, T1.ListaPrecioSucursal_VigenciaDesde, T1.ListaPrecioSucursal_VigenciaHasta, T1.ListaPrecioSucursal_IDListaPrecio, T1.ListaPrecioSucursal_IDSucursal, T1.ListaPrecioSucursal_Ordenbusqueda, T1.ListaPrecioSucursal_UsrCreacion, T1.ListaPrecioSucursal_FechaCreacion, T1.ListaPrecioSucursal_UsrModificacion, T1.ListaPrecioSucursal_FechaModificacion, T1.ListaPrecioSucursal_Dato1, T1.ListaPrecioSucursal_Dato2, T1.ListaPrecioSucursal_Dato3, T1.ListaPrecioSucursal_Dato4, T1.ListaPrecioSucursal_Dato5, T1.ListaPrecioSucursal_Dato6, T1.ListaPrecioSucursal_RowVersion)\r\n" +
                "    FROM (\r\n" +
                "        SELECT \r\n" +
                "            T.ID_Lista_Precio_Sucursal AS ListaPrecioSucursal_IDListaPrecioSucursal, \r\n" +
                "            T.Vigencia_Desde AS ListaPrecioSucursal_VigenciaDesde, \r\n" +
                "            T.Vigencia_Hasta AS ListaPrecioSucursal_VigenciaHasta, \r\n" +
                "            T.ID_Lista_Precio AS ListaPrecioSucursal_IDListaPrecio, \r\n" +
                "            T.ID_Sucursal AS ListaPrecioSucursal_IDSucursal, \r\n" +
                "            T.Orden_busqueda AS ListaPrecioSucursal_Ordenbusqueda, \r\n" +
                "            T.Usr_Creacion AS ListaPrecioSucursal_UsrCreacion, \r\n" +
                "            T.Fecha_Creacion AS ListaPrecioSucursal_FechaCreacion, \r\n" +
                "            T.Usr_Modificacion AS ListaPrecioSucursal_UsrModificacion, \r\n" +
                "            T.Fecha_Modificacion AS ListaPrecioSucursal_FechaModificacion, \r\n" +
                "            T.Dato1 AS ListaPrecioSucursal_Dato1, \r\n" +
                "            T.Dato2 AS ListaPrecioSucursal_Dato2, \r\n" +
                "            T.Dato3 AS ListaPrecioSucursal_Dato3, \r\n" +
                "            T.Dato4 AS ListaPrecioSucursal_Dato4, \r\n" +
                "            T.Dato5 AS ListaPrecioSucursal_Dato5, \r\n" +
                "            T.Dato6 AS ListaPrecioSucursal_Dato6, \r\n" +
                "            T.Row_Version AS ListaPrecioSucursal_RowVersion, \r\n" +
                "            True AS _from0\r\n" +
                "        FROM MileLioModelStoreContainer.Lista_Precio_Sucursal AS T\r\n" +
                "    ) AS T1");
        } 

        /// <summary>
        /// Builds the ListaPrecioUsrsAutSet view over Lista_Precio_Usrs_Aut with 15 arguments.
        /// Unlike the other views here, the list has no identity column named after its own table.
        /// The constructor leads with ID_Lista_Precio and ID_Usuario, followed by Autorizado and
        /// Comentarios.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView306() { 
            // Autorizado and Comentarios are read unchanged into the third and fourth arguments.
            // The query has no filter on Autorizado, so every row of the table appears in the set
            // whether or not that column is set. Any restriction to authorized rows has to be
            // applied by whatever queries this set.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.ListaPrecioUsrsAutSet",
                "\r\n" +
                "    SELECT VALUE -- Constructing ListaPrecioUsrsAutSet\r\n" +
                "        [MileLioModel.ListaPrecioUsrsAut](T1.ListaPrecioUsrsAut_IDListaPrecio, T1.ListaPrecioUsrsAut_IDUsuario, T1.ListaPrecioUsrsAut_Autorizado, T1.ListaPrecioUsrsAut_Comentarios, T1.ListaPrecioUsrsAut_UsrCreacion, T1.ListaPrecioUsrsAut_FechaCreacion, T1.ListaPrecioUsrsAut_UsrModificacion, T1.ListaPrecioUsrsAut_FechaModificacion, T1.ListaPrecioUsrsAut_Dato1, T1.ListaPrecioUsrsAut_Dato2, T1.ListaPrecioUsrsAut_Dato3, T1.ListaPrecioUsrsAut_Dato4, T1.ListaPrecioUsrsAut_Dato5, T1.ListaPrecioUsrsAut_Dato6, T1.ListaPrecioUsrsAut_RowVersion)\r\n" +
                "    FROM (\r\n" +
                "        SELECT \r\n" +
                "            T.ID_Lista_Precio AS ListaPrecioUsrsAut_IDListaPrecio, \r\n" +
                "            T.ID_Usuario AS ListaPrecioUsrsAut_IDUsuario, \r\n" +
                "            T.Autorizado AS ListaPrecioUsrsAut_Autorizado, \r\n" +
                "            T.Comentarios AS ListaPrecioUsrsAut_Comentarios, \r\n" +
                "            T.Usr_Creacion AS ListaPrecioUsrsAut_UsrCreacion, \r\n" +
                "            T.Fecha_Creacion AS ListaPrecioUsrsAut_FechaCreacion, \r\n" +
                "            T.Usr_Modificacion AS ListaPrecioUsrsAut_UsrModificacion, \r\n" +
                "            T.Fecha_Modificacion AS ListaPrecioUsrsAut_FechaModificacion, \r\n" +
                "            T.Dato1 AS ListaPrecioUsrsAut_Dato1, \r\n" +
                "            T.Dato2 AS ListaPrecioUsrsAut_Dato2, \r\n" +
                "            T.Dato3 AS ListaPrecioUsrsAut_Dato3, \r\n" +
                "            T.Dato4 AS ListaPrecioUsrsAut_Dato4, \r\n" +
                "            T.Dato5 AS ListaPrecioUsrsAut_Dato5, \r\n" +
                "            T.Dato6 AS ListaPrecioUsrsAut_Dato6, \r\n" +
                "            T.Row_Version AS ListaPrecioUsrsAut_RowVersion, \r\n" +
                "            True AS _from0\r\n" +
                "        FROM MileLioModelStoreContainer.Lista_Precio_Usrs_Aut AS T\r\n" +
                "    ) AS T1");
        } 

        /// <summary>
        /// Builds the LoteSet view over the Lote table with 15 arguments. The order is: ID_Lote,
        /// Numero, Fecha_Vencimiento and Cantidad, then the shared audit, Dato and RowVersion
        /// block.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView307() { 
            // Fecha_Vencimiento becomes Lote_FechaVencimiento, the third argument, and Cantidad
            // becomes the fourth. No expiry condition is applied, so lots past their
            // Fecha_Vencimiento are returned like any other row.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.LoteSet",
                "\r\n" +
                "    SELECT VALUE -- Constructing LoteSet\r\n" +
                "        [MileLioModel.Lote](T1.Lote_IDLote, T1.Lote_Numero, T1.Lote_FechaVencimiento, T1.Lote_Cantidad, T1.Lote_UsrCreacion, T1.Lote_FechaCreacion, T1.Lote_UsrModificacion, T1.Lote_FechaModificacion, T1.Lote_Dato1, T1.Lote_Dato2, T1.Lote_Dato3, T1.Lote_Dato4, T1.Lote_Dato5, T1.Lote_Dato6, T1.Lote_RowVersion)\r\n" +
                "    FROM (\r\n" +
                "        SELECT \r\n" +
                "            T.ID_Lote AS Lote_IDLote, \r\n" +
                "            T.Numero AS Lote_Numero, \r\n" +
                "            T.Fecha_Vencimiento AS Lote_FechaVencimiento, \r\n" +
                "            T.Cantidad AS Lote_Cantidad, \r\n" +
                "            T.Usr_Creacion AS Lote_UsrCreacion, \r\n" +
                "            T.Fecha_Creacion AS Lote_FechaCreacion, \r\n" +
                "            T.Usr_Modificacion AS Lote_UsrModificacion, \r\n" +
                "            T.Fecha_Modificacion AS Lote_FechaModificacion, \r\n" +
                "            T.Dato1 AS Lote_Dato1, \r\n" +
                "            T.Dato2 AS Lote_Dato2, \r\n" +
                "            T.Dato3 AS Lote_Dato3, \r\n" +
                "            T.Dato4 AS Lote_Dato4, \r\n" +
                "            T.Dato5 AS Lote_Dato5, \r\n" +
                "            T.Dato6 AS Lote_Dato6, \r\n" +
                "            T.Row_Version AS Lote_RowVersion, \r\n" +
                "            True AS _from0\r\n" +
                "        FROM MileLioModelStoreContainer.Lote AS T\r\n" +
                "    ) AS T1");
        } 

        /// <summary>
        /// Builds the LugarExhibicionSet view over Lugar_Exhibicion with 15 arguments. Only three
        /// fields come before the audit block: ID_Lugar_Exhibicion, Nombre and Descripcion. Borrado
        /// is placed after RowVersion as the fifteenth argument, matching how ListaPrecio and
        /// Moneda order that column.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView308() { 
            // As with the other views that carry Borrado, this query has no WHERE clause. Rows are
            // returned whatever their Borrado value, and the flag simply becomes the last
            // constructor argument.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.LugarExhibicionSet",
                "\r\n" +
                "    SELECT VALUE -- Constructing LugarExhibicionSet\r\n" +
                "        [MileLioModel.LugarExhibicion](T1.LugarExhibicion_IDLugarExhibicion, T1.LugarExhibicion_Nombre, T1.LugarExhibicion_Descripcion, T1.LugarExhibicion_UsrCreacion, T1.LugarExhibicion_FechaCreacion, T1.LugarExhibicion_UsrModificacion, T1.LugarExhibicion_FechaModificacion, T1.LugarExhibicion_Dato1, T1.LugarExhibicion_Dato2, T1.LugarExhibicion_Dato3, T1.LugarExhibicion_Dato4, T1.LugarExhibicion_Dato5, T1.LugarExhibicion_Dato6, T1.LugarExhibicion_RowVersion, T1.LugarExhibicion_Borrado)\r\n" +
                "    FROM (\r\n" +
                "        SELECT \r\n" +
                "            T.ID_Lugar_Exhibicion AS LugarExhibicion_IDLugarExhibicion, \r\n" +
                "            T.Nombre AS LugarExhibicion_Nombre, \r\n" +
                "            T.Descripcion AS LugarExhibicion_Descripcion, \r\n" +
                "            T.Usr_Creacion AS LugarExhibicion_UsrCreacion, \r\n" +
                "            T.Fecha_Creacion AS LugarExhibicion_FechaCreacion, \r\n" +
                "            T.Usr_Modificacion AS LugarExhibicion_UsrModificacion, \r\n" +
                "            T.Fecha_Modificacion AS LugarExhibicion_FechaModificacion, \r\n" +
                "            T.Dato1 AS LugarExhibicion_Dato1, \r\n" +
                "            T.Dato2 AS LugarExhibicion_Dato2, \r\n" +
                "            T.Dato3 AS LugarExhibicion_Dato3, \r\n" +
                "            T.Dato4 AS LugarExhibicion_Dato4, \r\n" +
                "            T.Dato5 AS LugarExhibicion_Dato5, \r\n" +
                "            T.Dato6 AS LugarExhibicion_Dato6, \r\n" +
                "            T.Row_Version AS LugarExhibicion_RowVersion, \r\n" +
                "            T.Borrado AS LugarExhibicion_Borrado, \r\n" +
                "            True AS _from0\r\n" +
                "        FROM MileLioModelStoreContainer.Lugar_Exhibicion AS T\r\n" +
                "    ) AS T1");
        } 

        /// <summary>
        /// Builds the MailingSet view over the Mailing table with 19 arguments. Mail_Body is the
        /// sixth argument, ID_Campana_Publicitaria the seventh and ID_Empresa the eighth. Both
        /// references are kept as plain values, with no join to another table.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView309() { 
            // Multi-word column names drop their underscores in the alias. For example,
            // Destinatarios_Adicionales becomes Mailing_DestinatariosAdicionales, the fourth
            // argument, and Mail_Body becomes Mailing_MailBody. Adding a column to Mailing means
            // adding it here in both places, at the position the Mailing type expects.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.MailingSet",
                "\r\n" +
                "    SELECT VALUE -- Constructing MailingSet\r\n" +
                "        [MileLioModel.Mailing](T1.Mailing_IDMailing, T1.Mailing_Nombre, T1.Mailing_Descripcion, T1.Mailing_DestinatariosAdicionales, T1.Mailing_Fecha, T1.Mailing_MailBody, T1.Mailing_IDCampanaPublicitaria, T1.Mailing_IDEmpresa, T1.Mailing_UsrCreacion, T1.Mailing_FechaCreacion, T1.Mailing_UsrModificacion, T1.Mailing_FechaModificacion, T1.Mailing_Dato1, T1.Mailing_Dato2, T1.Mailing_Dato3, T1.Mailing_Dato4, T1.Mailing_Dato5, T1.Mailing_Dato6, T1.Mailing_RowVersion)\r\n" +
                "    FROM (\r\n" +
                "        SELECT \r\n" +
                "            T.ID_Mailing AS Mailing_IDMailing, \r\n" +
                "            T.Nombre AS Mailing_Nombre, \r\n" +
                "            T.Descripcion AS Mailing_Descripcion, \r\n" +
                "            T.Destinatarios_Adicionales AS Mailing_DestinatariosAdicionales, \r\n" +
                "            T.Fecha AS Mailing_Fecha, \r\n" +
                "            T.Mail_Body AS Mailing_MailBody, \r\n" +
                "            T.ID_Campana_Publicitaria AS Mailing_IDCampanaPublicitaria, \r\n" +
                "            T.ID_Empresa AS Mailing_IDEmpresa, \r\n" +
                "            T.Usr_Creacion AS Mailing_UsrCreacion, \r\n" +
                "            T.Fecha_Creacion AS Mailing_FechaCreacion, \r\n" +
                "            T.Usr_Modificacion AS Mailing_UsrModificacion, \r\n" +
                "            T.Fecha_Modificacion AS Mailing_FechaModificacion, \r\n" +
                "            T.Dato1 AS Mailing_Dato1, \r\n" +
                "            T.Dato2 AS Mailing_Dato2, \r\n" +
                "            T.Dato3 AS Mailing_Dato3, \r\n" +
                "            T.Dato4 AS Mailing_Dato4, \r\n" +
                "            T.Dato5 AS Mailing_Dato5, \r\n" +
                "            T.Dato6 AS Mailing_Dato6, \r\n" +
                "            T.Row_Version AS Mailing_RowVersion, \r\n" +
                "            True AS _from0\r\n" +
                "        FROM MileLioModelStoreContainer.Mailing AS T\r\n" +
                "    ) AS T1");
        } 

        /// <summary>
        /// Builds the ModificacionPrecioSKUSet view over Modificacion_Precio_SKU with 11 arguments.
        /// Like LiquidacionProductoSet, it has no Dato columns, so RowVersion follows the audit
        /// columns directly. Valor_Nuevo is the third argument and Valor_Anterior the fourth, ahead
        /// of the ID_SKU_Empresa and ID_Lista_Precio references.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView310() { 
            // Valor_Nuevo and Valor_Anterior are adjacent and likely share a type. Exchanging
            // their positions in the constructor list would still compile but would reverse the
            // two values in every entity read, so that pair in particular must keep its order.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.ModificacionPrecioSKUSet",
                "\r\n" +
                "    SELECT VALUE -- Constructing ModificacionPrecioSKUSet\r\n" +
                "        [MileLioModel.ModificacionPrecioSKU](T1.ModificacionPrecioSKU_IDModificacionPrecioSKU, T1.ModificacionPrecioSKU_Descripcion, T1.ModificacionPrecioSKU_ValorNuevo, T1.ModificacionPrecioSKU_ValorAnterior, T1.ModificacionPrecioSKU_IDSKUEmpresa, T1.ModificacionPrecioSKU_IDListaPrecio, T1.ModificacionPrecioSKU_UsrCreacion, T1.ModificacionPrecioSKU_FechaCreacion, T1.ModificacionPrecioSKU_UsrModificacion, T1.ModificacionPrecioSKU_FechaModificacion, T1.ModificacionPrecioSKU_RowVersion)\r\n" +
                "    FROM (\r\n" +
                "        SELECT \r\n" +
                "            T.ID_Modificacion_Precio_SKU AS ModificacionPrecioSKU_IDModificacionPrecioSKU, \r\n" +
                "            T.Descripcion AS ModificacionPrecioSKU_Descripcion, \r\n" +
                "            T.Valor_Nuevo AS ModificacionPrecioSKU_ValorNuevo, \r\n" +
                "            T.Valor_Anterior AS ModificacionPrecioSKU_ValorAnterior, \r\n" +
                "            T.ID_SKU_Empresa AS ModificacionPrecioSKU_IDSKUEmpresa, \r\n" +
                "            T.ID_Lista_Precio AS ModificacionPrecioSKU_IDListaPrecio, \r\n" +
                "            T.Usr_Creacion AS ModificacionPrecioSKU_UsrCreacion, \r\n" +
                "            T.Fecha_Creacion AS ModificacionPrecioSKU_FechaCreacion, \r\n" +
                "            T.Usr_Modificacion AS ModificacionPrecioSKU_UsrModificacion, \r\n" +
                "            T.Fecha_Modificacion AS ModificacionPrecioSKU_FechaModificacion, \r\n" +
                "            T.Row_Version AS ModificacionPrecioSKU_RowVersion, \r\n" +
                "            True AS _from0\r\n" +
                "        FROM MileLioModelStoreContainer.Modificacion_Precio_SKU AS T\r\n" +
                "    ) AS T1");
        } 

        /// <summary>
        /// Builds the MonedaSet view over the Moneda table with 17 arguments. Tipo_Redondeo becomes
        /// Moneda_tTipoRedondeo, the fifth argument, with the same lowercase t prefix that
        /// ListaPrecio uses for its own Tipo_Redondeo column.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView311() { 
            // Borrado is placed after RowVersion as the seventeenth and last argument. As in the
            // other views, there is no WHERE clause, so rows are returned whatever their Borrado
            // value.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.MonedaSet",
                "\r\n" +
                "    SELECT VALUE -- Constructing MonedaSet\r\n" +
                "        [MileLioModel.Moneda](T1.Moneda_IDMoneda, T1.Moneda_Nombre, T1.Moneda_Simbolo, T1.Moneda_Codigo, T1.Moneda_tTipoRedondeo, T1.Moneda_UsrCreacion, T1.Moneda_FechaCreacion, T1.Moneda_UsrModificacion, T1.Moneda_FechaModificacion, T1.Moneda_Dato1, T1.Moneda_Dato2, T1.Moneda_Dato3, T1.Moneda_Dato4, T1.Moneda_Dato5, T1.Moneda_Dato6, T1.Moneda_RowVersion, T1.Moneda_Borrado)\r\n" +
                "    FROM (\r\n" +
                "        SELECT \r\n" +
                "            T.ID_Moneda AS Moneda_IDMoneda, \r\n" +
                "            T.Nombre AS Moneda_Nombre, \r\n" +
                "            T.Simbolo AS Moneda_Simbolo, \r\n" +
                "            T.Codigo AS Moneda_Codigo, \r\n" +
                "            T.Tipo_Redondeo AS Moneda_tTipoRedondeo, \r\n" +
                "            T.Usr_Creacion AS Moneda_UsrCreacion, \r\n" +
                "            T.Fecha_Creacion AS Moneda_FechaCreacion, \r\n" +
                "            T.Usr_Modificacion AS Moneda_UsrModificacion, \r\n" +
                "            T.Fecha_Modificacion AS Moneda_FechaModificacion, \r\n" +
                "            T.Dato1 AS Moneda_Dato1, \r\n" +
                "            T.Dato2 AS Moneda_Dato2, \r\n" +
                "            T.Dato3 AS Moneda_Dato3, \r\n" +
                "            T.Dato4 AS Moneda_Dato4, \r\n" +
                "            T.Dato5 AS Moneda_Dato5, \r\n" +
                "            T.Dato6 AS Moneda_Dato6, \r\n" +
                "            T.Row_Version AS Moneda_RowVersion, \r\n" +
                "            T.Borrado AS Moneda_Borrado, \r\n" +
                "            True AS _from0\r\n" +
                "        FROM MileLioModelStoreContainer.Moneda AS T\r\n" +
                "    ) AS T1");
        } 
    } 
} 
