/*
 * Holds Entity SQL views that describe eleven store tables in terms of the conceptual entity sets
 * they are filled from. Each private method returns a pair: the key names one table extent of the
 * store container, and the value is a query that rebuilds that table's rows from the matching
 * entity set, copying one entity property into each column. In each query the inner SELECT renames
 * every property to an alias, and the outer SELECT VALUE passes those aliases, in order, to the
 * store type's constructor. No method reads a field or calls another, so they share no state and
 * each call builds a fresh pair. Table, column and property names live only inside strings, so the
 * compiler does not check them against the model.
 */
namespace Edm_EntityMappingGeneratedViews
{
    using System.Data.Common;
    using System.Data.Objects;
    using System.Data.EntityClient;
    using System.Data.Mapping;
    
    
    /// <summary>
    /// Mapping Views for extents defined in this namespace:
    /// MileLioEntities
    /// 9ABFE239A3B8FD0BDE56CADA17C5C9406153E6EF8326B34295E70BECBC320CAD
    /// </summary>
    public sealed partial class ViewsForBaseEntitySets9ABFE239A3B8FD0BDE56CADA17C5C9406153E6EF8326B34295E70BECBC320CAD : EntityViewContainer
    {
        /// <summary>
        /// Builds the view for the Liquidacion table, which has eighteen columns: twelve named
        /// fields, including the audit and Row_Version columns, followed by Dato1 through Dato6.
        /// The query names ID_Liquidacion_Anterior only as a plain column copied from
        /// IDLiquidacionAnterior, with no join or lookup.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView78()
        {
            // The type constructor takes its arguments by position: the first value fills the
            // first declared property of the store type, the second the second, and so on.
            // T1.Liquidacion_Nombre is second, so it fills Nombre. Swapping it with
            // Liquidacion_Descripcion would swap the two stored values and raise no error if their
            // types match. Some aliases are bracketed because they contain a dot; the underscore
            // ones need no brackets. Any renamed alias must be changed in both the inner and outer
            // SELECT.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Liquidacion", @"
    SELECT VALUE -- Constructing Liquidacion
        [MileLioModel.Store.Liquidacion](T1.[Liquidacion.ID_Liquidacion], T1.Liquidacion_Nombre, T1.Liquidacion_Descripcion, T1.[Liquidacion.Fecha_Comienzo], T1.[Liquidacion.Fecha_Fin], T1.[Liquidacion.ID_Empresa], T1.[Liquidacion.ID_Liquidacion_Anterior], T1.[Liquidacion.Usr_Creacion], T1.[Liquidacion.Fecha_Creacion], T1.[Liquidacion.Usr_Modificacion], T1.[Liquidacion.Fecha_Modificacion], T1.[Liquidacion.Row_Version], T1.Liquidacion_Dato1, T1.Liquidacion_Dato2, T1.Liquidacion_Dato3, T1.Liquidacion_Dato4, T1.Liquidacion_Dato5, T1.Liquidacion_Dato6)
    FROM (
        SELECT 
            T.IDLiquidacion AS [Liquidacion.ID_Liquidacion], 
            T.Nombre AS Liquidacion_Nombre, 
            T.Descripcion AS Liquidacion_Descripcion, 
            T.FechaComienzo AS [Liquidacion.Fecha_Comienzo], 
            T.FechaFin AS [Liquidacion.Fecha_Fin], 
            T.IDEmpresa AS [Liquidacion.ID_Empresa], 
            T.IDLiquidacionAnterior AS [Liquidacion.ID_Liquidacion_Anterior], 
            T.UsrCreacion AS [Liquidacion.Usr_Creacion], 
            T.FechaCreacion AS [Liquidacion.Fecha_Creacion], 
            T.UsrModificacion AS [Liquidacion.Usr_Modificacion], 
            T.FechaModificacion AS [Liquidacion.Fecha_Modificacion], 
            T.RowVersion AS [Liquidacion.Row_Version], 
            T.Dato1 AS Liquidacion_Dato1, 
            T.Dato2 AS Liquidacion_Dato2, 
            T.Dato3 AS Liquidacion_Dato3, 
            T.Dato4 AS Liquidacion_Dato4, 
            T.Dato5 AS Liquidacion_Dato5, 
            T.Dato6 AS Liquidacion_Dato6, 
            True AS _from0
        FROM MileLioEntities.LiquidacionSet AS T
    ) AS T1");
        }

