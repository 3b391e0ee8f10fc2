/*
 * Supplies ready-made Entity SQL mapping views for two SKU entity sets, as methods on a sealed
 * partial class derived from Entity Framework's EntityViewContainer. Each method builds one query
 * text in a StringBuilder and returns it paired with the extent it defines, named as container dot
 * set. GetView462 reads the store set MileLioModelStoreContainer.ALL_SKU_INFO and constructs
 * conceptual MileLioModel.ALL_SKU_INFO instances. GetView463 runs the other way, reading the
 * conceptual set MileLioEntities.ALL_SKU_INFO_CON_CATEGORIAS and constructing store rows of
 * MileLioModel.Store.ALL_SKU_INFO_CON_CATEGORIAS. The methods share no state, so they can be
 * called in any order, and each call makes a new builder and string.
 */
namespace Edm_EntityMappingGeneratedViews
{
    using System.Data.Mapping;

    public sealed partial class ViewsForBaseEntitySets9ABFE239A3B8FD0BDE56CADA17C5C9406153E6EF8326B34295E70BECBC320CAD : EntityViewContainer
    {
        /// <summary>
        /// Produces the view that defines the conceptual set ALL_SKU_INFO from its store table.
        /// Every column is copied straight across, with no filter, join or conversion. One stored
        /// row therefore yields exactly one entity, and an empty table yields an empty set. Because
        /// the view only renames columns, a new column has to appear in the inner SELECT, in the
        /// constructor call and on the entity type before the view can carry it.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView462()
        {
            // The number is only the builder's starting capacity. If the text turns out longer,
            // StringBuilder grows to hold it, so this value affects allocation and never the
            // result.
            System.Text.StringBuilder builder = new System.Text.StringBuilder(4888);
            // The adjacent literals joined with + are constants, so the compiler folds them into
            // one string and this is a single Append. The inner SELECT renames each column T.X to
            // the alias [ALL_SKU_INFO.X]. The brackets are needed because the alias contains a
            // dot. The outer SELECT VALUE passes those aliases to the type constructor. Entity SQL
            // matches constructor arguments by position, in the order the type declares its
            // properties. For example, ID_SKU_Empresa is first in the list, so each row's
            // ID_SKU_Empresa becomes the entity's first property. The text after -- is an Entity
            // SQL comment, and the line breaks and indentation do not change the query.
            builder.Append("\r\n" +
"    SELECT VALUE -- Constructing ALL_SKU_INFO\r\n" +
"        [MileLioModel.ALL_SKU_INFO](T1.[ALL_SKU_INFO.ID_SKU_Empresa], T1.[ALL_SKU_INFO.ID_SKU], T1.[ALL_SKU_INFO.Es_Saldo], T1.[ALL_SKU_INFO.Estado], T1.[ALL_SKU_INFO.ID_Producto_Empresa], T1.[ALL_SKU_INFO.ID_Empresa], T1.[ALL_SKU_INFO.ID_Unidad_Stock], T1.[ALL_SKU_INFO.ID_Unidad_Venta], T1.[ALL_SKU_INFO.ID_Calidad], T1.[ALL_SKU_INFO.ID_Lote], T1.[ALL_SKU_INFO.Borrado_SKU_EMPRESA], T1.[ALL_SKU_INFO.ID_Producto], T1.[ALL_SKU_INFO.Codigo_Interno], T1.[ALL_SKU_INFO.Codigo_Origen], T1.[ALL_SKU_INFO.Descripcion], T1.[ALL_SKU_INFO.Descripcion_Origen], T1.[ALL_SKU_INFO.Descripcion_Completa], T1.[ALL_SKU_INFO.Nombre_Producto], T1.[ALL_SKU_INFO.Requiere_Talle], T1.[ALL_SKU_INFO.ID_Talleria_Producto], T1.[ALL_SKU_INFO.ID_Temporada], T1.[ALL_SKU_INFO.ID_Tipo_Producto], T1.[ALL_SKU_INFO.ID_Unidad_Gestion], T1.[ALL_SKU_INFO.ID_Imagen_Principal], T1.[ALL_SKU_INFO.Borrado_Producto], T1.[ALL_SKU_INFO.CALIDAD_COD], T1.[ALL_SKU_INFO.TALLE_COD], T1.[ALL_SKU_INFO.TALLE_VAL1], T1.[ALL_SKU_INFO.TALLE_VAL2], T1.[ALL_SKU_INFO.TALLE_VAL3], T1.[ALL_SKU_INFO.ID_Talle], T1.[ALL_SKU_INFO.Codigo_Barras], T1.[ALL_SKU_INFO.COD_BARRA_ES_INTERNO], T1.[ALL_SKU_INFO.TEMPORADA_COD], T1.[ALL_SKU_INFO.TEMPORADA_NOMBRE], T1.[ALL_SKU_INFO.Calidad_Nombre], T1.[ALL_SKU_INFO.ID_Impuesto], T1.[ALL_SKU_INFO.Impuesto_Tasa], T1.[ALL_SKU_INFO.Impuesto_Nombre], T1.[ALL_SKU_INFO.Activo], T1.[ALL_SKU_INFO.ID_Codigo_Barra], T1.[ALL_SKU_INFO.A_Liquidar], T1.[ALL_SKU_INFO.Saldo_Nivel_Producto], T1.[ALL_SKU_INFO.Unidad_Gestion_Codigo], T1.[ALL_SKU_INFO.Unidad_Gestion_Nombre], T1.[ALL_SKU_INFO.Descripcion_Abreviada], T1.[ALL_SKU_INFO.TAG_ON], T1.[ALL_SKU_INFO.Importado])\r\n" +
"    FROM (\r\n" +
"        SELECT \r\n" +
"            T.ID_SKU_Empresa AS [ALL_SKU_INFO.ID_SKU_Empresa], \r\n" +
"            T.ID_SKU AS [ALL_SKU_INFO.ID_SKU], \r\n" +
"            T.Es_Saldo AS [ALL_SKU_INFO.Es_Saldo], \r\n" +
"            T.Estado AS [ALL_SKU_INFO.Estado], \r\n" +
"            T.ID_Producto_Empresa AS [ALL_SKU_INFO.ID_Producto_Empresa], \r\n" +
"            T.ID_Empresa AS [ALL_SKU_INFO.ID_Empresa], \r\n" +
"            T.ID_Unidad_Stock AS [ALL_SKU_INFO.ID_Unidad_Stock], \r\n" +
"            T.ID_Unidad_Venta AS [ALL_SKU_INFO.ID_Unidad_Venta], \r\n" +
"            T.ID_Calidad AS [ALL_SKU_INFO.ID_Calidad], \r\n" +
"            T.ID_Lote AS [ALL_SKU_INFO.ID_Lote], \r\n" +
"            T.Borrado_SKU_EMPRESA AS [ALL_SKU_INFO.Borrado_SKU_EMPRESA], \r\n" +
"            T.ID_Producto AS [ALL_SKU_INFO.ID_Producto], \r\n" +
"            T.Codigo_Interno AS [ALL_SKU_INFO.Codigo_Interno], \r\n" +
"            T.Codigo_Origen AS [ALL_SKU_INFO.Codigo_Origen], \r\n" +
"            T.Descripcion AS [ALL_SKU_INFO.Descripcion], \r\n" +
"            T.Descripcion_Origen AS [ALL_SKU_INFO.Descripcion_Origen], \r\n" +
"            T.Descripcion_Completa AS [ALL_SKU_INFO.Descripcion_Completa], \r\n" +
"            T.Nombre_Producto AS [ALL_SKU_INFO.Nombre_Producto], \r\n" +
"            T.Requiere_Talle AS [ALL_SKU_INFO.Requiere_Talle], \r\n" +
"            T.ID_Talleria_Producto AS [ALL_SKU_INFO.ID_Talleria_Producto], \r\n" +
"            T.ID_Temporada AS [ALL_SKU_INFO.ID_Temporada], \r\n" +
"            T.ID_Tipo_Producto AS [ALL_SKU_INFO.ID_Tipo_Producto], \r\n" +
"            T.ID_Unidad_Gestion AS [ALL_SKU_INFO.ID_Unidad_Gestion], \r\n" +
"            T.ID_Imagen_Principal AS [ALL_SKU_INFO.ID_Imagen_Principal], \r\n" +
"            T.Borrado_Producto AS [ALL_SKU_INFO.Borrado_Producto], \r\n" +
"            T.CALIDAD_COD AS [ALL_SKU_INFO.CALIDAD_COD], \r\n" +
"            T.TALLE_COD AS [ALL_SKU_INFO.TALLE_COD], \r\n" +
"            T.TALLE_VAL1 AS [ALL_SKU_INFO.TALLE_VAL1], \r\n" +
"            T.TALLE_VAL2 AS [ALL_SKU_INFO.TALLE_VAL2], \r\n" +
"            T.TALLE_VAL3 AS [ALL_SKU_INFO.TALLE_VAL3], \r\n" +
"            T.ID_Talle AS [ALL_SKU_INFO.ID_Talle], \r\n" +
"            T.Codigo_Barras AS [ALL_SKU_INFO.Codigo_Barras], \r\n" +
"            T.COD_BARRA_ES_INTERNO AS [ALL_SKU_INFO.COD_BARRA_ES_INTERNO], \r\n" +
"            T.TEMPORADA_COD AS [ALL_SKU_INFO.TEMPORADA_COD], \r\n" +
"            T.TEMPORADA_NOMBRE AS [ALL_SKU_INFO.TEMPORADA_NOMBRE], \r\n" +
"            T.Calidad_Nombre AS [ALL_SKU_INFO.Calidad_Nombre], \r\n" +
"            T.ID_Impuesto AS [ALL_SKU_INFO.ID_Impuesto], \r\n" +
"            T.Impuesto_Tasa AS [ALL_SKU_INFO.Impuesto_Tasa], \r\n" +
"            T.Impuesto_Nombre AS [ALL_SKU_INFO.Impuesto_Nombre], \r\n" +
"            T.Activo AS [ALL_SKU_INFO.Activo], \r\n" +
"            T.ID_Codigo_Barra AS [ALL_SKU_INFO.ID_Codigo_Barra], \r\n" +
"            T.A_Liquidar AS [ALL_SKU_INFO.A_Liquidar], \r\n" +
"            T.Saldo_Nivel_Producto AS [ALL_SKU_INFO.Saldo_Nivel_Producto], \r\n" +
"            T.Unidad_Gestion_Codigo AS [ALL_SKU_INFO.Unidad_Gestion_Codigo], \r\n" +
"            T.Unidad_Gestion_Nombre AS [ALL_SKU_INFO.Unidad_Gestion_Nombre], \r\n" +
"            T.Descripcion_Abreviada AS [ALL_SKU_INFO.Descripcion_Abreviada], \r\n" +
"            T.TAG_ON AS [ALL_SKU_INFO.TAG_ON], \r\n" +
"            T.Importado AS [ALL_SKU_INFO.Importado], \r\n" +
"            True AS _from0\r\n" +
"        FROM MileLioModelStoreContainer.ALL_SKU_INFO AS T\r\n" +
"    ) AS T1");
            // The key names the extent this view defines, as container dot set: here the
            // conceptual set in MileLioEntities. The value is the query that fills that set from
            // storage. The key and the body point to opposite sides of the mapping, so swapping
            // either name would pair the text with the wrong extent.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.ALL_SKU_INFO", builder.ToString());
        }

