/*
 * Supplies Entity Framework with fixed Entity SQL views, one for each store table, so it can map
 * between the conceptual entity sets of MileLioEntities and the store extents of
 * MileLioModelStoreContainer. Each private GetView method returns a key-value pair. The key names a
 * store extent. The value is a query that reads every entity of one conceptual set and builds a
 * store row from it, renaming properties to column names. The methods share no state and can run
 * in any order, and each builds a fresh string per call. The class derives from
 * System.Data.Mapping.EntityViewContainer and is partial, so these methods form part of one view
 * container.
 */
using System.Collections.Generic;
using System.Data.EntityClient;
using System.Data.Common;

namespace Edm_EntityMappingGeneratedViews
{
    #region View Generation code
    /// <summary>
    /// Holds the views generated for the entity sets and association sets of the model.
    /// </summary>
    public sealed partial class ViewsForBaseEntitySets9ABFE239A3B8FD0BDE56CADA17C5C9406153E6EF8326B34295E70BECBC320CAD : System.Data.Mapping.EntityViewContainer
    {
        /// <summary>
        /// Returns the view for Extent MileLioModelStoreContainer.Consulta_SQL_Param
        /// </summary>
        private KeyValuePair<string, string> GetView187()
        {
            // The key and the query must agree: the key names the store extent, and the query
            // builds MileLioModel.Store.Consulta_SQL_Param from ConsultaSQLParamSet. The inner
            // SELECT gives each conceptual property a bracketed alias, for example T.tTipo becomes
            // [Consulta_SQL_Param.Tipo] and T.IDConsultaSQLParam becomes
            // [Consulta_SQL_Param.ID_Consulta_SQL_Param]. The outer constructor passes those
            // aliases by position, so their order must follow the store type's property order. A
            // property renamed on either model must be changed in both the alias and the
            // constructor argument.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Consulta_SQL_Param", @"
    SELECT VALUE -- Constructing Consulta_SQL_Param
        [MileLioModel.Store.Consulta_SQL_Param](T1.[Consulta_SQL_Param.ID_Consulta_SQL_Param], T1.[Consulta_SQL_Param.Nombre], T1.[Consulta_SQL_Param.Tipo], T1.[Consulta_SQL_Param.Valor_Defecto], T1.[Consulta_SQL_Param.Entidad], T1.[Consulta_SQL_Param.ID_Consulta_SQL], T1.[Consulta_SQL_Param.Usr_Creacion], T1.[Consulta_SQL_Param.Fecha_Creacion], T1.[Consulta_SQL_Param.Usr_Modificacion], T1.[Consulta_SQL_Param.Fecha_Modificacion], T1.[Consulta_SQL_Param.Is_Nulleable], T1.[Consulta_SQL_Param.Dato1], T1.[Consulta_SQL_Param.Dato2], T1.[Consulta_SQL_Param.Dato3], T1.[Consulta_SQL_Param.Dato4], T1.[Consulta_SQL_Param.Dato5], T1.[Consulta_SQL_Param.Dato6], T1.[Consulta_SQL_Param.Row_Version])
    FROM (
        SELECT 
            T.IDConsultaSQLParam AS [Consulta_SQL_Param.ID_Consulta_SQL_Param], 
            T.Nombre AS [Consulta_SQL_Param.Nombre], 
            T.tTipo AS [Consulta_SQL_Param.Tipo], 
            T.ValorDefecto AS [Consulta_SQL_Param.Valor_Defecto], 
            T.Entidad AS [Consulta_SQL_Param.Entidad], 
            T.IDConsultaSQL AS [Consulta_SQL_Param.ID_Consulta_SQL], 
            T.UsrCreacion AS [Consulta_SQL_Param.Usr_Creacion], 
            T.FechaCreacion AS [Consulta_SQL_Param.Fecha_Creacion], 
            T.UsrModificacion AS [Consulta_SQL_Param.Usr_Modificacion], 
            T.FechaModificacion AS [Consulta_SQL_Param.Fecha_Modificacion], 
            T.IsNulleable AS [Consulta_SQL_Param.Is_Nulleable], 
            T.Dato1 AS [Consulta_SQL_Param.Dato1], 
            T.Dato2 AS [Consulta_SQL_Param.Dato2], 
            T.Dato3 AS [Consulta_SQL_Param.Dato3], 
            T.Dato4 AS [Consulta_SQL_Param.Dato4], 
            T.Dato5 AS [Consulta_SQL_Param.Dato5], 
            T.Dato6 AS [Consulta_SQL_Param.Dato6], 
            T.RowVersion AS [Consulta_SQL_Param.Row_Version], 
            True AS _from0
        FROM MileLioEntities.ConsultaSQLParamSet AS T
    ) AS T1");
        }

