/*
 * Supplies Entity SQL query views that map rows of tables in MileLioModelStoreContainer to entity
 * types in MileLioModel, one private method per entity set of MileLioEntities. Each method returns
 * a pair whose key is the entity set's qualified name and whose value is the query text. Every
 * query reads a single table in an inner SELECT, renames each column to an Entity_Property alias,
 * and passes those aliases in order to the entity type's constructor in the outer SELECT VALUE.
 * The methods share no state and can be called in any order. Short views are written as one joined
 * literal; longer ones are assembled piece by piece in a StringBuilder.
 */
namespace Edm_EntityMappingGeneratedViews
{
    using System.Collections.Generic;
    using System.Data.Common;
    using System.Data.Mapping;
    using System.Text;

    /// <summary>
    /// Defines mapping views for persisting and querying entity and relationship instances.
    /// </summary>
    public sealed partial class ViewsForBaseEntitySets9ABFE239A3B8FD0BDE56CADA17C5C9406153E6EF8326B34295E70BECBC320CAD : EntityViewContainer
    {
        /// <summary>
        /// Gets the 'MileLioEntities.ProductoRelacionadoSet' entity set.
        /// </summary>
        /// <returns> Mapping that involves the 'MileLioEntities.ProductoRelacionadoSet' entity set.</returns>
        private KeyValuePair<string, string> GetView339()
        {
            // The key must match the qualified entity set name that the view belongs to. The
            // arguments in the type constructor bind to the properties of ProductoRelacionado by
            // position, not by alias name, so adding or reordering a column means changing both
            // the inner alias list and the constructor list in the same order. The two product
            // columns are renamed here: ID_Producto_1 becomes IDProductoOrigen and ID_Producto_2
            // becomes IDProductoDestino, so a swap in either list would silently reverse the
            // direction of the relation.
            return new KeyValuePair<string, string>("MileLioEntities.ProductoRelacionadoSet",
    "\r\n" +
    "    SELECT VALUE -- Constructing ProductoRelacionadoSet\r\n" +
    "        [MileLioModel.ProductoRelacionado](T1.ProductoRelacionado_IDProductoOrigen, T1.ProductoRelacionado_IDProductoDestino, T1.ProductoRelacionado_Descripcion, T1.ProductoRelacionado_UsrCreacion, T1.ProductoRelacionado_FechaCreacion, T1.ProductoRelacionado_UsrModificacion, T1.ProductoRelacionado_FechaModificacion, T1.ProductoRelacionado_RowVersion)\r\n" +
    "    FROM (\r\n" +
    "        SELECT \r\n" +
    "            T.ID_Producto_1 AS ProductoRelacionado_IDProductoOrigen, \r\n" +
    "            T.ID_Producto_2 AS ProductoRelacionado_IDProductoDestino, \r\n" +
    "            T.Descripcion AS ProductoRelacionado_Descripcion, \r\n" +
    "            T.Usr_Creacion AS ProductoRelacionado_UsrCreacion, \r\n" +
    "            T.Fecha_Creacion AS ProductoRelacionado_FechaCreacion, \r\n" +
    "            T.Usr_Modificacion AS ProductoRelacionado_UsrModificacion, \r\n" +
    "            T.Fecha_Modificacion AS ProductoRelacionado_FechaModificacion, \r\n" +
    "            T.Row_Version AS ProductoRelacionado_RowVersion, \r\n" +
    "            True AS _from0\r\n" +
    "        FROM MileLioModelStoreContainer.Producto_Relacionado AS T\r\n" +
    "    ) AS T1");
        }

        /// <summary>
        /// Gets the 'MileLioEntities.ProductoRestriccionSet' entity set.
        /// </summary>
        /// <returns> Mapping that involves the 'MileLioEntities.ProductoRestriccionSet' entity set.</returns>
        private KeyValuePair<string, string> GetView340()
        {
            // Follows the same pattern as the other views: the inner SELECT renames the
            // Producto_Restriccion columns and the outer constructor receives them in the same
            // order. For example, ID_Sucursal is aliased ProductoRestriccion_IDSucursal and is the
            // third constructor argument. The '+' between the literals joins them into one
            // constant string, so each call returns the same text.
            return new KeyValuePair<string, string>("MileLioEntities.ProductoRestriccionSet",
    "\r\n" +
    "    SELECT VALUE -- Constructing ProductoRestriccionSet\r\n" +
    "        [MileLioModel.ProductoRestriccion](T1.ProductoRestriccion_IDProdRestriccion, T1.ProductoRestriccion_IDProducto, T1.ProductoRestriccion_IDSucursal, T1.ProductoRestriccion_IDCliente, T1.ProductoRestriccion_UsrCreacion, T1.ProductoRestriccion_FechaCreacion, T1.ProductoRestriccion_UsrModificacion, T1.ProductoRestriccion_FechaModificacion, T1.ProductoRestriccion_RowVersion)\r\n" +
    "    FROM (\r\n" +
    "        SELECT \r\n" +
    "            T.ID_Prod_Restriccion AS ProductoRestriccion_IDProdRestriccion, \r\n" +
    "            T.ID_Producto AS ProductoRestriccion_IDProducto, \r\n" +
    "            T.ID_Sucursal AS ProductoRestriccion_IDSucursal, \r\n" +
    "            T.ID_Cliente AS ProductoRestriccion_IDCliente, \r\n" +
    "            T.Usr_Creacion AS ProductoRestriccion_UsrCreacion, \r\n" +
    "            T.Fecha_Creacion AS ProductoRestriccion_FechaCreacion, \r\n" +
    "            T.Usr_Modificacion AS ProductoRestriccion_UsrModificacion, \r\n" +
    "            T.Fecha_Modificacion AS ProductoRestriccion_FechaModificacion, \r\n" +
    "            T.Row_Version AS ProductoRestriccion_RowVersion, \r\n" +
    "            True AS _from0\r\n" +
    "        FROM MileLioModelStoreContainer.Producto_Restriccion AS T\r\n" +
    "    ) AS T1");
        }

