/*
 * Supplies Entity Framework mapping views as Entity SQL text. Each method returns a pair whose key
 * names an extent and whose value is the query that produces that extent. Views keyed by a
 * MileLioEntities set read MileLioModelStoreContainer tables and rebuild conceptual entities or
 * associations. Views keyed by a MileLioModelStoreContainer table read conceptual sets and rebuild
 * store rows; where both directions appear, as for Parametro, Parametro_Inst and Parametro_Valor,
 * their column renames must mirror each other. The methods share no state and build their strings
 * on every call, so call order does not matter.
 */
namespace Edm_EntityMappingGeneratedViews
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Data.Mapping;
    
    /// <summary>
    /// Implementation of view container that can provide views for entity sets and association sets.
    /// </summary>
    public sealed partial class ViewsForBaseEntitySets9ABFE239A3B8FD0BDE56CADA17C5C9406153E6EF8326B34295E70BECBC320CAD : EntityViewContainer
    {
        /// <summary>
        /// Builds the view for the Promociones_Grupo_Sucursal association set from the store table
        /// of the same name, one association per table row. Nothing filters or de-duplicates rows,
        /// so two table rows with the same key pair produce two associations.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView453()
        {
            // The query nests three layers: T1 renames the two key columns, T2 turns the Sucursal
            // key into a reference, T3 turns the PromocionesGrupo key into a reference, and the
            // outer SELECT VALUE pairs the two references by position. A row with
            // ID_Promociones_Grupo 5 and ID_Sucursal 2 yields a link from the PromocionesGrupo
            // keyed 5 to the Sucursal keyed 2. The _from0 column exists in T1 but T2 does not
            // select it, so it goes no further.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.Promociones_Grupo_Sucursal", @"
    SELECT VALUE -- Constructing Promociones_Grupo_Sucursal
        [MileLioModel.Promociones_Grupo_Sucursal](T3.[Promociones_Grupo_Sucursal.Promociones_Grupo], T3.[Promociones_Grupo_Sucursal.Sucursal])
    FROM (
        SELECT -- Constructing Promociones_Grupo
            CreateRef(MileLioEntities.PromocionesGrupoSet, row(T2.[Promociones_Grupo_Sucursal.Promociones_Grupo.IDPromocionesGrupo]), [MileLioModel.PromocionesGrupo]) AS [Promociones_Grupo_Sucursal.Promociones_Grupo], 
            T2.[Promociones_Grupo_Sucursal.Sucursal]
        FROM (
            SELECT -- Constructing Sucursal
                T1.[Promociones_Grupo_Sucursal.Promociones_Grupo.IDPromocionesGrupo], 
                CreateRef(MileLioEntities.SucursalSet, row(T1.[Promociones_Grupo_Sucursal.Sucursal.IDSucursal]), [MileLioModel.Sucursal]) AS [Promociones_Grupo_Sucursal.Sucursal]
            FROM (
                SELECT 
                    T.ID_Promociones_Grupo AS [Promociones_Grupo_Sucursal.Promociones_Grupo.IDPromocionesGrupo], 
                    T.ID_Sucursal AS [Promociones_Grupo_Sucursal.Sucursal.IDSucursal], 
                    True AS _from0
                FROM MileLioModelStoreContainer.Promociones_Grupo_Sucursal AS T
            ) AS T1
        ) AS T2
    ) AS T3");
        }
        
        /// <summary>
        /// Same layered shape as GetView453, applied to Consulta_SQL_Permiso: each row of that
        /// table becomes one link between a ConsultaSQL and a Rol.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView454()
        {
            // ID_Consulta_SQL feeds the reference into ConsultaSQLSet and ID_ROL feeds the
            // reference into RolSet. The bracketed names are only aliases, so a renamed store
            // column needs a change only to the T.-prefixed name in the innermost SELECT.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.Consulta_SQL_Permiso", @"
    SELECT VALUE -- Constructing Consulta_SQL_Permiso
        [MileLioModel.Consulta_SQL_Permiso](T3.[Consulta_SQL_Permiso.ConsultaSQL], T3.[Consulta_SQL_Permiso.Rol])
    FROM (
        SELECT -- Constructing ConsultaSQL
            CreateRef(MileLioEntities.ConsultaSQLSet, row(T2.[Consulta_SQL_Permiso.ConsultaSQL.IDConsultaSQL]), [MileLioModel.ConsultaSQL]) AS [Consulta_SQL_Permiso.ConsultaSQL], 
            T2.[Consulta_SQL_Permiso.Rol]
        FROM (
            SELECT -- Constructing Rol
                T1.[Consulta_SQL_Permiso.ConsultaSQL.IDConsultaSQL], 
                CreateRef(MileLioEntities.RolSet, row(T1.[Consulta_SQL_Permiso.Rol.IDRol]), [MileLioModel.Rol]) AS [Consulta_SQL_Permiso.Rol]
            FROM (
                SELECT 
                    T.ID_Consulta_SQL AS [Consulta_SQL_Permiso.ConsultaSQL.IDConsultaSQL], 
                    T.ID_ROL AS [Consulta_SQL_Permiso.Rol.IDRol], 
                    True AS _from0
                FROM MileLioModelStoreContainer.Consulta_SQL_Permiso AS T
            ) AS T1
        ) AS T2
    ) AS T3");
        }
        
        /// <summary>
        /// Store-side view: rebuilds rows of the Parametro table from the ParametroSet entity set,
        /// the direction Entity Framework uses to turn entity changes into table rows. GetView458
        /// is its inverse.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView455()
        {
            // Most values change name on the way: entity IDParametro becomes column ID_Parametro
            // and tTipoParametro becomes Tipo_Parametro. Codigo, Nombre, Descripcion, Query and
            // Categoria keep their names under a Parametro_ alias. Entity SQL type constructors
            // take arguments by position, so the argument order must follow the store type's
            // property order.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Parametro", @"
    SELECT VALUE -- Constructing Parametro
        [MileLioModel.Store.Parametro](T1.[Parametro.ID_Parametro], T1.Parametro_Codigo, T1.Parametro_Nombre, T1.Parametro_Descripcion, T1.[Parametro.Tipo_Parametro], T1.Parametro_Query, T1.[Parametro.Usr_Creacion], T1.[Parametro.Fecha_Creacion], T1.[Parametro.Usr_Modificacion], T1.[Parametro.Fecha_Modificacion], T1.[Parametro.Row_Version], T1.Parametro_Categoria)
    FROM (
        SELECT 
            T.IDParametro AS [Parametro.ID_Parametro], 
            T.Codigo AS Parametro_Codigo, 
            T.Nombre AS Parametro_Nombre, 
            T.Descripcion AS Parametro_Descripcion, 
            T.tTipoParametro AS [Parametro.Tipo_Parametro], 
            T.Query AS Parametro_Query, 
            T.UsrCreacion AS [Parametro.Usr_Creacion], 
            T.FechaCreacion AS [Parametro.Fecha_Creacion], 
            T.UsrModificacion AS [Parametro.Usr_Modificacion], 
            T.FechaModificacion AS [Parametro.Fecha_Modificacion], 
            T.RowVersion AS [Parametro.Row_Version], 
            T.Categoria AS Parametro_Categoria, 
            True AS _from0
        FROM MileLioEntities.ParametroSet AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Store-side view for the Parametro_Inst table, built from ParametroInstSet; GetView459
        /// maps the same eleven columns back the other way.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView456()
        {
            // Two pairings differ by more than underscores: entity IDValor fills column
            // ID_Parametro_Valor, and entity tEntidad fills column Entidad. Inserting or swapping
            // a constructor argument shifts every later column, because the store type takes its
            // arguments by position.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Parametro_Inst", @"
    SELECT VALUE -- Constructing Parametro_Inst
        [MileLioModel.Store.Parametro_Inst](T1.[Parametro_Inst.ID_Parametro_Inst], T1.[Parametro_Inst.ID_Parametro], T1.[Parametro_Inst.Entidad], T1.[Parametro_Inst.ID_Entidad_Sistema], T1.[Parametro_Inst.ID_Parametro_Valor], T1.[Parametro_Inst.Valor_Primitivo], T1.[Parametro_Inst.Usr_Creacion], T1.[Parametro_Inst.Fecha_Creacion], T1.[Parametro_Inst.Usr_Modificacion], T1.[Parametro_Inst.Fecha_Modificacion], T1.[Parametro_Inst.Row_Version])
    FROM (
        SELECT 
            T.IDParametroInst AS [Parametro_Inst.ID_Parametro_Inst], 
            T.IDParametro AS [Parametro_Inst.ID_Parametro], 
            T.tEntidad AS [Parametro_Inst.Entidad], 
            T.IDEntidadSistema AS [Parametro_Inst.ID_Entidad_Sistema], 
            T.IDValor AS [Parametro_Inst.ID_Parametro_Valor], 
            T.ValorPrimitivo AS [Parametro_Inst.Valor_Primitivo], 
            T.UsrCreacion AS [Parametro_Inst.Usr_Creacion], 
            T.FechaCreacion AS [Parametro_Inst.Fecha_Creacion], 
            T.UsrModificacion AS [Parametro_Inst.Usr_Modificacion], 
            T.FechaModificacion AS [Parametro_Inst.Fecha_Modificacion], 
            T.RowVersion AS [Parametro_Inst.Row_Version], 
            True AS _from0
        FROM MileLioEntities.ParametroInstSet AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Store-side view for the Parametro_Valor table, built from ParametroValorSet with nine
        /// columns; GetView460 reads the same columns back.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView457()
        {
            // The inner SELECT list could be in any order, because the constructor picks its
            // columns by alias. Only the constructor's argument order is tied to the store type's
            // properties, which is why Codigo sits last there.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Parametro_Valor", @"
    SELECT VALUE -- Constructing Parametro_Valor
        [MileLioModel.Store.Parametro_Valor](T1.[Parametro_Valor.ID_Parametro_Valor], T1.[Parametro_Valor.Valor], T1.[Parametro_Valor.ID_Parametro], T1.[Parametro_Valor.Usr_Creacion], T1.[Parametro_Valor.Fecha_Creacion], T1.[Parametro_Valor.Usr_Modificacion], T1.[Parametro_Valor.Fecha_Modificacion], T1.[Parametro_Valor.Row_Version], T1.[Parametro_Valor.Codigo])
    FROM (
        SELECT 
            T.IDParametroValor AS [Parametro_Valor.ID_Parametro_Valor], 
            T.Valor AS [Parametro_Valor.Valor], 
            T.IDParametro AS [Parametro_Valor.ID_Parametro], 
            T.UsrCreacion AS [Parametro_Valor.Usr_Creacion], 
            T.FechaCreacion AS [Parametro_Valor.Fecha_Creacion], 
            T.UsrModificacion AS [Parametro_Valor.Usr_Modificacion], 
            T.FechaModificacion AS [Parametro_Valor.Fecha_Modificacion], 
            T.RowVersion AS [Parametro_Valor.Row_Version], 
            T.Codigo AS [Parametro_Valor.Codigo], 
            True AS _from0
        FROM MileLioEntities.ParametroValorSet AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Query view for ParametroSet: reads the Parametro table and builds one Parametro entity
        /// per row, reversing the renames made in GetView455.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView458()
        {
            // Trace of one value: column Tipo_Parametro is aliased Parametro_tTipoParametro and
            // becomes the fifth constructor argument. GetView455 reads that same property back out
            // as T.tTipoParametro. Renaming on one side only would leave the two views disagreeing
            // about where that value lives.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.ParametroSet", @"
    SELECT VALUE -- Constructing ParametroSet
        [MileLioModel.Parametro](T1.Parametro_IDParametro, T1.Parametro_Codigo, T1.Parametro_Nombre, T1.Parametro_Descripcion, T1.Parametro_tTipoParametro, T1.Parametro_Query, T1.Parametro_UsrCreacion, T1.Parametro_FechaCreacion, T1.Parametro_UsrModificacion, T1.Parametro_FechaModificacion, T1.Parametro_RowVersion, T1.Parametro_Categoria)
    FROM (
        SELECT 
            T.ID_Parametro AS Parametro_IDParametro, 
            T.Codigo AS Parametro_Codigo, 
            T.Nombre AS Parametro_Nombre, 
            T.Descripcion AS Parametro_Descripcion, 
            T.Tipo_Parametro AS Parametro_tTipoParametro, 
            T.Query AS Parametro_Query, 
            T.Usr_Creacion AS Parametro_UsrCreacion, 
            T.Fecha_Creacion AS Parametro_FechaCreacion, 
            T.Usr_Modificacion AS Parametro_UsrModificacion, 
            T.Fecha_Modificacion AS Parametro_FechaModificacion, 
            T.Row_Version AS Parametro_RowVersion, 
            T.Categoria AS Parametro_Categoria, 
            True AS _from0
        FROM MileLioModelStoreContainer.Parametro AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Query view for ParametroInstSet, the inverse of GetView456: each Parametro_Inst row
        /// becomes one ParametroInst entity.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView459()
        {
            // Nothing filters or joins here. An empty table gives an empty set, and every row
            // becomes an entity whatever its Entidad or ID_Parametro_Valor holds.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.ParametroInstSet", @"
    SELECT VALUE -- Constructing ParametroInstSet
        [MileLioModel.ParametroInst](T1.ParametroInst_IDParametroInst, T1.ParametroInst_IDParametro, T1.ParametroInst_tEntidad, T1.ParametroInst_IDEntidadSistema, T1.ParametroInst_IDValor, T1.ParametroInst_ValorPrimitivo, T1.ParametroInst_UsrCreacion, T1.ParametroInst_FechaCreacion, T1.ParametroInst_UsrModificacion, T1.ParametroInst_FechaModificacion, T1.ParametroInst_RowVersion)
    FROM (
        SELECT 
            T.ID_Parametro_Inst AS ParametroInst_IDParametroInst, 
            T.ID_Parametro AS ParametroInst_IDParametro, 
            T.Entidad AS ParametroInst_tEntidad, 
            T.ID_Entidad_Sistema AS ParametroInst_IDEntidadSistema, 
            T.ID_Parametro_Valor AS ParametroInst_IDValor, 
            T.Valor_Primitivo AS ParametroInst_ValorPrimitivo, 
            T.Usr_Creacion AS ParametroInst_UsrCreacion, 
            T.Fecha_Creacion AS ParametroInst_FechaCreacion, 
            T.Usr_Modificacion AS ParametroInst_UsrModificacion, 
            T.Fecha_Modificacion AS ParametroInst_FechaModificacion, 
            T.Row_Version AS ParametroInst_RowVersion, 
            True AS _from0
        FROM MileLioModelStoreContainer.Parametro_Inst AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Query view for ParametroValorSet, the inverse of GetView457: each Parametro_Valor row
        /// becomes one ParametroValor entity.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView460()
        {
            // ID_Parametro is carried as a plain scalar, not turned into a reference with
            // CreateRef as the association views do. Any link from a ParametroValor to its
            // Parametro is therefore not expressed in this view.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.ParametroValorSet", @"
    SELECT VALUE -- Constructing ParametroValorSet
        [MileLioModel.ParametroValor](T1.ParametroValor_IDParametroValor, T1.ParametroValor_Valor, T1.ParametroValor_IDParametro, T1.ParametroValor_UsrCreacion, T1.ParametroValor_FechaCreacion, T1.ParametroValor_UsrModificacion, T1.ParametroValor_FechaModificacion, T1.ParametroValor_RowVersion, T1.ParametroValor_Codigo)
    FROM (
        SELECT 
            T.ID_Parametro_Valor AS ParametroValor_IDParametroValor, 
            T.Valor AS ParametroValor_Valor, 
            T.ID_Parametro AS ParametroValor_IDParametro, 
            T.Usr_Creacion AS ParametroValor_UsrCreacion, 
            T.Fecha_Creacion AS ParametroValor_FechaCreacion, 
            T.Usr_Modificacion AS ParametroValor_UsrModificacion, 
            T.Fecha_Modificacion AS ParametroValor_FechaModificacion, 
            T.Row_Version AS ParametroValor_RowVersion, 
            T.Codigo AS ParametroValor_Codigo, 
            True AS _from0
        FROM MileLioModelStoreContainer.Parametro_Valor AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Store-side view for the ALL_SKU_INFO store extent, read from the
        /// MileLioEntities.ALL_SKU_INFO set. Both sides use the same column names, so each value
        /// passes through unchanged under an ALL_SKU_INFO. alias.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView461()
        {
            // The query is assembled from fixed pieces rather than written as one literal. 4883 is
            // only the builder's starting capacity, and the builder grows if the text exceeds it,
            // so editing the query needs no change to that number.
            System.Text.StringBuilder builder = new System.Text.StringBuilder(4883);
            // Pieces break at arbitrary points, often inside an identifier, so a column name can
            // be searched for or edited only by reading across adjacent Append calls. Line breaks
            // are written as \r\n escapes and keep the same layout as the verbatim strings in the
            // other views.
            builder.Append("\r\n    SELECT VALUE -- Constructing ALL_SKU_INFO\r\n        [MileLioModel.Store.ALL_");
            builder.Append("SKU_INFO](T1.[ALL_SKU_INFO.ID_SKU_Empresa], T1.[ALL_SKU_INFO.ID_SKU], T1.[ALL_SK");
            builder.Append("U_INFO.Es_Saldo], T1.[ALL_SKU_INFO.Estado], T1.[ALL_SKU_INFO.ID_Producto_Empresa");
            builder.Append("], T1.[ALL_SKU_INFO.ID_Empresa], T1.[ALL_SKU_INFO.ID_Unidad_Stock], T1.[ALL_SKU_");
            builder.Append("INFO.ID_Unidad_Venta], T1.[ALL_SKU_INFO.ID_Calidad], T1.[ALL_SKU_INFO.ID_Lote], ");
            builder.Append("T1.[ALL_SKU_INFO.Borrado_SKU_EMPRESA], T1.[ALL_SKU_INFO.ID_Producto], T1.[ALL_SK");
            builder.Append("U_INFO.Codigo_Interno], T1.[ALL_SKU_INFO.Codigo_Origen], T1.[ALL_SKU_INFO.Descri");
            builder.Append("pcion], T1.[ALL_SKU_INFO.Descripcion_Abreviada], T1.[ALL_SKU_INFO.Descripcion_Or");
            builder.Append("igen], T1.[ALL_SKU_INFO.Descripcion_Completa], T1.[ALL_SKU_INFO.Nombre_Producto]");
            builder.Append(", T1.[ALL_SKU_INFO.Requiere_Talle], T1.[ALL_SKU_INFO.ID_Talleria_Producto], T1.[");
            builder.Append("ALL_SKU_INFO.ID_Temporada], T1.[ALL_SKU_INFO.ID_Tipo_Producto], T1.[ALL_SKU_INFO");
            builder.Append(".ID_Unidad_Gestion], T1.[ALL_SKU_INFO.Unidad_Gestion_Codigo], T1.[ALL_SKU_INFO.U");
            builder.Append("nidad_Gestion_Nombre], T1.[ALL_SKU_INFO.ID_Imagen_Principal], T1.[ALL_SKU_INFO.B");
            builder.Append("orrado_Producto], T1.[ALL_SKU_INFO.CALIDAD_COD], T1.[ALL_SKU_INFO.Calidad_Nombre");
            builder.Append("], T1.[ALL_SKU_INFO.TALLE_COD], T1.[ALL_SKU_INFO.TALLE_VAL1], T1.[ALL_SKU_INFO.T");
            builder.Append("ALLE_VAL2], T1.[ALL_SKU_INFO.TALLE_VAL3], T1.[ALL_SKU_INFO.ID_Talle], T1.[ALL_SK");
            builder.Append("U_INFO.Codigo_Barras], T1.[ALL_SKU_INFO.ID_Codigo_Barra], T1.[ALL_SKU_INFO.COD_B");
            builder.Append("ARRA_ES_INTERNO], T1.[ALL_SKU_INFO.TEMPORADA_COD], T1.[ALL_SKU_INFO.TEMPORADA_NO");
            builder.Append("MBRE], T1.[ALL_SKU_INFO.ID_Impuesto], T1.[ALL_SKU_INFO.Impuesto_Tasa], T1.[ALL_S");
            builder.Append("KU_INFO.Impuesto_Nombre], T1.[ALL_SKU_INFO.Activo], T1.[ALL_SKU_INFO.A_Liquidar]");
            builder.Append(", T1.[ALL_SKU_INFO.TAG_ON], T1.[ALL_SKU_INFO.Importado], T1.[ALL_SKU_INFO.Saldo_");
            // The constructor argument list ends here and the inner SELECT begins. Every column
            // appears twice, once as a constructor argument above and once as an alias below, so
            // adding a column means adding it in both places, in the store type's property order
            // for the constructor.
            builder.Append("Nivel_Producto])\r\n    FROM (\r\n        SELECT \r\n            T.ID_SKU_Empresa AS [");
            builder.Append("ALL_SKU_INFO.ID_SKU_Empresa], \r\n            T.ID_SKU AS [ALL_SKU_INFO.ID_SKU], \r");
            builder.Append("\n            T.Es_Saldo AS [ALL_SKU_INFO.Es_Saldo], \r\n            T.Estado AS [A");
            builder.Append("LL_SKU_INFO.Estado], \r\n            T.ID_Producto_Empresa AS [ALL_SKU_INFO.ID_Pro");
            builder.Append("ducto_Empresa], \r\n            T.ID_Empresa AS [ALL_SKU_INFO.ID_Empresa], \r\n     ");
            builder.Append("       T.ID_Unidad_Stock AS [ALL_SKU_INFO.ID_Unidad_Stock], \r\n            T.ID_U");
            builder.Append("nidad_Venta AS [ALL_SKU_INFO.ID_Unidad_Venta], \r\n            T.ID_Calidad AS [AL");
            builder.Append("L_SKU_INFO.ID_Calidad], \r\n            T.ID_Lote AS [ALL_SKU_INFO.ID_Lote], \r\n   ");
            builder.Append("         T.Borrado_SKU_EMPRESA AS [ALL_SKU_INFO.Borrado_SKU_EMPRESA], \r\n        ");
            builder.Append("    T.ID_Producto AS [ALL_SKU_INFO.ID_Producto], \r\n            T.Codigo_Interno ");
            builder.Append("AS [ALL_SKU_INFO.Codigo_Interno], \r\n            T.Codigo_Origen AS [ALL_SKU_INFO");
            builder.Append(".Codigo_Origen], \r\n            T.Descripcion AS [ALL_SKU_INFO.Descripcion], \r\n  ");
            builder.Append("          T.Descripcion_Abreviada AS [ALL_SKU_INFO.Descripcion_Abreviada], \r\n   ");
            builder.Append("         T.Descripcion_Origen AS [ALL_SKU_INFO.Descripcion_Origen], \r\n          ");
            builder.Append("  T.Descripcion_Completa AS [ALL_SKU_INFO.Descripcion_Completa], \r\n            T");
            builder.Append(".Nombre_Producto AS [ALL_SKU_INFO.Nombre_Producto], \r\n            T.Requiere_Tal");
            builder.Append("le AS [ALL_SKU_INFO.Requiere_Talle], \r\n            T.ID_Talleria_Producto AS [AL");
            builder.Append("L_SKU_INFO.ID_Talleria_Producto], \r\n            T.ID_Temporada AS [ALL_SKU_INFO.");
            builder.Append("ID_Temporada], \r\n            T.ID_Tipo_Producto AS [ALL_SKU_INFO.ID_Tipo_Product");
            builder.Append("o], \r\n            T.ID_Unidad_Gestion AS [ALL_SKU_INFO.ID_Unidad_Gestion], \r\n   ");
            builder.Append("         T.Unidad_Gestion_Codigo AS [ALL_SKU_INFO.Unidad_Gestion_Codigo], \r\n    ");
            builder.Append("        T.Unidad_Gestion_Nombre AS [ALL_SKU_INFO.Unidad_Gestion_Nombre], \r\n     ");
            builder.Append("       T.ID_Imagen_Principal AS [ALL_SKU_INFO.ID_Imagen_Principal], \r\n          ");
            builder.Append("  T.Borrado_Producto AS [ALL_SKU_INFO.Borrado_Producto], \r\n            T.CALIDAD");
            builder.Append("_COD AS [ALL_SKU_INFO.CALIDAD_COD], \r\n            T.Calidad_Nombre AS [ALL_SKU_I");
            builder.Append("NFO.Calidad_Nombre], \r\n            T.TALLE_COD AS [ALL_SKU_INFO.TALLE_COD], \r\n  ");
            builder.Append("          T.TALLE_VAL1 AS [ALL_SKU_INFO.TALLE_VAL1], \r\n            T.TALLE_VAL2 ");
            builder.Append("AS [ALL_SKU_INFO.TALLE_VAL2], \r\n            T.TALLE_VAL3 AS [ALL_SKU_INFO.TALLE_");
            builder.Append("VAL3], \r\n            T.ID_Talle AS [ALL_SKU_INFO.ID_Talle], \r\n            T.Codi");
            builder.Append("go_Barras AS [ALL_SKU_INFO.Codigo_Barras], \r\n            T.ID_Codigo_Barra AS [A");
            builder.Append("LL_SKU_INFO.ID_Codigo_Barra], \r\n            T.COD_BARRA_ES_INTERNO AS [ALL_SKU_I");
            builder.Append("NFO.COD_BARRA_ES_INTERNO], \r\n            T.TEMPORADA_COD AS [ALL_SKU_INFO.TEMPOR");
            builder.Append("ADA_COD], \r\n            T.TEMPORADA_NOMBRE AS [ALL_SKU_INFO.TEMPORADA_NOMBRE], \r");
            builder.Append("\n            T.ID_Impuesto AS [ALL_SKU_INFO.ID_Impuesto], \r\n            T.Impues");
            builder.Append("to_Tasa AS [ALL_SKU_INFO.Impuesto_Tasa], \r\n            T.Impuesto_Nombre AS [ALL");
            builder.Append("_SKU_INFO.Impuesto_Nombre], \r\n            T.Activo AS [ALL_SKU_INFO.Activo], \r\n ");
            builder.Append("           T.A_Liquidar AS [ALL_SKU_INFO.A_Liquidar], \r\n            T.TAG_ON AS ");
            builder.Append("[ALL_SKU_INFO.TAG_ON], \r\n            T.Importado AS [ALL_SKU_INFO.Importado], \r\n");
            builder.Append("            T.Saldo_Nivel_Producto AS [ALL_SKU_INFO.Saldo_Nivel_Producto], \r\n   ");
            // These pieces add the _from0 marker, which the outer constructor never reads, and
            // name the source set. The closing alias T1 is split between this call and the next.
            builder.Append("         True AS _from0\r\n        FROM MileLioEntities.ALL_SKU_INFO AS T\r\n    ) AS");
            builder.Append(" T1");
            // Only the value comes from the builder; the key is a fixed literal, so this pair has
            // the same key-and-query shape as the pairs returned by the other views.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.ALL_SKU_INFO", builder.ToString());
        }
    }
}