        /// <summary>
        /// Builds the view for Liquidacion_Producto, which has nine columns and, unlike most tables
        /// here, no Dato1 to Dato6 columns. ID_Producto and ID_Liquidacion are copied straight from
        /// the entity's IDProducto and IDLiquidacion properties rather than taken through a
        /// navigation.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView79()
        {
            // The inner query has no WHERE clause, so every entity in LiquidacionProductoSet
            // yields exactly one row, and an empty set yields an empty table view. A nested SELECT
            // VALUE is needed because a plain SELECT would return rows rather than instances of
            // the store type.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Liquidacion_Producto", @"
    SELECT VALUE -- Constructing Liquidacion_Producto
        [MileLioModel.Store.Liquidacion_Producto](T1.[Liquidacion_Producto.ID_Liquidacion_Producto], T1.[Liquidacion_Producto.Presupuesto], T1.[Liquidacion_Producto.ID_Producto], T1.[Liquidacion_Producto.ID_Liquidacion], T1.[Liquidacion_Producto.Usr_Creacion], T1.[Liquidacion_Producto.Fecha_Creacion], T1.[Liquidacion_Producto.Usr_Modificacion], T1.[Liquidacion_Producto.Fecha_Modificacion], T1.[Liquidacion_Producto.Row_Version])
    FROM (
        SELECT 
            T.IDLiquidacionProducto AS [Liquidacion_Producto.ID_Liquidacion_Producto], 
            T.Presupuesto AS [Liquidacion_Producto.Presupuesto], 
            T.IDProducto AS [Liquidacion_Producto.ID_Producto], 
            T.IDLiquidacion AS [Liquidacion_Producto.ID_Liquidacion], 
            T.UsrCreacion AS [Liquidacion_Producto.Usr_Creacion], 
            T.FechaCreacion AS [Liquidacion_Producto.Fecha_Creacion], 
            T.UsrModificacion AS [Liquidacion_Producto.Usr_Modificacion], 
            T.FechaModificacion AS [Liquidacion_Producto.Fecha_Modificacion], 
            T.RowVersion AS [Liquidacion_Producto.Row_Version], 
            True AS _from0
        FROM MileLioEntities.LiquidacionProductoSet AS T
    ) AS T1");
        }

        /// <summary>
        /// Builds the view for Liquidacion_SKU, which has fifteen columns. Precio and the two link
        /// columns come first, then the audit columns, then Dato1 to Dato6. Here the Dato aliases
        /// are bracketed and dotted, while Liquidacion writes them with underscores. Either form
        /// works as long as both SELECTs use the same one.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView80()
        {
            // Values pass through unchanged, with no cast or default. For example, an entity with
            // IDLiquidacionSKU 7, IDLiquidacionProducto 3 and Precio 12.50 yields a row whose
            // first three constructor arguments are 7, 12.50 and 3. Precio comes before
            // ID_Liquidacion_Producto in the constructor, even though the properties are read in a
            // different order inside the entity.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Liquidacion_SKU", @"
    SELECT VALUE -- Constructing Liquidacion_SKU
        [MileLioModel.Store.Liquidacion_SKU](T1.[Liquidacion_SKU.ID_Liquidacion_SKU], T1.[Liquidacion_SKU.Precio], T1.[Liquidacion_SKU.ID_Liquidacion_Producto], T1.[Liquidacion_SKU.ID_SKU_Empresa], T1.[Liquidacion_SKU.Usr_Creacion], T1.[Liquidacion_SKU.Fecha_Creacion], T1.[Liquidacion_SKU.Usr_Modificacion], T1.[Liquidacion_SKU.Fecha_Modificacion], T1.[Liquidacion_SKU.Row_Version], T1.[Liquidacion_SKU.Dato1], T1.[Liquidacion_SKU.Dato2], T1.[Liquidacion_SKU.Dato3], T1.[Liquidacion_SKU.Dato4], T1.[Liquidacion_SKU.Dato5], T1.[Liquidacion_SKU.Dato6])
    FROM (
        SELECT 
            T.IDLiquidacionSKU AS [Liquidacion_SKU.ID_Liquidacion_SKU], 
            T.Precio AS [Liquidacion_SKU.Precio], 
            T.IDLiquidacionProducto AS [Liquidacion_SKU.ID_Liquidacion_Producto], 
            T.IDSKUEmpresa AS [Liquidacion_SKU.ID_SKU_Empresa], 
            T.UsrCreacion AS [Liquidacion_SKU.Usr_Creacion], 
            T.FechaCreacion AS [Liquidacion_SKU.Fecha_Creacion], 
            T.UsrModificacion AS [Liquidacion_SKU.Usr_Modificacion], 
            T.FechaModificacion AS [Liquidacion_SKU.Fecha_Modificacion], 
            T.RowVersion AS [Liquidacion_SKU.Row_Version], 
            T.Dato1 AS [Liquidacion_SKU.Dato1], 
            T.Dato2 AS [Liquidacion_SKU.Dato2], 
            T.Dato3 AS [Liquidacion_SKU.Dato3], 
            T.Dato4 AS [Liquidacion_SKU.Dato4], 
            T.Dato5 AS [Liquidacion_SKU.Dato5], 
            T.Dato6 AS [Liquidacion_SKU.Dato6], 
            True AS _from0
        FROM MileLioEntities.LiquidacionSKUSet AS T
    ) AS T1");
        }