        /// <summary>
        /// Gets the 'MileLioEntities.PromocionFinancieraSet' entity set.
        /// </summary>
        /// <returns> Mapping that involves the 'MileLioEntities.PromocionFinancieraSet' entity set.</returns>
        private KeyValuePair<string, string> GetView341()
        {
            // The builder starts with room for 3807 characters. It grows automatically if the text
            // is longer, so this number affects only allocation, never the resulting view text.
            var sb = new StringBuilder(3807);
            // This first piece is a regular literal, so \r\n is a real line break. It ends partway
            // through the bracketed type name, which the next append continues.
            sb.Append("\r\n" +
    "    SELECT VALUE -- Constructing PromocionFinancieraSet\r\n" +
    "        [MileLioModel.");
            // The verbatim pieces are cut at a fixed width regardless of word boundaries, so an
            // identifier can span two appends. Here 'PromocionF' and 'inanciera_IDPlanPagos' on
            // the next line together form PromocionFinanciera_IDPlanPagos. When editing, change
            // the joined text rather than a single piece, or a name may be split wrongly.
            sb.Append(@"PromocionFinanciera](T1.PromocionFinanciera_IDPromocionFinanciera, T1.PromocionF");
            sb.Append(@"inanciera_IDPlanPagos, T1.PromocionFinanciera_IDBanco, T1.PromocionFinanciera_Di");
            sb.Append(@"asParaCobro, T1.PromocionFinanciera_PorcentajeInteresAbsorcionBanco, T1.Promocio");
            sb.Append(@"nFinanciera_PorcentajeInteresAbsorcionEmpresa, T1.PromocionFinanciera_VigenciaDe");
            // 'VigenciaDe' from the previous piece and 'sde' here join into
            // PromocionFinanciera_VigenciaDesde, which is the alias that Vigencia_Desde receives
            // in the inner SELECT.
            sb.Append(@"sde, T1.PromocionFinanciera_VigenciaHasta, T1.PromocionFinanciera_DescuentoEnFac");
            // The property name PorcentajeAbosrcionPromo is spelled the same way in the alias
            // below, and the two spellings must match exactly for the outer query to resolve T1's
            // column.
            sb.Append(@"tura, T1.PromocionFinanciera_PorcentajeAbosrcionPromo, T1.PromocionFinanciera_Us");
            sb.Append(@"rCreacion, T1.PromocionFinanciera_FechaCreacion, T1.PromocionFinanciera_UsrModif");
            sb.Append(@"icacion, T1.PromocionFinanciera_FechaModificacion, T1.PromocionFinanciera_Dato1,");
            sb.Append(@" T1.PromocionFinanciera_Dato2, T1.PromocionFinanciera_Dato3, T1.PromocionFinanci");
            sb.Append(@"era_Dato4, T1.PromocionFinanciera_Dato5, T1.PromocionFinanciera_Dato6, T1.Promoc");
            // The constructor list does not follow table column order. For example, Borrado and
            // DescuentoEstadoCuenta come after RowVersion, and the inner alias list uses that same
            // order, so the two lists stay aligned position by position.
            sb.Append(@"ionFinanciera_RowVersion, T1.PromocionFinanciera_Borrado, T1.PromocionFinanciera");
            sb.Append(@"_DescuentoEstadoCuenta, T1.PromocionFinanciera_DisponibleDomingo, T1.PromocionFi");
            sb.Append(@"nanciera_DisponibleLunes, T1.PromocionFinanciera_DisponibleMartes, T1.PromocionF");
            sb.Append(@"inanciera_DisponibleMiercoles, T1.PromocionFinanciera_DisponibleJueves, T1.Promo");
            sb.Append(@"cionFinanciera_DisponibleViernes, T1.PromocionFinanciera_DisponibleSabado, T1.Pr");
            sb.Append(@"omocionFinanciera_Nombre, T1.PromocionFinanciera_ImporteDesde, T1.PromocionFinan");
            // The last piece is again a regular literal. It closes the constructor argument list
            // and holds the whole inner SELECT. There, each Promocion_Financiera column is aliased
            // with the PromocionFinanciera_ prefix, such as Ptaje_Interes_Abs_Banco becoming
            // PorcentajeInteresAbsorcionBanco.
            sb.Append("ciera_ImporteHasta)\r\n" +
    "    FROM (\r\n" +
    "        SELECT \r\n" +
    "            T.ID_Promocion_Financiera AS PromocionFinanciera_IDPromocionFinanciera, \r\n" +
    "            T.ID_Plan_Pagos AS PromocionFinanciera_IDPlanPagos, \r\n" +
    "            T.ID_Banco AS PromocionFinanciera_IDBanco, \r\n" +
    "            T.Dias_Para_Cobro AS PromocionFinanciera_DiasParaCobro, \r\n" +
    "            T.Ptaje_Interes_Abs_Banco AS PromocionFinanciera_PorcentajeInteresAbsorcionBanco, \r\n" +
    "            T.Ptaje_Interes_Abs_Empresa AS PromocionFinanciera_PorcentajeInteresAbsorcionEmpresa, \r\n" +
    "            T.Vigencia_Desde AS PromocionFinanciera_VigenciaDesde, \r\n" +
    "            T.Vigencia_Hasta AS PromocionFinanciera_VigenciaHasta, \r\n" +
    "            T.Dcto_En_Factura AS PromocionFinanciera_DescuentoEnFactura, \r\n" +
    "            T.Ptaje_Abosrcion_Promo AS PromocionFinanciera_PorcentajeAbosrcionPromo, \r\n" +
    "            T.Usr_Creacion AS PromocionFinanciera_UsrCreacion, \r\n" +
    "            T.Fecha_Creacion AS PromocionFinanciera_FechaCreacion, \r\n" +
    "            T.Usr_Modificacion AS PromocionFinanciera_UsrModificacion, \r\n" +
    "            T.Fecha_Modificacion AS PromocionFinanciera_FechaModificacion, \r\n" +
    "            T.Dato1 AS PromocionFinanciera_Dato1, \r\n" +
    "            T.Dato2 AS PromocionFinanciera_Dato2, \r\n" +
    "            T.Dato3 AS PromocionFinanciera_Dato3, \r\n" +
    "            T.Dato4 AS PromocionFinanciera_Dato4, \r\n" +
    "            T.Dato5 AS PromocionFinanciera_Dato5, \r\n" +
    "            T.Dato6 AS PromocionFinanciera_Dato6, \r\n" +
    "            T.Row_Version AS PromocionFinanciera_RowVersion, \r\n" +
    "            T.Borrado AS PromocionFinanciera_Borrado, \r\n" +
    "            T.Dcto_Estado_Cuenta AS PromocionFinanciera_DescuentoEstadoCuenta, \r\n" +
    "            T.Disponible_Domingo AS PromocionFinanciera_DisponibleDomingo, \r\n" +
    "            T.Disponible_Lunes AS PromocionFinanciera_DisponibleLunes, \r\n" +
    "            T.Disponible_Martes AS PromocionFinanciera_DisponibleMartes, \r\n" +
    "            T.Disponible_Miercoles AS PromocionFinanciera_DisponibleMiercoles, \r\n" +
    "            T.Disponible_Jueves AS PromocionFinanciera_DisponibleJueves, \r\n" +
    "            T.Disponible_Viernes AS PromocionFinanciera_DisponibleViernes, \r\n" +
    "            T.Disponible_Sabado AS PromocionFinanciera_DisponibleSabado, \r\n" +
    "            T.Nombre AS PromocionFinanciera_Nombre, \r\n" +
    "            T.Importe_Desde AS PromocionFinanciera_ImporteDesde, \r\n" +
    "            T.Importe_Hasta AS PromocionFinanciera_ImporteHasta, \r\n" +
    "            True AS _from0\r\n" +
    "        FROM MileLioModelStoreContainer.Promocion_Financiera AS T\r\n" +
    "    ) AS T1");
            // ToString produces the joined text from all appended pieces. It is paired with the
            // entity set name, which must match the name the other views and lookups use for
            // PromocionFinancieraSet.
            return new KeyValuePair<string, string>("MileLioEntities.PromocionFinancieraSet", sb.ToString());
        }

