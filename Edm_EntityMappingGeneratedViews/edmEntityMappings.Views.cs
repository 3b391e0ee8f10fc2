/*
 * Supplies ready-made Entity SQL mapping views for nine store entity sets to the Entity Framework
 * base class EntityViewContainer. Each private GetView method returns a pair: the key is the store
 * set name, written as container and set, and the value is a query. That query reads one
 * conceptual entity set, renames each property to its store column and builds a store entity from
 * those columns. The methods share no state, do not call one another and can run in any order.
 * None of the queries filters or joins, so each conceptual entity yields exactly one store row.
 */
namespace Edm_EntityMappingGeneratedViews
{
    
    #region Contents
    /*
    // -EntitySet Mappings 
    // - [MileLioModelStoreContainer.Encuesta_Preg_Respuesta]
    // - [MileLioModelStoreContainer.Encuesta_Pregunta]
    // - [MileLioModelStoreContainer.Encuesta_Result_Preg]
    // - [MileLioModelStoreContainer.Encuesta_Resultado]
    // - [MileLioModelStoreContainer.Encuesta_Tipo_Pregunta]
    // - [MileLioModelStoreContainer.Entrada_Salida]
    // - [MileLioModelStoreContainer.Envio_Venta]
    // - [MileLioModelStoreContainer.Estructura_Unidad_Gestion]
    // - [MileLioModelStoreContainer.Factura_Linea]
    */
    #endregion
    