        /// <summary>
        /// Builds the view for Lista_Precio, the widest table here with twenty-six columns. Borrado
        /// is the last column, after Dato6, so a column added to the store type must be placed to
        /// match its declared position, not appended blindly.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView81()
        {
            // Several columns do not simply insert underscores into the property name: tEstado,
            // tTipoLista, tTipoPrecios and tTipoRedondeo lose their leading t, IDListaBase becomes
            // ID_Lista_Precio_Base, and ActiveForReplication becomes ACTIVE_FOR_REPLICATION. A
            // search by column name will not find these properties, so check this mapping when
            // renaming either side.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Lista_Precio", @"
    SELECT VALUE -- Constructing Lista_Precio
        [MileLioModel.Store.Lista_Precio](T1.[Lista_Precio.ID_Lista_Precio], T1.[Lista_Precio.Nombre], T1.[Lista_Precio.Descripcion], T1.[Lista_Precio.ID_Empresa], T1.[Lista_Precio.Estado], T1.[Lista_Precio.Tipo_Lista], T1.[Lista_Precio.Tipo_Precios], T1.[Lista_Precio.Tipo_Redondeo], T1.[Lista_Precio.Color_Fuente], T1.[Lista_Precio.Color_Fondo], T1.[Lista_Precio.ID_Lista_Precio_Base], T1.[Lista_Precio.ID_Moneda], T1.[Lista_Precio.ID_Temporada], T1.[Lista_Precio.ACTIVE_FOR_REPLICATION], T1.[Lista_Precio.Usr_Creacion], T1.[Lista_Precio.Fecha_Creacion], T1.[Lista_Precio.Usr_Modificacion], T1.[Lista_Precio.Fecha_Modificacion], T1.[Lista_Precio.Row_Version], T1.[Lista_Precio.Dato1], T1.[Lista_Precio.Dato2], T1.[Lista_Precio.Dato3], T1.[Lista_Precio.Dato4], T1.[Lista_Precio.Dato5], T1.[Lista_Precio.Dato6], T1.[Lista_Precio.Borrado])
    FROM (
        SELECT 
            T.IDListaPrecio AS [Lista_Precio.ID_Lista_Precio], 
            T.Nombre AS [Lista_Precio.Nombre], 
            T.Descripcion AS [Lista_Precio.Descripcion], 
            T.IDEmpresa AS [Lista_Precio.ID_Empresa], 
            T.tEstado AS [Lista_Precio.Estado], 
            T.tTipoLista AS [Lista_Precio.Tipo_Lista], 
            T.tTipoPrecios AS [Lista_Precio.Tipo_Precios], 
            T.tTipoRedondeo AS [Lista_Precio.Tipo_Redondeo], 
            T.ColorFuente AS [Lista_Precio.Color_Fuente], 
            T.ColorFondo AS [Lista_Precio.Color_Fondo], 
            T.IDListaBase AS [Lista_Precio.ID_Lista_Precio_Base], 
            T.IDMoneda AS [Lista_Precio.ID_Moneda], 
            T.IDTemporada AS [Lista_Precio.ID_Temporada], 
            T.ActiveForReplication AS [Lista_Precio.ACTIVE_FOR_REPLICATION], 
            T.UsrCreacion AS [Lista_Precio.Usr_Creacion], 
            T.FechaCreacion AS [Lista_Precio.Fecha_Creacion], 
            T.UsrModificacion AS [Lista_Precio.Usr_Modificacion], 
            T.FechaModificacion AS [Lista_Precio.Fecha_Modificacion], 
            T.RowVersion AS [Lista_Precio.Row_Version], 
            T.Dato1 AS [Lista_Precio.Dato1], 
            T.Dato2 AS [Lista_Precio.Dato2], 
            T.Dato3 AS [Lista_Precio.Dato3], 
            T.Dato4 AS [Lista_Precio.Dato4], 
            T.Dato5 AS [Lista_Precio.Dato5], 
            T.Dato6 AS [Lista_Precio.Dato6], 
            T.Borrado AS [Lista_Precio.Borrado], 
            True AS _from0
        FROM MileLioEntities.ListaPrecioSet AS T
    ) AS T1");
        }