        /// <summary>
        /// Gets the 'MileLioEntities.PropiedadProductoSet' entity set.
        /// </summary>
        /// <returns> Mapping that involves the 'MileLioEntities.PropiedadProductoSet' entity set.</returns>
        private KeyValuePair<string, string> GetView342()
        {
            // Maps Propiedad_Producto to PropiedadProducto using fourteen constructor arguments.
            // Each argument comes from the matching alias in the inner SELECT, in the same
            // position, from ID_Propiedad_Producto first to Row_Version last.
            return new KeyValuePair<string, string>("MileLioEntities.PropiedadProductoSet",
    "\r\n" +
    "    SELECT VALUE -- Constructing PropiedadProductoSet\r\n" +
    "        [MileLioModel.PropiedadProducto](T1.PropiedadProducto_IDPropiedadProducto, T1.PropiedadProducto_Nombre, T1.PropiedadProducto_Valor, T1.PropiedadProducto_UsrCreacion, T1.PropiedadProducto_FechaCreacion, T1.PropiedadProducto_UsrModificacion, T1.PropiedadProducto_FechaModificacion, T1.PropiedadProducto_Dato1, T1.PropiedadProducto_Dato2, T1.PropiedadProducto_Dato3, T1.PropiedadProducto_Dato4, T1.PropiedadProducto_Dato5, T1.PropiedadProducto_Dato6, T1.PropiedadProducto_RowVersion)\r\n" +
    "    FROM (\r\n" +
    "        SELECT \r\n" +
    "            T.ID_Propiedad_Producto AS PropiedadProducto_IDPropiedadProducto, \r\n" +
    "            T.Nombre AS PropiedadProducto_Nombre, \r\n" +
    "            T.Valor AS PropiedadProducto_Valor, \r\n" +
    "            T.Usr_Creacion AS PropiedadProducto_UsrCreacion, \r\n" +
    "            T.Fecha_Creacion AS PropiedadProducto_FechaCreacion, \r\n" +
    "            T.Usr_Modificacion AS PropiedadProducto_UsrModificacion, \r\n" +
    "            T.Fecha_Modificacion AS PropiedadProducto_FechaModificacion, \r\n" +
    "            T.Dato1 AS PropiedadProducto_Dato1, \r\n" +
    "            T.Dato2 AS PropiedadProducto_Dato2, \r\n" +
    "            T.Dato3 AS PropiedadProducto_Dato3, \r\n" +
    "            T.Dato4 AS PropiedadProducto_Dato4, \r\n" +
    "            T.Dato5 AS PropiedadProducto_Dato5, \r\n" +
    "            T.Dato6 AS PropiedadProducto_Dato6, \r\n" +
    "            T.Row_Version AS PropiedadProducto_RowVersion, \r\n" +
    "            True AS _from0\r\n" +
    "        FROM MileLioModelStoreContainer.Propiedad_Producto AS T\r\n" +
    "    ) AS T1");
        }