    public sealed partial class ViewsForBaseEntitySets9ABFE239A3B8FD0BDE56CADA17C5C9406153E6EF8326B34295E70BECBC320CAD : System.Data.Mapping.EntityViewContainer
    {
        /// <summary>
        /// Maps EncuestaPregRespuestaSet to the store set Encuesta_Preg_Respuesta. Most columns
        /// follow a plain pattern: UsrCreacion becomes Usr_Creacion and RowVersion becomes
        /// Row_Version. IDTipoPregunta is the exception and maps to ID_Enc_Tipo_Pregunta, so a
        /// rename on either side has to be copied by hand into both the inner alias and the outer
        /// argument.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string,string> GetView49()
        {
            // Entity SQL type constructor arguments are positional. The nine T1 references must
            // therefore follow the member order of MileLioModel.Store.Encuesta_Preg_Respuesta, not
            // the order of the inner SELECT, although here both orders are the same.
            return new System.Collections.Generic.KeyValuePair<string,string>("MileLioModelStoreContainer.Encuesta_Preg_Respuesta", @"
    SELECT VALUE -- Constructing Encuesta_Preg_Respuesta
        [MileLioModel.Store.Encuesta_Preg_Respuesta](T1.[Encuesta_Preg_Respuesta.ID_Enc_Preg_Respuesta], T1.[Encuesta_Preg_Respuesta.Valor], T1.[Encuesta_Preg_Respuesta.Orden], T1.[Encuesta_Preg_Respuesta.ID_Enc_Tipo_Pregunta], T1.[Encuesta_Preg_Respuesta.Usr_Creacion], T1.[Encuesta_Preg_Respuesta.Fecha_Creacion], T1.[Encuesta_Preg_Respuesta.Usr_Modificacion], T1.[Encuesta_Preg_Respuesta.Fecha_Modificacion], T1.[Encuesta_Preg_Respuesta.Row_Version])
    FROM (
        SELECT 
            T.IDEncPregRespuesta AS [Encuesta_Preg_Respuesta.ID_Enc_Preg_Respuesta], 
            T.Valor AS [Encuesta_Preg_Respuesta.Valor], 
            T.Orden AS [Encuesta_Preg_Respuesta.Orden], 
            T.IDTipoPregunta AS [Encuesta_Preg_Respuesta.ID_Enc_Tipo_Pregunta], 
            T.UsrCreacion AS [Encuesta_Preg_Respuesta.Usr_Creacion], 
            T.FechaCreacion AS [Encuesta_Preg_Respuesta.Fecha_Creacion], 
            T.UsrModificacion AS [Encuesta_Preg_Respuesta.Usr_Modificacion], 
            T.FechaModificacion AS [Encuesta_Preg_Respuesta.Fecha_Modificacion], 
            T.RowVersion AS [Encuesta_Preg_Respuesta.Row_Version], 
            True AS _from0
        FROM MileLioEntities.EncuestaPregRespuestaSet AS T
    ) AS T1");
        }
        /// <summary>
        /// Maps EncuestaPreguntaSet to Encuesta_Pregunta using the same nine-column shape as
        /// GetView49. IDTipoPregunta again becomes ID_Enc_Tipo_Pregunta, while IDEncuesta only
        /// gains an underscore as ID_Encuesta.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string,string> GetView50()
        {
            // Each inner alias is a bracketed name containing a dot, such as
            // [Encuesta_Pregunta.Pregunta]. The outer constructor reads it back as
            // T1.[Encuesta_Pregunta.Pregunta] with the same text, so changing one without the
            // other leaves a reference the query cannot resolve.
            return new System.Collections.Generic.KeyValuePair<string,string>("MileLioModelStoreContainer.Encuesta_Pregunta", @"
    SELECT VALUE -- Constructing Encuesta_Pregunta
        [MileLioModel.Store.Encuesta_Pregunta](T1.[Encuesta_Pregunta.ID_Enc_Pregunta], T1.[Encuesta_Pregunta.Pregunta], T1.[Encuesta_Pregunta.ID_Enc_Tipo_Pregunta], T1.[Encuesta_Pregunta.ID_Encuesta], T1.[Encuesta_Pregunta.Usr_Creacion], T1.[Encuesta_Pregunta.Fecha_Creacion], T1.[Encuesta_Pregunta.Usr_Modificacion], T1.[Encuesta_Pregunta.Fecha_Modificacion], T1.[Encuesta_Pregunta.Row_Version])
    FROM (
        SELECT 
            T.IDEncPregunta AS [Encuesta_Pregunta.ID_Enc_Pregunta], 
            T.Pregunta AS [Encuesta_Pregunta.Pregunta], 
            T.IDTipoPregunta AS [Encuesta_Pregunta.ID_Enc_Tipo_Pregunta], 
            T.IDEncuesta AS [Encuesta_Pregunta.ID_Encuesta], 
            T.UsrCreacion AS [Encuesta_Pregunta.Usr_Creacion], 
            T.FechaCreacion AS [Encuesta_Pregunta.Fecha_Creacion], 
            T.UsrModificacion AS [Encuesta_Pregunta.Usr_Modificacion], 
            T.FechaModificacion AS [Encuesta_Pregunta.Fecha_Modificacion], 
            T.RowVersion AS [Encuesta_Pregunta.Row_Version], 
            True AS _from0
        FROM MileLioEntities.EncuestaPreguntaSet AS T
    ) AS T1");
        }
        /// <summary>
        /// Maps EncuestaResultPregSet to Encuesta_Result_Preg. Three short conceptual names gain a
        /// prefix in the store: IDResultado becomes ID_Enc_Resultado, IDPregunta becomes
        /// ID_Enc_Pregunta and IDRespuesta becomes ID_Enc_Preg_Respuesta. The key and comment
        /// columns keep their words.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string,string> GetView51()
        {
            // Eleven columns reach the constructor. Adding a store column means adding an alias
            // inside and an argument outside at the matching position, otherwise the argument
            // count or order no longer fits the store type.
            return new System.Collections.Generic.KeyValuePair<string,string>("MileLioModelStoreContainer.Encuesta_Result_Preg", @"
    SELECT VALUE -- Constructing Encuesta_Result_Preg
        [MileLioModel.Store.Encuesta_Result_Preg](T1.[Encuesta_Result_Preg.ID_Enc_Result_Preg], T1.[Encuesta_Result_Preg.ID_Enc_Resultado], T1.[Encuesta_Result_Preg.ID_Enc_Pregunta], T1.[Encuesta_Result_Preg.ID_Enc_Preg_Respuesta], T1.[Encuesta_Result_Preg.ID_Producto], T1.[Encuesta_Result_Preg.Comentarios], T1.[Encuesta_Result_Preg.Usr_Creacion], T1.[Encuesta_Result_Preg.Fecha_Creacion], T1.[Encuesta_Result_Preg.Usr_Modificacion], T1.[Encuesta_Result_Preg.Fecha_Modificacion], T1.[Encuesta_Result_Preg.Row_Version])
    FROM (
        SELECT 
            T.IDEncResultPreg AS [Encuesta_Result_Preg.ID_Enc_Result_Preg], 
            T.IDResultado AS [Encuesta_Result_Preg.ID_Enc_Resultado], 
            T.IDPregunta AS [Encuesta_Result_Preg.ID_Enc_Pregunta], 
            T.IDRespuesta AS [Encuesta_Result_Preg.ID_Enc_Preg_Respuesta], 
            T.IDProducto AS [Encuesta_Result_Preg.ID_Producto], 
            T.Comentarios AS [Encuesta_Result_Preg.Comentarios], 
            T.UsrCreacion AS [Encuesta_Result_Preg.Usr_Creacion], 
            T.FechaCreacion AS [Encuesta_Result_Preg.Fecha_Creacion], 
            T.UsrModificacion AS [Encuesta_Result_Preg.Usr_Modificacion], 
            T.FechaModificacion AS [Encuesta_Result_Preg.Fecha_Modificacion], 
            T.RowVersion AS [Encuesta_Result_Preg.Row_Version], 
            True AS _from0
        FROM MileLioEntities.EncuestaResultPregSet AS T
    ) AS T1");
        }
        /// <summary>
        /// Maps EncuestaResultadoSet to Encuesta_Resultado in eleven columns. IDUsuario,
        /// IDSucursal, Fecha and Finalizada change at most by an underscore, unlike the prefixed
        /// identifiers in GetView51.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string,string> GetView52()
        {
            // The key Encuesta_Resultado and the constructed type name share the same set name but
            // differ in prefix. The key uses the store container name, the constructor uses the
            // store namespace, and each has to stay in step with its own definition.
            return new System.Collections.Generic.KeyValuePair<string,string>("MileLioModelStoreContainer.Encuesta_Resultado", @"
    SELECT VALUE -- Constructing Encuesta_Resultado
        [MileLioModel.Store.Encuesta_Resultado](T1.[Encuesta_Resultado.ID_Enc_Resultado], T1.[Encuesta_Resultado.ID_Encuesta], T1.[Encuesta_Resultado.ID_Usuario], T1.[Encuesta_Resultado.ID_Sucursal], T1.[Encuesta_Resultado.Fecha], T1.[Encuesta_Resultado.Finalizada], T1.[Encuesta_Resultado.Usr_Creacion], T1.[Encuesta_Resultado.Fecha_Creacion], T1.[Encuesta_Resultado.Usr_Modificacion], T1.[Encuesta_Resultado.Fecha_Modificacion], T1.[Encuesta_Resultado.Row_Version])
    FROM (
        SELECT 
            T.IDEncResultado AS [Encuesta_Resultado.ID_Enc_Resultado], 
            T.IDEncuesta AS [Encuesta_Resultado.ID_Encuesta], 
            T.IDUsuario AS [Encuesta_Resultado.ID_Usuario], 
            T.IDSucursal AS [Encuesta_Resultado.ID_Sucursal], 
            T.Fecha AS [Encuesta_Resultado.Fecha], 
            T.Finalizada AS [Encuesta_Resultado.Finalizada], 
            T.UsrCreacion AS [Encuesta_Resultado.Usr_Creacion], 
            T.FechaCreacion AS [Encuesta_Resultado.Fecha_Creacion], 
            T.UsrModificacion AS [Encuesta_Resultado.Usr_Modificacion], 
            T.FechaModificacion AS [Encuesta_Resultado.Fecha_Modificacion], 
            T.RowVersion AS [Encuesta_Resultado.Row_Version], 
            True AS _from0
        FROM MileLioEntities.EncuestaResultadoSet AS T
    ) AS T1");
        }
        /// <summary>
        /// Maps EncuestaTipoPreguntaSet to Encuesta_Tipo_Pregunta, the narrowest view here with
        /// seven columns. It carries the key, Tipo, and the five creation, modification and
        /// Row_Version columns that every view in this class repeats.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string,string> GetView53()
        {
            // The -- text after SELECT VALUE is an Entity SQL comment, not part of the projection.
            // Editing it changes nothing in the result.
            return new System.Collections.Generic.KeyValuePair<string,string>("MileLioModelStoreContainer.Encuesta_Tipo_Pregunta", @"
    SELECT VALUE -- Constructing Encuesta_Tipo_Pregunta
        [MileLioModel.Store.Encuesta_Tipo_Pregunta](T1.[Encuesta_Tipo_Pregunta.ID_Enc_Tipo_Pregunta], T1.[Encuesta_Tipo_Pregunta.Tipo], T1.[Encuesta_Tipo_Pregunta.Usr_Creacion], T1.[Encuesta_Tipo_Pregunta.Fecha_Creacion], T1.[Encuesta_Tipo_Pregunta.Usr_Modificacion], T1.[Encuesta_Tipo_Pregunta.Fecha_Modificacion], T1.[Encuesta_Tipo_Pregunta.Row_Version])
    FROM (
        SELECT 
            T.IDEncTipoPregunta AS [Encuesta_Tipo_Pregunta.ID_Enc_Tipo_Pregunta], 
            T.Tipo AS [Encuesta_Tipo_Pregunta.Tipo], 
            T.UsrCreacion AS [Encuesta_Tipo_Pregunta.Usr_Creacion], 
            T.FechaCreacion AS [Encuesta_Tipo_Pregunta.Fecha_Creacion], 
            T.UsrModificacion AS [Encuesta_Tipo_Pregunta.Usr_Modificacion], 
            T.FechaModificacion AS [Encuesta_Tipo_Pregunta.Fecha_Modificacion], 
            T.RowVersion AS [Encuesta_Tipo_Pregunta.Row_Version], 
            True AS _from0
        FROM MileLioEntities.EncuestaTipoPreguntaSet AS T
    ) AS T1");
        }
        /// <summary>
        /// Maps EntradaSalidaSet to Entrada_Salida in twenty-one columns. ActiveForReplication
        /// becomes the upper-case ACTIVE_FOR_REPLICATION. Dato1 through Dato6 keep identical names
        /// on both sides.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string,string> GetView54()
        {
            // Builds the text through a StringBuilder instead of returning the literal directly.
            // The resulting string is the same either way.
            System.Text.StringBuilder result;
            // 2202 is only the starting capacity. A longer query would still append in full
            // because the buffer grows as needed.
            result = new System.Text.StringBuilder(2202);
            // The verbatim string keeps the query's line breaks and indentation, which Entity SQL
            // treats as whitespace. One Append holds the whole query, so nothing else is added
            // before ToString.
            result.Append(@"
    SELECT VALUE -- Constructing Entrada_Salida
        [MileLioModel.Store.Entrada_Salida](T1.[Entrada_Salida.ID_Entrada_Salida], T1.[Entrada_Salida.Fecha_Hora], T1.[Entrada_Salida.Entrada], T1.[Entrada_Salida.Salida], T1.[Entrada_Salida.ID_Sucursal], T1.[Entrada_Salida.ID_Usuario], T1.[Entrada_Salida.ID_Tipo_Empleado], T1.[Entrada_Salida.Comentarios_Registro], T1.[Entrada_Salida.Comentarios_Auditoria], T1.[Entrada_Salida.ACTIVE_FOR_REPLICATION], T1.[Entrada_Salida.Usr_Creacion], T1.[Entrada_Salida.Fecha_Creacion], T1.[Entrada_Salida.Usr_Modificacion], T1.[Entrada_Salida.Fecha_Modificacion], T1.[Entrada_Salida.Row_Version], T1.[Entrada_Salida.Dato1], T1.[Entrada_Salida.Dato2], T1.[Entrada_Salida.Dato3], T1.[Entrada_Salida.Dato4], T1.[Entrada_Salida.Dato5], T1.[Entrada_Salida.Dato6])
    FROM (
        SELECT 
            T.IDEntradaSalida AS [Entrada_Salida.ID_Entrada_Salida], 
            T.FechaHora AS [Entrada_Salida.Fecha_Hora], 
            T.Entrada AS [Entrada_Salida.Entrada], 
            T.Salida AS [Entrada_Salida.Salida], 
            T.IDSucursal AS [Entrada_Salida.ID_Sucursal], 
            T.IDUsuario AS [Entrada_Salida.ID_Usuario], 
            T.IDTipoEmpleado AS [Entrada_Salida.ID_Tipo_Empleado], 
            T.ComentariosRegistro AS [Entrada_Salida.Comentarios_Registro], 
            T.ComentariosAuditoria AS [Entrada_Salida.Comentarios_Auditoria], 
            T.ActiveForReplication AS [Entrada_Salida.ACTIVE_FOR_REPLICATION], 
            T.UsrCreacion AS [Entrada_Salida.Usr_Creacion], 
            T.FechaCreacion AS [Entrada_Salida.Fecha_Creacion], 
            T.UsrModificacion AS [Entrada_Salida.Usr_Modificacion], 
            T.FechaModificacion AS [Entrada_Salida.Fecha_Modificacion], 
            T.RowVersion AS [Entrada_Salida.Row_Version], 
            T.Dato1 AS [Entrada_Salida.Dato1], 
            T.Dato2 AS [Entrada_Salida.Dato2], 
            T.Dato3 AS [Entrada_Salida.Dato3], 
            T.Dato4 AS [Entrada_Salida.Dato4], 
            T.Dato5 AS [Entrada_Salida.Dato5], 
            T.Dato6 AS [Entrada_Salida.Dato6], 
            True AS _from0
        FROM MileLioEntities.EntradaSalidaSet AS T
    ) AS T1");
            // ToString turns the buffer into the value of the pair. The key names the store set
            // this query fills.
            return new System.Collections.Generic.KeyValuePair<string,string>("MileLioModelStoreContainer.Entrada_Salida", result.ToString());
        }
        /// <summary>
        /// Maps EnvioVentaSet to Envio_Venta in eighteen columns. The conceptual property tEstado
        /// becomes Estado, which breaks the usual naming pattern. EstimadoEntrega, IDDireccionEnvio
        /// and IDDireccionFacturacion gain underscores in the usual way.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string,string> GetView55()
        {
            // Seven columns specific to this set come first, then the five shared creation and
            // modification columns, then Dato1 to Dato6. The T1 argument list repeats that order
            // exactly.
            return new System.Collections.Generic.KeyValuePair<string,string>("MileLioModelStoreContainer.Envio_Venta", @"
    SELECT VALUE -- Constructing Envio_Venta
        [MileLioModel.Store.Envio_Venta](T1.[Envio_Venta.ID_Envio], T1.[Envio_Venta.Estado], T1.[Envio_Venta.Estimado_Entrega], T1.[Envio_Venta.Fecha], T1.[Envio_Venta.Notas], T1.[Envio_Venta.ID_Direccion_Envio], T1.[Envio_Venta.ID_Direccion_Facturacion], T1.[Envio_Venta.Usr_Creacion], T1.[Envio_Venta.Fecha_Creacion], T1.[Envio_Venta.Usr_Modificacion], T1.[Envio_Venta.Fecha_Modificacion], T1.[Envio_Venta.Row_Version], T1.[Envio_Venta.Dato1], T1.[Envio_Venta.Dato2], T1.[Envio_Venta.Dato3], T1.[Envio_Venta.Dato4], T1.[Envio_Venta.Dato5], T1.[Envio_Venta.Dato6])
    FROM (
        SELECT 
            T.IDEnvio AS [Envio_Venta.ID_Envio], 
            T.tEstado AS [Envio_Venta.Estado], 
            T.EstimadoEntrega AS [Envio_Venta.Estimado_Entrega], 
            T.Fecha AS [Envio_Venta.Fecha], 
            T.Notas AS [Envio_Venta.Notas], 
            T.IDDireccionEnvio AS [Envio_Venta.ID_Direccion_Envio], 
            T.IDDireccionFacturacion AS [Envio_Venta.ID_Direccion_Facturacion], 
            T.UsrCreacion AS [Envio_Venta.Usr_Creacion], 
            T.FechaCreacion AS [Envio_Venta.Fecha_Creacion], 
            T.UsrModificacion AS [Envio_Venta.Usr_Modificacion], 
            T.FechaModificacion AS [Envio_Venta.Fecha_Modificacion], 
            T.RowVersion AS [Envio_Venta.Row_Version], 
            T.Dato1 AS [Envio_Venta.Dato1], 
            T.Dato2 AS [Envio_Venta.Dato2], 
            T.Dato3 AS [Envio_Venta.Dato3], 
            T.Dato4 AS [Envio_Venta.Dato4], 
            T.Dato5 AS [Envio_Venta.Dato5], 
            T.Dato6 AS [Envio_Venta.Dato6], 
            True AS _from0
        FROM MileLioEntities.EnvioVentaSet AS T
    ) AS T1");
        }
        /// <summary>
        /// Maps EstructuraUnidadGestionSet to Estructura_Unidad_Gestion in eighteen columns. Two
        /// names gain words in the store: IDCategoria becomes ID_Categoria_Producto and
        /// IDValorDefecto becomes ID_Valor_Categoria_Defecto. DefineSKU becomes Define_SKU with SKU
        /// kept whole.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string,string> GetView56()
        {
            // Same StringBuilder approach as GetView54, with a single append followed by
            // conversion.
            System.Text.StringBuilder result;
            // The capacity of 2401 is a starting size only, so query text of any length still
            // fits.
            result = new System.Text.StringBuilder(2401);
            // Inner aliases use the store property names and outer T1 references repeat them, so
            // each of the eighteen columns appears twice in this literal.
            result.Append(@"
    SELECT VALUE -- Constructing Estructura_Unidad_Gestion
        [MileLioModel.Store.Estructura_Unidad_Gestion](T1.[Estructura_Unidad_Gestion.ID_Estructura_Unidad_Gestion], T1.[Estructura_Unidad_Gestion.Define_SKU], T1.[Estructura_Unidad_Gestion.Todos_Valores], T1.[Estructura_Unidad_Gestion.Orden_Despliegue], T1.[Estructura_Unidad_Gestion.ID_Categoria_Producto], T1.[Estructura_Unidad_Gestion.ID_Valor_Categoria_Defecto], T1.[Estructura_Unidad_Gestion.ID_Unidad_Gestion], T1.[Estructura_Unidad_Gestion.Usr_Creacion], T1.[Estructura_Unidad_Gestion.Fecha_Creacion], T1.[Estructura_Unidad_Gestion.Usr_Modificacion], T1.[Estructura_Unidad_Gestion.Fecha_Modificacion], T1.[Estructura_Unidad_Gestion.Row_Version], T1.[Estructura_Unidad_Gestion.Dato1], T1.[Estructura_Unidad_Gestion.Dato2], T1.[Estructura_Unidad_Gestion.Dato3], T1.[Estructura_Unidad_Gestion.Dato4], T1.[Estructura_Unidad_Gestion.Dato5], T1.[Estructura_Unidad_Gestion.Dato6])
    FROM (
        SELECT 
            T.IDEstructuraUnidadGestion AS [Estructura_Unidad_Gestion.ID_Estructura_Unidad_Gestion], 
            T.DefineSKU AS [Estructura_Unidad_Gestion.Define_SKU], 
            T.TodosValores AS [Estructura_Unidad_Gestion.Todos_Valores], 
            T.OrdenDespliegue AS [Estructura_Unidad_Gestion.Orden_Despliegue], 
            T.IDCategoria AS [Estructura_Unidad_Gestion.ID_Categoria_Producto], 
            T.IDValorDefecto AS [Estructura_Unidad_Gestion.ID_Valor_Categoria_Defecto], 
            T.IDUnidadGestion AS [Estructura_Unidad_Gestion.ID_Unidad_Gestion], 
            T.UsrCreacion AS [Estructura_Unidad_Gestion.Usr_Creacion], 
            T.FechaCreacion AS [Estructura_Unidad_Gestion.Fecha_Creacion], 
            T.UsrModificacion AS [Estructura_Unidad_Gestion.Usr_Modificacion], 
            T.FechaModificacion AS [Estructura_Unidad_Gestion.Fecha_Modificacion], 
            T.RowVersion AS [Estructura_Unidad_Gestion.Row_Version], 
            T.Dato1 AS [Estructura_Unidad_Gestion.Dato1], 
            T.Dato2 AS [Estructura_Unidad_Gestion.Dato2], 
            T.Dato3 AS [Estructura_Unidad_Gestion.Dato3], 
            T.Dato4 AS [Estructura_Unidad_Gestion.Dato4], 
            T.Dato5 AS [Estructura_Unidad_Gestion.Dato5], 
            T.Dato6 AS [Estructura_Unidad_Gestion.Dato6], 
            True AS _from0
        FROM MileLioEntities.EstructuraUnidadGestionSet AS T
    ) AS T1");
            // The key uses the store container prefix, while the constructor inside the query uses
            // MileLioModel.Store. A rename of the set has to be carried into both places.
            return new System.Collections.Generic.KeyValuePair<string,string>("MileLioModelStoreContainer.Estructura_Unidad_Gestion", result.ToString());
        }
        /// <summary>
        /// Maps FacturaLineaSet to Factura_Linea, the widest view here at thirty-two columns.
        /// Several names do not follow the usual pattern: IDFacturaOrigenVenta becomes
        /// ID_Factura_Vta_Org, DescuentoPromoReglas becomes Dto_Promo_Reglas,
        /// FactorPuntosGeneradosPromociones becomes Factor_Puntos_Generados and IDImpuestoIVA
        /// becomes ID_IMPUESTO_IVA. IDFacura becomes ID_Facura.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string,string> GetView57()
        {
            // Built with a StringBuilder like GetView54 and GetView56.
            System.Text.StringBuilder result;
            // 3236 is the starting capacity, the largest of the three builders, matching the
            // longest query text in this class. It does not limit length.
            result = new System.Text.StringBuilder(3236);
            // The five columns added after Dato6, from Costo_SKU to Factor_Puntos_Generados, sit
            // last both inside and outside. A new column must go at the position the store type
            // declares, not simply at the end.
            result.Append(@"
    SELECT VALUE -- Constructing Factura_Linea
        [MileLioModel.Store.Factura_Linea](T1.[Factura_Linea.ID_Factura_Linea], T1.[Factura_Linea.ID_Facura], T1.[Factura_Linea.ID_Factura_Vta_Org], T1.[Factura_Linea.ID_SKU_Empresa], T1.[Factura_Linea.Cantidad], T1.[Factura_Linea.Descuento], T1.[Factura_Linea.Precio_Unitario], T1.[Factura_Linea.Impuesto], T1.[Factura_Linea.Comentario], T1.[Factura_Linea.Texto_Linea], T1.[Factura_Linea.Total_Linea], T1.[Factura_Linea.ID_Unidad_Venta], T1.[Factura_Linea.Precio_Manual], T1.[Factura_Linea.Es_Saldo], T1.[Factura_Linea.Producto_Propiedades], T1.[Factura_Linea.Stock_Actual], T1.[Factura_Linea.Usr_Creacion], T1.[Factura_Linea.Fecha_Creacion], T1.[Factura_Linea.Usr_Modificacion], T1.[Factura_Linea.Fecha_Modificacion], T1.[Factura_Linea.Row_Version], T1.[Factura_Linea.Dato1], T1.[Factura_Linea.Dato2], T1.[Factura_Linea.Dato3], T1.[Factura_Linea.Dato4], T1.[Factura_Linea.Dato5], T1.[Factura_Linea.Dato6], T1.[Factura_Linea.Costo_SKU], T1.[Factura_Linea.Precio_Unitario_Lista], T1.[Factura_Linea.ID_IMPUESTO_IVA], T1.[Factura_Linea.Dto_Promo_Reglas], T1.[Factura_Linea.Factor_Puntos_Generados])
    FROM (
        SELECT 
            T.IDFacturaLinea AS [Factura_Linea.ID_Factura_Linea], 
            T.IDFacura AS [Factura_Linea.ID_Facura], 
            T.IDFacturaOrigenVenta AS [Factura_Linea.ID_Factura_Vta_Org], 
            T.IDSKUEmpresa AS [Factura_Linea.ID_SKU_Empresa], 
            T.Cantidad AS [Factura_Linea.Cantidad], 
            T.Descuento AS [Factura_Linea.Descuento], 
            T.PrecioUnitario AS [Factura_Linea.Precio_Unitario], 
            T.Impuesto AS [Factura_Linea.Impuesto], 
            T.Comentario AS [Factura_Linea.Comentario], 
            T.TextoLinea AS [Factura_Linea.Texto_Linea], 
            T.TotalLinea AS [Factura_Linea.Total_Linea], 
            T.IDUnidadVenta AS [Factura_Linea.ID_Unidad_Venta], 
            T.PrecioManual AS [Factura_Linea.Precio_Manual], 
            T.EsSaldo AS [Factura_Linea.Es_Saldo], 
            T.ProductoPropiedades AS [Factura_Linea.Producto_Propiedades], 
            T.StockActual AS [Factura_Linea.Stock_Actual], 
            T.UsrCreacion AS [Factura_Linea.Usr_Creacion], 
            T.FechaCreacion AS [Factura_Linea.Fecha_Creacion], 
            T.UsrModificacion AS [Factura_Linea.Usr_Modificacion], 
            T.FechaModificacion AS [Factura_Linea.Fecha_Modificacion], 
            T.RowVersion AS [Factura_Linea.Row_Version], 
            T.Dato1 AS [Factura_Linea.Dato1], 
            T.Dato2 AS [Factura_Linea.Dato2], 
            T.Dato3 AS [Factura_Linea.Dato3], 
            T.Dato4 AS [Factura_Linea.Dato4], 
            T.Dato5 AS [Factura_Linea.Dato5], 
            T.Dato6 AS [Factura_Linea.Dato6], 
            T.CostoSKU AS [Factura_Linea.Costo_SKU], 
            T.PrecioUnitarioLista AS [Factura_Linea.Precio_Unitario_Lista], 
            T.IDImpuestoIVA AS [Factura_Linea.ID_IMPUESTO_IVA], 
            T.DescuentoPromoReglas AS [Factura_Linea.Dto_Promo_Reglas], 
            T.FactorPuntosGeneradosPromociones AS [Factura_Linea.Factor_Puntos_Generados], 
            True AS _from0
        FROM MileLioEntities.FacturaLineaSet AS T
    ) AS T1");
            // Pairs the finished query with the key MileLioModelStoreContainer.Factura_Linea. Each
            // call builds a new string, so callers never share a buffer.
            return new System.Collections.Generic.KeyValuePair<string,string>("MileLioModelStoreContainer.Factura_Linea", result.ToString());
        }
    }
}