        /// <summary>
        /// Builds the view for Lista_Precio_Base, which has thirteen columns: its own id,
        /// ID_Lista_Precio, five audit columns and Dato1 to Dato6. It is filled only from
        /// ListaPrecioBaseSet. The ID_Lista_Precio_Base column of Lista_Precio is filled separately
        /// from that entity's IDListaBase.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView82()
        {
            // Each column keeps the value of its property exactly as stored on the entity. For
            // example, IDListaPrecioBase 4 with IDListaPrecio 9 becomes a row passing 4 and then 9
            // as the first two constructor arguments, matching the declared order of the store
            // type.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Lista_Precio_Base", @"
    SELECT VALUE -- Constructing Lista_Precio_Base
        [MileLioModel.Store.Lista_Precio_Base](T1.[Lista_Precio_Base.ID_Lista_Precio_Base], T1.[Lista_Precio_Base.ID_Lista_Precio], T1.[Lista_Precio_Base.Usr_Creacion], T1.[Lista_Precio_Base.Fecha_Creacion], T1.[Lista_Precio_Base.Usr_Modificacion], T1.[Lista_Precio_Base.Fecha_Modificacion], T1.[Lista_Precio_Base.Row_Version], T1.[Lista_Precio_Base.Dato1], T1.[Lista_Precio_Base.Dato2], T1.[Lista_Precio_Base.Dato3], T1.[Lista_Precio_Base.Dato4], T1.[Lista_Precio_Base.Dato5], T1.[Lista_Precio_Base.Dato6])
    FROM (
        SELECT 
            T.IDListaPrecioBase AS [Lista_Precio_Base.ID_Lista_Precio_Base], 
            T.IDListaPrecio AS [Lista_Precio_Base.ID_Lista_Precio], 
            T.UsrCreacion AS [Lista_Precio_Base.Usr_Creacion], 
            T.FechaCreacion AS [Lista_Precio_Base.Fecha_Creacion], 
            T.UsrModificacion AS [Lista_Precio_Base.Usr_Modificacion], 
            T.FechaModificacion AS [Lista_Precio_Base.Fecha_Modificacion], 
            T.RowVersion AS [Lista_Precio_Base.Row_Version], 
            T.Dato1 AS [Lista_Precio_Base.Dato1], 
            T.Dato2 AS [Lista_Precio_Base.Dato2], 
            T.Dato3 AS [Lista_Precio_Base.Dato3], 
            T.Dato4 AS [Lista_Precio_Base.Dato4], 
            T.Dato5 AS [Lista_Precio_Base.Dato5], 
            T.Dato6 AS [Lista_Precio_Base.Dato6], 
            True AS _from0
        FROM MileLioEntities.ListaPrecioBaseSet AS T
    ) AS T1");
        }