        /// <summary>
        /// Produces the view in the other direction from GetView462. It expresses the store set
        /// ALL_SKU_INFO_CON_CATEGORIAS in terms of the conceptual set of the same name, building
        /// one store row per entity. Besides the shared SKU columns, it carries the Val_Cat_PRD_
        /// and Val_Cat_SKU_ category columns. It has Unidad_Gesion_Codigo where GetView462 has
        /// Unidad_Gestion_Codigo and Unidad_Gestion_Nombre. Names such as Unidad_Gesion_Codigo must
        /// match the property and column names exactly as declared, spelling included, on both
        /// sides.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView463()
        {
            // The starting capacity is larger than in GetView462 because this query lists more
            // columns under longer aliases. As there, it only sizes the first buffer, and the
            // builder expands if needed.
            System.Text.StringBuilder builder = new System.Text.StringBuilder(7661);
            // The column order here differs from GetView462. For example, Descripcion_Abreviada
            // follows Descripcion, and Saldo_Nivel_Producto comes last. That order follows the
            // store type MileLioModel.Store.ALL_SKU_INFO_CON_CATEGORIAS, because the constructor
            // binds arguments by position. The inner SELECT lists the columns in the same order,
            // which keeps each alias lined up with the argument that reads it. If the store type's
            // columns were reordered, added or removed, both lists would have to change together.
            // Otherwise values would land in the wrong columns, or the constructor would get the
            // wrong number of arguments. The source here is the entity set in MileLioEntities, not
            // the store container.
            builder.Append("\r\n" +
"    SELECT VALUE -- Constructing ALL_SKU_INFO_CON_CATEGORIAS\r\n" +
"        [MileLioModel.Store.ALL_SKU_INFO_CON_CATEGORIAS](T1.[ALL_SKU_INFO_CON_CATEGORIAS.ID_SKU_Empresa], T1.[ALL_SKU_INFO_CON_CATEGORIAS.ID_SKU], T1.[ALL_SKU_INFO_CON_CATEGORIAS.Es_Saldo], T1.[ALL_SKU_INFO_CON_CATEGORIAS.Estado], T1.[ALL_SKU_INFO_CON_CATEGORIAS.ID_Producto_Empresa], T1.[ALL_SKU_INFO_CON_CATEGORIAS.ID_Empresa], T1.[ALL_SKU_INFO_CON_CATEGORIAS.ID_Unidad_Stock], T1.[ALL_SKU_INFO_CON_CATEGORIAS.ID_Unidad_Venta], T1.[ALL_SKU_INFO_CON_CATEGORIAS.ID_Calidad], T1.[ALL_SKU_INFO_CON_CATEGORIAS.ID_Lote], T1.[ALL_SKU_INFO_CON_CATEGORIAS.Borrado_SKU_EMPRESA], T1.[ALL_SKU_INFO_CON_CATEGORIAS.ID_Producto], T1.[ALL_SKU_INFO_CON_CATEGORIAS.Codigo_Interno], T1.[ALL_SKU_INFO_CON_CATEGORIAS.Codigo_Origen], T1.[ALL_SKU_INFO_CON_CATEGORIAS.Descripcion], T1.[ALL_SKU_INFO_CON_CATEGORIAS.Descripcion_Abreviada], T1.[ALL_SKU_INFO_CON_CATEGORIAS.Descripcion_Origen], T1.[ALL_SKU_INFO_CON_CATEGORIAS.Descripcion_Completa], T1.[ALL_SKU_INFO_CON_CATEGORIAS.Nombre_Producto], T1.[ALL_SKU_INFO_CON_CATEGORIAS.Requiere_Talle], T1.[ALL_SKU_INFO_CON_CATEGORIAS.ID_Talleria_Producto], T1.[ALL_SKU_INFO_CON_CATEGORIAS.ID_Temporada], T1.[ALL_SKU_INFO_CON_CATEGORIAS.ID_Tipo_Producto], T1.[ALL_SKU_INFO_CON_CATEGORIAS.ID_Unidad_Gestion], T1.[ALL_SKU_INFO_CON_CATEGORIAS.Unidad_Gesion_Codigo], T1.[ALL_SKU_INFO_CON_CATEGORIAS.ID_Imagen_Principal], T1.[ALL_SKU_INFO_CON_CATEGORIAS.Borrado_Producto], T1.[ALL_SKU_INFO_CON_CATEGORIAS.Val_Cat_PRD_COD], T1.[ALL_SKU_INFO_CON_CATEGORIAS.Val_Cat_PRD_COL_RGB], T1.[ALL_SKU_INFO_CON_CATEGORIAS.Val_Cat_PRD_ID_CAT_PROD], T1.[ALL_SKU_INFO_CON_CATEGORIAS.Val_Cat_PRD_ID_VAL_CAT], T1.[ALL_SKU_INFO_CON_CATEGORIAS.Val_Cat_PRD_VALOR], T1.[ALL_SKU_INFO_CON_CATEGORIAS.Val_Cat_SKU_COD], T1.[ALL_SKU_INFO_CON_CATEGORIAS.Val_Cat_SKU_COL_RGB], T1.[ALL_SKU_INFO_CON_CATEGORIAS.Val_Cat_SKU_ID_CAT_PROD], T1.[ALL_SKU_INFO_CON_CATEGORIAS.Val_Cat_SKU_ID_VAL_CAT], T1.[ALL_SKU_INFO_CON_CATEGORIAS.Val_Cat_SKU_VALOR], T1.[ALL_SKU_INFO_CON_CATEGORIAS.CALIDAD_COD], T1.[ALL_SKU_INFO_CON_CATEGORIAS.Calidad_Nombre], T1.[ALL_SKU_INFO_CON_CATEGORIAS.TALLE_COD], T1.[ALL_SKU_INFO_CON_CATEGORIAS.TALLE_VAL1], T1.[ALL_SKU_INFO_CON_CATEGORIAS.TALLE_VAL2], T1.[ALL_SKU_INFO_CON_CATEGORIAS.TALLE_VAL3], T1.[ALL_SKU_INFO_CON_CATEGORIAS.ID_Talle], T1.[ALL_SKU_INFO_CON_CATEGORIAS.Codigo_Barras], T1.[ALL_SKU_INFO_CON_CATEGORIAS.ID_Codigo_Barra], T1.[ALL_SKU_INFO_CON_CATEGORIAS.COD_BARRA_ES_INTERNO], T1.[ALL_SKU_INFO_CON_CATEGORIAS.TEMPORADA_COD], T1.[ALL_SKU_INFO_CON_CATEGORIAS.TEMPORADA_NOMBRE], T1.[ALL_SKU_INFO_CON_CATEGORIAS.ID_Impuesto], T1.[ALL_SKU_INFO_CON_CATEGORIAS.Impuesto_Tasa], T1.[ALL_SKU_INFO_CON_CATEGORIAS.Impuesto_Nombre], T1.[ALL_SKU_INFO_CON_CATEGORIAS.Activo], T1.[ALL_SKU_INFO_CON_CATEGORIAS.A_Liquidar], T1.[ALL_SKU_INFO_CON_CATEGORIAS.TAG_ON], T1.[ALL_SKU_INFO_CON_CATEGORIAS.Importado], T1.[ALL_SKU_INFO_CON_CATEGORIAS.Saldo_Nivel_Producto])\r\n" +
"    FROM (\r\n" +
"        SELECT \r\n" +
"            T.ID_SKU_Empresa AS [ALL_SKU_INFO_CON_CATEGORIAS.ID_SKU_Empresa], \r\n" +
"            T.ID_SKU AS [ALL_SKU_INFO_CON_CATEGORIAS.ID_SKU], \r\n" +
"            T.Es_Saldo AS [ALL_SKU_INFO_CON_CATEGORIAS.Es_Saldo], \r\n" +
"            T.Estado AS [ALL_SKU_INFO_CON_CATEGORIAS.Estado], \r\n" +
"            T.ID_Producto_Empresa AS [ALL_SKU_INFO_CON_CATEGORIAS.ID_Producto_Empresa], \r\n" +
"            T.ID_Empresa AS [ALL_SKU_INFO_CON_CATEGORIAS.ID_Empresa], \r\n" +
"            T.ID_Unidad_Stock AS [ALL_SKU_INFO_CON_CATEGORIAS.ID_Unidad_Stock], \r\n" +
"            T.ID_Unidad_Venta AS [ALL_SKU_INFO_CON_CATEGORIAS.ID_Unidad_Venta], \r\n" +
"            T.ID_Calidad AS [ALL_SKU_INFO_CON_CATEGORIAS.ID_Calidad], \r\n" +
"            T.ID_Lote AS [ALL_SKU_INFO_CON_CATEGORIAS.ID_Lote], \r\n" +
"            T.Borrado_SKU_EMPRESA AS [ALL_SKU_INFO_CON_CATEGORIAS.Borrado_SKU_EMPRESA], \r\n" +
"            T.ID_Producto AS [ALL_SKU_INFO_CON_CATEGORIAS.ID_Producto], \r\n" +
"            T.Codigo_Interno AS [ALL_SKU_INFO_CON_CATEGORIAS.Codigo_Interno], \r\n" +
"            T.Codigo_Origen AS [ALL_SKU_INFO_CON_CATEGORIAS.Codigo_Origen], \r\n" +
"            T.Descripcion AS [ALL_SKU_INFO_CON_CATEGORIAS.Descripcion], \r\n" +
"            T.Descripcion_Abreviada AS [ALL_SKU_INFO_CON_CATEGORIAS.Descripcion_Abreviada], \r\n" +
"            T.Descripcion_Origen AS [ALL_SKU_INFO_CON_CATEGORIAS.Descripcion_Origen], \r\n" +
"            T.Descripcion_Completa AS [ALL_SKU_INFO_CON_CATEGORIAS.Descripcion_Completa], \r\n" +
"            T.Nombre_Producto AS [ALL_SKU_INFO_CON_CATEGORIAS.Nombre_Producto], \r\n" +
"            T.Requiere_Talle AS [ALL_SKU_INFO_CON_CATEGORIAS.Requiere_Talle], \r\n" +
"            T.ID_Talleria_Producto AS [ALL_SKU_INFO_CON_CATEGORIAS.ID_Talleria_Producto], \r\n" +
"            T.ID_Temporada AS [ALL_SKU_INFO_CON_CATEGORIAS.ID_Temporada], \r\n" +
"            T.ID_Tipo_Producto AS [ALL_SKU_INFO_CON_CATEGORIAS.ID_Tipo_Producto], \r\n" +
"            T.ID_Unidad_Gestion AS [ALL_SKU_INFO_CON_CATEGORIAS.ID_Unidad_Gestion], \r\n" +
"            T.Unidad_Gesion_Codigo AS [ALL_SKU_INFO_CON_CATEGORIAS.Unidad_Gesion_Codigo], \r\n" +
"            T.ID_Imagen_Principal AS [ALL_SKU_INFO_CON_CATEGORIAS.ID_Imagen_Principal], \r\n" +
"            T.Borrado_Producto AS [ALL_SKU_INFO_CON_CATEGORIAS.Borrado_Producto], \r\n" +
"            T.Val_Cat_PRD_COD AS [ALL_SKU_INFO_CON_CATEGORIAS.Val_Cat_PRD_COD], \r\n" +
"            T.Val_Cat_PRD_COL_RGB AS [ALL_SKU_INFO_CON_CATEGORIAS.Val_Cat_PRD_COL_RGB], \r\n" +
"            T.Val_Cat_PRD_ID_CAT_PROD AS [ALL_SKU_INFO_CON_CATEGORIAS.Val_Cat_PRD_ID_CAT_PROD], \r\n" +
"            T.Val_Cat_PRD_ID_VAL_CAT AS [ALL_SKU_INFO_CON_CATEGORIAS.Val_Cat_PRD_ID_VAL_CAT], \r\n" +
"            T.Val_Cat_PRD_VALOR AS [ALL_SKU_INFO_CON_CATEGORIAS.Val_Cat_PRD_VALOR], \r\n" +
"            T.Val_Cat_SKU_COD AS [ALL_SKU_INFO_CON_CATEGORIAS.Val_Cat_SKU_COD], \r\n" +
"            T.Val_Cat_SKU_COL_RGB AS [ALL_SKU_INFO_CON_CATEGORIAS.Val_Cat_SKU_COL_RGB], \r\n" +
"            T.Val_Cat_SKU_ID_CAT_PROD AS [ALL_SKU_INFO_CON_CATEGORIAS.Val_Cat_SKU_ID_CAT_PROD], \r\n" +
"            T.Val_Cat_SKU_ID_VAL_CAT AS [ALL_SKU_INFO_CON_CATEGORIAS.Val_Cat_SKU_ID_VAL_CAT], \r\n" +
"            T.Val_Cat_SKU_VALOR AS [ALL_SKU_INFO_CON_CATEGORIAS.Val_Cat_SKU_VALOR], \r\n" +
"            T.CALIDAD_COD AS [ALL_SKU_INFO_CON_CATEGORIAS.CALIDAD_COD], \r\n" +
"            T.Calidad_Nombre AS [ALL_SKU_INFO_CON_CATEGORIAS.Calidad_Nombre], \r\n" +
"            T.TALLE_COD AS [ALL_SKU_INFO_CON_CATEGORIAS.TALLE_COD], \r\n" +
"            T.TALLE_VAL1 AS [ALL_SKU_INFO_CON_CATEGORIAS.TALLE_VAL1], \r\n" +
"            T.TALLE_VAL2 AS [ALL_SKU_INFO_CON_CATEGORIAS.TALLE_VAL2], \r\n" +
"            T.TALLE_VAL3 AS [ALL_SKU_INFO_CON_CATEGORIAS.TALLE_VAL3], \r\n" +
"            T.ID_Talle AS [ALL_SKU_INFO_CON_CATEGORIAS.ID_Talle], \r\n" +
"            T.Codigo_Barras AS [ALL_SKU_INFO_CON_CATEGORIAS.Codigo_Barras], \r\n" +
"            T.ID_Codigo_Barra AS [ALL_SKU_INFO_CON_CATEGORIAS.ID_Codigo_Barra], \r\n" +
"            T.COD_BARRA_ES_INTERNO AS [ALL_SKU_INFO_CON_CATEGORIAS.COD_BARRA_ES_INTERNO], \r\n" +
"            T.TEMPORADA_COD AS [ALL_SKU_INFO_CON_CATEGORIAS.TEMPORADA_COD], \r\n" +
"            T.TEMPORADA_NOMBRE AS [ALL_SKU_INFO_CON_CATEGORIAS.TEMPORADA_NOMBRE], \r\n" +
"            T.ID_Impuesto AS [ALL_SKU_INFO_CON_CATEGORIAS.ID_Impuesto], \r\n" +
"            T.Impuesto_Tasa AS [ALL_SKU_INFO_CON_CATEGORIAS.Impuesto_Tasa], \r\n" +
"            T.Impuesto_Nombre AS [ALL_SKU_INFO_CON_CATEGORIAS.Impuesto_Nombre], \r\n" +
"            T.Activo AS [ALL_SKU_INFO_CON_CATEGORIAS.Activo], \r\n" +
"            T.A_Liquidar AS [ALL_SKU_INFO_CON_CATEGORIAS.A_Liquidar], \r\n" +
"            T.TAG_ON AS [ALL_SKU_INFO_CON_CATEGORIAS.TAG_ON], \r\n" +
"            T.Importado AS [ALL_SKU_INFO_CON_CATEGORIAS.Importado], \r\n" +
"            T.Saldo_Nivel_Producto AS [ALL_SKU_INFO_CON_CATEGORIAS.Saldo_Nivel_Producto], \r\n" +
"            True AS _from0\r\n" +
"        FROM MileLioEntities.ALL_SKU_INFO_CON_CATEGORIAS AS T\r\n" +
"    ) AS T1");
            // The key names the store extent in MileLioModelStoreContainer that this view defines.
            // This marks the result as a view over storage, while GetView462's key names a
            // conceptual set.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.ALL_SKU_INFO_CON_CATEGORIAS", builder.ToString());
        }
    }
}
