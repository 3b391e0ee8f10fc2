#pragma warning disable 1591

namespace Edm_EntityMappingGeneratedViews
{
    public sealed partial class ViewsForBaseEntitySets9ABFE239A3B8FD0BDE56CADA17C5C9406153E6EF8326B34295E70BECBC320CAD : System.Data.Mapping.EntityViewContainer
    {
        /// <summary>
        /// Builds the view for MileLioEntities.DocumentoFormularioSet over store set
        /// Documento_Formulario. The key names the set, and the bracketed name in the query names
        /// the type built for it. Renaming either one means editing both the key and the query text
        /// here.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView268()
        {
            // The preset capacity is only an initial size that lets the appends below usually fit
            // without the buffer being reallocated. A longer query still works because
            // StringBuilder grows as needed.
            System.Text.StringBuilder builder = new System.Text.StringBuilder(2182);
            // The double dash starts an Entity SQL comment that runs to the end of its line. The
            // \r\n after the comment text is therefore required: without it, the constructor call
            // appended next would become part of the comment and the query would no longer build
            // anything.
            builder.Append("\r\n    SELECT VALUE -- Constructing DocumentoFormularioSet\r\n");
            // The constructor takes its 20 arguments by position, in the order of the
            // DocumentoFormulario type's members. Adding, removing or reordering a property needs
            // the same change both here and in the inner SELECT. For example, the 5th argument,
            // T1.DocumentoFormulario_TotalMonto, fills the 5th member and comes from the 5th
            // select item, T.Total_Monto.
            builder.Append("        [MileLioModel.DocumentoFormulario](T1.DocumentoFormulario_IDDocumentoFormulario, T1.DocumentoFormulario_IDDocumento, T1.DocumentoFormulario_NroVia, T1.DocumentoFormulario_NroHoja, T1.DocumentoFormulario_TotalMonto, T1.DocumentoFormulario_SeriePreImp, T1.DocumentoFormulario_NumeroPreImp, T1.DocumentoFormulario_UsrCreacion, T1.DocumentoFormulario_FechaCreacion, T1.DocumentoFormulario_UsrModificacion, T1.DocumentoFormulario_FechaModificacion, T1.DocumentoFormulario_Dato1, T1.DocumentoFormulario_Dato2, T1.DocumentoFormulario_Dato3, T1.DocumentoFormulario_Dato4, T1.DocumentoFormulario_Dato5, T1.DocumentoFormulario_Dato6, T1.DocumentoFormulario_RowVersion, T1.DocumentoFormulario_IDFormulario, T1.DocumentoFormulario_Renumerando)\r\n");
            // The subquery opened here is named T1 at its end, and the constructor above reads
            // only T1's alias names, never the store column names.
            builder.Append("    FROM (\r\n");
            builder.Append("        SELECT \r\n");
            // Each AS alias is the only link between a store column and a constructor argument. If
            // an alias is changed here, the matching T1 reference in the constructor line must be
            // changed to the same text.
            builder.Append("            T.ID_Documento_Formulario AS DocumentoFormulario_IDDocumentoFormulario, \r\n");
            builder.Append("            T.ID_Documento AS DocumentoFormulario_IDDocumento, \r\n");
            builder.Append("            T.Nro_Via AS DocumentoFormulario_NroVia, \r\n");
            builder.Append("            T.Nro_Hoja AS DocumentoFormulario_NroHoja, \r\n");
            builder.Append("            T.Total_Monto AS DocumentoFormulario_TotalMonto, \r\n");
            builder.Append("            T.Serie_Pre_Imp AS DocumentoFormulario_SeriePreImp, \r\n");
            builder.Append("            T.Numero_Pre_Imp AS DocumentoFormulario_NumeroPreImp, \r\n");
            builder.Append("            T.Usr_Creacion AS DocumentoFormulario_UsrCreacion, \r\n");
            builder.Append("            T.Fecha_Creacion AS DocumentoFormulario_FechaCreacion, \r\n");
            builder.Append("            T.Usr_Modificacion AS DocumentoFormulario_UsrModificacion, \r\n");
            builder.Append("            T.Fecha_Modificacion AS DocumentoFormulario_FechaModificacion, \r\n");
            builder.Append("            T.Dato1 AS DocumentoFormulario_Dato1, \r\n");
            builder.Append("            T.Dato2 AS DocumentoFormulario_Dato2, \r\n");
            builder.Append("            T.Dato3 AS DocumentoFormulario_Dato3, \r\n");
            builder.Append("            T.Dato4 AS DocumentoFormulario_Dato4, \r\n");
            builder.Append("            T.Dato5 AS DocumentoFormulario_Dato5, \r\n");
            builder.Append("            T.Dato6 AS DocumentoFormulario_Dato6, \r\n");
            builder.Append("            T.Row_Version AS DocumentoFormulario_RowVersion, \r\n");
            // The IDFormulario member is filled from store column ID_Impresora, because the
            // mapping goes solely through the alias on this line and not through any similarity of
            // names.
            builder.Append("            T.ID_Impresora AS DocumentoFormulario_IDFormulario, \r\n");
            builder.Append("            T.Renumerando AS DocumentoFormulario_Renumerando, \r\n");
            // This is the last select item, so it carries no trailing comma. Every item above it
            // needs one.
            builder.Append("            True AS _from0\r\n");
            // T is the row variable that every column above is read through. With no WHERE clause,
            // every row of the store set becomes one DocumentoFormulario.
            builder.Append("        FROM MileLioModelStoreContainer.Documento_Formulario AS T\r\n");
            // The text ends at the T1 alias with no trailing line break. Any further clause would
            // have to be appended after this point.
            builder.Append("    ) AS T1");
            // ToString runs once, after all appends, so the value of the pair holds the complete
            // query.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.DocumentoFormularioSet", builder.ToString());
        }
        /// <summary>
        /// Builds the view for MileLioEntities.EmpresaSet. Every row of store set Empresa becomes a
        /// MileLioModel.Empresa, using the same two-level shape as the DocumentoFormularioSet view
        /// but with 34 columns.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView269()
        {
            // This builder gets a larger starting capacity than the others, in line with the
            // longer 34-column text. As before, the capacity is a size hint and not a limit.
            System.Text.StringBuilder builder = new System.Text.StringBuilder(3049);
            builder.Append("\r\n    SELECT VALUE -- Constructing EmpresaSet\r\n");
            // There are 34 positional arguments, matched in order to the Empresa type's members.
            // For example, T1.Empresa_Borrado is the 27th argument and takes its value from the
            // 27th select item, T.Borrado. Keeping this list and the inner SELECT in the same
            // order is what keeps each value in the right property.
            builder.Append("        [MileLioModel.Empresa](T1.Empresa_IDEmpresa, T1.Empresa_Codigo, T1.Empresa_Nombre, T1.Empresa_RazonSocial, T1.Empresa_Descripcion, T1.Empresa_EsFranquicia, T1.Empresa_UsaPresupuestoLiquidacion, T1.Empresa_tTipoCalculoCuotaVendedores, T1.Empresa_IDDireccion, T1.Empresa_IDListaPrecioValSaldos, T1.Empresa_IDGrupoComercial, T1.Empresa_IDImagen, T1.Empresa_IDMonedaLocal, T1.Empresa_IDImpuestoIVA, T1.Empresa_ImplGadgetCotizaciones, T1.Empresa_UsrCreacion, T1.Empresa_FechaCreacion, T1.Empresa_UsrModificacion, T1.Empresa_FechaModificacion, T1.Empresa_Dato1, T1.Empresa_Dato2, T1.Empresa_Dato3, T1.Empresa_Dato4, T1.Empresa_Dato5, T1.Empresa_Dato6, T1.Empresa_RowVersion, T1.Empresa_Borrado, T1.Empresa_NroRegImpositivo, T1.Empresa_CodigoValidacionTC, T1.Empresa_IDPais, T1.Empresa_tTipoDocumentoRegImpositivoDefault, T1.Empresa_IDTipoDocumentoIdentidadDefault, T1.Empresa_IDTerminoPagoDefault, T1.Empresa_MarkupObjetivo)\r\n");
            builder.Append("    FROM (\r\n");
            builder.Append("        SELECT \r\n");
            builder.Append("            T.ID_Empresa AS Empresa_IDEmpresa, \r\n");
            builder.Append("            T.Codigo AS Empresa_Codigo, \r\n");
            builder.Append("            T.Nombre AS Empresa_Nombre, \r\n");
            builder.Append("            T.Razon_Social AS Empresa_RazonSocial, \r\n");
            builder.Append("            T.Descripcion AS Empresa_Descripcion, \r\n");
            builder.Append("            T.Es_Franquicia AS Empresa_EsFranquicia, \r\n");
            builder.Append("            T.Usa_Presupuesto_Liquidacion AS Empresa_UsaPresupuestoLiquidacion, \r\n");
            // The alias is spelled exactly as the matching T1 reference in the constructor line.
            // The two must stay identical, character for character, for the reference to resolve.
            builder.Append("            T.Tipo_Calculo_Cuota_Vendedores AS Empresa_tTipoCalculoCuotaVendedores, \r\n");
            builder.Append("            T.ID_Direccion AS Empresa_IDDireccion, \r\n");
            builder.Append("            T.ID_Lista_Precio_Val_Saldos AS Empresa_IDListaPrecioValSaldos, \r\n");
            builder.Append("            T.ID_Grupo_Comercial AS Empresa_IDGrupoComercial, \r\n");
            builder.Append("            T.ID_Imagen AS Empresa_IDImagen, \r\n");
            builder.Append("            T.ID_Moneda_Local AS Empresa_IDMonedaLocal, \r\n");
            builder.Append("            T.ID_ImpuestoIVA AS Empresa_IDImpuestoIVA, \r\n");
            builder.Append("            T.Impl_Gadget_Cotizaciones AS Empresa_ImplGadgetCotizaciones, \r\n");
            builder.Append("            T.Usr_Creacion AS Empresa_UsrCreacion, \r\n");
            builder.Append("            T.Fecha_Creacion AS Empresa_FechaCreacion, \r\n");
            builder.Append("            T.Usr_Modificacion AS Empresa_UsrModificacion, \r\n");
            builder.Append("            T.Fecha_Modificacion AS Empresa_FechaModificacion, \r\n");
            builder.Append("            T.Dato1 AS Empresa_Dato1, \r\n");
            builder.Append("            T.Dato2 AS Empresa_Dato2, \r\n");
            builder.Append("            T.Dato3 AS Empresa_Dato3, \r\n");
            builder.Append("            T.Dato4 AS Empresa_Dato4, \r\n");
            builder.Append("            T.Dato5 AS Empresa_Dato5, \r\n");
            builder.Append("            T.Dato6 AS Empresa_Dato6, \r\n");
            builder.Append("            T.Row_Version AS Empresa_RowVersion, \r\n");
            builder.Append("            T.Borrado AS Empresa_Borrado, \r\n");
            builder.Append("            T.Nro_Reg_Impositivo AS Empresa_NroRegImpositivo, \r\n");
            // The CodigoValidacionTC member is read from the shorter store name Cod_Valid_TC. Only
            // the alias ties the two together.
            builder.Append("            T.Cod_Valid_TC AS Empresa_CodigoValidacionTC, \r\n");
            builder.Append("            T.ID_Pais AS Empresa_IDPais, \r\n");
            builder.Append("            T.Tipo_Documento_Reg_Impositivo_Default AS Empresa_tTipoDocumentoRegImpositivoDefault, \r\n");
            // The IDTipoDocumentoIdentidadDefault member is read from
            // ID_Tipo_Documento_Id_Default, a store name that is worded differently from the
            // alias.
            builder.Append("            T.ID_Tipo_Documento_Id_Default AS Empresa_IDTipoDocumentoIdentidadDefault, \r\n");
            builder.Append("            T.ID_Termino_Pago_Default AS Empresa_IDTerminoPagoDefault, \r\n");
            // MARKUP_OBJETIVO is the last mapped column, so it supplies the final, 34th
            // constructor argument, MarkupObjetivo.
            builder.Append("            T.MARKUP_OBJETIVO AS Empresa_MarkupObjetivo, \r\n");
            builder.Append("            True AS _from0\r\n");
            // This reads store set Empresa through row variable T, with no filter, so the Empresa
            // set holds every stored row.
            builder.Append("        FROM MileLioModelStoreContainer.Empresa AS T\r\n");
            builder.Append("    ) AS T1");
            // The key must name the set whose query this is, and the query text must be complete
            // by the time ToString is called here.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.EmpresaSet", builder.ToString());
        }
        /// <summary>
        /// Builds the view for MileLioEntities.EncuestaSet from store set Encuesta with 10 columns.
        /// The query is a single chain of string literals, which C# joins into one constant, so
        /// nothing is assembled at run time. The resulting text has the same form as the
        /// builder-based views.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView270()
        {
            // In this constructor FechaCreacion is the last argument, after RowVersion, and the
            // inner SELECT also lists Fecha_Creacion last. Because arguments are matched by
            // position, both lists have to move together if the Encuesta member order changes.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.EncuestaSet", "\r\n    SELECT VALUE -- Constructing EncuestaSet\r\n" +
                    "        [MileLioModel.Encuesta](T1.Encuesta_IDEncuesta, T1.Encuesta_PorProducto, T1.Encuesta_Nombre, T1.Encuesta_Descripcion, T1.Encuesta_Fecha, T1.Encuesta_UsrCreacion, T1.Encuesta_UsrModificacion, T1.Encuesta_FechaModificacion, T1.Encuesta_RowVersion, T1.Encuesta_FechaCreacion)\r\n" +
                    "    FROM (\r\n" +
                    "        SELECT \r\n" +
                    "            T.ID_Encuesta AS Encuesta_IDEncuesta, \r\n" +
                    "            T.Por_Producto AS Encuesta_PorProducto, \r\n" +
                    "            T.Nombre AS Encuesta_Nombre, \r\n" +
                    "            T.Descripcion AS Encuesta_Descripcion, \r\n" +
                    "            T.Fecha AS Encuesta_Fecha, \r\n" +
                    "            T.Usr_Creacion AS Encuesta_UsrCreacion, \r\n" +
                    "            T.Usr_Modificacion AS Encuesta_UsrModificacion, \r\n" +
                    "            T.Fecha_Modificacion AS Encuesta_FechaModificacion, \r\n" +
                    "            T.Row_Version AS Encuesta_RowVersion, \r\n" +
                    "            T.Fecha_Creacion AS Encuesta_FechaCreacion, \r\n" +
                    "            True AS _from0\r\n" +
                    "        FROM MileLioModelStoreContainer.Encuesta AS T\r\n" +
                    "    ) AS T1");
        }
        /// <summary>
        /// Builds the view for MileLioEntities.EncuestaPregRespuestaSet from store set
        /// Encuesta_Preg_Respuesta, passing 9 positional arguments to
        /// MileLioModel.EncuestaPregRespuesta.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView271()
        {
            // Store column ID_Enc_Tipo_Pregunta feeds the IDTipoPregunta member. The same column
            // name is read in the EncuestaPreguntaSet view and is the first column of the
            // EncuestaTipoPreguntaSet view. Each view still reads only its own table, with no
            // join.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.EncuestaPregRespuestaSet", "\r\n    SELECT VALUE -- Constructing EncuestaPregRespuestaSet\r\n" +
                    "        [MileLioModel.EncuestaPregRespuesta](T1.EncuestaPregRespuesta_IDEncPregRespuesta, T1.EncuestaPregRespuesta_Valor, T1.EncuestaPregRespuesta_Orden, T1.EncuestaPregRespuesta_IDTipoPregunta, T1.EncuestaPregRespuesta_UsrCreacion, T1.EncuestaPregRespuesta_UsrModificacion, T1.EncuestaPregRespuesta_FechaModificacion, T1.EncuestaPregRespuesta_RowVersion, T1.EncuestaPregRespuesta_FechaCreacion)\r\n" +
                    "    FROM (\r\n" +
                    "        SELECT \r\n" +
                    "            T.ID_Enc_Preg_Respuesta AS EncuestaPregRespuesta_IDEncPregRespuesta, \r\n" +
                    "            T.Valor AS EncuestaPregRespuesta_Valor, \r\n" +
                    "            T.Orden AS EncuestaPregRespuesta_Orden, \r\n" +
                    "            T.ID_Enc_Tipo_Pregunta AS EncuestaPregRespuesta_IDTipoPregunta, \r\n" +
                    "            T.Usr_Creacion AS EncuestaPregRespuesta_UsrCreacion, \r\n" +
                    "            T.Usr_Modificacion AS EncuestaPregRespuesta_UsrModificacion, \r\n" +
                    "            T.Fecha_Modificacion AS EncuestaPregRespuesta_FechaModificacion, \r\n" +
                    "            T.Row_Version AS EncuestaPregRespuesta_RowVersion, \r\n" +
                    "            T.Fecha_Creacion AS EncuestaPregRespuesta_FechaCreacion, \r\n" +
                    "            True AS _from0\r\n" +
                    "        FROM MileLioModelStoreContainer.Encuesta_Preg_Respuesta AS T\r\n" +
                    "    ) AS T1");
        }
        /// <summary>
        /// Builds the view for MileLioEntities.EncuestaPreguntaSet from store set
        /// Encuesta_Pregunta, passing 9 positional arguments to MileLioModel.EncuestaPregunta.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView272()
        {
            // Store column ID_Encuesta, which is the first column of the EncuestaSet view, appears
            // here as the 4th argument, IDEncuesta. Its position in the constructor and in the
            // SELECT must stay the same.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.EncuestaPreguntaSet", "\r\n    SELECT VALUE -- Constructing EncuestaPreguntaSet\r\n" +
                    "        [MileLioModel.EncuestaPregunta](T1.EncuestaPregunta_IDEncPregunta, T1.EncuestaPregunta_Pregunta, T1.EncuestaPregunta_IDTipoPregunta, T1.EncuestaPregunta_IDEncuesta, T1.EncuestaPregunta_UsrCreacion, T1.EncuestaPregunta_UsrModificacion, T1.EncuestaPregunta_FechaModificacion, T1.EncuestaPregunta_RowVersion, T1.EncuestaPregunta_FechaCreacion)\r\n" +
                    "    FROM (\r\n" +
                    "        SELECT \r\n" +
                    "            T.ID_Enc_Pregunta AS EncuestaPregunta_IDEncPregunta, \r\n" +
                    "            T.Pregunta AS EncuestaPregunta_Pregunta, \r\n" +
                    "            T.ID_Enc_Tipo_Pregunta AS EncuestaPregunta_IDTipoPregunta, \r\n" +
                    "            T.ID_Encuesta AS EncuestaPregunta_IDEncuesta, \r\n" +
                    "            T.Usr_Creacion AS EncuestaPregunta_UsrCreacion, \r\n" +
                    "            T.Usr_Modificacion AS EncuestaPregunta_UsrModificacion, \r\n" +
                    "            T.Fecha_Modificacion AS EncuestaPregunta_FechaModificacion, \r\n" +
                    "            T.Row_Version AS EncuestaPregunta_RowVersion, \r\n" +
                    "            T.Fecha_Creacion AS EncuestaPregunta_FechaCreacion, \r\n" +
                    "            True AS _from0\r\n" +
                    "        FROM MileLioModelStoreContainer.Encuesta_Pregunta AS T\r\n" +
                    "    ) AS T1");
        }
        /// <summary>
        /// Builds the view for MileLioEntities.EncuestaResultPregSet from store set
        /// Encuesta_Result_Preg, passing 11 positional arguments to
        /// MileLioModel.EncuestaResultPreg.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView273()
        {
            // The 2nd to 4th arguments come from ID_Enc_Resultado, ID_Enc_Pregunta and
            // ID_Enc_Preg_Respuesta, store columns that also appear in the other survey views. The
            // aliases shorten them to IDResultado, IDPregunta and IDRespuesta.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.EncuestaResultPregSet", "\r\n    SELECT VALUE -- Constructing EncuestaResultPregSet\r\n" +
                    "        [MileLioModel.EncuestaResultPreg](T1.EncuestaResultPreg_IDEncResultPreg, T1.EncuestaResultPreg_IDResultado, T1.EncuestaResultPreg_IDPregunta, T1.EncuestaResultPreg_IDRespuesta, T1.EncuestaResultPreg_IDProducto, T1.EncuestaResultPreg_Comentarios, T1.EncuestaResultPreg_UsrCreacion, T1.EncuestaResultPreg_UsrModificacion, T1.EncuestaResultPreg_FechaModificacion, T1.EncuestaResultPreg_RowVersion, T1.EncuestaResultPreg_FechaCreacion)\r\n" +
                    "    FROM (\r\n" +
                    "        SELECT \r\n" +
                    "            T.ID_Enc_Result_Preg AS EncuestaResultPreg_IDEncResultPreg, \r\n" +
                    "            T.ID_Enc_Resultado AS EncuestaResultPreg_IDResultado, \r\n" +
                    "            T.ID_Enc_Pregunta AS EncuestaResultPreg_IDPregunta, \r\n" +
                    "            T.ID_Enc_Preg_Respuesta AS EncuestaResultPreg_IDRespuesta, \r\n" +
                    "            T.ID_Producto AS EncuestaResultPreg_IDProducto, \r\n" +
                    "            T.Comentarios AS EncuestaResultPreg_Comentarios, \r\n" +
                    "            T.Usr_Creacion AS EncuestaResultPreg_UsrCreacion, \r\n" +
                    "            T.Usr_Modificacion AS EncuestaResultPreg_UsrModificacion, \r\n" +
                    "            T.Fecha_Modificacion AS EncuestaResultPreg_FechaModificacion, \r\n" +
                    "            T.Row_Version AS EncuestaResultPreg_RowVersion, \r\n" +
                    "            T.Fecha_Creacion AS EncuestaResultPreg_FechaCreacion, \r\n" +
                    "            True AS _from0\r\n" +
                    "        FROM MileLioModelStoreContainer.Encuesta_Result_Preg AS T\r\n" +
                    "    ) AS T1");
        }
        /// <summary>
        /// Builds the view for MileLioEntities.EncuestaResultadoSet from store set
        /// Encuesta_Resultado, passing 11 positional arguments to MileLioModel.EncuestaResultado.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView274()
        {
            // The 6th argument, Finalizada, comes straight from the store column of the same name,
            // and every column is copied without any conversion or default. A stored null
            // therefore reaches the entity unchanged.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.EncuestaResultadoSet", "\r\n    SELECT VALUE -- Constructing EncuestaResultadoSet\r\n" +
                    "        [MileLioModel.EncuestaResultado](T1.EncuestaResultado_IDEncResultado, T1.EncuestaResultado_IDEncuesta, T1.EncuestaResultado_IDUsuario, T1.EncuestaResultado_IDSucursal, T1.EncuestaResultado_Fecha, T1.EncuestaResultado_Finalizada, T1.EncuestaResultado_UsrCreacion, T1.EncuestaResultado_UsrModificacion, T1.EncuestaResultado_FechaModificacion, T1.EncuestaResultado_RowVersion, T1.EncuestaResultado_FechaCreacion)\r\n" +
                    "    FROM (\r\n" +
                    "        SELECT \r\n" +
                    "            T.ID_Enc_Resultado AS EncuestaResultado_IDEncResultado, \r\n" +
                    "            T.ID_Encuesta AS EncuestaResultado_IDEncuesta, \r\n" +
                    "            T.ID_Usuario AS EncuestaResultado_IDUsuario, \r\n" +
                    "            T.ID_Sucursal AS EncuestaResultado_IDSucursal, \r\n" +
                    "            T.Fecha AS EncuestaResultado_Fecha, \r\n" +
                    "            T.Finalizada AS EncuestaResultado_Finalizada, \r\n" +
                    "            T.Usr_Creacion AS EncuestaResultado_UsrCreacion, \r\n" +
                    "            T.Usr_Modificacion AS EncuestaResultado_UsrModificacion, \r\n" +
                    "            T.Fecha_Modificacion AS EncuestaResultado_FechaModificacion, \r\n" +
                    "            T.Row_Version AS EncuestaResultado_RowVersion, \r\n" +
                    "            T.Fecha_Creacion AS EncuestaResultado_FechaCreacion, \r\n" +
                    "            True AS _from0\r\n" +
                    "        FROM MileLioModelStoreContainer.Encuesta_Resultado AS T\r\n" +
                    "    ) AS T1");
        }
        /// <summary>
        /// Builds the view for MileLioEntities.EncuestaTipoPreguntaSet from store set
        /// Encuesta_Tipo_Pregunta. At 7 positional arguments it is the shortest constructor in this
        /// file.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView275()
        {
            // The first argument, IDEncTipoPregunta, is read from ID_Enc_Tipo_Pregunta, the same
            // store column name that the question and answer views expose as IDTipoPregunta.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.EncuestaTipoPreguntaSet", "\r\n    SELECT VALUE -- Constructing EncuestaTipoPreguntaSet\r\n" +
                    "        [MileLioModel.EncuestaTipoPregunta](T1.EncuestaTipoPregunta_IDEncTipoPregunta, T1.EncuestaTipoPregunta_Tipo, T1.EncuestaTipoPregunta_UsrCreacion, T1.EncuestaTipoPregunta_UsrModificacion, T1.EncuestaTipoPregunta_FechaModificacion, T1.EncuestaTipoPregunta_RowVersion, T1.EncuestaTipoPregunta_FechaCreacion)\r\n" +
                    "    FROM (\r\n" +
                    "        SELECT \r\n" +
                    "            T.ID_Enc_Tipo_Pregunta AS EncuestaTipoPregunta_IDEncTipoPregunta, \r\n" +
                    "            T.Tipo AS EncuestaTipoPregunta_Tipo, \r\n" +
                    "            T.Usr_Creacion AS EncuestaTipoPregunta_UsrCreacion, \r\n" +
                    "            T.Usr_Modificacion AS EncuestaTipoPregunta_UsrModificacion, \r\n" +
                    "            T.Fecha_Modificacion AS EncuestaTipoPregunta_FechaModificacion, \r\n" +
                    "            T.Row_Version AS EncuestaTipoPregunta_RowVersion, \r\n" +
                    "            T.Fecha_Creacion AS EncuestaTipoPregunta_FechaCreacion, \r\n" +
                    "            True AS _from0\r\n" +
                    "        FROM MileLioModelStoreContainer.Encuesta_Tipo_Pregunta AS T\r\n" +
                    "    ) AS T1");
        }
        /// <summary>
        /// Builds the view for MileLioEntities.EntradaSalidaSet from store set Entrada_Salida. Its
        /// 21 columns go into MileLioModel.EntradaSalida.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView276()
        {
            // The preset capacity is an initial buffer size for the 21-column query and does not
            // cap its length.
            System.Text.StringBuilder builder = new System.Text.StringBuilder(2064);
            builder.Append("\r\n    SELECT VALUE -- Constructing EntradaSalidaSet\r\n");
            // Entrada and Salida are the 20th and 21st arguments and must stay last, matching the
            // final two select items before _from0.
            builder.Append("        [MileLioModel.EntradaSalida](T1.EntradaSalida_IDEntradaSalida, T1.EntradaSalida_FechaHora, T1.EntradaSalida_IDSucursal, T1.EntradaSalida_IDUsuario, T1.EntradaSalida_UsrCreacion, T1.EntradaSalida_FechaCreacion, T1.EntradaSalida_UsrModificacion, T1.EntradaSalida_FechaModificacion, T1.EntradaSalida_Dato1, T1.EntradaSalida_Dato2, T1.EntradaSalida_Dato3, T1.EntradaSalida_Dato4, T1.EntradaSalida_Dato5, T1.EntradaSalida_Dato6, T1.EntradaSalida_RowVersion, T1.EntradaSalida_ActiveForReplication, T1.EntradaSalida_IDTipoEmpleado, T1.EntradaSalida_ComentariosRegistro, T1.EntradaSalida_ComentariosAuditoria, T1.EntradaSalida_Entrada, T1.EntradaSalida_Salida)\r\n");
            builder.Append("    FROM (\r\n");
            builder.Append("        SELECT \r\n");
            builder.Append("            T.ID_Entrada_Salida AS EntradaSalida_IDEntradaSalida, \r\n");
            builder.Append("            T.Fecha_Hora AS EntradaSalida_FechaHora, \r\n");
            builder.Append("            T.ID_Sucursal AS EntradaSalida_IDSucursal, \r\n");
            builder.Append("            T.ID_Usuario AS EntradaSalida_IDUsuario, \r\n");
            builder.Append("            T.Usr_Creacion AS EntradaSalida_UsrCreacion, \r\n");
            builder.Append("            T.Fecha_Creacion AS EntradaSalida_FechaCreacion, \r\n");
            builder.Append("            T.Usr_Modificacion AS EntradaSalida_UsrModificacion, \r\n");
            builder.Append("            T.Fecha_Modificacion AS EntradaSalida_FechaModificacion, \r\n");
            builder.Append("            T.Dato1 AS EntradaSalida_Dato1, \r\n");
            builder.Append("            T.Dato2 AS EntradaSalida_Dato2, \r\n");
            builder.Append("            T.Dato3 AS EntradaSalida_Dato3, \r\n");
            builder.Append("            T.Dato4 AS EntradaSalida_Dato4, \r\n");
            builder.Append("            T.Dato5 AS EntradaSalida_Dato5, \r\n");
            builder.Append("            T.Dato6 AS EntradaSalida_Dato6, \r\n");
            builder.Append("            T.Row_Version AS EntradaSalida_RowVersion, \r\n");
            // The store column is written in capitals, and the alias maps it to the
            // ActiveForReplication member, the 16th argument.
            builder.Append("            T.ACTIVE_FOR_REPLICATION AS EntradaSalida_ActiveForReplication, \r\n");
            builder.Append("            T.ID_Tipo_Empleado AS EntradaSalida_IDTipoEmpleado, \r\n");
            builder.Append("            T.Comentarios_Registro AS EntradaSalida_ComentariosRegistro, \r\n");
            builder.Append("            T.Comentarios_Auditoria AS EntradaSalida_ComentariosAuditoria, \r\n");
            builder.Append("            T.Entrada AS EntradaSalida_Entrada, \r\n");
            builder.Append("            T.Salida AS EntradaSalida_Salida, \r\n");
            builder.Append("            True AS _from0\r\n");
            // Every row of Entrada_Salida is read unfiltered through T.
            builder.Append("        FROM MileLioModelStoreContainer.Entrada_Salida AS T\r\n");
            builder.Append("    ) AS T1");
            // The pair is created only after the whole text is appended, so the key never goes
            // with a partial query.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.EntradaSalidaSet", builder.ToString());
        }
        /// <summary>
        /// Builds the view for MileLioEntities.EnvioVentaSet from store set Envio_Venta, with 18
        /// columns taken from a single constant string.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView277()
        {
            // Store column Estado feeds the 2nd argument, EnvioVenta_tEstado. The alias differs
            // from the column name, so any rename has to touch the alias here and the T1 reference
            // in the constructor line together.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.EnvioVentaSet", "\r\n    SELECT VALUE -- Constructing EnvioVentaSet\r\n" +
                    "        [MileLioModel.EnvioVenta](T1.EnvioVenta_IDEnvio, T1.EnvioVenta_tEstado, T1.EnvioVenta_EstimadoEntrega, T1.EnvioVenta_Fecha, T1.EnvioVenta_Notas, T1.EnvioVenta_IDDireccionEnvio, T1.EnvioVenta_IDDireccionFacturacion, T1.EnvioVenta_UsrCreacion, T1.EnvioVenta_FechaCreacion, T1.EnvioVenta_UsrModificacion, T1.EnvioVenta_FechaModificacion, T1.EnvioVenta_Dato1, T1.EnvioVenta_Dato2, T1.EnvioVenta_Dato3, T1.EnvioVenta_Dato4, T1.EnvioVenta_Dato5, T1.EnvioVenta_Dato6, T1.EnvioVenta_RowVersion)\r\n" +
                    "    FROM (\r\n" +
                    "        SELECT \r\n" +
                    "            T.ID_Envio AS EnvioVenta_IDEnvio, \r\n" +
                    "            T.Estado AS EnvioVenta_tEstado, \r\n" +
                    "            T.Estimado_Entrega AS EnvioVenta_EstimadoEntrega, \r\n" +
                    "            T.Fecha AS EnvioVenta_Fecha, \r\n" +
                    "            T.Notas AS EnvioVenta_Notas, \r\n" +
                    "            T.ID_Direccion_Envio AS EnvioVenta_IDDireccionEnvio, \r\n" +
                    "            T.ID_Direccion_Facturacion AS EnvioVenta_IDDireccionFacturacion, \r\n" +
                    "            T.Usr_Creacion AS EnvioVenta_UsrCreacion, \r\n" +
                    "            T.Fecha_Creacion AS EnvioVenta_FechaCreacion, \r\n" +
                    "            T.Usr_Modificacion AS EnvioVenta_UsrModificacion, \r\n" +
                    "            T.Fecha_Modificacion AS EnvioVenta_FechaModificacion, \r\n" +
                    "            T.Dato1 AS EnvioVenta_Dato1, \r\n" +
                    "            T.Dato2 AS EnvioVenta_Dato2, \r\n" +
                    "            T.Dato3 AS EnvioVenta_Dato3, \r\n" +
                    "            T.Dato4 AS EnvioVenta_Dato4, \r\n" +
                    "            T.Dato5 AS EnvioVenta_Dato5, \r\n" +
                    "            T.Dato6 AS EnvioVenta_Dato6, \r\n" +
                    "            T.Row_Version AS EnvioVenta_RowVersion, \r\n" +
                    "            True AS _from0\r\n" +
                    "        FROM MileLioModelStoreContainer.Envio_Venta AS T\r\n" +
                    "    ) AS T1");
        }
        /// <summary>
        /// Builds the view for MileLioEntities.EstructuraUnidadGestionSet from store set
        /// Estructura_Unidad_Gestion, passing 18 columns into MileLioModel.EstructuraUnidadGestion.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView278()
        {
            // The capacity is only a starting size for the appended text.
            System.Text.StringBuilder builder = new System.Text.StringBuilder(2225);
            builder.Append("\r\n    SELECT VALUE -- Constructing EstructuraUnidadGestionSet\r\n");
            // There are 18 positional arguments. The 5th, IDCategoria, and the 6th,
            // IDValorDefecto, are fed by the 5th and 6th select items, whose store names are
            // longer.
            builder.Append("        [MileLioModel.EstructuraUnidadGestion](T1.EstructuraUnidadGestion_IDEstructuraUnidadGestion, T1.EstructuraUnidadGestion_DefineSKU, T1.EstructuraUnidadGestion_TodosValores, T1.EstructuraUnidadGestion_OrdenDespliegue, T1.EstructuraUnidadGestion_IDCategoria, T1.EstructuraUnidadGestion_IDValorDefecto, T1.EstructuraUnidadGestion_IDUnidadGestion, T1.EstructuraUnidadGestion_UsrCreacion, T1.EstructuraUnidadGestion_FechaCreacion, T1.EstructuraUnidadGestion_UsrModificacion, T1.EstructuraUnidadGestion_FechaModificacion, T1.EstructuraUnidadGestion_Dato1, T1.EstructuraUnidadGestion_Dato2, T1.EstructuraUnidadGestion_Dato3, T1.EstructuraUnidadGestion_Dato4, T1.EstructuraUnidadGestion_Dato5, T1.EstructuraUnidadGestion_Dato6, T1.EstructuraUnidadGestion_RowVersion)\r\n");
            builder.Append("    FROM (\r\n");
            builder.Append("        SELECT \r\n");
            builder.Append("            T.ID_Estructura_Unidad_Gestion AS EstructuraUnidadGestion_IDEstructuraUnidadGestion, \r\n");
            builder.Append("            T.Define_SKU AS EstructuraUnidadGestion_DefineSKU, \r\n");
            builder.Append("            T.Todos_Valores AS EstructuraUnidadGestion_TodosValores, \r\n");
            builder.Append("            T.Orden_Despliegue AS EstructuraUnidadGestion_OrdenDespliegue, \r\n");
            // The IDCategoria member is read from store column ID_Categoria_Producto.
            builder.Append("            T.ID_Categoria_Producto AS EstructuraUnidadGestion_IDCategoria, \r\n");
            // The IDValorDefecto member is read from store column ID_Valor_Categoria_Defecto.
            builder.Append("            T.ID_Valor_Categoria_Defecto AS EstructuraUnidadGestion_IDValorDefecto, \r\n");
            builder.Append("            T.ID_Unidad_Gestion AS EstructuraUnidadGestion_IDUnidadGestion, \r\n");
            builder.Append("            T.Usr_Creacion AS EstructuraUnidadGestion_UsrCreacion, \r\n");
            builder.Append("            T.Fecha_Creacion AS EstructuraUnidadGestion_FechaCreacion, \r\n");
            builder.Append("            T.Usr_Modificacion AS EstructuraUnidadGestion_UsrModificacion, \r\n");
            builder.Append("            T.Fecha_Modificacion AS EstructuraUnidadGestion_FechaModificacion, \r\n");
            builder.Append("            T.Dato1 AS EstructuraUnidadGestion_Dato1, \r\n");
            builder.Append("            T.Dato2 AS EstructuraUnidadGestion_Dato2, \r\n");
            builder.Append("            T.Dato3 AS EstructuraUnidadGestion_Dato3, \r\n");
            builder.Append("            T.Dato4 AS EstructuraUnidadGestion_Dato4, \r\n");
            builder.Append("            T.Dato5 AS EstructuraUnidadGestion_Dato5, \r\n");
            builder.Append("            T.Dato6 AS EstructuraUnidadGestion_Dato6, \r\n");
            builder.Append("            T.Row_Version AS EstructuraUnidadGestion_RowVersion, \r\n");
            builder.Append("            True AS _from0\r\n");
            // This reads store set Estructura_Unidad_Gestion with no filter, so each row becomes
            // one entity.
            builder.Append("        FROM MileLioModelStoreContainer.Estructura_Unidad_Gestion AS T\r\n");
            builder.Append("    ) AS T1");
            // The key MileLioEntities.EstructuraUnidadGestionSet pairs this query with its entity
            // set.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.EstructuraUnidadGestionSet", builder.ToString());
        }
    }
}