        /// <summary>
        /// Builds the view for Lista_Precio_Sucursal, which has seventeen columns. The first six
        /// are its id, the Vigencia_Desde and Vigencia_Hasta dates, ID_Lista_Precio, ID_Sucursal
        /// and Orden_busqueda. These are followed by the audit columns and Dato1 to Dato6.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView83()
        {
            // Ordenbusqueda maps to Orden_busqueda with a lowercase b, so the column name must be
            // typed exactly as written here. The two Vigencia dates are copied as they are. The
            // query does not check that Desde falls before Hasta, and it does not filter out
            // expired rows.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Lista_Precio_Sucursal", @"
    SELECT VALUE -- Constructing Lista_Precio_Sucursal
        [MileLioModel.Store.Lista_Precio_Sucursal](T1.[Lista_Precio_Sucursal.ID_Lista_Precio_Sucursal], T1.[Lista_Precio_Sucursal.Vigencia_Desde], T1.[Lista_Precio_Sucursal.Vigencia_Hasta], T1.[Lista_Precio_Sucursal.ID_Lista_Precio], T1.[Lista_Precio_Sucursal.ID_Sucursal], T1.[Lista_Precio_Sucursal.Orden_busqueda], T1.[Lista_Precio_Sucursal.Usr_Creacion], T1.[Lista_Precio_Sucursal.Fecha_Creacion], T1.[Lista_Precio_Sucursal.Usr_Modificacion], T1.[Lista_Precio_Sucursal.Fecha_Modificacion], T1.[Lista_Precio_Sucursal.Row_Version], T1.[Lista_Precio_Sucursal.Dato1], T1.[Lista_Precio_Sucursal.Dato2], T1.[Lista_Precio_Sucursal.Dato3], T1.[Lista_Precio_Sucursal.Dato4], T1.[Lista_Precio_Sucursal.Dato5], T1.[Lista_Precio_Sucursal.Dato6])
    FROM (
        SELECT 
            T.IDListaPrecioSucursal AS [Lista_Precio_Sucursal.ID_Lista_Precio_Sucursal], 
            T.VigenciaDesde AS [Lista_Precio_Sucursal.Vigencia_Desde], 
            T.VigenciaHasta AS [Lista_Precio_Sucursal.Vigencia_Hasta], 
            T.IDListaPrecio AS [Lista_Precio_Sucursal.ID_Lista_Precio], 
            T.IDSucursal AS [Lista_Precio_Sucursal.ID_Sucursal], 
            T.Ordenbusqueda AS [Lista_Precio_Sucursal.Orden_busqueda], 
            T.UsrCreacion AS [Lista_Precio_Sucursal.Usr_Creacion], 
            T.FechaCreacion AS [Lista_Precio_Sucursal.Fecha_Creacion], 
            T.UsrModificacion AS [Lista_Precio_Sucursal.Usr_Modificacion], 
            T.FechaModificacion AS [Lista_Precio_Sucursal.Fecha_Modificacion], 
            T.RowVersion AS [Lista_Precio_Sucursal.Row_Version], 
            T.Dato1 AS [Lista_Precio_Sucursal.Dato1], 
            T.Dato2 AS [Lista_Precio_Sucursal.Dato2], 
            T.Dato3 AS [Lista_Precio_Sucursal.Dato3], 
            T.Dato4 AS [Lista_Precio_Sucursal.Dato4], 
            T.Dato5 AS [Lista_Precio_Sucursal.Dato5], 
            T.Dato6 AS [Lista_Precio_Sucursal.Dato6], 
            True AS _from0
        FROM MileLioEntities.ListaPrecioSucursalSet AS T
    ) AS T1");
        }