        /// <summary>
        /// Returns the view for Extent MileLioModelStoreContainer.Consulta_SQL_View
        /// </summary>
        private KeyValuePair<string, string> GetView188()
        {
            // Same shape as the parameter view, but over ConsultaSQLViewSet. Here Row_Version
            // comes before Dato1 to Dato6 in the constructor arguments, while the parameter view
            // puts it last. Each list follows its own store type's property order, so the views
            // cannot be reordered to one common pattern. T.tTipoVista feeds the Tipo_Vista
            // argument, and Layout is passed through unchanged. The inner query produces the
            // constant column True AS _from0, but no outer argument reads it.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Consulta_SQL_View", @"
    SELECT VALUE -- Constructing Consulta_SQL_View
        [MileLioModel.Store.Consulta_SQL_View](T1.[Consulta_SQL_View.ID_Consulta_SQL_View], T1.[Consulta_SQL_View.Nombre], T1.[Consulta_SQL_View.Tipo_Vista], T1.[Consulta_SQL_View.Layout], T1.[Consulta_SQL_View.ID_Consulta_SQL], T1.[Consulta_SQL_View.Usr_Creacion], T1.[Consulta_SQL_View.Fecha_Creacion], T1.[Consulta_SQL_View.Usr_Modificacion], T1.[Consulta_SQL_View.Fecha_Modificacion], T1.[Consulta_SQL_View.Row_Version], T1.[Consulta_SQL_View.Dato1], T1.[Consulta_SQL_View.Dato2], T1.[Consulta_SQL_View.Dato3], T1.[Consulta_SQL_View.Dato4], T1.[Consulta_SQL_View.Dato5], T1.[Consulta_SQL_View.Dato6])
    FROM (
        SELECT 
            T.IDConsultaSQLView AS [Consulta_SQL_View.ID_Consulta_SQL_View], 
            T.Nombre AS [Consulta_SQL_View.Nombre], 
            T.tTipoVista AS [Consulta_SQL_View.Tipo_Vista], 
            T.Layout AS [Consulta_SQL_View.Layout], 
            T.IDConsultaSQL AS [Consulta_SQL_View.ID_Consulta_SQL], 
            T.UsrCreacion AS [Consulta_SQL_View.Usr_Creacion], 
            T.FechaCreacion AS [Consulta_SQL_View.Fecha_Creacion], 
            T.UsrModificacion AS [Consulta_SQL_View.Usr_Modificacion], 
            T.FechaModificacion AS [Consulta_SQL_View.Fecha_Modificacion], 
            T.RowVersion AS [Consulta_SQL_View.Row_Version], 
            T.Dato1 AS [Consulta_SQL_View.Dato1], 
            T.Dato2 AS [Consulta_SQL_View.Dato2], 
            T.Dato3 AS [Consulta_SQL_View.Dato3], 
            T.Dato4 AS [Consulta_SQL_View.Dato4], 
            T.Dato5 AS [Consulta_SQL_View.Dato5], 
            T.Dato6 AS [Consulta_SQL_View.Dato6], 
            True AS _from0
        FROM MileLioEntities.ConsultaSQLViewSet AS T
    ) AS T1");
        }