        /// <summary>
        /// Gets the 'MileLioEntities.ProveedorSet' entity set.
        /// </summary>
        /// <returns> Mapping that involves the 'MileLioEntities.ProveedorSet' entity set.</returns>
        private KeyValuePair<string, string> GetView343()
        {
            // Maps the Proveedor table to the Proveedor type. Snake-case columns are renamed to
            // Proveedor_-prefixed aliases; for instance, Num_Reg_Impositivo becomes
            // Proveedor_NumRegImpositivo, the fourth argument. Borrado is the last argument and
            // the last alias before the constant column, so both lists end in the same place.
            return new KeyValuePair<string, string>("MileLioEntities.ProveedorSet",
    "\r\n" +
    "    SELECT VALUE -- Constructing ProveedorSet\r\n" +
    "        [MileLioModel.Proveedor](T1.Proveedor_IDProveedor, T1.Proveedor_Nombre, T1.Proveedor_Codigo, T1.Proveedor_NumRegImpositivo, T1.Proveedor_IDDatosEmpresa, T1.Proveedor_UsrCreacion, T1.Proveedor_FechaCreacion, T1.Proveedor_UsrModificacion, T1.Proveedor_FechaModificacion, T1.Proveedor_Dato1, T1.Proveedor_Dato2, T1.Proveedor_Dato3, T1.Proveedor_Dato4, T1.Proveedor_Dato5, T1.Proveedor_Dato6, T1.Proveedor_RowVersion, T1.Proveedor_Borrado)\r\n" +
    "    FROM (\r\n" +
    "        SELECT \r\n" +
    "            T.ID_Proveedor AS Proveedor_IDProveedor, \r\n" +
    "            T.Nombre AS Proveedor_Nombre, \r\n" +
    "            T.Codigo AS Proveedor_Codigo, \r\n" +
    "            T.Num_Reg_Impositivo AS Proveedor_NumRegImpositivo, \r\n" +
    "            T.ID_Datos_Empresa AS Proveedor_IDDatosEmpresa, \r\n" +
    "            T.Usr_Creacion AS Proveedor_UsrCreacion, \r\n" +
    "            T.Fecha_Creacion AS Proveedor_FechaCreacion, \r\n" +
    "            T.Usr_Modificacion AS Proveedor_UsrModificacion, \r\n" +
    "            T.Fecha_Modificacion AS Proveedor_FechaModificacion, \r\n" +
    "            T.Dato1 AS Proveedor_Dato1, \r\n" +
    "            T.Dato2 AS Proveedor_Dato2, \r\n" +
    "            T.Dato3 AS Proveedor_Dato3, \r\n" +
    "            T.Dato4 AS Proveedor_Dato4, \r\n" +
    "            T.Dato5 AS Proveedor_Dato5, \r\n" +
    "            T.Dato6 AS Proveedor_Dato6, \r\n" +
    "            T.Row_Version AS Proveedor_RowVersion, \r\n" +
    "            T.Borrado AS Proveedor_Borrado, \r\n" +
    "            True AS _from0\r\n" +
    "        FROM MileLioModelStoreContainer.Proveedor AS T\r\n" +
    "    ) AS T1");
        }