        /// <summary>
        /// Builds the view for Lista_Precio_Usrs_Aut, which has fifteen columns. Unlike the other
        /// tables here, it has no id column of its own: the constructor starts with ID_Lista_Precio
        /// and ID_Usuario, then Autorizado and Comentarios, then the audit columns and Dato1 to
        /// Dato6.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView84()
        {
            // Autorizado and Comentarios are copied directly from the entity with no condition
            // applied, so rows with any value of Autorizado appear in the view. Keep the two id
            // columns first, because their position fixes which store properties they fill.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Lista_Precio_Usrs_Aut", @"
    SELECT VALUE -- Constructing Lista_Precio_Usrs_Aut
        [MileLioModel.Store.Lista_Precio_Usrs_Aut](T1.[Lista_Precio_Usrs_Aut.ID_Lista_Precio], T1.[Lista_Precio_Usrs_Aut.ID_Usuario], T1.[Lista_Precio_Usrs_Aut.Autorizado], T1.[Lista_Precio_Usrs_Aut.Comentarios], T1.[Lista_Precio_Usrs_Aut.Usr_Creacion], T1.[Lista_Precio_Usrs_Aut.Fecha_Creacion], T1.[Lista_Precio_Usrs_Aut.Usr_Modificacion], T1.[Lista_Precio_Usrs_Aut.Fecha_Modificacion], T1.[Lista_Precio_Usrs_Aut.Row_Version], T1.[Lista_Precio_Usrs_Aut.Dato1], T1.[Lista_Precio_Usrs_Aut.Dato2], T1.[Lista_Precio_Usrs_Aut.Dato3], T1.[Lista_Precio_Usrs_Aut.Dato4], T1.[Lista_Precio_Usrs_Aut.Dato5], T1.[Lista_Precio_Usrs_Aut.Dato6])
    FROM (
        SELECT 
            T.IDListaPrecio AS [Lista_Precio_Usrs_Aut.ID_Lista_Precio], 
            T.IDUsuario AS [Lista_Precio_Usrs_Aut.ID_Usuario], 
            T.Autorizado AS [Lista_Precio_Usrs_Aut.Autorizado], 
            T.Comentarios AS [Lista_Precio_Usrs_Aut.Comentarios], 
            T.UsrCreacion AS [Lista_Precio_Usrs_Aut.Usr_Creacion], 
            T.FechaCreacion AS [Lista_Precio_Usrs_Aut.Fecha_Creacion], 
            T.UsrModificacion AS [Lista_Precio_Usrs_Aut.Usr_Modificacion], 
            T.FechaModificacion AS [Lista_Precio_Usrs_Aut.Fecha_Modificacion], 
            T.RowVersion AS [Lista_Precio_Usrs_Aut.Row_Version], 
            T.Dato1 AS [Lista_Precio_Usrs_Aut.Dato1], 
            T.Dato2 AS [Lista_Precio_Usrs_Aut.Dato2], 
            T.Dato3 AS [Lista_Precio_Usrs_Aut.Dato3], 
            T.Dato4 AS [Lista_Precio_Usrs_Aut.Dato4], 
            T.Dato5 AS [Lista_Precio_Usrs_Aut.Dato5], 
            T.Dato6 AS [Lista_Precio_Usrs_Aut.Dato6], 
            True AS _from0
        FROM MileLioEntities.ListaPrecioUsrsAutSet AS T
    ) AS T1");
        }

        /// <summary>
        /// Builds the view for Lote, which has fifteen columns: ID_Lote, Numero, Fecha_Vencimiento
        /// and Cantidad, then the audit columns and Dato1 to Dato6. Unlike Lista_Precio or Mailing,
        /// Lote has no ID_Empresa column among them.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView85()
        {
            // Numero, Cantidad and the Dato columns use underscore aliases such as Lote_Numero,
            // while the rest use bracketed dotted aliases. Both forms are just names in the
            // derived table T1. Cantidad is copied as is, with no sum or conversion.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Lote", @"
    SELECT VALUE -- Constructing Lote
        [MileLioModel.Store.Lote](T1.[Lote.ID_Lote], T1.Lote_Numero, T1.[Lote.Fecha_Vencimiento], T1.Lote_Cantidad, T1.[Lote.Usr_Creacion], T1.[Lote.Fecha_Creacion], T1.[Lote.Usr_Modificacion], T1.[Lote.Fecha_Modificacion], T1.[Lote.Row_Version], T1.Lote_Dato1, T1.Lote_Dato2, T1.Lote_Dato3, T1.Lote_Dato4, T1.Lote_Dato5, T1.Lote_Dato6)
    FROM (
        SELECT 
            T.IDLote AS [Lote.ID_Lote], 
            T.Numero AS Lote_Numero, 
            T.FechaVencimiento AS [Lote.Fecha_Vencimiento], 
            T.Cantidad AS Lote_Cantidad, 
            T.UsrCreacion AS [Lote.Usr_Creacion], 
            T.FechaCreacion AS [Lote.Fecha_Creacion], 
            T.UsrModificacion AS [Lote.Usr_Modificacion], 
            T.FechaModificacion AS [Lote.Fecha_Modificacion], 
            T.RowVersion AS [Lote.Row_Version], 
            T.Dato1 AS Lote_Dato1, 
            T.Dato2 AS Lote_Dato2, 
            T.Dato3 AS Lote_Dato3, 
            T.Dato4 AS Lote_Dato4, 
            T.Dato5 AS Lote_Dato5, 
            T.Dato6 AS Lote_Dato6, 
            True AS _from0
        FROM MileLioEntities.LoteSet AS T
    ) AS T1");
        }