        /// <summary>
        /// Returns the view for Extent MileLioModelStoreContainer.Categoria_Cliente_Retail_Sucursal
        /// </summary>
        private KeyValuePair<string, string> GetView189()
        {
            // The builder starts with a capacity of 3012 characters. That value only sets the
            // first buffer size. If the appended text is longer, StringBuilder grows its buffer,
            // so editing the query below never fails for length; at worst it costs a reallocation.
            System.Text.StringBuilder queryBuilder = new System.Text.StringBuilder(3012);
            // One Append holds the whole query, so the builder ends up with exactly this verbatim
            // string. The outer constructor takes twenty arguments in store-type order, and
            // Borrado comes last, after the Dato columns. Most properties map one to one with only
            // an underscore rename, for instance T.LimiteCompraMonto becomes
            // [Categoria_Cliente_Retail_Sucursal.Limite_Compra_Monto]. The columns
            // ID_Categoria_Cliente_Retail, ID_Sucursal and ID_Lista_Precio are carried as plain
            // values of the same row; no join happens here.
            queryBuilder.Append(@"
    SELECT VALUE -- Constructing Categoria_Cliente_Retail_Sucursal
        [MileLioModel.Store.Categoria_Cliente_Retail_Sucursal](T1.[Categoria_Cliente_Retail_Sucursal.ID_Categoria_Cliente_Retail_Sucursal], T1.[Categoria_Cliente_Retail_Sucursal.ID_Categoria_Cliente_Retail], T1.[Categoria_Cliente_Retail_Sucursal.ID_Sucursal], T1.[Categoria_Cliente_Retail_Sucursal.Credito_Maximo], T1.[Categoria_Cliente_Retail_Sucursal.Descuento], T1.[Categoria_Cliente_Retail_Sucursal.Limite_Compra_Monto], T1.[Categoria_Cliente_Retail_Sucursal.Limite_Compra_Unidades], T1.[Categoria_Cliente_Retail_Sucursal.ID_Lista_Precio], T1.[Categoria_Cliente_Retail_Sucursal.Usr_Creacion], T1.[Categoria_Cliente_Retail_Sucursal.Fecha_Creacion], T1.[Categoria_Cliente_Retail_Sucursal.Usr_Modificacion], T1.[Categoria_Cliente_Retail_Sucursal.Fecha_Modificacion], T1.[Categoria_Cliente_Retail_Sucursal.Row_Version], T1.[Categoria_Cliente_Retail_Sucursal.Dato1], T1.[Categoria_Cliente_Retail_Sucursal.Dato2], T1.[Categoria_Cliente_Retail_Sucursal.Dato3], T1.[Categoria_Cliente_Retail_Sucursal.Dato4], T1.[Categoria_Cliente_Retail_Sucursal.Dato5], T1.[Categoria_Cliente_Retail_Sucursal.Dato6], T1.[Categoria_Cliente_Retail_Sucursal.Borrado])
    FROM (
        SELECT 
            T.IDCategoriaClienteRetailSucursal AS [Categoria_Cliente_Retail_Sucursal.ID_Categoria_Cliente_Retail_Sucursal], 
            T.IDCategoriaClienteRetail AS [Categoria_Cliente_Retail_Sucursal.ID_Categoria_Cliente_Retail], 
            T.IDSucursal AS [Categoria_Cliente_Retail_Sucursal.ID_Sucursal], 
            T.CreditoMaximo AS [Categoria_Cliente_Retail_Sucursal.Credito_Maximo], 
            T.Descuento AS [Categoria_Cliente_Retail_Sucursal.Descuento], 
            T.LimiteCompraMonto AS [Categoria_Cliente_Retail_Sucursal.Limite_Compra_Monto], 
            T.LimiteCompraUnidades AS [Categoria_Cliente_Retail_Sucursal.Limite_Compra_Unidades], 
            T.IDListaPrecio AS [Categoria_Cliente_Retail_Sucursal.ID_Lista_Precio], 
            T.UsrCreacion AS [Categoria_Cliente_Retail_Sucursal.Usr_Creacion], 
            T.FechaCreacion AS [Categoria_Cliente_Retail_Sucursal.Fecha_Creacion], 
            T.UsrModificacion AS [Categoria_Cliente_Retail_Sucursal.Usr_Modificacion], 
            T.FechaModificacion AS [Categoria_Cliente_Retail_Sucursal.Fecha_Modificacion], 
            T.RowVersion AS [Categoria_Cliente_Retail_Sucursal.Row_Version], 
            T.Dato1 AS [Categoria_Cliente_Retail_Sucursal.Dato1], 
            T.Dato2 AS [Categoria_Cliente_Retail_Sucursal.Dato2], 
            T.Dato3 AS [Categoria_Cliente_Retail_Sucursal.Dato3], 
            T.Dato4 AS [Categoria_Cliente_Retail_Sucursal.Dato4], 
            T.Dato5 AS [Categoria_Cliente_Retail_Sucursal.Dato5], 
            T.Dato6 AS [Categoria_Cliente_Retail_Sucursal.Dato6], 
            T.Borrado AS [Categoria_Cliente_Retail_Sucursal.Borrado], 
            True AS _from0
        FROM MileLioEntities.CategoriaClienteRetailSucursalSet AS T
    ) AS T1");
            // The key uses the container name MileLioModelStoreContainer, while the type built in
            // the query uses the namespace MileLioModel.Store. Both end in the same table name,
            // Categoria_Cliente_Retail_Sucursal, and must be kept in step when either is renamed.
            // ToString turns the builder's single appended text into the returned value.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Categoria_Cliente_Retail_Sucursal", queryBuilder.ToString());
        }

        /// <summary>
        /// Returns the view for Extent MileLioModelStoreContainer.Promocion
        /// </summary>
        private KeyValuePair<string, string> GetView190()
        {
            // This view mixes two alias styles. Some are bracketed dotted names such as
            // [Promocion.ID_Promocion], others plain names such as Promocion_Nombre,
            // Promocion_Tipo and Promocion_Dato1. Both are ordinary aliases, but the outer
            // constructor must spell each one exactly as the inner SELECT does, so a rename on one
            // side alone breaks the query. Some renames: T.IDEmpresa becomes the upper-case
            // [Promocion.ID_EMPRESA], and T.tTipo becomes Promocion_Tipo. T.tTipoPromocionComision
            // is the last argument, after Promocion_Color.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Promocion", @"
    SELECT VALUE -- Constructing Promocion
        [MileLioModel.Store.Promocion](T1.[Promocion.ID_Promocion], T1.[Promocion.ID_EMPRESA], T1.Promocion_Nombre, T1.Promocion_Descripcion, T1.Promocion_Habilitada, T1.[Promocion.Mensaje_Pantalla], T1.[Promocion.Texto_Accion], T1.[Promocion.Texto_CADA], T1.[Promocion.Texto_Condicion], T1.Promocion_Tipo, T1.[Promocion.Usr_Creacion], T1.[Promocion.Fecha_Creacion], T1.[Promocion.Usr_Modificacion], T1.[Promocion.Fecha_Modificacion], T1.[Promocion.Row_Version], T1.Promocion_Dato1, T1.Promocion_Dato2, T1.Promocion_Dato3, T1.Promocion_Dato4, T1.Promocion_Dato5, T1.Promocion_Dato6, T1.Promocion_Color, T1.[Promocion.Tipo_Promocion_Comision])
    FROM (
        SELECT 
            T.IDPromocion AS [Promocion.ID_Promocion], 
            T.IDEmpresa AS [Promocion.ID_EMPRESA], 
            T.Nombre AS Promocion_Nombre, 
            T.Descripcion AS Promocion_Descripcion, 
            T.Habilitada AS Promocion_Habilitada, 
            T.MensajePantalla AS [Promocion.Mensaje_Pantalla], 
            T.TextoAccion AS [Promocion.Texto_Accion], 
            T.TextoCADA AS [Promocion.Texto_CADA], 
            T.TextoCondicion AS [Promocion.Texto_Condicion], 
            T.tTipo AS Promocion_Tipo, 
            T.UsrCreacion AS [Promocion.Usr_Creacion], 
            T.FechaCreacion AS [Promocion.Fecha_Creacion], 
            T.UsrModificacion AS [Promocion.Usr_Modificacion], 
            T.FechaModificacion AS [Promocion.Fecha_Modificacion], 
            T.RowVersion AS [Promocion.Row_Version], 
            T.Dato1 AS Promocion_Dato1, 
            T.Dato2 AS Promocion_Dato2, 
            T.Dato3 AS Promocion_Dato3, 
            T.Dato4 AS Promocion_Dato4, 
            T.Dato5 AS Promocion_Dato5, 
            T.Dato6 AS Promocion_Dato6, 
            T.Color AS Promocion_Color, 
            T.tTipoPromocionComision AS [Promocion.Tipo_Promocion_Comision], 
            True AS _from0
        FROM MileLioEntities.PromocionSet AS T
    ) AS T1");
        }

        /// <summary>
        /// Returns the view for Extent MileLioModelStoreContainer.Promocion_Aplicada
        /// </summary>
        private KeyValuePair<string, string> GetView191()
        {
            // Initial capacity is 2351. As with the other builders it is only a starting buffer
            // size, and a longer query just makes the builder grow.
            System.Text.StringBuilder queryBuilder = new System.Text.StringBuilder(2351);
            // Each applied promotion row carries its own ID columns for the promotion, the
            // promotion group, the invoice, the invoice line and the employee type, all copied
            // straight from PromocionAplicadaSet properties. The view performs no join, so these
            // links live only in the column values. DescuentoAplicado, FactorPuntosGenerados and
            // PtajePagaTercero pass through unchanged, for example T.PtajePagaTercero becomes
            // [Promocion_Aplicada.Ptaje_Paga_Tercero]. Row_Version comes before the six Dato
            // columns in the argument list.
            queryBuilder.Append(@"
    SELECT VALUE -- Constructing Promocion_Aplicada
        [MileLioModel.Store.Promocion_Aplicada](T1.[Promocion_Aplicada.ID_Promocion_Aplicada], T1.[Promocion_Aplicada.Descuento_Aplicado], T1.[Promocion_Aplicada.Factor_Puntos_Generados], T1.[Promocion_Aplicada.ID_Promociones_Grupo], T1.[Promocion_Aplicada.ID_Promocion], T1.[Promocion_Aplicada.ID_Factura], T1.[Promocion_Aplicada.ID_Factura_Linea], T1.[Promocion_Aplicada.Ptaje_Paga_Tercero], T1.[Promocion_Aplicada.ID_Tipo_Empleado], T1.[Promocion_Aplicada.Usr_Creacion], T1.[Promocion_Aplicada.Fecha_Creacion], T1.[Promocion_Aplicada.Usr_Modificacion], T1.[Promocion_Aplicada.Fecha_Modificacion], T1.[Promocion_Aplicada.Row_Version], T1.[Promocion_Aplicada.Dato1], T1.[Promocion_Aplicada.Dato2], T1.[Promocion_Aplicada.Dato3], T1.[Promocion_Aplicada.Dato4], T1.[Promocion_Aplicada.Dato5], T1.[Promocion_Aplicada.Dato6])
    FROM (
        SELECT 
            T.IDPromocionAplicada AS [Promocion_Aplicada.ID_Promocion_Aplicada], 
            T.DescuentoAplicado AS [Promocion_Aplicada.Descuento_Aplicado], 
            T.FactorPuntosGenerados AS [Promocion_Aplicada.Factor_Puntos_Generados], 
            T.IDPromocionesGrupo AS [Promocion_Aplicada.ID_Promociones_Grupo], 
            T.IDPromocion AS [Promocion_Aplicada.ID_Promocion], 
            T.IDFactura AS [Promocion_Aplicada.ID_Factura], 
            T.IDFacturaLinea AS [Promocion_Aplicada.ID_Factura_Linea], 
            T.PtajePagaTercero AS [Promocion_Aplicada.Ptaje_Paga_Tercero], 
            T.IDTipoEmpleado AS [Promocion_Aplicada.ID_Tipo_Empleado], 
            T.UsrCreacion AS [Promocion_Aplicada.Usr_Creacion], 
            T.FechaCreacion AS [Promocion_Aplicada.Fecha_Creacion], 
            T.UsrModificacion AS [Promocion_Aplicada.Usr_Modificacion], 
            T.FechaModificacion AS [Promocion_Aplicada.Fecha_Modificacion], 
            T.RowVersion AS [Promocion_Aplicada.Row_Version], 
            T.Dato1 AS [Promocion_Aplicada.Dato1], 
            T.Dato2 AS [Promocion_Aplicada.Dato2], 
            T.Dato3 AS [Promocion_Aplicada.Dato3], 
            T.Dato4 AS [Promocion_Aplicada.Dato4], 
            T.Dato5 AS [Promocion_Aplicada.Dato5], 
            T.Dato6 AS [Promocion_Aplicada.Dato6], 
            True AS _from0
        FROM MileLioEntities.PromocionAplicadaSet AS T
    ) AS T1");
            // The key and the constructed type name both end in Promocion_Aplicada. Keeping them
            // in step is what makes the pair describe one table.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Promocion_Aplicada", queryBuilder.ToString());
        }

        /// <summary>
        /// Returns the view for Extent MileLioModelStoreContainer.Promocion_En_Grupo
        /// </summary>
        private KeyValuePair<string, string> GetView192()
        {
            // The builder's initial capacity is 2394, a size hint only.
            System.Text.StringBuilder queryBuilder = new System.Text.StringBuilder(2394);
            // Two property names are shortened in the store. T.DeshabilitarPlanPagosCuotasMayor
            // becomes [Promocion_En_Grupo.Deshabilitar_PP_Cuotas_Mayor], and
            // T.DeshabilitarPlanPagosConDtoFactura becomes
            // [Promocion_En_Grupo.Deshabilitar_PP_Con_Dto_Factura]. Orden, ID_Promocion and
            // ID_Promociones_Grupo are copied as plain values; this view does not check how Orden
            // values relate within a group. Ptaje_Comision, Ptaje_Paga_Tercero and
            // ID_Tipo_Empleado come last, after the Dato columns, following the store type's
            // argument order.
            queryBuilder.Append(@"
    SELECT VALUE -- Constructing Promocion_En_Grupo
        [MileLioModel.Store.Promocion_En_Grupo](T1.[Promocion_En_Grupo.ID_Promocion_En_Grupo], T1.[Promocion_En_Grupo.Orden], T1.[Promocion_En_Grupo.Deshabilitar_PP_Cuotas_Mayor], T1.[Promocion_En_Grupo.Deshabilitar_PP_Con_Dto_Factura], T1.[Promocion_En_Grupo.ID_Promocion], T1.[Promocion_En_Grupo.ID_Promociones_Grupo], T1.[Promocion_En_Grupo.Usr_Creacion], T1.[Promocion_En_Grupo.Fecha_Creacion], T1.[Promocion_En_Grupo.Usr_Modificacion], T1.[Promocion_En_Grupo.Fecha_Modificacion], T1.[Promocion_En_Grupo.Row_Version], T1.[Promocion_En_Grupo.Dato1], T1.[Promocion_En_Grupo.Dato2], T1.[Promocion_En_Grupo.Dato3], T1.[Promocion_En_Grupo.Dato4], T1.[Promocion_En_Grupo.Dato5], T1.[Promocion_En_Grupo.Dato6], T1.[Promocion_En_Grupo.Ptaje_Comision], T1.[Promocion_En_Grupo.Ptaje_Paga_Tercero], T1.[Promocion_En_Grupo.ID_Tipo_Empleado])
    FROM (
        SELECT 
            T.IDPromocionEnGrupo AS [Promocion_En_Grupo.ID_Promocion_En_Grupo], 
            T.Orden AS [Promocion_En_Grupo.Orden], 
            T.DeshabilitarPlanPagosCuotasMayor AS [Promocion_En_Grupo.Deshabilitar_PP_Cuotas_Mayor], 
            T.DeshabilitarPlanPagosConDtoFactura AS [Promocion_En_Grupo.Deshabilitar_PP_Con_Dto_Factura], 
            T.IDPromocion AS [Promocion_En_Grupo.ID_Promocion], 
            T.IDPromocionesGrupo AS [Promocion_En_Grupo.ID_Promociones_Grupo], 
            T.UsrCreacion AS [Promocion_En_Grupo.Usr_Creacion], 
            T.FechaCreacion AS [Promocion_En_Grupo.Fecha_Creacion], 
            T.UsrModificacion AS [Promocion_En_Grupo.Usr_Modificacion], 
            T.FechaModificacion AS [Promocion_En_Grupo.Fecha_Modificacion], 
            T.RowVersion AS [Promocion_En_Grupo.Row_Version], 
            T.Dato1 AS [Promocion_En_Grupo.Dato1], 
            T.Dato2 AS [Promocion_En_Grupo.Dato2], 
            T.Dato3 AS [Promocion_En_Grupo.Dato3], 
            T.Dato4 AS [Promocion_En_Grupo.Dato4], 
            T.Dato5 AS [Promocion_En_Grupo.Dato5], 
            T.Dato6 AS [Promocion_En_Grupo.Dato6], 
            T.PtajeComision AS [Promocion_En_Grupo.Ptaje_Comision], 
            T.PtajePagaTercero AS [Promocion_En_Grupo.Ptaje_Paga_Tercero], 
            T.IDTipoEmpleado AS [Promocion_En_Grupo.ID_Tipo_Empleado], 
            True AS _from0
        FROM MileLioEntities.PromocionEnGrupoSet AS T
    ) AS T1");
            // Pairs the Promocion_En_Grupo extent key with the query text built above.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Promocion_En_Grupo", queryBuilder.ToString());
        }

        /// <summary>
        /// Returns the view for Extent MileLioModelStoreContainer.Promociones_Grupo
        /// </summary>
        private KeyValuePair<string, string> GetView193()
        {
            // Builds each promotion group row from PromocionesGrupoSet. VigenciaDesde and
            // VigenciaHasta are copied into Vigencia_Desde and Vigencia_Hasta as they are. The
            // view does not compare them, so a range whose end is before its start passes through
            // unchanged. IDEmpresa maps to the upper-case [Promociones_Grupo.ID_EMPRESA], as in
            // the single-promotion view, and tTipoPromocionComision becomes the final
            // Tipo_Promocion_Comision argument.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Promociones_Grupo", @"
    SELECT VALUE -- Constructing Promociones_Grupo
        [MileLioModel.Store.Promociones_Grupo](T1.[Promociones_Grupo.ID_Promociones_Grupo], T1.[Promociones_Grupo.Nombre], T1.[Promociones_Grupo.Descripcion], T1.[Promociones_Grupo.ID_EMPRESA], T1.[Promociones_Grupo.Vigencia_Desde], T1.[Promociones_Grupo.Vigencia_Hasta], T1.[Promociones_Grupo.Usr_Creacion], T1.[Promociones_Grupo.Fecha_Creacion], T1.[Promociones_Grupo.Usr_Modificacion], T1.[Promociones_Grupo.Fecha_Modificacion], T1.[Promociones_Grupo.Row_Version], T1.[Promociones_Grupo.Dato1], T1.[Promociones_Grupo.Dato2], T1.[Promociones_Grupo.Dato3], T1.[Promociones_Grupo.Dato4], T1.[Promociones_Grupo.Dato5], T1.[Promociones_Grupo.Dato6], T1.[Promociones_Grupo.Tipo_Promocion_Comision])
    FROM (
        SELECT 
            T.IDPromocionesGrupo AS [Promociones_Grupo.ID_Promociones_Grupo], 
            T.Nombre AS [Promociones_Grupo.Nombre], 
            T.Descripcion AS [Promociones_Grupo.Descripcion], 
            T.IDEmpresa AS [Promociones_Grupo.ID_EMPRESA], 
            T.VigenciaDesde AS [Promociones_Grupo.Vigencia_Desde], 
            T.VigenciaHasta AS [Promociones_Grupo.Vigencia_Hasta], 
            T.UsrCreacion AS [Promociones_Grupo.Usr_Creacion], 
            T.FechaCreacion AS [Promociones_Grupo.Fecha_Creacion], 
            T.UsrModificacion AS [Promociones_Grupo.Usr_Modificacion], 
            T.FechaModificacion AS [Promociones_Grupo.Fecha_Modificacion], 
            T.RowVersion AS [Promociones_Grupo.Row_Version], 
            T.Dato1 AS [Promociones_Grupo.Dato1], 
            T.Dato2 AS [Promociones_Grupo.Dato2], 
            T.Dato3 AS [Promociones_Grupo.Dato3], 
            T.Dato4 AS [Promociones_Grupo.Dato4], 
            T.Dato5 AS [Promociones_Grupo.Dato5], 
            T.Dato6 AS [Promociones_Grupo.Dato6], 
            T.tTipoPromocionComision AS [Promociones_Grupo.Tipo_Promocion_Comision], 
            True AS _from0
        FROM MileLioEntities.PromocionesGrupoSet AS T
    ) AS T1");
        }

        /// <summary>
        /// Returns the view for Extent MileLioModelStoreContainer.Factura_Termino_Pago
        /// </summary>
        private KeyValuePair<string, string> GetView194()
        {
            // The builder starts at 2102 characters; going past that only makes the buffer grow.
            System.Text.StringBuilder queryBuilder = new System.Text.StringBuilder(2102);
            // Each invoice payment term row holds an amount, a currency ID and ValorCotizacion,
            // all copied without conversion. The view does not multiply Monto by ValorCotizacion
            // or look up the currency. For example, T.ValorCotizacion becomes
            // [Factura_Termino_Pago.Valor_Cotizacion], and T.IDTerminoPago becomes
            // [Factura_Termino_Pago.ID_Termino_Pago], the same key column name the payment term
            // view uses.
            queryBuilder.Append(@"
    SELECT VALUE -- Constructing Factura_Termino_Pago
        [MileLioModel.Store.Factura_Termino_Pago](T1.[Factura_Termino_Pago.ID_Factura_Termino_Pago], T1.[Factura_Termino_Pago.ID_Factura], T1.[Factura_Termino_Pago.ID_Termino_Pago], T1.[Factura_Termino_Pago.Monto], T1.[Factura_Termino_Pago.ID_Moneda], T1.[Factura_Termino_Pago.Descripcion], T1.[Factura_Termino_Pago.Valor_Cotizacion], T1.[Factura_Termino_Pago.Usr_Creacion], T1.[Factura_Termino_Pago.Fecha_Creacion], T1.[Factura_Termino_Pago.Usr_Modificacion], T1.[Factura_Termino_Pago.Fecha_Modificacion], T1.[Factura_Termino_Pago.Row_Version], T1.[Factura_Termino_Pago.Dato1], T1.[Factura_Termino_Pago.Dato2], T1.[Factura_Termino_Pago.Dato3], T1.[Factura_Termino_Pago.Dato4], T1.[Factura_Termino_Pago.Dato5], T1.[Factura_Termino_Pago.Dato6])
    FROM (
        SELECT 
            T.IDFacturaTerminoPago AS [Factura_Termino_Pago.ID_Factura_Termino_Pago], 
            T.IDFactura AS [Factura_Termino_Pago.ID_Factura], 
            T.IDTerminoPago AS [Factura_Termino_Pago.ID_Termino_Pago], 
            T.Monto AS [Factura_Termino_Pago.Monto], 
            T.IDMoneda AS [Factura_Termino_Pago.ID_Moneda], 
            T.Descripcion AS [Factura_Termino_Pago.Descripcion], 
            T.ValorCotizacion AS [Factura_Termino_Pago.Valor_Cotizacion], 
            T.UsrCreacion AS [Factura_Termino_Pago.Usr_Creacion], 
            T.FechaCreacion AS [Factura_Termino_Pago.Fecha_Creacion], 
            T.UsrModificacion AS [Factura_Termino_Pago.Usr_Modificacion], 
            T.FechaModificacion AS [Factura_Termino_Pago.Fecha_Modificacion], 
            T.RowVersion AS [Factura_Termino_Pago.Row_Version], 
            T.Dato1 AS [Factura_Termino_Pago.Dato1], 
            T.Dato2 AS [Factura_Termino_Pago.Dato2], 
            T.Dato3 AS [Factura_Termino_Pago.Dato3], 
            T.Dato4 AS [Factura_Termino_Pago.Dato4], 
            T.Dato5 AS [Factura_Termino_Pago.Dato5], 
            T.Dato6 AS [Factura_Termino_Pago.Dato6], 
            True AS _from0
        FROM MileLioEntities.FacturaTerminoPagoSet AS T
    ) AS T1");
            // Hands back the Factura_Termino_Pago extent key together with the finished query
            // string.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Factura_Termino_Pago", queryBuilder.ToString());
        }

        /// <summary>
        /// Returns the view for Extent MileLioModelStoreContainer.Termino_Pago
        /// </summary>
        private KeyValuePair<string, string> GetView195()
        {
            // Payment term definitions are the last view. The only shortened name is
            // T.CantidadVencimientos, stored as [Termino_Pago.Cant_Vencimientos], while
            // DiasVencimientoFactura maps to Dias_Vencimiento_Factura. ID_Termino_Pago here has
            // the same name as the column in the invoice payment term view, but this query does
            // not check that link. Like the other short views, it returns the verbatim string
            // directly without a builder.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Termino_Pago", @"
    SELECT VALUE -- Constructing Termino_Pago
        [MileLioModel.Store.Termino_Pago](T1.[Termino_Pago.ID_Termino_Pago], T1.[Termino_Pago.Codigo], T1.[Termino_Pago.Nombre], T1.[Termino_Pago.Cant_Vencimientos], T1.[Termino_Pago.Dias_Vencimiento_Factura], T1.[Termino_Pago.Usr_Creacion], T1.[Termino_Pago.Fecha_Creacion], T1.[Termino_Pago.Usr_Modificacion], T1.[Termino_Pago.Fecha_Modificacion], T1.[Termino_Pago.Row_Version], T1.[Termino_Pago.Dato1], T1.[Termino_Pago.Dato2], T1.[Termino_Pago.Dato3], T1.[Termino_Pago.Dato4], T1.[Termino_Pago.Dato5], T1.[Termino_Pago.Dato6])
    FROM (
        SELECT 
            T.IDTerminoPago AS [Termino_Pago.ID_Termino_Pago], 
            T.Codigo AS [Termino_Pago.Codigo], 
            T.Nombre AS [Termino_Pago.Nombre], 
            T.CantidadVencimientos AS [Termino_Pago.Cant_Vencimientos], 
            T.DiasVencimientoFactura AS [Termino_Pago.Dias_Vencimiento_Factura], 
            T.UsrCreacion AS [Termino_Pago.Usr_Creacion], 
            T.FechaCreacion AS [Termino_Pago.Fecha_Creacion], 
            T.UsrModificacion AS [Termino_Pago.Usr_Modificacion], 
            T.FechaModificacion AS [Termino_Pago.Fecha_Modificacion], 
            T.RowVersion AS [Termino_Pago.Row_Version], 
            T.Dato1 AS [Termino_Pago.Dato1], 
            T.Dato2 AS [Termino_Pago.Dato2], 
            T.Dato3 AS [Termino_Pago.Dato3], 
            T.Dato4 AS [Termino_Pago.Dato4], 
            T.Dato5 AS [Termino_Pago.Dato5], 
            T.Dato6 AS [Termino_Pago.Dato6], 
            True AS _from0
        FROM MileLioEntities.TerminoPagoSet AS T
    ) AS T1");
        }
    }
    #endregion
}