        /// <summary>
        /// Gets the 'MileLioEntities.ReimpresionDocumentoSet' entity set.
        /// </summary>
        /// <returns> Mapping that involves the 'MileLioEntities.ReimpresionDocumentoSet' entity set.</returns>
        private KeyValuePair<string, string> GetView344()
        {
            // The starting capacity of 2255 only sizes the first buffer. Longer text still appends
            // correctly.
            var sb = new StringBuilder(2255);
            // This piece stops inside 'MileLioModel', and the next verbatim piece starts with
            // '.ReimpresionDocumento' to complete the bracketed type name.
            sb.Append("\r\n" +
    "    SELECT VALUE -- Constructing ReimpresionDocumentoSet\r\n" +
    "        [MileLioModel");
            // As in the other builder-based views, identifiers are cut across appends. For
            // example, 'T1.Reimpr' here and 'esionDocumento_FechaHora' on the next line form one
            // argument.
            sb.Append(@".ReimpresionDocumento](T1.ReimpresionDocumento_IDReimpresionDocumento, T1.Reimpr");
            sb.Append(@"esionDocumento_FechaHora, T1.ReimpresionDocumento_SeriePreImpOriginal, T1.Reimpr");
            // The property IDMotivo is fed from the column ID_Motivo_Reimp_Doc, not from a column
            // named after the property. Matching by name alone would miss this mapping.
            sb.Append(@"esionDocumento_NumeroPreImpOriginal, T1.ReimpresionDocumento_IDMotivo, T1.Reimpr");
            sb.Append(@"esionDocumento_IDDocumento, T1.ReimpresionDocumento_UsrCreacion, T1.ReimpresionD");
            sb.Append(@"ocumento_FechaCreacion, T1.ReimpresionDocumento_UsrModificacion, T1.ReimpresionD");
            sb.Append(@"ocumento_FechaModificacion, T1.ReimpresionDocumento_Dato1, T1.ReimpresionDocumen");
            sb.Append(@"to_Dato2, T1.ReimpresionDocumento_Dato3, T1.ReimpresionDocumento_Dato4, T1.Reimp");
            sb.Append(@"resionDocumento_Dato5, T1.ReimpresionDocumento_Dato6, T1.ReimpresionDocumento_Ro");
            // The last three arguments are Comentario, Via and IDPos. Their aliases are read from
            // columns comentario, Via and ID_POS, and they appear after RowVersion in both lists.
            sb.Append(@"wVersion, T1.ReimpresionDocumento_Comentario, T1.ReimpresionDocumento_Via, T1.Re");
            // Holds the end of the constructor list and the complete inner SELECT over
            // Reimpresion_Documento, written with regular escapes for the line breaks.
            sb.Append("impresionDocumento_IDPos)\r\n" +
    "    FROM (\r\n" +
    "        SELECT \r\n" +
    "            T.ID_Reimpresion_Documento AS ReimpresionDocumento_IDReimpresionDocumento, \r\n" +
    "            T.Fecha_Hora AS ReimpresionDocumento_FechaHora, \r\n" +
    "            T.Serie_Pre_Imp_Original AS ReimpresionDocumento_SeriePreImpOriginal, \r\n" +
    "            T.Numero_Pre_Imp_Original AS ReimpresionDocumento_NumeroPreImpOriginal, \r\n" +
    "            T.ID_Motivo_Reimp_Doc AS ReimpresionDocumento_IDMotivo, \r\n" +
    "            T.ID_Documento AS ReimpresionDocumento_IDDocumento, \r\n" +
    "            T.Usr_Creacion AS ReimpresionDocumento_UsrCreacion, \r\n" +
    "            T.Fecha_Creacion AS ReimpresionDocumento_FechaCreacion, \r\n" +
    "            T.Usr_Modificacion AS ReimpresionDocumento_UsrModificacion, \r\n" +
    "            T.Fecha_Modificacion AS ReimpresionDocumento_FechaModificacion, \r\n" +
    "            T.Dato1 AS ReimpresionDocumento_Dato1, \r\n" +
    "            T.Dato2 AS ReimpresionDocumento_Dato2, \r\n" +
    "            T.Dato3 AS ReimpresionDocumento_Dato3, \r\n" +
    "            T.Dato4 AS ReimpresionDocumento_Dato4, \r\n" +
    "            T.Dato5 AS ReimpresionDocumento_Dato5, \r\n" +
    "            T.Dato6 AS ReimpresionDocumento_Dato6, \r\n" +
    "            T.Row_Version AS ReimpresionDocumento_RowVersion, \r\n" +
    "            T.comentario AS ReimpresionDocumento_Comentario, \r\n" +
    "            T.Via AS ReimpresionDocumento_Via, \r\n" +
    "            T.ID_POS AS ReimpresionDocumento_IDPos, \r\n" +
    "            True AS _from0\r\n" +
    "        FROM MileLioModelStoreContainer.Reimpresion_Documento AS T\r\n" +
    "    ) AS T1");
            // Returns the assembled text under the ReimpresionDocumentoSet key. Each call builds a
            // new builder, so repeated calls do not share or extend earlier text.
            return new KeyValuePair<string, string>("MileLioEntities.ReimpresionDocumentoSet", sb.ToString());
        }

