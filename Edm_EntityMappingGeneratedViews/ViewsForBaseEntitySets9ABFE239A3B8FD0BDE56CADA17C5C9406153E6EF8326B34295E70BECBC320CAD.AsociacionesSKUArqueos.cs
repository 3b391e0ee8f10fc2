/*
 * Supplies Entity SQL view text to an Entity Framework EntityViewContainer, with one private
 * method per view. Each GetView method returns a KeyValuePair. The key names an entity set or
 * association set, and the value is an eSQL query that rebuilds that set from the other side of
 * the mapping. Methods 216 to 230 read association sets in MileLioEntities and produce link-table
 * rows in MileLioModelStoreContainer, using only the key of each association end. Methods 231 to
 * 234 work the other way, rebuilding conceptual entity sets from store table columns. The methods
 * share no state, so they can be called in any order and each call returns the same text.
 */
namespace Edm_EntityMappingGeneratedViews
{
    using System.Data.Mapping;
    using System.Data.Metadata.Edm;
    
    public sealed partial class ViewsForBaseEntitySets9ABFE239A3B8FD0BDE56CADA17C5C9406153E6EF8326B34295E70BECBC320CAD : EntityViewContainer
    {
        /// <summary>
        /// Builds the store-side view for the SKU_Empresa_Propiedades link table. Each row of the
        /// association set of the same name becomes one store row holding the keys of its two ends.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView216()
        {
            #region Query View
            // The type constructor's arguments are positional: the first value fills the store
            // type's first member and the second fills its second. ID_Propiedad_Producto must
            // therefore stay ahead of ID_SKU_Empresa unless the store type's member order changes
            // as well. Key(T.Propiedad_Producto) takes that end's reference and yields its key,
            // and .IDPropiedadProducto selects the key property.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.SKU_Empresa_Propiedades", @"
    SELECT VALUE -- Constructing SKU_Empresa_Propiedades
        [MileLioModel.Store.SKU_Empresa_Propiedades](T1.[SKU_Empresa_Propiedades.ID_Propiedad_Producto], T1.[SKU_Empresa_Propiedades.ID_SKU_Empresa])
    FROM (
        SELECT 
            Key(T.Propiedad_Producto).IDPropiedadProducto AS [SKU_Empresa_Propiedades.ID_Propiedad_Producto], 
            Key(T.SKU_Empresa).IDSKUEmpresa AS [SKU_Empresa_Propiedades.ID_SKU_Empresa], 
            True AS _from0
        FROM MileLioEntities.SKU_Empresa_Propiedades AS T
    ) AS T1");
            #endregion
        }
        /// <summary>
        /// Builds the store-side view for SKU_Imagen from the association set of the same name, one
        /// store row per SKU–Imagen link.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView217()
        {
            #region Query View
            // The SKU end supplies the first argument and the Imagen end the second. For example,
            // a link between SKU key 5 and Imagen key 9 becomes the store row (ID_SKU 5, ID_Imagen
            // 9).
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.SKU_Imagen", @"
    SELECT VALUE -- Constructing SKU_Imagen
        [MileLioModel.Store.SKU_Imagen](T1.[SKU_Imagen.ID_SKU], T1.[SKU_Imagen.ID_Imagen])
    FROM (
        SELECT 
            Key(T.SKU).IDSKU AS [SKU_Imagen.ID_SKU], 
            Key(T.Imagen).IDImagen AS [SKU_Imagen.ID_Imagen], 
            True AS _from0
        FROM MileLioEntities.SKU_Imagen AS T
    ) AS T1");
            #endregion
        }
        /// <summary>
        /// Builds the store-side view for SKU_Valores_Asignados, linking category values to SKUs.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView218()
        {
            #region Query View
            // Unlike SKU_Imagen, the SKU key comes second here, after Valor_Categoria. Argument
            // order follows each store type separately, so it can't be copied from a similar
            // method.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.SKU_Valores_Asignados", @"
    SELECT VALUE -- Constructing SKU_Valores_Asignados
        [MileLioModel.Store.SKU_Valores_Asignados](T1.[SKU_Valores_Asignados.ID_Valor_Categoria], T1.[SKU_Valores_Asignados.ID_SKU])
    FROM (
        SELECT 
            Key(T.Valor_Categoria).IDValorCategoria AS [SKU_Valores_Asignados.ID_Valor_Categoria], 
            Key(T.SKU).IDSKU AS [SKU_Valores_Asignados.ID_SKU], 
            True AS _from0
        FROM MileLioEntities.SKU_Valores_Asignados AS T
    ) AS T1");
            #endregion
        }
        /// <summary>
        /// Builds the store-side view for Talleria_Producto_Talle from its association set.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView219()
        {
            #region Query View
            // The end named Talleria_Producto exposes its key as IDTalleria, which lands in
            // ID_Talleria. End names and key property names differ, so each must match the
            // conceptual model as written.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Talleria_Producto_Talle", @"
    SELECT VALUE -- Constructing Talleria_Producto_Talle
        [MileLioModel.Store.Talleria_Producto_Talle](T1.[Talleria_Producto_Talle.ID_Talle], T1.[Talleria_Producto_Talle.ID_Talleria])
    FROM (
        SELECT 
            Key(T.Talle).IDTalle AS [Talleria_Producto_Talle.ID_Talle], 
            Key(T.Talleria_Producto).IDTalleria AS [Talleria_Producto_Talle.ID_Talleria], 
            True AS _from0
        FROM MileLioEntities.Talleria_Producto_Talle AS T
    ) AS T1");
            #endregion
        }
        /// <summary>
        /// Builds the store-side view for Tipo_Medio_Pago_Sucursal, pairing payment-type keys with
        /// branch keys.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView220()
        {
            #region Query View
            // The inner SELECT has no WHERE clause, so every link in the association set yields
            // exactly one store row.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Tipo_Medio_Pago_Sucursal", @"
    SELECT VALUE -- Constructing Tipo_Medio_Pago_Sucursal
        [MileLioModel.Store.Tipo_Medio_Pago_Sucursal](T1.[Tipo_Medio_Pago_Sucursal.ID_Tipo_Medio_Pago], T1.[Tipo_Medio_Pago_Sucursal.ID_Sucursal])
    FROM (
        SELECT 
            Key(T.Tipo_Medio_Pago).IDTipoMedioPago AS [Tipo_Medio_Pago_Sucursal.ID_Tipo_Medio_Pago], 
            Key(T.Sucursal).IDSucursal AS [Tipo_Medio_Pago_Sucursal.ID_Sucursal], 
            True AS _from0
        FROM MileLioEntities.Tipo_Medio_Pago_Sucursal AS T
    ) AS T1");
            #endregion
        }
        /// <summary>
        /// Builds the store-side view for Vale_Sucursal_Autorizada, an association whose two ends
        /// both point at branches.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView221()
        {
            #region Query View
            // Both ends have the same key property IDSucursal, so the only thing that tells them
            // apart is the end names Sucursal and Sucursal1. Sucursal feeds ID_Sucursal_Origen and
            // Sucursal1 feeds ID_Sucursal_Autorizada. For example, a link from Sucursal 3 to
            // Sucursal1 7 stores Origen 3 and Autorizada 7. Swapping the end names would reverse
            // every row without any type error.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Vale_Sucursal_Autorizada", @"
    SELECT VALUE -- Constructing Vale_Sucursal_Autorizada
        [MileLioModel.Store.Vale_Sucursal_Autorizada](T1.[Vale_Sucursal_Autorizada.ID_Sucursal_Origen], T1.[Vale_Sucursal_Autorizada.ID_Sucursal_Autorizada])
    FROM (
        SELECT 
            Key(T.Sucursal).IDSucursal AS [Vale_Sucursal_Autorizada.ID_Sucursal_Origen], 
            Key(T.Sucursal1).IDSucursal AS [Vale_Sucursal_Autorizada.ID_Sucursal_Autorizada], 
            True AS _from0
        FROM MileLioEntities.Vale_Sucursal_Autorizada AS T
    ) AS T1");
            #endregion
        }
        /// <summary>
        /// Builds the store-side view for Cliente_Retail_Direccion, linking clients to addresses.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView222()
        {
            #region Query View
            // The Cliente_Retail end's key property is IDCliente, and it is written to the
            // ID_Cliente column.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Cliente_Retail_Direccion", @"
    SELECT VALUE -- Constructing Cliente_Retail_Direccion
        [MileLioModel.Store.Cliente_Retail_Direccion](T1.[Cliente_Retail_Direccion.ID_Cliente], T1.[Cliente_Retail_Direccion.ID_Direccion])
    FROM (
        SELECT 
            Key(T.Cliente_Retail).IDCliente AS [Cliente_Retail_Direccion.ID_Cliente], 
            Key(T.Direccion).IDDireccion AS [Cliente_Retail_Direccion.ID_Direccion], 
            True AS _from0
        FROM MileLioEntities.Cliente_Retail_Direccion AS T
    ) AS T1");
            #endregion
        }
        /// <summary>
        /// Builds the store-side view for Empleado_Area, linking employees to areas.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView223()
        {
            #region Query View
            // Area is the first constructor argument and Empleado the second. The Empleado end's
            // key is IDCliente, which is stored in ID_Cliente.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Empleado_Area", @"
    SELECT VALUE -- Constructing Empleado_Area
        [MileLioModel.Store.Empleado_Area](T1.[Empleado_Area.ID_Area], T1.[Empleado_Area.ID_Cliente])
    FROM (
        SELECT 
            Key(T.Area).IDArea AS [Empleado_Area.ID_Area], 
            Key(T.Empleado).IDCliente AS [Empleado_Area.ID_Cliente], 
            True AS _from0
        FROM MileLioEntities.Empleado_Area AS T
    ) AS T1");
            #endregion
        }
        /// <summary>
        /// Builds the store-side view for Surtido_Pedido from its association set.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView224()
        {
            #region Query View
            // Surtido's key IDSurtido goes into the column ID_Ship_Code, and Pedido's key
            // IDDocumento goes into ID_Pedido. The pairing rests only on the aliases and the
            // argument positions, not on matching names.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Surtido_Pedido", @"
    SELECT VALUE -- Constructing Surtido_Pedido
        [MileLioModel.Store.Surtido_Pedido](T1.[Surtido_Pedido.ID_Ship_Code], T1.[Surtido_Pedido.ID_Pedido])
    FROM (
        SELECT 
            Key(T.Surtido).IDSurtido AS [Surtido_Pedido.ID_Ship_Code], 
            Key(T.Pedido).IDDocumento AS [Surtido_Pedido.ID_Pedido], 
            True AS _from0
        FROM MileLioEntities.Surtido_Pedido AS T
    ) AS T1");
            #endregion
        }
        /// <summary>
        /// Builds the store-side view for Promocion_Financiera_Sucursal.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView225()
        {
            #region Query View
            // The end is referenced as PromocionFinanciera, without underscores, even though the
            // set name has them. End references must use the end names declared on the conceptual
            // association.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Promocion_Financiera_Sucursal", @"
    SELECT VALUE -- Constructing Promocion_Financiera_Sucursal
        [MileLioModel.Store.Promocion_Financiera_Sucursal](T1.[Promocion_Financiera_Sucursal.ID_Promocion_Financiera], T1.[Promocion_Financiera_Sucursal.ID_Sucursal])
    FROM (
        SELECT 
            Key(T.PromocionFinanciera).IDPromocionFinanciera AS [Promocion_Financiera_Sucursal.ID_Promocion_Financiera], 
            Key(T.Sucursal).IDSucursal AS [Promocion_Financiera_Sucursal.ID_Sucursal], 
            True AS _from0
        FROM MileLioEntities.Promocion_Financiera_Sucursal AS T
    ) AS T1");
            #endregion
        }
        /// <summary>
        /// Builds the store-side view for Promocion_En_Grupo_Plan_Pago_Deshabilita, linking group
        /// promotions to payment plans.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView226()
        {
            #region Query View
            // The Promocion_En_Grupo end supplies the first argument and the PlanPagos end's
            // IDPlanPagos fills ID_Plan_Pagos.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Promocion_En_Grupo_Plan_Pago_Deshabilita", @"
    SELECT VALUE -- Constructing Promocion_En_Grupo_Plan_Pago_Deshabilita
        [MileLioModel.Store.Promocion_En_Grupo_Plan_Pago_Deshabilita](T1.[Promocion_En_Grupo_Plan_Pago_Deshabilita.ID_Promocion_En_Grupo], T1.[Promocion_En_Grupo_Plan_Pago_Deshabilita.ID_Plan_Pagos])
    FROM (
        SELECT 
            Key(T.Promocion_En_Grupo).IDPromocionEnGrupo AS [Promocion_En_Grupo_Plan_Pago_Deshabilita.ID_Promocion_En_Grupo], 
            Key(T.PlanPagos).IDPlanPagos AS [Promocion_En_Grupo_Plan_Pago_Deshabilita.ID_Plan_Pagos], 
            True AS _from0
        FROM MileLioEntities.Promocion_En_Grupo_Plan_Pago_Deshabilita AS T
    ) AS T1");
            #endregion
        }
        /// <summary>
        /// Builds the store-side view for Promocion_En_Grupo_Promo_Financiera_Deshabilita, linking
        /// group promotions to financial promotions.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView227()
        {
            #region Query View
            // The end order matches GetView226: the group promotion key comes first and the
            // financial promotion key second.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Promocion_En_Grupo_Promo_Financiera_Deshabilita", @"
    SELECT VALUE -- Constructing Promocion_En_Grupo_Promo_Financiera_Deshabilita
        [MileLioModel.Store.Promocion_En_Grupo_Promo_Financiera_Deshabilita](T1.[Promocion_En_Grupo_Promo_Financiera_Deshabilita.ID_Promocion_En_Grupo], T1.[Promocion_En_Grupo_Promo_Financiera_Deshabilita.ID_Promocion_Financiera])
    FROM (
        SELECT 
            Key(T.Promocion_En_Grupo).IDPromocionEnGrupo AS [Promocion_En_Grupo_Promo_Financiera_Deshabilita.ID_Promocion_En_Grupo], 
            Key(T.PromocionFinanciera).IDPromocionFinanciera AS [Promocion_En_Grupo_Promo_Financiera_Deshabilita.ID_Promocion_Financiera], 
            True AS _from0
        FROM MileLioEntities.Promocion_En_Grupo_Promo_Financiera_Deshabilita AS T
    ) AS T1");
            #endregion
        }
        /// <summary>
        /// Builds the store-side view for Promocion_En_Grupo_Promocion_Deshabilita, an association
        /// between two group promotions.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView228()
        {
            #region Query View
            // The mapping crosses over: end Promocion_En_Grupo1 fills ID_Promocion_En_Grupo, while
            // end Promocion_En_Grupo fills ID_Promocion_En_Grupo_Deshabilita. For example, a link
            // with Promocion_En_Grupo1 = 4 and Promocion_En_Grupo = 8 stores (4, 8). Matching the
            // names by eye instead would invert every row.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Promocion_En_Grupo_Promocion_Deshabilita", @"
    SELECT VALUE -- Constructing Promocion_En_Grupo_Promocion_Deshabilita
        [MileLioModel.Store.Promocion_En_Grupo_Promocion_Deshabilita](T1.[Promocion_En_Grupo_Promocion_Deshabilita.ID_Promocion_En_Grupo], T1.[Promocion_En_Grupo_Promocion_Deshabilita.ID_Promocion_En_Grupo_Deshabilita])
    FROM (
        SELECT 
            Key(T.Promocion_En_Grupo1).IDPromocionEnGrupo AS [Promocion_En_Grupo_Promocion_Deshabilita.ID_Promocion_En_Grupo], 
            Key(T.Promocion_En_Grupo).IDPromocionEnGrupo AS [Promocion_En_Grupo_Promocion_Deshabilita.ID_Promocion_En_Grupo_Deshabilita], 
            True AS _from0
        FROM MileLioEntities.Promocion_En_Grupo_Promocion_Deshabilita AS T
    ) AS T1");
            #endregion
        }
        /// <summary>
        /// Builds the store-side view for Promociones_Grupo_Sucursal, linking promotion groups to
        /// branches.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView229()
        {
            #region Query View
            // The key property is IDPromocionesGrupo, with "Promociones" in the plural, which
            // differs from the IDPromocionEnGrupo keys used in the preceding methods.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Promociones_Grupo_Sucursal", @"
    SELECT VALUE -- Constructing Promociones_Grupo_Sucursal
        [MileLioModel.Store.Promociones_Grupo_Sucursal](T1.[Promociones_Grupo_Sucursal.ID_Promociones_Grupo], T1.[Promociones_Grupo_Sucursal.ID_Sucursal])
    FROM (
        SELECT 
            Key(T.Promociones_Grupo).IDPromocionesGrupo AS [Promociones_Grupo_Sucursal.ID_Promociones_Grupo], 
            Key(T.Sucursal).IDSucursal AS [Promociones_Grupo_Sucursal.ID_Sucursal], 
            True AS _from0
        FROM MileLioEntities.Promociones_Grupo_Sucursal AS T
    ) AS T1");
            #endregion
        }
        /// <summary>
        /// Builds the store-side view for Consulta_SQL_Permiso, linking stored queries to roles.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView230()
        {
            #region Query View
            // The ConsultaSQL end fills ID_Consulta_SQL and the Rol end fills the upper-case
            // column ID_ROL.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Consulta_SQL_Permiso", @"
    SELECT VALUE -- Constructing Consulta_SQL_Permiso
        [MileLioModel.Store.Consulta_SQL_Permiso](T1.[Consulta_SQL_Permiso.ID_Consulta_SQL], T1.[Consulta_SQL_Permiso.ID_ROL])
    FROM (
        SELECT 
            Key(T.ConsultaSQL).IDConsultaSQL AS [Consulta_SQL_Permiso.ID_Consulta_SQL], 
            Key(T.Rol).IDRol AS [Consulta_SQL_Permiso.ID_ROL], 
            True AS _from0
        FROM MileLioEntities.Consulta_SQL_Permiso AS T
    ) AS T1");
            #endregion
        }
        /// <summary>
        /// Builds the query view for AdelantoSueldoSet. It reads every row of the store table
        /// Adelanto_Sueldo and constructs one MileLioModel.AdelantoSueldo from 18 column values per
        /// row.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView231()
        {
            #region Query View
            // The inner SELECT gives each column an Entity_Property alias, and the outer
            // constructor passes those aliases in the entity type's member order. An alias only
            // links the two levels; the argument's position decides which property receives the
            // value. Adding a column therefore means adding it in both lists, at the constructor
            // position of its property.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.AdelantoSueldoSet", @"
    SELECT VALUE -- Constructing AdelantoSueldoSet
        [MileLioModel.AdelantoSueldo](T1.AdelantoSueldo_IDAdelantoSueldo, T1.AdelantoSueldo_Descripcion, T1.AdelantoSueldo_Fecha, T1.AdelantoSueldo_Monto, T1.AdelantoSueldo_Pago, T1.AdelantoSueldo_IDUsuario, T1.AdelantoSueldo_IDSucursalEmision, T1.AdelantoSueldo_UsrCreacion, T1.AdelantoSueldo_FechaCreacion, T1.AdelantoSueldo_UsrModificacion, T1.AdelantoSueldo_FechaModificacion, T1.AdelantoSueldo_Dato1, T1.AdelantoSueldo_Dato2, T1.AdelantoSueldo_Dato3, T1.AdelantoSueldo_Dato4, T1.AdelantoSueldo_Dato5, T1.AdelantoSueldo_Dato6, T1.AdelantoSueldo_RowVersion)
    FROM (
        SELECT 
            T.ID_Adelanto_Sueldo AS AdelantoSueldo_IDAdelantoSueldo, 
            T.Descripcion AS AdelantoSueldo_Descripcion, 
            T.Fecha AS AdelantoSueldo_Fecha, 
            T.Monto AS AdelantoSueldo_Monto, 
            T.Pago AS AdelantoSueldo_Pago, 
            T.ID_Usuario AS AdelantoSueldo_IDUsuario, 
            T.ID_Sucursal_Emision AS AdelantoSueldo_IDSucursalEmision, 
            T.Usr_Creacion AS AdelantoSueldo_UsrCreacion, 
            T.Fecha_Creacion AS AdelantoSueldo_FechaCreacion, 
            T.Usr_Modificacion AS AdelantoSueldo_UsrModificacion, 
            T.Fecha_Modificacion AS AdelantoSueldo_FechaModificacion, 
            T.Dato1 AS AdelantoSueldo_Dato1, 
            T.Dato2 AS AdelantoSueldo_Dato2, 
            T.Dato3 AS AdelantoSueldo_Dato3, 
            T.Dato4 AS AdelantoSueldo_Dato4, 
            T.Dato5 AS AdelantoSueldo_Dato5, 
            T.Dato6 AS AdelantoSueldo_Dato6, 
            T.Row_Version AS AdelantoSueldo_RowVersion, 
            True AS _from0
        FROM MileLioModelStoreContainer.Adelanto_Sueldo AS T
    ) AS T1");
            #endregion
        }
        /// <summary>
        /// Builds the query view for AreaSet, constructing one MileLioModel.Area per row of the
        /// store table Area from 15 columns.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView232()
        {
            #region Query View
            // Borrado is copied into the entity like any other column, and there is no WHERE
            // clause. Rows appear in AreaSet whatever their Borrado value.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.AreaSet", @"
    SELECT VALUE -- Constructing AreaSet
        [MileLioModel.Area](T1.Area_IDArea, T1.Area_Nombre, T1.Area_Codigo, T1.Area_UsrCreacion, T1.Area_FechaCreacion, T1.Area_UsrModificacion, T1.Area_FechaModificacion, T1.Area_Dato1, T1.Area_Dato2, T1.Area_Dato3, T1.Area_Dato4, T1.Area_Dato5, T1.Area_Dato6, T1.Area_RowVersion, T1.Area_Borrado)
    FROM (
        SELECT 
            T.ID_Area AS Area_IDArea, 
            T.Nombre AS Area_Nombre, 
            T.Codigo AS Area_Codigo, 
            T.Usr_Creacion AS Area_UsrCreacion, 
            T.Fecha_Creacion AS Area_FechaCreacion, 
            T.Usr_Modificacion AS Area_UsrModificacion, 
            T.Fecha_Modificacion AS Area_FechaModificacion, 
            T.Dato1 AS Area_Dato1, 
            T.Dato2 AS Area_Dato2, 
            T.Dato3 AS Area_Dato3, 
            T.Dato4 AS Area_Dato4, 
            T.Dato5 AS Area_Dato5, 
            T.Dato6 AS Area_Dato6, 
            T.Row_Version AS Area_RowVersion, 
            T.Borrado AS Area_Borrado, 
            True AS _from0
        FROM MileLioModelStoreContainer.Area AS T
    ) AS T1");
            #endregion
        }
        /// <summary>
        /// Builds the query view for ArqueoCajaSet, turning each Arqueo_Caja row into a
        /// MileLioModel.ArqueoCaja with 27 constructor arguments.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView233()
        {
            #region Query View
            // 2540 is only the builder's starting capacity. Longer text makes the builder grow, so
            // this number affects allocation but never the returned query.
            System.Text.StringBuilder eSqlBuilder = new System.Text.StringBuilder(2540);
            // The brackets around Comentarios_Auditoría, on both the column and its alias, quote
            // the accented name so it is read as one identifier. Both bracketed names must change
            // together. Tipo_Arqueo maps to the property tTipoArqueo, and ID_USR_RESPONSABLE maps
            // to IDUsuarioResponsable.
            eSqlBuilder.Append(@"
    SELECT VALUE -- Constructing ArqueoCajaSet
        [MileLioModel.ArqueoCaja](T1.ArqueoCaja_IDArqueoCaja, T1.ArqueoCaja_Fecha, T1.ArqueoCaja_MontoDiferencia, T1.ArqueoCaja_tTipoArqueo, T1.ArqueoCaja_IDCaja, T1.ArqueoCaja_Comentarios, T1.ArqueoCaja_IDUsuarioResponsable, T1.ArqueoCaja_UsrCreacion, T1.ArqueoCaja_FechaCreacion, T1.ArqueoCaja_UsrModificacion, T1.ArqueoCaja_FechaModificacion, T1.ArqueoCaja_Dato1, T1.ArqueoCaja_Dato2, T1.ArqueoCaja_Dato3, T1.ArqueoCaja_Dato4, T1.ArqueoCaja_Dato5, T1.ArqueoCaja_Dato6, T1.ArqueoCaja_RowVersion, T1.ArqueoCaja_FechaPasajeContabilidad, T1.ArqueoCaja_IDAperturaCaja, T1.ArqueoCaja_FechaEntrega, T1.ArqueoCaja_ComentariosEntrega, T1.ArqueoCaja_tEstadoAuditoria, T1.[ArqueoCaja_ComentariosAuditoría], T1.ArqueoCaja_IDUsuarioAuditoria, T1.ArqueoCaja_TotalVentasML, T1.ArqueoCaja_ActiveForReplication)
    FROM (
        SELECT 
            T.ID_Arqueo_Caja AS ArqueoCaja_IDArqueoCaja, 
            T.Fecha AS ArqueoCaja_Fecha, 
            T.Monto_Diferencia AS ArqueoCaja_MontoDiferencia, 
            T.Tipo_Arqueo AS ArqueoCaja_tTipoArqueo, 
            T.ID_Caja AS ArqueoCaja_IDCaja, 
            T.Comentarios AS ArqueoCaja_Comentarios, 
            T.ID_USR_RESPONSABLE AS ArqueoCaja_IDUsuarioResponsable, 
            T.Usr_Creacion AS ArqueoCaja_UsrCreacion, 
            T.Fecha_Creacion AS ArqueoCaja_FechaCreacion, 
            T.Usr_Modificacion AS ArqueoCaja_UsrModificacion, 
            T.Fecha_Modificacion AS ArqueoCaja_FechaModificacion, 
            T.Dato1 AS ArqueoCaja_Dato1, 
            T.Dato2 AS ArqueoCaja_Dato2, 
            T.Dato3 AS ArqueoCaja_Dato3, 
            T.Dato4 AS ArqueoCaja_Dato4, 
            T.Dato5 AS ArqueoCaja_Dato5, 
            T.Dato6 AS ArqueoCaja_Dato6, 
            T.Row_Version AS ArqueoCaja_RowVersion, 
            T.Fecha_Pasaje_Cont AS ArqueoCaja_FechaPasajeContabilidad, 
            T.ID_Apertura_Caja AS ArqueoCaja_IDAperturaCaja, 
            T.Fecha_Entrega AS ArqueoCaja_FechaEntrega, 
            T.Comentarios_Entrega AS ArqueoCaja_ComentariosEntrega, 
            T.Estado_Auditoria AS ArqueoCaja_tEstadoAuditoria, 
            T.[Comentarios_Auditoría] AS [ArqueoCaja_ComentariosAuditoría], 
            T.ID_Usuario_Auditoria AS ArqueoCaja_IDUsuarioAuditoria, 
            T.Total_Ventas_ML AS ArqueoCaja_TotalVentasML, 
            T.ACTIVE_FOR_REPLICATION AS ArqueoCaja_ActiveForReplication, 
            True AS _from0
        FROM MileLioModelStoreContainer.Arqueo_Caja AS T
    ) AS T1");
            // The builder holds a single Append, so ToString returns exactly the appended text,
            // which is paired with the conceptual set name MileLioEntities.ArqueoCajaSet.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.ArqueoCajaSet", eSqlBuilder.ToString());
            #endregion
        }
        /// <summary>
        /// Builds the query view for ArqueoValorCajaSet, turning each Arqueo_Valor_Caja row into a
        /// MileLioModel.ArqueoValorCaja with 24 arguments.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView234()
        {
            #region Query View
            // As in GetView233, 2427 sets only the initial buffer size and has no effect on the
            // resulting string.
            System.Text.StringBuilder eSqlBuilder = new System.Text.StringBuilder(2427);
            // Monto_Real and Monto_Real_ML are separate columns that land in positions 2 and 22,
            // and Monto_Teorico and Monto_Teorico_ML land in positions 3 and 24. Moving one
            // argument shifts every value after it into the wrong property. The upper-case columns
            // ID_PLAN_PAGOS and ID_TIPO_MOV_CAJA_MANUAL are read under those exact names.
            eSqlBuilder.Append(@"
    SELECT VALUE -- Constructing ArqueoValorCajaSet
        [MileLioModel.ArqueoValorCaja](T1.ArqueoValorCaja_IDValorCaja, T1.ArqueoValorCaja_MontoReal, T1.ArqueoValorCaja_MontoTeorico, T1.ArqueoValorCaja_IDArqueoCaja, T1.ArqueoValorCaja_IDMoneda, T1.ArqueoValorCaja_IDTipoMedioPago, T1.ArqueoValorCaja_tTipoValorArqueo, T1.ArqueoValorCaja_UsrCreacion, T1.ArqueoValorCaja_FechaCreacion, T1.ArqueoValorCaja_UsrModificacion, T1.ArqueoValorCaja_FechaModificacion, T1.ArqueoValorCaja_Dato1, T1.ArqueoValorCaja_Dato2, T1.ArqueoValorCaja_Dato3, T1.ArqueoValorCaja_Dato4, T1.ArqueoValorCaja_Dato5, T1.ArqueoValorCaja_Dato6, T1.ArqueoValorCaja_RowVersion, T1.ArqueoValorCaja_Nombre, T1.ArqueoValorCaja_IDPlanPagos, T1.ArqueoValorCaja_IDTipoMovCajaManual, T1.ArqueoValorCaja_MontoRealML, T1.ArqueoValorCaja_IDTipoDocVale, T1.ArqueoValorCaja_MontoTeoricoML)
    FROM (
        SELECT 
            T.ID_Valor_Caja AS ArqueoValorCaja_IDValorCaja, 
            T.Monto_Real AS ArqueoValorCaja_MontoReal, 
            T.Monto_Teorico AS ArqueoValorCaja_MontoTeorico, 
            T.ID_Arqueo_Caja AS ArqueoValorCaja_IDArqueoCaja, 
            T.ID_Moneda AS ArqueoValorCaja_IDMoneda, 
            T.ID_Tipo_Medio_Pago AS ArqueoValorCaja_IDTipoMedioPago, 
            T.TipoValorArqueo AS ArqueoValorCaja_tTipoValorArqueo, 
            T.Usr_Creacion AS ArqueoValorCaja_UsrCreacion, 
            T.Fecha_Creacion AS ArqueoValorCaja_FechaCreacion, 
            T.Usr_Modificacion AS ArqueoValorCaja_UsrModificacion, 
            T.Fecha_Modificacion AS ArqueoValorCaja_FechaModificacion, 
            T.Dato1 AS ArqueoValorCaja_Dato1, 
            T.Dato2 AS ArqueoValorCaja_Dato2, 
            T.Dato3 AS ArqueoValorCaja_Dato3, 
            T.Dato4 AS ArqueoValorCaja_Dato4, 
            T.Dato5 AS ArqueoValorCaja_Dato5, 
            T.Dato6 AS ArqueoValorCaja_Dato6, 
            T.Row_Version AS ArqueoValorCaja_RowVersion, 
            T.Nombre AS ArqueoValorCaja_Nombre, 
            T.ID_PLAN_PAGOS AS ArqueoValorCaja_IDPlanPagos, 
            T.ID_TIPO_MOV_CAJA_MANUAL AS ArqueoValorCaja_IDTipoMovCajaManual, 
            T.Monto_Real_ML AS ArqueoValorCaja_MontoRealML, 
            T.ID_Tipo_Doc_Vale AS ArqueoValorCaja_IDTipoDocVale, 
            T.Monto_Teorico_ML AS ArqueoValorCaja_MontoTeoricoML, 
            True AS _from0
        FROM MileLioModelStoreContainer.Arqueo_Valor_Caja AS T
    ) AS T1");
            // IDArqueoCaja is read here as a plain scalar from the ID_Arqueo_Caja column, not
            // through an association end with Key() as in GetView216 to GetView230.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.ArqueoValorCajaSet", eSqlBuilder.ToString());
            #endregion
        }
    }
}