        /// <summary>
        /// Builds the view for Lugar_Exhibicion, which has fifteen columns: id, Nombre,
        /// Descripcion, five audit columns, Dato1 to Dato6, and finally Borrado. As with
        /// Lista_Precio, Borrado comes last in the constructor.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView86()
        {
            // The view selects entities with any Borrado value, because the query has no WHERE
            // clause. Rows flagged in Borrado still appear here, and any exclusion of them happens
            // outside this query.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Lugar_Exhibicion", @"
    SELECT VALUE -- Constructing Lugar_Exhibicion
        [MileLioModel.Store.Lugar_Exhibicion](T1.[Lugar_Exhibicion.ID_Lugar_Exhibicion], T1.[Lugar_Exhibicion.Nombre], T1.[Lugar_Exhibicion.Descripcion], T1.[Lugar_Exhibicion.Usr_Creacion], T1.[Lugar_Exhibicion.Fecha_Creacion], T1.[Lugar_Exhibicion.Usr_Modificacion], T1.[Lugar_Exhibicion.Fecha_Modificacion], T1.[Lugar_Exhibicion.Row_Version], T1.[Lugar_Exhibicion.Dato1], T1.[Lugar_Exhibicion.Dato2], T1.[Lugar_Exhibicion.Dato3], T1.[Lugar_Exhibicion.Dato4], T1.[Lugar_Exhibicion.Dato5], T1.[Lugar_Exhibicion.Dato6], T1.[Lugar_Exhibicion.Borrado])
    FROM (
        SELECT 
            T.IDLugarExhibicion AS [Lugar_Exhibicion.ID_Lugar_Exhibicion], 
            T.Nombre AS [Lugar_Exhibicion.Nombre], 
            T.Descripcion AS [Lugar_Exhibicion.Descripcion], 
            T.UsrCreacion AS [Lugar_Exhibicion.Usr_Creacion], 
            T.FechaCreacion AS [Lugar_Exhibicion.Fecha_Creacion], 
            T.UsrModificacion AS [Lugar_Exhibicion.Usr_Modificacion], 
            T.FechaModificacion AS [Lugar_Exhibicion.Fecha_Modificacion], 
            T.RowVersion AS [Lugar_Exhibicion.Row_Version], 
            T.Dato1 AS [Lugar_Exhibicion.Dato1], 
            T.Dato2 AS [Lugar_Exhibicion.Dato2], 
            T.Dato3 AS [Lugar_Exhibicion.Dato3], 
            T.Dato4 AS [Lugar_Exhibicion.Dato4], 
            T.Dato5 AS [Lugar_Exhibicion.Dato5], 
            T.Dato6 AS [Lugar_Exhibicion.Dato6], 
            T.Borrado AS [Lugar_Exhibicion.Borrado], 
            True AS _from0
        FROM MileLioEntities.LugarExhibicionSet AS T
    ) AS T1");
        }