        /// <summary>
        /// Gets the 'MileLioEntities.RemitoLineaSet' entity set.
        /// </summary>
        /// <returns> Mapping that involves the 'MileLioEntities.RemitoLineaSet' entity set.</returns>
        private KeyValuePair<string, string> GetView345()
        {
            // The capacity hint of 2460 affects only the initial allocation of the view text for
            // RemitoLineaSet.
            var sb = new StringBuilder(2460);
            // The type name is split here as 'RemitoLi' and continued as 'nea' at the start of the
            // next piece.
            sb.Append("\r\n" +
    "    SELECT VALUE -- Constructing RemitoLineaSet\r\n" +
    "        [MileLioModel.RemitoLi");
            // Note the renaming: the property IDRemito is filled from column ID_Documento, while
            // IDRemitoLinea comes from ID_REMITO_LINEA in the alias list below.
            sb.Append(@"nea](T1.RemitoLinea_IDRemitoLinea, T1.RemitoLinea_IDRemito, T1.RemitoLinea_IDSKU");
            sb.Append(@"Empresa, T1.RemitoLinea_CantidadEnviar, T1.RemitoLinea_CantidadRecibida, T1.Remi");
            // The three quantity properties CantidadEnviar, CantidadRecibida and
            // CantidadNoEncontrada are the fourth through sixth arguments. They match the aliases
            // of Cantidad_Enviar, Cantidad_Recibida and Cantidad_No_Encontrada in the same
            // positions.
            sb.Append(@"toLinea_CantidadNoEncontrada, T1.RemitoLinea_IDUsuarioConfirmacion, T1.RemitoLin");
            sb.Append(@"ea_IDPedidoSKUAbastece, T1.RemitoLinea_UsrCreacion, T1.RemitoLinea_FechaCreacion");
            sb.Append(@", T1.RemitoLinea_UsrModificacion, T1.RemitoLinea_FechaModificacion, T1.RemitoLin");
            sb.Append(@"ea_Dato1, T1.RemitoLinea_Dato2, T1.RemitoLinea_Dato3, T1.RemitoLinea_Dato4, T1.R");
            sb.Append(@"emitoLinea_Dato5, T1.RemitoLinea_Dato6, T1.RemitoLinea_RowVersion, T1.RemitoLine");
            // The price and tax properties follow RowVersion and EsSaldo. Moving any of them here
            // requires the same move in the inner alias list, because binding is positional.
            sb.Append(@"a_EsSaldo, T1.RemitoLinea_CostoSKU, T1.RemitoLinea_PrecioUnitario, T1.RemitoLine");
            sb.Append(@"a_Impuestos, T1.RemitoLinea_Comentario, T1.RemitoLinea_PrecioManual, T1.RemitoLi");
            // Holds the end of the list and the whole inner SELECT over Remito_Linea.
            // PrecioUnitarioLista is the last argument, taken from Precio_Unitario_Lista.
            sb.Append("nea_PrecioUnitarioLista)\r\n" +
    "    FROM (\r\n" +
    "        SELECT \r\n" +
    "            T.ID_REMITO_LINEA AS RemitoLinea_IDRemitoLinea, \r\n" +
    "            T.ID_Documento AS RemitoLinea_IDRemito, \r\n" +
    "            T.ID_SKU_Empresa AS RemitoLinea_IDSKUEmpresa, \r\n" +
    "            T.Cantidad_Enviar AS RemitoLinea_CantidadEnviar, \r\n" +
    "            T.Cantidad_Recibida AS RemitoLinea_CantidadRecibida, \r\n" +
    "            T.Cantidad_No_Encontrada AS RemitoLinea_CantidadNoEncontrada, \r\n" +
    "            T.ID_usuario_confirmacion AS RemitoLinea_IDUsuarioConfirmacion, \r\n" +
    "            T.ID_Pedido_SKU_Abastece AS RemitoLinea_IDPedidoSKUAbastece, \r\n" +
    "            T.Usr_Creacion AS RemitoLinea_UsrCreacion, \r\n" +
    "            T.Fecha_Creacion AS RemitoLinea_FechaCreacion, \r\n" +
    "            T.Usr_Modificacion AS RemitoLinea_UsrModificacion, \r\n" +
    "            T.Fecha_Modificacion AS RemitoLinea_FechaModificacion, \r\n" +
    "            T.Dato1 AS RemitoLinea_Dato1, \r\n" +
    "            T.Dato2 AS RemitoLinea_Dato2, \r\n" +
    "            T.Dato3 AS RemitoLinea_Dato3, \r\n" +
    "            T.Dato4 AS RemitoLinea_Dato4, \r\n" +
    "            T.Dato5 AS RemitoLinea_Dato5, \r\n" +
    "            T.Dato6 AS RemitoLinea_Dato6, \r\n" +
    "            T.Row_Version AS RemitoLinea_RowVersion, \r\n" +
    "            T.Es_Saldo AS RemitoLinea_EsSaldo, \r\n" +
    "            T.Costo_SKU AS RemitoLinea_CostoSKU, \r\n" +
    "            T.Precio_Unitario AS RemitoLinea_PrecioUnitario, \r\n" +
    "            T.Impuestos AS RemitoLinea_Impuestos, \r\n" +
    "            T.Comentario AS RemitoLinea_Comentario, \r\n" +
    "            T.Precio_Manual AS RemitoLinea_PrecioManual, \r\n" +
    "            T.Precio_Unitario_Lista AS RemitoLinea_PrecioUnitarioLista, \r\n" +
    "            True AS _from0\r\n" +
    "        FROM MileLioModelStoreContainer.Remito_Linea AS T\r\n" +
    "    ) AS T1");
            // Pairs the joined builder text with the RemitoLineaSet name. This view and the
            // RemitoLineaUFSet view read different tables, Remito_Linea and Remito_Linea_UF.
            return new KeyValuePair<string, string>("MileLioEntities.RemitoLineaSet", sb.ToString());
        }

