/*
 * Supplies Entity Framework with mapping views for the MileLioEntities container. Each private
 * GetView method pairs a container-qualified entity set name with an Entity SQL query that
 * rebuilds that set's entities from one store table. Every query has the same two-level shape: an
 * inner SELECT reads columns from MileLioModelStoreContainer and renames them to
 * EntityType_Property aliases. An outer SELECT VALUE then passes those aliases positionally to the
 * conceptual type's constructor. The methods share no state and can run in any order, and one view
 * also attaches a relationship reference built from a foreign-key column.
 */
using System;
using System.Text;
using System.Data.Common;
using System.Data.Metadata.Edm;
using System.Data.EntityClient;
using System.Data.Common.CommandTrees;

namespace Edm_EntityMappingGeneratedViews {
    using System.Data.Mapping;
    using System.Collections.Generic;
    
    ///<summary>
    ///Implements the view mapping container for the conceptual to the store schema.
    ///</summary>
    sealed public partial class ViewsForBaseEntitySets9ABFE239A3B8FD0BDE56CADA17C5C9406153E6EF8326B34295E70BECBC320CAD : EntityViewContainer {
        /// <summary>
        /// Builds the view for VariableNegocioSet from the Variable_Negocio table, constructing
        /// MileLioModel.VariableNegocio with 21 positional arguments, from IDVariableNegocio first
        /// to ValorFecha last. An Entity SQL type constructor binds its arguments by position, so
        /// the outer list must follow the member order of the conceptual type. The order of the
        /// inner aliases does not matter, because the outer list refers to each alias by name.
        /// </summary>
        private KeyValuePair<String, String> GetView392() {
            // The capacity is only a starting buffer size. If the appended text is longer the
            // builder grows, and if it is shorter nothing is lost, so editing the query does not
            // require changing this number for correctness.
            StringBuilder builder = new StringBuilder(2053);
            // The leading \r\n and the indentation are layout only, but the \r\n right after the
            // "-- Constructing" text ends that Entity SQL line comment; without it the rest of the
            // query would become comment text. As a trace, store column T.Valor_Num is aliased
            // VariableNegocio_ValorNum inside and becomes the fourth constructor argument outside,
            // after IDVariableNegocio, Nombre and ValorStr. The _from0 column is always True and
            // this outer projection never reads it.
            builder.Append("\r\n    SELECT VALUE -- Constructing VariableNegocioSet\r\n        [MileLioMo" +
                    "del.VariableNegocio](T1.VariableNegocio_IDVariableNegocio, T1.VariableNegocio" +
                    "_Nombre, T1.VariableNegocio_ValorStr, T1.VariableNegocio_ValorNum, T1.Variabl" +
                    "eNegocio_ValidoDesde, T1.VariableNegocio_ValidoHasta, T1.VariableNegocio_Ultim" +
                    "oUso, T1.VariableNegocio_IDEmpresa, T1.VariableNegocio_UsrCreacion, T1.Variabl" +
                    "eNegocio_FechaCreacion, T1.VariableNegocio_UsrModificacion, T1.VariableNegocio" +
                    "_FechaModificacion, T1.VariableNegocio_Dato1, T1.VariableNegocio_Dato2, T1.Var" +
                    "iableNegocio_Dato3, T1.VariableNegocio_Dato4, T1.VariableNegocio_Dato5, T1.Var" +
                    "iableNegocio_Dato6, T1.VariableNegocio_RowVersion, T1.VariableNegocio_Borrado," +
                    " T1.VariableNegocio_ValorFecha)\r\n    FROM (\r\n        SELECT \r\n            T.ID_V" +
                    "ariable_Negocio AS VariableNegocio_IDVariableNegocio, \r\n            T.Nombre A" +
                    "S VariableNegocio_Nombre, \r\n            T.Valor_Str AS VariableNegocio_ValorS" +
                    "tr, \r\n            T.Valor_Num AS VariableNegocio_ValorNum, \r\n            T.Vali" +
                    "do_Desde AS VariableNegocio_ValidoDesde, \r\n            T.Valido_Hasta AS Variabl" +
                    "eNegocio_ValidoHasta, \r\n            T.Ultimo_Uso AS VariableNegocio_UltimoUso, \r\n" +
                    "            T.ID_Empresa AS VariableNegocio_IDEmpresa, \r\n            T.Usr_Creac" +
                    "ion AS VariableNegocio_UsrCreacion, \r\n            T.Fecha_Creacion AS VariableN" +
                    "egocio_FechaCreacion, \r\n            T.Usr_Modificacion AS VariableNegocio_UsrMod" +
                    "ificacion, \r\n            T.Fecha_Modificacion AS VariableNegocio_FechaModifica" +
                    "cion, \r\n            T.Dato1 AS VariableNegocio_Dato1, \r\n            T.Dato2 AS " +
                    "VariableNegocio_Dato2, \r\n            T.Dato3 AS VariableNegocio_Dato3, \r\n       " +
                    "     T.Dato4 AS VariableNegocio_Dato4, \r\n            T.Dato5 AS VariableNegocio_D" +
                    "ato5, \r\n            T.Dato6 AS VariableNegocio_Dato6, \r\n            T.Row_Versio" +
                    "n AS VariableNegocio_RowVersion, \r\n            T.Borrado AS VariableNegocio_Borrad" +
                    "o, \r\n            T.Valor_Fecha AS VariableNegocio_ValorFecha, \r\n            True" +
                    " AS _from0\r\n        FROM MileLioModelStoreContainer.Variable_Negocio AS T\r\n    ) AS T1");
            // The key is the container name plus the set name, and it must match the set declared
            // in the conceptual model, since the value is the query that defines that set's
            // contents.
            return new KeyValuePair<string, string>("MileLioEntities.VariableNegocioSet", builder.ToString());
        }
        /// <summary>
        /// Builds the VendedorMayoristaSet view over the Vendedor_Mayorista table. Unlike the other
        /// views in this class, it also attaches one relationship end to each constructed entity.
        /// </summary>
        private KeyValuePair<String, String> GetView393() {
            // WITH RELATIONSHIP creates a reference of type MileLioModel.Empleado into
            // MileLioEntities.ClienteSet, keyed by a one-field ROW built from the store column
            // ID_Cliente. It ties that reference to the Vendedor_May_Emp_FK association, going
            // from the Vendedor_Mayorista role to the Empleado role. The inner alias
            // [Vendedor_May_Emp_FK.Empleado.IDCliente] needs brackets because it contains dots,
            // and CREATEREF must use the same bracketed name, so renaming one without the other
            // breaks the query. The 16 constructor arguments end with RowVersion and Borrado, and
            // ID_Zona travels only as the scalar IDZona.
            return new KeyValuePair<String, String>("MileLioEntities.VendedorMayoristaSet", "\r\n    SELECT VALUE -- Constructing VendedorMayoristaSet\r\n        [MileLioModel.Ven" +
                    "dedorMayorista](T1.VendedorMayorista_IDVendedorMayorista, T1.VendedorMayorista" +
                    "_AplicarCuota, T1.VendedorMayorista_FechaLiberacioncuota, T1.VendedorMayorista" +
                    "_IDZona, T1.VendedorMayorista_UsrCreacion, T1.VendedorMayorista_FechaCreacion, " +
                    "T1.VendedorMayorista_UsrModificacion, T1.VendedorMayorista_FechaModificacion, T" +
                    "1.VendedorMayorista_Dato1, T1.VendedorMayorista_Dato2, T1.VendedorMayorista_Dat" +
                    "o3, T1.VendedorMayorista_Dato4, T1.VendedorMayorista_Dato5, T1.VendedorMayorist" +
                    "a_Dato6, T1.VendedorMayorista_RowVersion, T1.VendedorMayorista_Borrado) WITH \r" +
                    "\n        RELATIONSHIP(CREATEREF(MileLioEntities.ClienteSet, ROW(T1.[Vendedor_May_Em" +
                    "p_FK.Empleado.IDCliente]),[MileLioModel.Empleado]),[MileLioModel.Vendedor_May_Emp" +
                    "_FK],Vendedor_Mayorista,Empleado) \r\n    FROM (\r\n        SELECT \r\n            T.ID" +
                    "_Vendedor_Mayorista AS VendedorMayorista_IDVendedorMayorista, \r\n            T.Ap" +
                    "licar_Cuota AS VendedorMayorista_AplicarCuota, \r\n            T.Fecha_Liberacion_cu" +
                    "ota AS VendedorMayorista_FechaLiberacioncuota, \r\n            T.ID_Zona AS Vendedo" +
                    "rMayorista_IDZona, \r\n            T.Usr_Creacion AS VendedorMayorista_UsrCreacion, " +
                    "\r\n            T.Fecha_Creacion AS VendedorMayorista_FechaCreacion, \r\n            T" +
                    ".Usr_Modificacion AS VendedorMayorista_UsrModificacion, \r\n            T.Fecha_Modif" +
                    "icacion AS VendedorMayorista_FechaModificacion, \r\n            T.Dato1 AS Vendedor" +
                    "Mayorista_Dato1, \r\n            T.Dato2 AS VendedorMayorista_Dato2, \r\n            T" +
                    ".Dato3 AS VendedorMayorista_Dato3, \r\n            T.Dato4 AS VendedorMayorista_Dato4" +
                    ", \r\n            T.Dato5 AS VendedorMayorista_Dato5, \r\n            T.Dato6 AS Vendedo" +
                    "rMayorista_Dato6, \r\n            T.Row_Version AS VendedorMayorista_RowVersion, \r\n " +
                    "           T.Borrado AS VendedorMayorista_Borrado, \r\n            True AS _from0, \r" +
                    "\n            T.ID_Cliente AS [Vendedor_May_Emp_FK.Empleado.IDCliente]\r\n        FROM" +
                    " MileLioModelStoreContainer.Vendedor_Mayorista AS T\r\n    ) AS T1");
        }
        /// <summary>
        /// Builds ZonaSet from the Zona table with 15 constructor arguments: IDZona, Nombre and
        /// Codigo, then the four creation and modification audit fields, Dato1 through Dato6,
        /// RowVersion and Borrado.
        /// </summary>
        private KeyValuePair<String, String> GetView394() {
            // The text is one constant expression of concatenated literals, so no builder is
            // needed here. Split points inside words, such as "Zo" + "na_IDZona", are arbitrary,
            // and the pieces join into one continuous query. As a trace, T.Fecha_Creacion becomes
            // the alias Zona_FechaCreacion, which is the fifth argument.
            return new KeyValuePair<String, String>("MileLioEntities.ZonaSet", "\r\n    SELECT VALUE -- Constructing ZonaSet\r\n        [MileLioModel.Zona](T1.Zo" +
                    "na_IDZona, T1.Zona_Nombre, T1.Zona_Codigo, T1.Zona_UsrCreacion, T1.Zona_FechaC" +
                    "reacion, T1.Zona_UsrModificacion, T1.Zona_FechaModificacion, T1.Zona_Dato1, T1." +
                    "Zona_Dato2, T1.Zona_Dato3, T1.Zona_Dato4, T1.Zona_Dato5, T1.Zona_Dato6, T1.Zona" +
                    "_RowVersion, T1.Zona_Borrado)\r\n    FROM (\r\n        SELECT \r\n            T.ID_Zon" +
                    "a AS Zona_IDZona, \r\n            T.Nombre AS Zona_Nombre, \r\n            T.Codigo AS" +
                    " Zona_Codigo, \r\n            T.Usr_Creacion AS Zona_UsrCreacion, \r\n            T.Fe" +
                    "cha_Creacion AS Zona_FechaCreacion, \r\n            T.Usr_Modificacion AS Zona_Usr" +
                    "Modificacion, \r\n            T.Fecha_Modificacion AS Zona_FechaModificacion, \r\n   " +
                    "         T.Dato1 AS Zona_Dato1, \r\n            T.Dato2 AS Zona_Dato2, \r\n            T." +
                    "Dato3 AS Zona_Dato3, \r\n            T.Dato4 AS Zona_Dato4, \r\n            T.Dato5 AS Zona" +
                    "_Dato5, \r\n            T.Dato6 AS Zona_Dato6, \r\n            T.Row_Version AS Zona_RowV" +
                    "ersion, \r\n            T.Borrado AS Zona_Borrado, \r\n            True AS _from0\r\n     " +
                    "   FROM MileLioModelStoreContainer.Zona AS T\r\n    ) AS T1");
        }
        /// <summary>
        /// Builds the view for the set keyed MileLioEntities.Autorizacion. This key has no Set
        /// suffix, so lookups must use exactly that name rather than one derived from the other
        /// sets' pattern.
        /// </summary>
        private KeyValuePair<String, String> GetView395() {
            // This is the smallest projection in the class, with 9 constructor arguments and none
            // of the audit, Dato, RowVersion or Borrado fields that the other views carry.
            // ID_Usuario_Autoriza_Accion and ID_Usuario_Autoriza_Sistema feed the fourth and fifth
            // arguments in that order, so swapping them in the outer list would swap which store
            // column each property receives. The store column ID_POS feeds the ninth argument,
            // IDPos.
            return new KeyValuePair<String, String>("MileLioEntities.Autorizacion", "\r\n    SELECT VALUE -- Constructing Autorizacion\r\n        [MileLioModel.Autori" +
                    "zacion](T1.Autorizacion_IDAutorizacion, T1.Autorizacion_Entidad, T1.Autorizacio" +
                    "n_IDEntidad, T1.Autorizacion_IDUsuarioAutorizaAccion, T1.Autorizacion_IDUsuarioA" +
                    "utorizaSistema, T1.Autorizacion_TextoAutorizacion, T1.Autorizacion_Fecha, T1.Aut" +
                    "orizacion_TextoAutorizacionUsuario, T1.Autorizacion_IDPos)\r\n    FROM (\r\n        S" +
                    "ELECT \r\n            T.ID_Autorizacion AS Autorizacion_IDAutorizacion, \r\n            " +
                    "T.Entidad AS Autorizacion_Entidad, \r\n            T.ID_Entidad AS Autorizacion_ID" +
                    "Entidad, \r\n            T.ID_Usuario_Autoriza_Accion AS Autorizacion_IDUsuarioAuto" +
                    "rizaAccion, \r\n            T.ID_Usuario_Autoriza_Sistema AS Autorizacion_IDUsuario" +
                    "AutorizaSistema, \r\n            T.Texto_Autorizacion AS Autorizacion_TextoAutorizac" +
                    "ion, \r\n            T.Fecha AS Autorizacion_Fecha, \r\n            T.Texto_Autorizaci" +
                    "on_Usuario AS Autorizacion_TextoAutorizacionUsuario, \r\n            T.ID_POS AS Aut" +
                    "orizacion_IDPos, \r\n            True AS _from0\r\n        FROM MileLioModelStoreContai" +
                    "ner.Autorizacion AS T\r\n    ) AS T1");
        }
        /// <summary>
        /// Builds ConfiguracionContableEmpresaSet from the Conf_Contable_Empresa table. The table
        /// name differs from the set name, so the FROM clause, not the entity name, decides which
        /// table is read.
        /// </summary>
        private KeyValuePair<String, String> GetView396() {
            StringBuilder builder = new StringBuilder(2303);
            // Takes 17 arguments: IDEmpresa, three account ids, the audit fields, Dato1 to Dato6
            // and RowVersion, followed by NombreAuxiliarSucursales and IDCtaRecargos, with no
            // Borrado. Some store names are abbreviated, so the mapping is not simple underscore
            // removal. For example, T.ID_Cta_Dtos feeds IDCuentaDescuentos and T.ID_Cta_Redondeo
            // feeds IDCuentaRedondeo, the second and third arguments.
            builder.Append("\r\n    SELECT VALUE -- Constructing ConfiguracionContableEmpresaSet\r\n        " +
                    "[MileLioModel.ConfiguracionContableEmpresa](T1.ConfiguracionContableEmpresa_IDEm" +
                    "presa, T1.ConfiguracionContableEmpresa_IDCuentaDescuentos, T1.ConfiguracionCont" +
                    "ableEmpresa_IDCuentaRedondeo, T1.ConfiguracionContableEmpresa_IDCuentaSaldoIni" +
                    "cialCaja, T1.ConfiguracionContableEmpresa_UsrCreacion, T1.ConfiguracionContable" +
                    "Empresa_FechaCreacion, T1.ConfiguracionContableEmpresa_UsrModificacion, T1.Confi" +
                    "guracionContableEmpresa_FechaModificacion, T1.ConfiguracionContableEmpresa_Dato" +
                    "1, T1.ConfiguracionContableEmpresa_Dato2, T1.ConfiguracionContableEmpresa_Dato3" +
                    ", T1.ConfiguracionContableEmpresa_Dato4, T1.ConfiguracionContableEmpresa_Dato5," +
                    " T1.ConfiguracionContableEmpresa_Dato6, T1.ConfiguracionContableEmpresa_RowVersi" +
                    "on, T1.ConfiguracionContableEmpresa_NombreAuxiliarSucursales, T1.ConfiguracionCon" +
                    "tableEmpresa_IDCtaRecargos)\r\n    FROM (\r\n        SELECT \r\n            T.ID_EMPRESA" +
                    " AS ConfiguracionContableEmpresa_IDEmpresa, \r\n            T.ID_Cta_Dtos AS Config" +
                    "uracionContableEmpresa_IDCuentaDescuentos, \r\n            T.ID_Cta_Redondeo AS Con" +
                    "figuracionContableEmpresa_IDCuentaRedondeo, \r\n            T.ID_Cta_Saldo_Inicial_Ca" +
                    "ja AS ConfiguracionContableEmpresa_IDCuentaSaldoInicialCaja, \r\n            T.Usr_Cr" +
                    "eacion AS ConfiguracionContableEmpresa_UsrCreacion, \r\n            T.Fecha_Creacion " +
                    "AS ConfiguracionContableEmpresa_FechaCreacion, \r\n            T.Usr_Modificacion AS C" +
                    "onfiguracionContableEmpresa_UsrModificacion, \r\n            T.Fecha_Modificacion AS" +
                    " ConfiguracionContableEmpresa_FechaModificacion, \r\n            T.Dato1 AS Configura" +
                    "cionContableEmpresa_Dato1, \r\n            T.Dato2 AS ConfiguracionContableEmpresa_Dato" +
                    "2, \r\n            T.Dato3 AS ConfiguracionContableEmpresa_Dato3, \r\n            T.Dato" +
                    "4 AS ConfiguracionContableEmpresa_Dato4, \r\n            T.Dato5 AS ConfiguracionCont" +
                    "ableEmpresa_Dato5, \r\n            T.Dato6 AS ConfiguracionContableEmpresa_Dato6, \r\n " +
                    "           T.Row_Version AS ConfiguracionContableEmpresa_RowVersion, \r\n            T.Nom" +
                    "bre_Auxiliar_Sucursales AS ConfiguracionContableEmpresa_NombreAuxiliarSucursales, " +
                    "\r\n            T.ID_Cta_Recargos AS ConfiguracionContableEmpresa_IDCtaRecargos, \r\n  " +
                    "          True AS _from0\r\n        FROM MileLioModelStoreContainer.Conf_Contable_" +
                    "Empresa AS T\r\n    ) AS T1");
            // This key and the literal passed to Append must stay paired, because a mismatched
            // pair would define one set with another set's query.
            return new KeyValuePair<string, string>("MileLioEntities.ConfiguracionContableEmpresaSet", builder.ToString());
        }
        /// <summary>
        /// Builds ConfiguracionContableTarjetaCreditoSet from the Conf_Contable_TC table, whose
        /// column ID_Conf_Contable_TC becomes the first argument,
        /// IDConfiguracionContableTarjetaCredito.
        /// </summary>
        private KeyValuePair<String, String> GetView397() {
            StringBuilder builder = new StringBuilder(2387);
            // Takes 16 arguments: the row id, IDTarjetaCredito, IDCuentaContable, IDEmpresa and
            // IDMoneda, the four audit fields, Dato1 to Dato6 and RowVersion; this view has no
            // Borrado argument. The line comment after SELECT VALUE again depends on the \r\n that
            // follows it.
            builder.Append("\r\n    SELECT VALUE -- Constructing ConfiguracionContableTarjetaCreditoSet\r" +
                    "\n        [MileLioModel.ConfiguracionContableTarjetaCredito](T1.ConfiguracionConta" +
                    "bleTarjetaCredito_IDConfiguracionContableTarjetaCredito, T1.ConfiguracionContab" +
                    "leTarjetaCredito_IDTarjetaCredito, T1.ConfiguracionContableTarjetaCredito_IDCue" +
                    "ntaContable, T1.ConfiguracionContableTarjetaCredito_IDEmpresa, T1.ConfiguracionC" +
                    "ontableTarjetaCredito_IDMoneda, T1.ConfiguracionContableTarjetaCredito_UsrCrea" +
                    "cion, T1.ConfiguracionContableTarjetaCredito_FechaCreacion, T1.ConfiguracionCont" +
                    "ableTarjetaCredito_UsrModificacion, T1.ConfiguracionContableTarjetaCredito_Fecha" +
                    "Modificacion, T1.ConfiguracionContableTarjetaCredito_Dato1, T1.ConfiguracionCont" +
                    "ableTarjetaCredito_Dato2, T1.ConfiguracionContableTarjetaCredito_Dato3, T1.Confi" +
                    "guracionContableTarjetaCredito_Dato4, T1.ConfiguracionContableTarjetaCredito_Dat" +
                    "o5, T1.ConfiguracionContableTarjetaCredito_Dato6, T1.ConfiguracionContableTarjetaC" +
                    "redito_RowVersion)\r\n    FROM (\r\n        SELECT \r\n            T.ID_Conf_Contable_" +
                    "TC AS ConfiguracionContableTarjetaCredito_IDConfiguracionContableTarjetaCredito" +
                    ", \r\n            T.ID_Tarjeta_Credito AS ConfiguracionContableTarjetaCredito_IDT" +
                    "arjetaCredito, \r\n            T.ID_Cuenta_Contable AS ConfiguracionContableTarjetaCr" +
                    "edito_IDCuentaContable, \r\n            T.ID_Empresa AS ConfiguracionContableTarjetaC" +
                    "redito_IDEmpresa, \r\n            T.ID_Moneda AS ConfiguracionContableTarjetaCredito" +
                    "_IDMoneda, \r\n            T.Usr_Creacion AS ConfiguracionContableTarjetaCredito_UsrC" +
                    "reacion, \r\n            T.Fecha_Creacion AS ConfiguracionContableTarjetaCredito_Fech" +
                    "aCreacion, \r\n            T.Usr_Modificacion AS ConfiguracionContableTarjetaCredito" +
                    "_UsrModificacion, \r\n            T.Fecha_Modificacion AS ConfiguracionContableTarjet" +
                    "aCredito_FechaModificacion, \r\n            T.Dato1 AS ConfiguracionContableTarjetaC" +
                    "redito_Dato1, \r\n            T.Dato2 AS ConfiguracionContableTarjetaCredito_Dato2, " +
                    "\r\n            T.Dato3 AS ConfiguracionContableTarjetaCredito_Dato3, \r\n            T." +
                    "Dato4 AS ConfiguracionContableTarjetaCredito_Dato4, \r\n            T.Dato5 AS Configura" +
                    "cionContableTarjetaCredito_Dato5, \r\n            T.Dato6 AS ConfiguracionContableTarje" +
                    "taCredito_Dato6, \r\n            T.Row_Version AS ConfiguracionContableTarjetaCredito_RowVe" +
                    "rsion, \r\n            True AS _from0\r\n        FROM MileLioModelStoreContainer.Conf_Conta" +
                    "ble_TC AS T\r\n    ) AS T1");
            // The builder is local, so each call yields a new string and nothing is kept between
            // calls.
            return new KeyValuePair<string, string>("MileLioEntities.ConfiguracionContableTarjetaCreditoSet", builder.ToString());
        }
        /// <summary>
        /// Builds ConfiguracionContableUnidadGestionSet from the Conf_Contable_UG table. At 19
        /// arguments, it is the widest projection in this class.
        /// </summary>
        private KeyValuePair<String, String> GetView398() {
            StringBuilder builder = new StringBuilder(2732);
            // Store column names here mix upper case, such as ID_UNIDAD_GESTION and
            // MARKUP_OBJETIVO, with mixed case, such as Es_Saldo and Usr_Creacion. The arguments
            // run IDConfiguracionContableUnidadGestion, IDEmpresa, IDUnidadGestion, IDCalidad,
            // IDMoneda and IDCuentaContable, then the audit fields and Dato1 to Dato6. After those
            // come RowVersion (17th), EsSaldo (18th) and MarkupObjetivo (19th). A new property
            // must be placed at its position in the type, not simply appended.
            builder.Append("\r\n    SELECT VALUE -- Constructing ConfiguracionContableUnidadGestionSet\r" +
                    "\n        [MileLioModel.ConfiguracionContableUnidadGestion](T1.ConfiguracionContabl" +
                    "eUnidadGestion_IDConfiguracionContableUnidadGestion, T1.ConfiguracionContableUni" +
                    "dadGestion_IDEmpresa, T1.ConfiguracionContableUnidadGestion_IDUnidadGestion, T1." +
                    "ConfiguracionContableUnidadGestion_IDCalidad, T1.ConfiguracionContableUnidadGesti" +
                    "on_IDMoneda, T1.ConfiguracionContableUnidadGestion_IDCuentaContable, T1.Configura" +
                    "cionContableUnidadGestion_UsrCreacion, T1.ConfiguracionContableUnidadGestion_Fech" +
                    "aCreacion, T1.ConfiguracionContableUnidadGestion_UsrModificacion, T1.ConfiguracionC" +
                    "ontableUnidadGestion_FechaModificacion, T1.ConfiguracionContableUnidadGestion_Dato1, T" +
                    "1.ConfiguracionContableUnidadGestion_Dato2, T1.ConfiguracionContableUnidadGestion_Dato3, T" +
                    "1.ConfiguracionContableUnidadGestion_Dato4, T1.ConfiguracionContableUnidadGestion_Dato5, T" +
                    "1.ConfiguracionContableUnidadGestion_Dato6, T1.ConfiguracionContableUnidadGestion_RowVersion, T" +
                    "1.ConfiguracionContableUnidadGestion_EsSaldo, T1.ConfiguracionContableUnidadGestion_MarkupObjetivo)\r\n    FR" +
                    "OM (\r\n        SELECT \r\n            T.ID_Conf_Contable_UG AS ConfiguracionContableU" +
                    "nidadGestion_IDConfiguracionContableUnidadGestion, \r\n            T.ID_EMPRESA AS C" +
                    "onfiguracionContableUnidadGestion_IDEmpresa, \r\n            T.ID_UNIDAD_GESTION AS" +
                    " ConfiguracionContableUnidadGestion_IDUnidadGestion, \r\n            T.ID_CALIDAD AS" +
                    " ConfiguracionContableUnidadGestion_IDCalidad, \r\n            T.ID_MONEDA AS Configu" +
                    "racionContableUnidadGestion_IDMoneda, \r\n            T.ID_CUENTA_CONTABLE AS Configur" +
                    "acionContableUnidadGestion_IDCuentaContable, \r\n            T.Usr_Creacion AS Configur" +
                    "acionContableUnidadGestion_UsrCreacion, \r\n            T.Fecha_Creacion AS Configuracio" +
                    "nContableUnidadGestion_FechaCreacion, \r\n            T.Usr_Modificacion AS Configura" +
                    "cionContableUnidadGestion_UsrModificacion, \r\n            T.Fecha_Modificacion AS Config" +
                    "uracionContableUnidadGestion_FechaModificacion, \r\n            T.Dato1 AS Configuracion" +
                    "ContableUnidadGestion_Dato1, \r\n            T.Dato2 AS ConfiguracionContableUnidadGestio" +
                    "n_Dato2, \r\n            T.Dato3 AS ConfiguracionContableUnidadGestion_Dato3, \r\n            T" +
                    ".Dato4 AS ConfiguracionContableUnidadGestion_Dato4, \r\n            T.Dato5 AS Configur" +
                    "acionContableUnidadGestion_Dato5, \r\n            T.Dato6 AS ConfiguracionContableUnida" +
                    "dGestion_Dato6, \r\n            T.Row_Version AS ConfiguracionContableUnidadGestion_RowVersion, " +
                    "\r\n            T.Es_Saldo AS ConfiguracionContableUnidadGestion_EsSaldo, \r\n        " +
                    "    T.MARKUP_OBJETIVO AS ConfiguracionContableUnidadGestion_MarkupObjetivo, \r\n    " +
                    "        True AS _from0\r\n        FROM MileLioModelStoreContainer.Conf_Contable_UG AS " +
                    "T\r\n    ) AS T1");
            // Pairs the finished query with its set name,
            // MileLioEntities.ConfiguracionContableUnidadGestionSet.
            return new KeyValuePair<string, string>("MileLioEntities.ConfiguracionContableUnidadGestionSet", builder.ToString());
        }
        /// <summary>
        /// Builds ImpuestoEmpresaSet from the Impuesto_Empresa table with 16 constructor arguments.
        /// </summary>
        private KeyValuePair<String, String> GetView399() {
            // The arguments run IDImpuestoEmpresa, IDImpuesto, IDEmpresa, IDMoneda and
            // IDCuentaContable, then the four audit fields, Dato1 to Dato6 and RowVersion; there
            // is no Borrado argument. Every alias carries the ImpuestoEmpresa_ prefix, which keeps
            // the names unique inside T1 and matches how the outer list refers to them.
            return new KeyValuePair<String, String>("MileLioEntities.ImpuestoEmpresaSet", "\r\n    SELECT VALUE -- Constructing ImpuestoEmpresaSet\r\n        [MileLioModel.Impu" +
                    "estoEmpresa](T1.ImpuestoEmpresa_IDImpuestoEmpresa, T1.ImpuestoEmpresa_IDImpues" +
                    "to, T1.ImpuestoEmpresa_IDEmpresa, T1.ImpuestoEmpresa_IDMoneda, T1.ImpuestoEmpre" +
                    "sa_IDCuentaContable, T1.ImpuestoEmpresa_UsrCreacion, T1.ImpuestoEmpresa_FechaCr" +
                    "eacion, T1.ImpuestoEmpresa_UsrModificacion, T1.ImpuestoEmpresa_FechaModificacio" +
                    "n, T1.ImpuestoEmpresa_Dato1, T1.ImpuestoEmpresa_Dato2, T1.ImpuestoEmpresa_Dato3" +
                    ", T1.ImpuestoEmpresa_Dato4, T1.ImpuestoEmpresa_Dato5, T1.ImpuestoEmpresa_Dato6," +
                    " T1.ImpuestoEmpresa_RowVersion)\r\n    FROM (\r\n        SELECT \r\n            T.ID_" +
                    "Impuesto_Empresa AS ImpuestoEmpresa_IDImpuestoEmpresa, \r\n            T.ID_Impuest" +
                    "o AS ImpuestoEmpresa_IDImpuesto, \r\n            T.ID_Empresa AS ImpuestoEmpresa_ID" +
                    "Empresa, \r\n            T.ID_Moneda AS ImpuestoEmpresa_IDMoneda, \r\n            T.ID" +
                    "_Cuenta_Contable AS ImpuestoEmpresa_IDCuentaContable, \r\n            T.Usr_Creacion " +
                    "AS ImpuestoEmpresa_UsrCreacion, \r\n            T.Fecha_Creacion AS ImpuestoEmpresa_F" +
                    "echaCreacion, \r\n            T.Usr_Modificacion AS ImpuestoEmpresa_UsrModificacion, \r" +
                    "\n            T.Fecha_Modificacion AS ImpuestoEmpresa_FechaModificacion, \r\n            " +
                    "T.Dato1 AS ImpuestoEmpresa_Dato1, \r\n            T.Dato2 AS ImpuestoEmpresa_Dato2, " +
                    "\r\n            T.Dato3 AS ImpuestoEmpresa_Dato3, \r\n            T.Dato4 AS ImpuestoEmp" +
                    "resa_Dato4, \r\n            T.Dato5 AS ImpuestoEmpresa_Dato5, \r\n            T.Dato6 AS I" +
                    "mpuestoEmpresa_Dato6, \r\n            T.Row_Version AS ImpuestoEmpresa_RowVersion, \r\n      " +
                    "      True AS _from0\r\n        FROM MileLioModelStoreContainer.Impuesto_Empresa AS T\r\n " +
                    "   ) AS T1");
        }
        /// <summary>
        /// Builds TipoMedioPagoEmpresaSet from the Tipo_Medio_Pago_Empresa table with 18
        /// constructor arguments.
        /// </summary>
        private KeyValuePair<String, String> GetView400() {
            StringBuilder builder = new StringBuilder(2092);
            // The arguments run IDTipoMedioPagoEmpresa, IDTipoMedioPago, IDEmpresa, IDMoneda,
            // IDCuentaContable and MensajeCobranza (sixth), then the audit fields and Dato1 to
            // Dato6. They end with RowVersion (17th) and RemesaAutomatica (18th). Adding a column
            // means editing three places together: the inner SELECT alias, the outer argument
            // list, and the conceptual type the constructor names.
            builder.Append("\r\n    SELECT VALUE -- Constructing TipoMedioPagoEmpresaSet\r\n        [" +
                    "MileLioModel.TipoMedioPagoEmpresa](T1.TipoMedioPagoEmpresa_IDTipoMedioPagoEmpresa, T" +
                    "1.TipoMedioPagoEmpresa_IDTipoMedioPago, T1.TipoMedioPagoEmpresa_IDEmpresa, T1.T" +
                    "ipoMedioPagoEmpresa_IDMoneda, T1.TipoMedioPagoEmpresa_IDCuentaContable, T1.Tipo" +
                    "MedioPagoEmpresa_MensajeCobranza, T1.TipoMedioPagoEmpresa_UsrCreacion, T1.TipoM" +
                    "edioPagoEmpresa_FechaCreacion, T1.TipoMedioPagoEmpresa_UsrModificacion, T1.TipoM" +
                    "edioPagoEmpresa_FechaModificacion, T1.TipoMedioPagoEmpresa_Dato1, T1.TipoMedioP" +
                    "agoEmpresa_Dato2, T1.TipoMedioPagoEmpresa_Dato3, T1.TipoMedioPagoEmpresa_Dato4, " +
                    "T1.TipoMedioPagoEmpresa_Dato5, T1.TipoMedioPagoEmpresa_Dato6, T1.TipoMedioPagoEmpresa_Ro" +
                    "wVersion, T1.TipoMedioPagoEmpresa_RemesaAutomatica)\r\n    FROM (\r\n        SELECT " +
                    "\r\n            T.ID_Tipo_Medio_Pago_Empresa AS TipoMedioPagoEmpresa_IDTipoMedioPagoEm" +
                    "presa, \r\n            T.ID_Tipo_Medio_Pago AS TipoMedioPagoEmpresa_IDTipoMedioPago, \r" +
                    "\n            T.ID_Empresa AS TipoMedioPagoEmpresa_IDEmpresa, \r\n            T.ID_Mone" +
                    "da AS TipoMedioPagoEmpresa_IDMoneda, \r\n            T.ID_Cuenta_Contable AS TipoMed" +
                    "ioPagoEmpresa_IDCuentaContable, \r\n            T.Mensaje_Cobranza AS TipoMedioPagoE" +
                    "mpresa_MensajeCobranza, \r\n            T.Usr_Creacion AS TipoMedioPagoEmpresa_UsrCreac" +
                    "ion, \r\n            T.Fecha_Creacion AS TipoMedioPagoEmpresa_FechaCreacion, \r\n       " +
                    "     T.Usr_Modificacion AS TipoMedioPagoEmpresa_UsrModificacion, \r\n            T.Fe" +
                    "cha_Modificacion AS TipoMedioPagoEmpresa_FechaModificacion, \r\n            T.Dato1 A" +
                    "S TipoMedioPagoEmpresa_Dato1, \r\n            T.Dato2 AS TipoMedioPagoEmpresa_Dato2, \r\n   " +
                    "         T.Dato3 AS TipoMedioPagoEmpresa_Dato3, \r\n            T.Dato4 AS TipoMedioPagoE" +
                    "mpresa_Dato4, \r\n            T.Dato5 AS TipoMedioPagoEmpresa_Dato5, \r\n            T.D" +
                    "ato6 AS TipoMedioPagoEmpresa_Dato6, \r\n            T.Row_Version AS TipoMedioPagoEmpres" +
                    "a_RowVersion, \r\n            T.Remesa_Automatica AS TipoMedioPagoEmpresa_RemesaAutomatica, \r\n" +
                    "            True AS _from0\r\n        FROM MileLioModelStoreContainer.Tipo_Medio_Pago_Em" +
                    "presa AS T\r\n    ) AS T1");
            // The result depends only on constant text, so repeated calls return equal pairs.
            return new KeyValuePair<string, string>("MileLioEntities.TipoMedioPagoEmpresaSet", builder.ToString());
        }
    }
}