        /// <summary>
        /// Builds the view for Mailing, which has nineteen columns. Eight data columns, including
        /// Destinatarios_Adicionales, Mail_Body, ID_Campana_Publicitaria and ID_Empresa, come
        /// before the audit columns and Dato1 to Dato6.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView87()
        {
            // Fecha uses the underscore alias Mailing_Fecha, while Fecha_Creacion and
            // Fecha_Modificacion use bracketed aliases. Mixing these up would point the outer
            // constructor at the wrong date. MailBody becomes Mail_Body and is copied whole, with
            // no trimming.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Mailing", @"
    SELECT VALUE -- Constructing Mailing
        [MileLioModel.Store.Mailing](T1.[Mailing.ID_Mailing], T1.Mailing_Nombre, T1.Mailing_Descripcion, T1.[Mailing.Destinatarios_Adicionales], T1.Mailing_Fecha, T1.[Mailing.Mail_Body], T1.[Mailing.ID_Campana_Publicitaria], T1.[Mailing.ID_Empresa], T1.[Mailing.Usr_Creacion], T1.[Mailing.Fecha_Creacion], T1.[Mailing.Usr_Modificacion], T1.[Mailing.Fecha_Modificacion], T1.[Mailing.Row_Version], T1.Mailing_Dato1, T1.Mailing_Dato2, T1.Mailing_Dato3, T1.Mailing_Dato4, T1.Mailing_Dato5, T1.Mailing_Dato6)
    FROM (
        SELECT 
            T.IDMailing AS [Mailing.ID_Mailing], 
            T.Nombre AS Mailing_Nombre, 
            T.Descripcion AS Mailing_Descripcion, 
            T.DestinatariosAdicionales AS [Mailing.Destinatarios_Adicionales], 
            T.Fecha AS Mailing_Fecha, 
            T.MailBody AS [Mailing.Mail_Body], 
            T.IDCampanaPublicitaria AS [Mailing.ID_Campana_Publicitaria], 
            T.IDEmpresa AS [Mailing.ID_Empresa], 
            T.UsrCreacion AS [Mailing.Usr_Creacion], 
            T.FechaCreacion AS [Mailing.Fecha_Creacion], 
            T.UsrModificacion AS [Mailing.Usr_Modificacion], 
            T.FechaModificacion AS [Mailing.Fecha_Modificacion], 
            T.RowVersion AS [Mailing.Row_Version], 
            T.Dato1 AS Mailing_Dato1, 
            T.Dato2 AS Mailing_Dato2, 
            T.Dato3 AS Mailing_Dato3, 
            T.Dato4 AS Mailing_Dato4, 
            T.Dato5 AS Mailing_Dato5, 
            T.Dato6 AS Mailing_Dato6, 
            True AS _from0
        FROM MileLioEntities.MailingSet AS T
    ) AS T1");
        }

        /// <summary>
        /// Builds the view for Modificacion_Precio_SKU, which has eleven columns and no Dato
        /// columns: id, Descripcion, Valor_Nuevo, Valor_Anterior, ID_SKU_Empresa, ID_Lista_Precio
        /// and the five audit columns.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView88()
        {
            // Valor_Nuevo and Valor_Anterior are both copied from the entity rather than computed.
            // For example, an entity with ValorAnterior 10 and ValorNuevo 12 stores exactly 12 and
            // 10 in the third and second value positions after the id, respectively. No difference
            // between them is derived here.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Modificacion_Precio_SKU", @"
    SELECT VALUE -- Constructing Modificacion_Precio_SKU
        [MileLioModel.Store.Modificacion_Precio_SKU](T1.[Modificacion_Precio_SKU.ID_Modificacion_Precio_SKU], T1.[Modificacion_Precio_SKU.Descripcion], T1.[Modificacion_Precio_SKU.Valor_Nuevo], T1.[Modificacion_Precio_SKU.Valor_Anterior], T1.[Modificacion_Precio_SKU.ID_SKU_Empresa], T1.[Modificacion_Precio_SKU.ID_Lista_Precio], T1.[Modificacion_Precio_SKU.Usr_Creacion], T1.[Modificacion_Precio_SKU.Fecha_Creacion], T1.[Modificacion_Precio_SKU.Usr_Modificacion], T1.[Modificacion_Precio_SKU.Fecha_Modificacion], T1.[Modificacion_Precio_SKU.Row_Version])
    FROM (
        SELECT 
            T.IDModificacionPrecioSKU AS [Modificacion_Precio_SKU.ID_Modificacion_Precio_SKU], 
            T.Descripcion AS [Modificacion_Precio_SKU.Descripcion], 
            T.ValorNuevo AS [Modificacion_Precio_SKU.Valor_Nuevo], 
            T.ValorAnterior AS [Modificacion_Precio_SKU.Valor_Anterior], 
            T.IDSKUEmpresa AS [Modificacion_Precio_SKU.ID_SKU_Empresa], 
            T.IDListaPrecio AS [Modificacion_Precio_SKU.ID_Lista_Precio], 
            T.UsrCreacion AS [Modificacion_Precio_SKU.Usr_Creacion], 
            T.FechaCreacion AS [Modificacion_Precio_SKU.Fecha_Creacion], 
            T.UsrModificacion AS [Modificacion_Precio_SKU.Usr_Modificacion], 
            T.FechaModificacion AS [Modificacion_Precio_SKU.Fecha_Modificacion], 
            T.RowVersion AS [Modificacion_Precio_SKU.Row_Version], 
            True AS _from0
        FROM MileLioEntities.ModificacionPrecioSKUSet AS T
    ) AS T1");
        }
    }
}