        /// <summary>
        /// Gets the 'MileLioEntities.RemitoLineaUFSet' entity set.
        /// </summary>
        /// <returns> Mapping that involves the 'MileLioEntities.RemitoLineaUFSet' entity set.</returns>
        private KeyValuePair<string, string> GetView346()
        {
            // Maps Remito_Linea_UF to RemitoLineaUF. ID_Remito_Linea and ID_Unidad_Fisica are
            // aliased as the first two arguments, followed by the Enviada and Recibida columns and
            // the audit columns, with nine arguments in total.
            return new KeyValuePair<string, string>("MileLioEntities.RemitoLineaUFSet",
    "\r\n" +
    "    SELECT VALUE -- Constructing RemitoLineaUFSet\r\n" +
    "        [MileLioModel.RemitoLineaUF](T1.RemitoLineaUF_IDRemitoLinea, T1.RemitoLineaUF_IDUnidadFisica, T1.RemitoLineaUF_Enviada, T1.RemitoLineaUF_Recibida, T1.RemitoLineaUF_UsrCreacion, T1.RemitoLineaUF_FechaCreacion, T1.RemitoLineaUF_UsrModificacion, T1.RemitoLineaUF_FechaModificacion, T1.RemitoLineaUF_RowVersion)\r\n" +
    "    FROM (\r\n" +
    "        SELECT \r\n" +
    "            T.ID_Remito_Linea AS RemitoLineaUF_IDRemitoLinea, \r\n" +
    "            T.ID_Unidad_Fisica AS RemitoLineaUF_IDUnidadFisica, \r\n" +
    "            T.Enviada AS RemitoLineaUF_Enviada, \r\n" +
    "            T.Recibida AS RemitoLineaUF_Recibida, \r\n" +
    "            T.Usr_Creacion AS RemitoLineaUF_UsrCreacion, \r\n" +
    "            T.Fecha_Creacion AS RemitoLineaUF_FechaCreacion, \r\n" +
    "            T.Usr_Modificacion AS RemitoLineaUF_UsrModificacion, \r\n" +
    "            T.Fecha_Modificacion AS RemitoLineaUF_FechaModificacion, \r\n" +
    "            T.Row_Version AS RemitoLineaUF_RowVersion, \r\n" +
    "            True AS _from0\r\n" +
    "        FROM MileLioModelStoreContainer.Remito_Linea_UF AS T\r\n" +
    "    ) AS T1");
        }

        /// <summary>
        /// Gets the 'MileLioEntities.ReporteLayoutSet' entity set.
        /// </summary>
        /// <returns> Mapping that involves the 'MileLioEntities.ReporteLayoutSet' entity set.</returns>
        private KeyValuePair<string, string> GetView347()
        {
            // The Tipo column is aliased ReporteLayout_tTipo, and the constructor reads that exact
            // alias, so the property is supplied from Tipo even though the names differ. Layout
            // and ID_Usuario follow as the fourth and fifth arguments.
            return new KeyValuePair<string, string>("MileLioEntities.ReporteLayoutSet",
    "\r\n" +
    "    SELECT VALUE -- Constructing ReporteLayoutSet\r\n" +
    "        [MileLioModel.ReporteLayout](T1.ReporteLayout_IDReporteLayout, T1.ReporteLayout_Nombre, T1.ReporteLayout_tTipo, T1.ReporteLayout_Layout, T1.ReporteLayout_IDUsuario, T1.ReporteLayout_UsrCreacion, T1.ReporteLayout_FechaCreacion, T1.ReporteLayout_UsrModificacion, T1.ReporteLayout_FechaModificacion, T1.ReporteLayout_Dato1, T1.ReporteLayout_Dato2, T1.ReporteLayout_Dato3, T1.ReporteLayout_Dato4, T1.ReporteLayout_Dato5, T1.ReporteLayout_Dato6, T1.ReporteLayout_RowVersion)\r\n" +
    "    FROM (\r\n" +
    "        SELECT \r\n" +
    "            T.ID_Reporte_Layout AS ReporteLayout_IDReporteLayout, \r\n" +
    "            T.Nombre AS ReporteLayout_Nombre, \r\n" +
    "            T.Tipo AS ReporteLayout_tTipo, \r\n" +
    "            T.Layout AS ReporteLayout_Layout, \r\n" +
    "            T.ID_Usuario AS ReporteLayout_IDUsuario, \r\n" +
    "            T.Usr_Creacion AS ReporteLayout_UsrCreacion, \r\n" +
    "            T.Fecha_Creacion AS ReporteLayout_FechaCreacion, \r\n" +
    "            T.Usr_Modificacion AS ReporteLayout_UsrModificacion, \r\n" +
    "            T.Fecha_Modificacion AS ReporteLayout_FechaModificacion, \r\n" +
    "            T.Dato1 AS ReporteLayout_Dato1, \r\n" +
    "            T.Dato2 AS ReporteLayout_Dato2, \r\n" +
    "            T.Dato3 AS ReporteLayout_Dato3, \r\n" +
    "            T.Dato4 AS ReporteLayout_Dato4, \r\n" +
    "            T.Dato5 AS ReporteLayout_Dato5, \r\n" +
    "            T.Dato6 AS ReporteLayout_Dato6, \r\n" +
    "            T.Row_Version AS ReporteLayout_RowVersion, \r\n" +
    "            True AS _from0\r\n" +
    "        FROM MileLioModelStoreContainer.Reporte_Layout AS T\r\n" +
    "    ) AS T1");
        }

