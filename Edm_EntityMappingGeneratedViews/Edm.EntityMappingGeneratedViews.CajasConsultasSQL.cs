/*
 * Each private method returns one fixed pair for Entity Framework's mapping: the key names an
 * entity set as container.set, and the value is an Entity SQL query that reads one store table and
 * builds that set's entities. The queries share one shape: an inner SELECT renames every store
 * column to an Entity_Property alias over table alias T, and an outer SELECT VALUE passes those
 * aliases, through T1, to the entity type's constructor. Some methods assemble the text in a
 * StringBuilder and others return one concatenated literal; both yield a single string. No method
 * keeps state, so the order of calls does not matter.
 */
namespace Edm_EntityMappingGeneratedViews {
    
    
    /// <summary>
    /// The EntityFramework view generation infrastructure requires exactly one view container subclass per model. This view container contains pre-caculated views for all entity sets, association sets, and extents defined in the container.
    /// </summary>
    public sealed partial class ViewsForBaseEntitySets9ABFE239A3B8FD0BDE56CADA17C5C9406153E6EF8326B34295E70BECBC320CAD : System.Data.Mapping.EntityViewContainer {
        /// <summary>
        /// Maps the TipoMovimientoCajaEmpresa table one column per property: each underscored store
        /// name, such as ID_Tipo_Movimiento_Caja_Empresa, is aliased to its joined property name.
        /// Changing a column or a property means editing both the inner alias and the matching
        /// constructor argument.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView401() {
            // The capacity only presizes the buffer; StringBuilder grows past it when the text is
            // longer, so editing the query never requires changing this number for the result to
            // be correct.
            System.Text.StringBuilder c = new System.Text.StringBuilder(2064);
            // The appends are joined with nothing between them, so a piece that ends
            // mid-identifier, like MileLio here and Model at the start of the next one, forms one
            // name; a space or line break inserted at such a seam would split it.
            c.Append("\r\n    SELECT VALUE -- Constructing TipoMovimientoCajaEmpresaSet\r\n        [MileLio");
            // Constructor arguments are positional: Entity SQL matches them to the entity type's
            // properties in their declared order, so this list must follow the model's property
            // order rather than the order of the inner column list.
            c.Append("Model.TipoMovimientoCajaEmpresa](T1.TipoMovimientoCajaEmpresa_IDTipoMovimientoCa");
            c.Append("jaEmpresa, T1.TipoMovimientoCajaEmpresa_IDTipoMovimientoCaja, T1.TipoMovimientoC");
            c.Append("ajaEmpresa_IDEmpresa, T1.TipoMovimientoCajaEmpresa_IDMoneda, T1.TipoMovimientoCa");
            c.Append("jaEmpresa_IDCuentaContable, T1.TipoMovimientoCajaEmpresa_UsrCreacion, T1.TipoMov");
            c.Append("imientoCajaEmpresa_FechaCreacion, T1.TipoMovimientoCajaEmpresa_UsrModificacion, ");
            c.Append("T1.TipoMovimientoCajaEmpresa_FechaModificacion, T1.TipoMovimientoCajaEmpresa_Dat");
            c.Append("o1, T1.TipoMovimientoCajaEmpresa_Dato2, T1.TipoMovimientoCajaEmpresa_Dato3, T1.T");
            c.Append("ipoMovimientoCajaEmpresa_Dato4, T1.TipoMovimientoCajaEmpresa_Dato5, T1.TipoMovim");
            // The embedded CR LF and indentation only lay out the query text; they do not change
            // what the query selects.
            c.Append("ientoCajaEmpresa_Dato6, T1.TipoMovimientoCajaEmpresa_RowVersion)\r\n    FROM (\r\n  ");
            // The inner query names the store table T, and the outer query reads its result as T1;
            // every alias defined here must match, character for character, a T1 reference in the
            // constructor list above.
            c.Append("      SELECT \r\n            T.ID_Tipo_Movimiento_Caja_Empresa AS TipoMovimientoCa");
            c.Append("jaEmpresa_IDTipoMovimientoCajaEmpresa, \r\n            T.ID_Tipo_Movimiento_Caja A");
            c.Append("S TipoMovimientoCajaEmpresa_IDTipoMovimientoCaja, \r\n            T.ID_Empresa AS ");
            c.Append("TipoMovimientoCajaEmpresa_IDEmpresa, \r\n            T.ID_Moneda AS TipoMovimiento");
            c.Append("CajaEmpresa_IDMoneda, \r\n            T.ID_Cuenta_Contable AS TipoMovimientoCajaEm");
            c.Append("presa_IDCuentaContable, \r\n            T.Usr_Creacion AS TipoMovimientoCajaEmpres");
            c.Append("a_UsrCreacion, \r\n            T.Fecha_Creacion AS TipoMovimientoCajaEmpresa_Fecha");
            c.Append("Creacion, \r\n            T.Usr_Modificacion AS TipoMovimientoCajaEmpresa_UsrModif");
            c.Append("icacion, \r\n            T.Fecha_Modificacion AS TipoMovimientoCajaEmpresa_FechaMo");
            c.Append("dificacion, \r\n            T.Dato1 AS TipoMovimientoCajaEmpresa_Dato1, \r\n        ");
            c.Append("    T.Dato2 AS TipoMovimientoCajaEmpresa_Dato2, \r\n            T.Dato3 AS TipoMov");
            c.Append("imientoCajaEmpresa_Dato3, \r\n            T.Dato4 AS TipoMovimientoCajaEmpresa_Dat");
            c.Append("o4, \r\n            T.Dato5 AS TipoMovimientoCajaEmpresa_Dato5, \r\n            T.Da");
            c.Append("to6 AS TipoMovimientoCajaEmpresa_Dato6, \r\n            T.Row_Version AS TipoMovim");
            // The constant True column named _from0 is projected by the inner query but is not
            // passed to the constructor.
            c.Append("ientoCajaEmpresa_RowVersion, \r\n            True AS _from0\r\n        FROM MileLioMo");
            // MileLioModelStoreContainer is the storage-side container, so this FROM reads the
            // table as the storage model declares it, not a conceptual entity set.
            c.Append("delStoreContainer.Tipo_Movimiento_Caja_Empresa AS T\r\n    ) AS T1");
            // The key joins the model container name and the set name; the value is the assembled
            // query text.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.TipoMovimientoCajaEmpresaSet", c.ToString());
        }
        