        /// <summary>
        /// Gets the 'MileLioEntities.ReservaMercaderiaSet' entity set.
        /// </summary>
        /// <returns> Mapping that involves the 'MileLioEntities.ReservaMercaderiaSet' entity set.</returns>
        private KeyValuePair<string, string> GetView348()
        {
            // Maps Reserva_Mercaderia to ReservaMercaderia with nineteen positional arguments. The
            // two branch columns keep separate roles: ID_Sucursal_Destino is the sixth argument
            // and ID_Sucursal_Origen the seventh, so swapping either list would exchange
            // destination and origin. ID_Remito follows as the eighth argument.
            return new KeyValuePair<string, string>("MileLioEntities.ReservaMercaderiaSet",
    "\r\n" +
    "    SELECT VALUE -- Constructing ReservaMercaderiaSet\r\n" +
    "        [MileLioModel.ReservaMercaderia](T1.ReservaMercaderia_IDReservaMercaderia, T1.ReservaMercaderia_Fecha, T1.ReservaMercaderia_Comentarios, T1.ReservaMercaderia_Vigente, T1.ReservaMercaderia_IDCliente, T1.ReservaMercaderia_IDSucursalDestino, T1.ReservaMercaderia_IDSucursalOrigen, T1.ReservaMercaderia_IDRemito, T1.ReservaMercaderia_UsrCreacion, T1.ReservaMercaderia_FechaCreacion, T1.ReservaMercaderia_UsrModificacion, T1.ReservaMercaderia_FechaModificacion, T1.ReservaMercaderia_Dato1, T1.ReservaMercaderia_Dato2, T1.ReservaMercaderia_Dato3, T1.ReservaMercaderia_Dato4, T1.ReservaMercaderia_Dato5, T1.ReservaMercaderia_Dato6, T1.ReservaMercaderia_RowVersion)\r\n" +
    "    FROM (\r\n" +
    "        SELECT \r\n" +
    "            T.ID_Reserva_Mercaderia AS ReservaMercaderia_IDReservaMercaderia, \r\n" +
    "            T.Fecha AS ReservaMercaderia_Fecha, \r\n" +
    "            T.Comentarios AS ReservaMercaderia_Comentarios, \r\n" +
    "            T.Vigente AS ReservaMercaderia_Vigente, \r\n" +
    "            T.ID_Cliente AS ReservaMercaderia_IDCliente, \r\n" +
    "            T.ID_Sucursal_Destino AS ReservaMercaderia_IDSucursalDestino, \r\n" +
    "            T.ID_Sucursal_Origen AS ReservaMercaderia_IDSucursalOrigen, \r\n" +
    "            T.ID_Remito AS ReservaMercaderia_IDRemito, \r\n" +
    "            T.Usr_Creacion AS ReservaMercaderia_UsrCreacion, \r\n" +
    "            T.Fecha_Creacion AS ReservaMercaderia_FechaCreacion, \r\n" +
    "            T.Usr_Modificacion AS ReservaMercaderia_UsrModificacion, \r\n" +
    "            T.Fecha_Modificacion AS ReservaMercaderia_FechaModificacion, \r\n" +
    "            T.Dato1 AS ReservaMercaderia_Dato1, \r\n" +
    "            T.Dato2 AS ReservaMercaderia_Dato2, \r\n" +
    "            T.Dato3 AS ReservaMercaderia_Dato3, \r\n" +
    "            T.Dato4 AS ReservaMercaderia_Dato4, \r\n" +
    "            T.Dato5 AS ReservaMercaderia_Dato5, \r\n" +
    "            T.Dato6 AS ReservaMercaderia_Dato6, \r\n" +
    "            T.Row_Version AS ReservaMercaderia_RowVersion, \r\n" +
    "            True AS _from0\r\n" +
    "        FROM MileLioModelStoreContainer.Reserva_Mercaderia AS T\r\n" +
    "    ) AS T1");
        }
    }
}