        /// <summary>
        /// Same two-level shape for the Pais table, which maps only its ID, Nombre, the audit
        /// columns, Dato1 to Dato6 and Row_Version.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView402() {
            // Adjacent string literals joined with + form one constant expression, so this returns
            // the same kind of single string the builder methods produce, without creating a
            // StringBuilder.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.PaisSet", "\r\n    SELECT VALUE -- Constructing PaisSet\r\n        [MileLioModel.Pais](T1.Pais_ID" +
                    "Pais, T1.Pais_Nombre, T1.Pais_UsrCreacion, T1.Pais_FechaCreacion, T1.Pais_UsrModi" +
                    "ficacion, T1.Pais_FechaModificacion, T1.Pais_Dato1, T1.Pais_Dato2, T1.Pais_Dato3" +
                    ", T1.Pais_Dato4, T1.Pais_Dato5, T1.Pais_Dato6, T1.Pais_RowVersion)\r\n    FROM (\r" +
                    "\n        SELECT \r\n            T.ID_Pais AS Pais_IDPais, \r\n            T.Nombre A" +
                    "S Pais_Nombre, \r\n            T.Usr_Creacion AS Pais_UsrCreacion, \r\n            T.F" +
                    "echa_Creacion AS Pais_FechaCreacion, \r\n            T.Usr_Modificacion AS Pais_Usr" +
                    "Modificacion, \r\n            T.Fecha_Modificacion AS Pais_FechaModificacion, \r\n   " +
                    "         T.Dato1 AS Pais_Dato1, \r\n            T.Dato2 AS Pais_Dato2, \r\n          " +
                    "  T.Dato3 AS Pais_Dato3, \r\n            T.Dato4 AS Pais_Dato4, \r\n            T.Dato" +
                    "5 AS Pais_Dato5, \r\n            T.Dato6 AS Pais_Dato6, \r\n            T.Row_Version " +
                    "AS Pais_RowVersion, \r\n            True AS _from0\r\n        FROM MileLioModelStoreCon" +
                    "tainer.Pais AS T\r\n    ) AS T1");
        }
        
        /// <summary>
        /// Reads the Identificacion_Tarjeta_Banco table; besides the shared audit and Dato columns
        /// it carries BIN_Tarjeta, Largo_Numero and the ID_Tarjeta, ID_Banco and ID_Pais columns,
        /// each aliased to its own property.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView403() {
            // As in the other builder methods, this capacity affects only the first allocation,
            // not the text returned.
            System.Text.StringBuilder c = new System.Text.StringBuilder(2149);
            // The text after -- is an Entity SQL comment that runs to the end of the line, so the
            // CR LF following it must stay; without it the rest of the query would be commented
            // out.
            c.Append("\r\n    SELECT VALUE -- Constructing IdentificacionTarjetaBancoSet\r\n        [");
            c.Append("MileLioModel.IdentificacionTarjetaBanco](T1.IdentificacionTarjetaBanco_IDIdentificacio");
            c.Append("nTarjetaBanco, T1.IdentificacionTarjetaBanco_BINTarjeta, T1.IdentificacionTarjet");
            c.Append("aBanco_LargoNumero, T1.IdentificacionTarjetaBanco_IDTarjeta, T1.IdentificacionTa");
            c.Append("rjetaBanco_IDBanco, T1.IdentificacionTarjetaBanco_IDPais, T1.IdentificacionTarje");
            c.Append("taBanco_UsrCreacion, T1.IdentificacionTarjetaBanco_FechaCreacion, T1.Identificac");
            c.Append("ionTarjetaBanco_UsrModificacion, T1.IdentificacionTarjetaBanco_FechaModificacion");
            c.Append(", T1.IdentificacionTarjetaBanco_Dato1, T1.IdentificacionTarjetaBanco_Dato2, T1.I");
            c.Append("dentificacionTarjetaBanco_Dato3, T1.IdentificacionTarjetaBanco_Dato4, T1.Identif");
            c.Append("icacionTarjetaBanco_Dato5, T1.IdentificacionTarjetaBanco_Dato6, T1.Identificacio");
            // Here the seam falls inside ID_Identificacion_Tarjeta_Banco, which the next append
            // completes; the column list of the inner SELECT begins just before it.
            c.Append("nTarjetaBanco_RowVersion)\r\n    FROM (\r\n        SELECT \r\n            T.ID_Identif");
            c.Append("icacion_Tarjeta_Banco AS IdentificacionTarjetaBanco_IDIdentificacionTarjetaBanco");
            c.Append(", \r\n            T.BIN_Tarjeta AS IdentificacionTarjetaBanco_BINTarjeta, \r\n      ");
            c.Append("      T.Largo_Numero AS IdentificacionTarjetaBanco_LargoNumero, \r\n            T.");
            c.Append("ID_Tarjeta AS IdentificacionTarjetaBanco_IDTarjeta, \r\n            T.ID_Banco AS ");
            c.Append("IdentificacionTarjetaBanco_IDBanco, \r\n            T.ID_Pais AS IdentificacionTar");
            c.Append("jetaBanco_IDPais, \r\n            T.Usr_Creacion AS IdentificacionTarjetaBanco_Usr");
            c.Append("Creacion, \r\n            T.Fecha_Creacion AS IdentificacionTarjetaBanco_FechaCrea");
            c.Append("cion, \r\n            T.Usr_Modificacion AS IdentificacionTarjetaBanco_UsrModifica");
            c.Append("cion, \r\n            T.Fecha_Modificacion AS IdentificacionTarjetaBanco_FechaModi");
            c.Append("ficacion, \r\n            T.Dato1 AS IdentificacionTarjetaBanco_Dato1, \r\n         ");
            c.Append("   T.Dato2 AS IdentificacionTarjetaBanco_Dato2, \r\n            T.Dato3 AS Identif");
            c.Append("icacionTarjetaBanco_Dato3, \r\n            T.Dato4 AS IdentificacionTarjetaBanco_D");
            c.Append("ato4, \r\n            T.Dato5 AS IdentificacionTarjetaBanco_Dato5, \r\n            T");
            c.Append(".Dato6 AS IdentificacionTarjetaBanco_Dato6, \r\n            T.Row_Version AS Ident");
            c.Append("ificacionTarjetaBanco_RowVersion, \r\n            True AS _from0\r\n        FROM ");
            // The table name is also split across the last two appends; the closing ) AS T1 ends
            // the inner query whose columns the constructor reads through T1.
            c.Append("MileLioModelStoreContainer.Identificacion_Tarjeta_Banco AS T\r\n    ) AS T1");
            // The key names the IdentificacionTarjetaBancoSet extent within the MileLioEntities
            // container.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.IdentificacionTarjetaBancoSet", c.ToString());
        }
        
        /// <summary>
        /// Reads Anulacion_Formulario, where several store names do not follow the property names
        /// one to one, so this mapping has to be read alias by alias rather than inferred from the
        /// names.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView404() {
            System.Text.StringBuilder c = new System.Text.StringBuilder(2292);
            c.Append("\r\n    SELECT VALUE -- Constructing AnulacionFormularioSet\r\n        [MileLioModel.");
            c.Append("AnulacionFormulario](T1.AnulacionFormulario_IDAnulacionFormulario, T1.AnulacionF");
            c.Append("ormulario_FechaHora, T1.AnulacionFormulario_SeriePreImpOriginal, T1.AnulacionFor");
            c.Append("mulario_NumeroPreImpOriginal, T1.AnulacionFormulario_IDMotivoReimpresionDocument");
            c.Append("o, T1.AnulacionFormulario_Comentario, T1.AnulacionFormulario_UsrCreacion, T1.Anu");
            c.Append("lacionFormulario_FechaCreacion, T1.AnulacionFormulario_UsrModificacion, T1.Anula");
            c.Append("cionFormulario_FechaModificacion, T1.AnulacionFormulario_Dato1, T1.AnulacionForm");
            c.Append("ulario_Dato2, T1.AnulacionFormulario_Dato3, T1.AnulacionFormulario_Dato4, T1.Anu");
            c.Append("lacionFormulario_Dato5, T1.AnulacionFormulario_Dato6, T1.AnulacionFormulario_Row");
            // IDPOS, IDArqueoApertura and IDFormulario come after RowVersion in the constructor,
            // and the inner SELECT lists their columns in that same place, at the end.
            c.Append("Version, T1.AnulacionFormulario_IDPOS, T1.AnulacionFormulario_IDArqueoApertura, ");
            c.Append("T1.AnulacionFormulario_IDFormulario)\r\n    FROM (\r\n        SELECT \r\n            T");
            c.Append(".ID_Anulacion_Formulario AS AnulacionFormulario_IDAnulacionFormulario, \r\n       ");
            c.Append("     T.Fecha_Hora AS AnulacionFormulario_FechaHora, \r\n            T.Serie_Pre_Im");
            c.Append("p_Original AS AnulacionFormulario_SeriePreImpOriginal, \r\n            T.Numero_Pr");
            c.Append("e_Imp_Original AS AnulacionFormulario_NumeroPreImpOriginal, \r\n            T.ID_M");
            // ID_Motivo_Reimp_Doc feeds the IDMotivoReimpresionDocumento property, and the store
            // column comentario is lower case while the property is Comentario; only the AS alias
            // ties each pair together.
            c.Append("otivo_Reimp_Doc AS AnulacionFormulario_IDMotivoReimpresionDocumento, \r\n         ");
            c.Append("   T.comentario AS AnulacionFormulario_Comentario, \r\n            T.Usr_Creacion ");
            c.Append("AS AnulacionFormulario_UsrCreacion, \r\n            T.Fecha_Creacion AS AnulacionF");
            c.Append("ormulario_FechaCreacion, \r\n            T.Usr_Modificacion AS AnulacionFormulario");
            c.Append("_UsrModificacion, \r\n            T.Fecha_Modificacion AS AnulacionFormulario_Fech");
            c.Append("aModificacion, \r\n            T.Dato1 AS AnulacionFormulario_Dato1, \r\n           ");
            c.Append(" T.Dato2 AS AnulacionFormulario_Dato2, \r\n            T.Dato3 AS AnulacionFormula");
            c.Append("rio_Dato3, \r\n            T.Dato4 AS AnulacionFormulario_Dato4, \r\n            T.D");
            c.Append("ato5 AS AnulacionFormulario_Dato5, \r\n            T.Dato6 AS AnulacionFormulario_");
            c.Append("Dato6, \r\n            T.Row_Version AS AnulacionFormulario_RowVersion, \r\n        ");
            // ID_POS and ID_ARQUEO_APERTURA are written in upper case as in the store table, while
            // their aliases use the property spelling.
            c.Append("    T.ID_POS AS AnulacionFormulario_IDPOS, \r\n            T.ID_ARQUEO_APERTURA AS");
            // The column ID_Impresora is the one that fills the IDFormulario property, so the
            // store name and property name do not match for this pair.
            c.Append(" AnulacionFormulario_IDArqueoApertura, \r\n            T.ID_Impresora AS Anulacion");
            c.Append("Formulario_IDFormulario, \r\n            True AS _from0\r\n        FROM MileLioModelS");
            c.Append("toreContainer.Anulacion_Formulario AS T\r\n    ) AS T1");
            // The key names the AnulacionFormularioSet extent within the MileLioEntities
            // container.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.AnulacionFormularioSet", c.ToString());
        }
        
        /// <summary>
        /// Reads Caja_Fondo_Fijo: Monto, ID_Caja and ID_Moneda sit before the audit columns, and
        /// Borrado is the last constructor argument, after RowVersion, matching its place at the
        /// end of the inner column list.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView405() {
            // Because arguments are positional, CajaFondoFijo_Borrado closing the list means
            // Borrado is the entity type's last declared property.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.CajaFondoFijoSet", "\r\n    SELECT VALUE -- Constructing CajaFondoFijoSet\r\n        [MileLioModel.CajaFondoFijo](T" +
                    "1.CajaFondoFijo_IDCajaFondoFijo, T1.CajaFondoFijo_Monto, T1.CajaFondoFijo_IDCaja," +
                    " T1.CajaFondoFijo_IDMoneda, T1.CajaFondoFijo_UsrCreacion, T1.CajaFondoFijo_FechaC" +
                    "reacion, T1.CajaFondoFijo_UsrModificacion, T1.CajaFondoFijo_FechaModificacion, T1" +
                    ".CajaFondoFijo_Dato1, T1.CajaFondoFijo_Dato2, T1.CajaFondoFijo_Dato3, T1.CajaFond" +
                    "oFijo_Dato4, T1.CajaFondoFijo_Dato5, T1.CajaFondoFijo_Dato6, T1.CajaFondoFijo_Row" +
                    "Version, T1.CajaFondoFijo_Borrado)\r\n    FROM (\r\n        SELECT \r\n            T.I" +
                    "D_Caja_Fondo_Fijo AS CajaFondoFijo_IDCajaFondoFijo, \r\n            T.Monto AS Caja" +
                    "FondoFijo_Monto, \r\n            T.ID_Caja AS CajaFondoFijo_IDCaja, \r\n            T." +
                    "ID_Moneda AS CajaFondoFijo_IDMoneda, \r\n            T.Usr_Creacion AS CajaFondoFij" +
                    "o_UsrCreacion, \r\n            T.Fecha_Creacion AS CajaFondoFijo_FechaCreacion, \r\n " +
                    "           T.Usr_Modificacion AS CajaFondoFijo_UsrModificacion, \r\n            T.Fe" +
                    "cha_Modificacion AS CajaFondoFijo_FechaModificacion, \r\n            T.Dato1 AS Caja" +
                    "FondoFijo_Dato1, \r\n            T.Dato2 AS CajaFondoFijo_Dato2, \r\n            T.Dato" +
                    "3 AS CajaFondoFijo_Dato3, \r\n            T.Dato4 AS CajaFondoFijo_Dato4, \r\n            " +
                    "T.Dato5 AS CajaFondoFijo_Dato5, \r\n            T.Dato6 AS CajaFondoFijo_Dato6, \r\n " +
                    "           T.Row_Version AS CajaFondoFijo_RowVersion, \r\n            T.Borrado AS" +
                    " CajaFondoFijo_Borrado, \r\n            True AS _from0\r\n        FROM MileLioModelSto" +
                    "reContainer.Caja_Fondo_Fijo AS T\r\n    ) AS T1");
        }
        
        /// <summary>
        /// Reads Conf_Contable_Vale, whose shortened table and key names, such as
        /// ID_Conf_Contable_Vale, map to the longer ConfiguracionContableVale entity and its
        /// IDConfiguracionContableVale property.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView406() {
            System.Text.StringBuilder c = new System.Text.StringBuilder(2145);
            c.Append("\r\n    SELECT VALUE -- Constructing ConfiguracionContableValeSet\r\n        [MileLio");
            c.Append("Model.ConfiguracionContableVale](T1.ConfiguracionContableVale_IDConfiguracionCon");
            c.Append("tableVale, T1.ConfiguracionContableVale_IDTipoDocumento, T1.ConfiguracionContabl");
            c.Append("eVale_IDCuentaEmision, T1.ConfiguracionContableVale_IDCuentaCobro, T1.Configurac");
            c.Append("ionContableVale_IDEmpresa, T1.ConfiguracionContableVale_IDMoneda, T1.Configuraci");
            c.Append("onContableVale_UsrCreacion, T1.ConfiguracionContableVale_FechaCreacion, T1.Confi");
            c.Append("guracionContableVale_UsrModificacion, T1.ConfiguracionContableVale_FechaModifica");
            c.Append("cion, T1.ConfiguracionContableVale_Dato1, T1.ConfiguracionContableVale_Dato2, T1");
            c.Append(".ConfiguracionContableVale_Dato3, T1.ConfiguracionContableVale_Dato4, T1.Configu");
            c.Append("racionContableVale_Dato5, T1.ConfiguracionContableVale_Dato6, T1.ConfiguracionCo");
            c.Append("ntableVale_RowVersion)\r\n    FROM (\r\n        SELECT \r\n            T.ID_Conf_Conta");
            c.Append("ble_Vale AS ConfiguracionContableVale_IDConfiguracionContableVale, \r\n           ");
            c.Append(" T.ID_Tipo_Documento AS ConfiguracionContableVale_IDTipoDocumento, \r\n           ");
            // ID_Cuenta_Emision and ID_Cuenta_Cobro each map to their own property,
            // IDCuentaEmision and IDCuentaCobro; the pairing rests only on the aliases, so the two
            // must not be exchanged when editing.
            c.Append(" T.ID_Cuenta_Emision AS ConfiguracionContableVale_IDCuentaEmision, \r\n           ");
            c.Append(" T.ID_Cuenta_Cobro AS ConfiguracionContableVale_IDCuentaCobro, \r\n            T.I");
            c.Append("D_Empresa AS ConfiguracionContableVale_IDEmpresa, \r\n            T.ID_Moneda AS C");
            c.Append("onfiguracionContableVale_IDMoneda, \r\n            T.Usr_Creacion AS Configuracion");
            c.Append("ContableVale_UsrCreacion, \r\n            T.Fecha_Creacion AS ConfiguracionContabl");
            c.Append("eVale_FechaCreacion, \r\n            T.Usr_Modificacion AS ConfiguracionContableVa");
            c.Append("le_UsrModificacion, \r\n            T.Fecha_Modificacion AS ConfiguracionContableV");
            c.Append("ale_FechaModificacion, \r\n            T.Dato1 AS ConfiguracionContableVale_Dato1,");
            c.Append(" \r\n            T.Dato2 AS ConfiguracionContableVale_Dato2, \r\n            T.Dato3");
            c.Append(" AS ConfiguracionContableVale_Dato3, \r\n            T.Dato4 AS ConfiguracionConta");
            c.Append("bleVale_Dato4, \r\n            T.Dato5 AS ConfiguracionContableVale_Dato5, \r\n     ");
            c.Append("       T.Dato6 AS ConfiguracionContableVale_Dato6, \r\n            T.Row_Version A");
            c.Append("S ConfiguracionContableVale_RowVersion, \r\n            True AS _from0\r\n        FR");
            // The FROM names the Conf_Contable_Vale table, not a name built from the entity, so
            // renaming the entity leaves this part unchanged.
            c.Append("OM MileLioModelStoreContainer.Conf_Contable_Vale AS T\r\n    ) AS T1");
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.ConfiguracionContableValeSet", c.ToString());
        }
        
        /// <summary>
        /// SucursalEmpleadosVar has no Dato1 to Dato6 columns, unlike every other view here, and
        /// its constructor takes VigenciaDesde and VigenciaHasta between UsrCreacion and
        /// FechaCreacion; the inner SELECT lists Vigencia_Desde and Vigencia_Hasta at the same
        /// position.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView407() {
            // Comentarios and the ID_Empleado, ID_Sucursal and ID_Tipo_Empleado columns come right
            // after the key, ahead of the audit and validity columns.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.SucursalEmpleadosVarSet", "\r\n    SELECT VALUE -- Constructing SucursalEmpleadosVarSet\r\n        [MileLioModel.SucursalEmpleadosV" +
                    "ar](T1.SucursalEmpleadosVar_IDSucursalEmpleadosVar, T1.SucursalEmpleadosVar_IDEmp" +
                    "leado, T1.SucursalEmpleadosVar_IDSucursal, T1.SucursalEmpleadosVar_IDTipoEmplead" +
                    "o, T1.SucursalEmpleadosVar_Comentarios, T1.SucursalEmpleadosVar_UsrCreacion, T1.S" +
                    "ucursalEmpleadosVar_VigenciaDesde, T1.SucursalEmpleadosVar_VigenciaHasta, T1.Sucu" +
                    "rsalEmpleadosVar_FechaCreacion, T1.SucursalEmpleadosVar_UsrModificacion, T1.Sucur" +
                    "salEmpleadosVar_FechaModificacion, T1.SucursalEmpleadosVar_RowVersion)\r\n    FROM " +
                    "(\r\n        SELECT \r\n            T.ID_Sucursal_Empleados_Var AS SucursalEmpleados" +
                    "Var_IDSucursalEmpleadosVar, \r\n            T.ID_Empleado AS SucursalEmpleadosVar" +
                    "_IDEmpleado, \r\n            T.ID_Sucursal AS SucursalEmpleadosVar_IDSucursal, \r\n" +
                    "            T.ID_Tipo_Empleado AS SucursalEmpleadosVar_IDTipoEmpleado, \r\n         " +
                    "   T.Comentarios AS SucursalEmpleadosVar_Comentarios, \r\n            T.Usr_Creaci" +
                    "on AS SucursalEmpleadosVar_UsrCreacion, \r\n            T.Vigencia_Desde AS Sucursa" +
                    "lEmpleadosVar_VigenciaDesde, \r\n            T.Vigencia_Hasta AS SucursalEmpleadosV" +
                    "ar_VigenciaHasta, \r\n            T.Fecha_Creacion AS SucursalEmpleadosVar_FechaCre" +
                    "acion, \r\n            T.Usr_Modificacion AS SucursalEmpleadosVar_UsrModificacion," +
                    " \r\n            T.Fecha_Modificacion AS SucursalEmpleadosVar_FechaModificacion, " +
                    "\r\n            T.Row_Version AS SucursalEmpleadosVar_RowVersion, \r\n            Tru" +
                    "e AS _from0\r\n        FROM MileLioModelStoreContainer.Sucursal_Empleados_Var AS T\r" +
                    "\n    ) AS T1");
        }
        
        /// <summary>
        /// ConsultaSQL adds Descripcion and Query and, after RowVersion, Habilitada_Sales, Grupo,
        /// Sub_Grupo, Es_Principal and Es_Readonly, each aliased to the property made of the same
        /// words without underscores.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView408() {
            // These five trailing columns close both the constructor list and the inner SELECT in
            // the same order, as the positional rule requires.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.ConsultaSQLSet", "\r\n    SELECT VALUE -- Constructing ConsultaSQLSet\r\n        [MileLioModel.ConsultaSQL](T1.Co" +
                    "nsultaSQL_IDConsultaSQL, T1.ConsultaSQL_Nombre, T1.ConsultaSQL_Descripcion, T1.Co" +
                    "nsultaSQL_Query, T1.ConsultaSQL_UsrCreacion, T1.ConsultaSQL_FechaCreacion, T1.Con" +
                    "sultaSQL_UsrModificacion, T1.ConsultaSQL_FechaModificacion, T1.ConsultaSQL_Dato1, " +
                    "T1.ConsultaSQL_Dato2, T1.ConsultaSQL_Dato3, T1.ConsultaSQL_Dato4, T1.ConsultaSQL_" +
                    "Dato5, T1.ConsultaSQL_Dato6, T1.ConsultaSQL_RowVersion, T1.ConsultaSQL_HabilitadaS" +
                    "ales, T1.ConsultaSQL_Grupo, T1.ConsultaSQL_SubGrupo, T1.ConsultaSQL_EsPrincipal, T" +
                    "1.ConsultaSQL_EsReadonly)\r\n    FROM (\r\n        SELECT \r\n            T.ID_Consulta_S" +
                    "QL AS ConsultaSQL_IDConsultaSQL, \r\n            T.Nombre AS ConsultaSQL_Nombre, \r\n  " +
                    "          T.Descripcion AS ConsultaSQL_Descripcion, \r\n            T.Query AS Con" +
                    "sultaSQL_Query, \r\n            T.Usr_Creacion AS ConsultaSQL_UsrCreacion, \r\n       " +
                    "     T.Fecha_Creacion AS ConsultaSQL_FechaCreacion, \r\n            T.Usr_Modificacio" +
                    "n AS ConsultaSQL_UsrModificacion, \r\n            T.Fecha_Modificacion AS ConsultaSQ" +
                    "L_FechaModificacion, \r\n            T.Dato1 AS ConsultaSQL_Dato1, \r\n            T.D" +
                    "ato2 AS ConsultaSQL_Dato2, \r\n            T.Dato3 AS ConsultaSQL_Dato3, \r\n          " +
                    "  T.Dato4 AS ConsultaSQL_Dato4, \r\n            T.Dato5 AS ConsultaSQL_Dato5, \r\n      " +
                    "      T.Dato6 AS ConsultaSQL_Dato6, \r\n            T.Row_Version AS ConsultaSQL_Row" +
                    "Version, \r\n            T.Habilitada_Sales AS ConsultaSQL_HabilitadaSales, \r\n     " +
                    "       T.Grupo AS ConsultaSQL_Grupo, \r\n            T.Sub_Grupo AS ConsultaSQL_Sub" +
                    "Grupo, \r\n            T.Es_Principal AS ConsultaSQL_EsPrincipal, \r\n            T.E" +
                    "s_Readonly AS ConsultaSQL_EsReadonly, \r\n            True AS _from0\r\n        FROM " +
                    "MileLioModelStoreContainer.Consulta_SQL AS T\r\n    ) AS T1");
        }
        
        /// <summary>
        /// ConsultaSQLParam reads the store column Tipo into the property tTipo and Is_Nulleable
        /// into IsNulleable; its ID_Consulta_SQL column has the same name as the key column of the
        /// Consulta_SQL table.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView409() {
            // Valor_Defecto and Entidad map to ValorDefecto and Entidad, and IsNulleable is the
            // last constructor argument, after RowVersion.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.ConsultaSQLParamSet", "\r\n    SELECT VALUE -- Constructing ConsultaSQLParamSet\r\n        [MileLioModel.ConsultaSQLParam]" +
                    "(T1.ConsultaSQLParam_IDConsultaSQLParam, T1.ConsultaSQLParam_Nombre, T1.Consulta" +
                    "SQLParam_tTipo, T1.ConsultaSQLParam_ValorDefecto, T1.ConsultaSQLParam_Entidad, T1" +
                    ".ConsultaSQLParam_IDConsultaSQL, T1.ConsultaSQLParam_UsrCreacion, T1.ConsultaSQLP" +
                    "aram_FechaCreacion, T1.ConsultaSQLParam_UsrModificacion, T1.ConsultaSQLParam_Fecha" +
                    "Modificacion, T1.ConsultaSQLParam_Dato1, T1.ConsultaSQLParam_Dato2, T1.ConsultaSQ" +
                    "LParam_Dato3, T1.ConsultaSQLParam_Dato4, T1.ConsultaSQLParam_Dato5, T1.ConsultaSQ" +
                    "LParam_Dato6, T1.ConsultaSQLParam_RowVersion, T1.ConsultaSQLParam_IsNulleable)\r\n  " +
                    "  FROM (\r\n        SELECT \r\n            T.ID_Consulta_SQL_Param AS ConsultaSQLPara" +
                    "m_IDConsultaSQLParam, \r\n            T.Nombre AS ConsultaSQLParam_Nombre, \r\n       " +
                    "     T.Tipo AS ConsultaSQLParam_tTipo, \r\n            T.Valor_Defecto AS ConsultaSQ" +
                    "LParam_ValorDefecto, \r\n            T.Entidad AS ConsultaSQLParam_Entidad, \r\n       " +
                    "     T.ID_Consulta_SQL AS ConsultaSQLParam_IDConsultaSQL, \r\n            T.Usr_Crea" +
                    "cion AS ConsultaSQLParam_UsrCreacion, \r\n            T.Fecha_Creacion AS ConsultaSQ" +
                    "LParam_FechaCreacion, \r\n            T.Usr_Modificacion AS ConsultaSQLParam_UsrModi" +
                    "ficacion, \r\n            T.Fecha_Modificacion AS ConsultaSQLParam_FechaModificacion" +
                    ", \r\n            T.Dato1 AS ConsultaSQLParam_Dato1, \r\n            T.Dato2 AS Consu" +
                    "ltaSQLParam_Dato2, \r\n            T.Dato3 AS ConsultaSQLParam_Dato3, \r\n            T." +
                    "Dato4 AS ConsultaSQLParam_Dato4, \r\n            T.Dato5 AS ConsultaSQLParam_Dato5, " +
                    "\r\n            T.Dato6 AS ConsultaSQLParam_Dato6, \r\n            T.Row_Version AS C" +
                    "onsultaSQLParam_RowVersion, \r\n            T.Is_Nulleable AS ConsultaSQLParam_IsNull" +
                    "eable, \r\n            True AS _from0\r\n        FROM MileLioModelStoreContainer.Cons" +
                    "ulta_SQL_Param AS T\r\n    ) AS T1");
        }
        
        /// <summary>
        /// ConsultaSQLView maps Tipo_Vista to tTipoVista and reads a Layout column, and like
        /// ConsultaSQLParam carries an ID_Consulta_SQL column aliased to IDConsultaSQL.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView410() {
            // Renaming a model property here means changing both its T1 argument and its inner
            // alias inside this literal, since the two are matched by exact text.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.ConsultaSQLViewSet", "\r\n    SELECT VALUE -- Constructing ConsultaSQLViewSet\r\n        [MileLioModel.ConsultaSQLView](T" +
                    "1.ConsultaSQLView_IDConsultaSQLView, T1.ConsultaSQLView_Nombre, T1.ConsultaSQLVie" +
                    "w_tTipoVista, T1.ConsultaSQLView_Layout, T1.ConsultaSQLView_IDConsultaSQL, T1.Con" +
                    "sultaSQLView_UsrCreacion, T1.ConsultaSQLView_FechaCreacion, T1.ConsultaSQLView_Us" +
                    "rModificacion, T1.ConsultaSQLView_FechaModificacion, T1.ConsultaSQLView_Dato1, T1." +
                    "ConsultaSQLView_Dato2, T1.ConsultaSQLView_Dato3, T1.ConsultaSQLView_Dato4, T1.Cons" +
                    "ultaSQLView_Dato5, T1.ConsultaSQLView_Dato6, T1.ConsultaSQLView_RowVersion)\r\n    " +
                    "FROM (\r\n        SELECT \r\n            T.ID_Consulta_SQL_View AS ConsultaSQLView_I" +
                    "DConsultaSQLView, \r\n            T.Nombre AS ConsultaSQLView_Nombre, \r\n            T" +
                    ".Tipo_Vista AS ConsultaSQLView_tTipoVista, \r\n            T.Layout AS ConsultaSQLView" +
                    "_Layout, \r\n            T.ID_Consulta_SQL AS ConsultaSQLView_IDConsultaSQL, \r\n     " +
                    "       T.Usr_Creacion AS ConsultaSQLView_UsrCreacion, \r\n            T.Fecha_Creaci" +
                    "on AS ConsultaSQLView_FechaCreacion, \r\n            T.Usr_Modificacion AS ConsultaSQ" +
                    "LView_UsrModificacion, \r\n            T.Fecha_Modificacion AS ConsultaSQLView_Fecha" +
                    "Modificacion, \r\n            T.Dato1 AS ConsultaSQLView_Dato1, \r\n            T.Dato2" +
                    " AS ConsultaSQLView_Dato2, \r\n            T.Dato3 AS ConsultaSQLView_Dato3, \r\n       " +
                    "     T.Dato4 AS ConsultaSQLView_Dato4, \r\n            T.Dato5 AS ConsultaSQLView_Dat" +
                    "o5, \r\n            T.Dato6 AS ConsultaSQLView_Dato6, \r\n            T.Row_Version AS" +
                    " ConsultaSQLView_RowVersion, \r\n            True AS _from0\r\n        FROM MileLioMode" +
                    "lStoreContainer.Consulta_SQL_View AS T\r\n    ) AS T1");
        }
    }
}
