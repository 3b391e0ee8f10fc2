/*
 * Holds more ready-made Entity SQL views for the same partial EntityViewContainer class. Each
 * GetViewN returns the full name of a MileLioModelStoreContainer extent paired with a query that
 * rebuilds that store table's rows from the MileLioEntities conceptual container. Most views read
 * one entity set, alias its properties and pass them by position to the store type's constructor.
 * The Vendedor_Mayorista view instead joins an association set with an entity set, so one of its
 * columns comes from a related entity's key. No method reads or writes shared state, so calls can
 * come in any order.
 */
namespace Edm_EntityMappingGeneratedViews
{
    using System.Collections.Generic;
    using System.Data.Metadata.Edm;
    using System.Data.Mapping;
    using System.Data.Common;
    
    public sealed partial class ViewsForBaseEntitySets9ABFE239A3B8FD0BDE56CADA17C5C9406153E6EF8326B34295E70BECBC320CAD : EntityViewContainer
    {
        /// <summary>
        /// View for Valor_Categoria from ValorCategoriaSet, with 18 arguments. Some properties are
        /// renamed outright rather than re-spaced: T.IDCategoria feeds ID_Categoria_Producto,
        /// T.IDValorPadre feeds ID_Valor_Categoria_Padre, and T.ColorRGB feeds COLOR_RGB. Arguments
        /// bind by position, so these renames exist only in the alias text and the order of the
        /// outer list.
        /// </summary>
        private KeyValuePair<string, string> GetView169()
        {
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Valor_Categoria", "\r\n    SELECT VALUE -- Constructing Valor_Categoria\r\n        [MileLioModel.Store.Valor_Categoria](T1.[Valor_Categoria.ID_Valor_Categoria], T1.[Valor_Categoria.Codigo], T1.[Valor_Categoria.COLOR_RGB], T1.[Valor_Categoria.Valor], T1.[Valor_Categoria.ID_Categoria_Producto], T1.[Valor_Categoria.ID_Valor_Categoria_Padre], T1.[Valor_Categoria.Usr_Creacion], T1.[Valor_Categoria.Fecha_Creacion], T1.[Valor_Categoria.Usr_Modificacion], T1.[Valor_Categoria.Fecha_Modificacion], T1.[Valor_Categoria.Row_Version], T1.[Valor_Categoria.Dato1], T1.[Valor_Categoria.Dato2], T1.[Valor_Categoria.Dato3], T1.[Valor_Categoria.Dato4], T1.[Valor_Categoria.Dato5], T1.[Valor_Categoria.Dato6], T1.[Valor_Categoria.Borrado])\r\n    FROM (\r\n        SELECT \r\n            T.IDValorCategoria AS [Valor_Categoria.ID_Valor_Categoria], \r\n            T.Codigo AS [Valor_Categoria.Codigo], \r\n            T.ColorRGB AS [Valor_Categoria.COLOR_RGB], \r\n            T.Valor AS [Valor_Categoria.Valor], \r\n            T.IDCategoria AS [Valor_Categoria.ID_Categoria_Producto], \r\n            T.IDValorPadre AS [Valor_Categoria.ID_Valor_Categoria_Padre], \r\n            T.UsrCreacion AS [Valor_Categoria.Usr_Creacion], \r\n            T.FechaCreacion AS [Valor_Categoria.Fecha_Creacion], \r\n            T.UsrModificacion AS [Valor_Categoria.Usr_Modificacion], \r\n            T.FechaModificacion AS [Valor_Categoria.Fecha_Modificacion], \r\n            T.RowVersion AS [Valor_Categoria.Row_Version], \r\n            T.Dato1 AS [Valor_Categoria.Dato1], \r\n            T.Dato2 AS [Valor_Categoria.Dato2], \r\n            T.Dato3 AS [Valor_Categoria.Dato3], \r\n            T.Dato4 AS [Valor_Categoria.Dato4], \r\n            T.Dato5 AS [Valor_Categoria.Dato5], \r\n            T.Dato6 AS [Valor_Categoria.Dato6], \r\n            T.Borrado AS [Valor_Categoria.Borrado], \r\n            True AS _from0\r\n        FROM MileLioEntities.ValorCategoriaSet AS T\r\n    ) AS T1");
        }
        
        /// <summary>
        /// Builds the Variable_Negocio view from VariableNegocioSet with 20 arguments. The three
        /// value columns, Valor_Str, Valor_Num and Valor_Fecha, are copied one for one from
        /// ValorStr, ValorNum and ValorFecha, followed by the ValidoDesde/ValidoHasta pair,
        /// UltimoUso and IDEmpresa. Each property keeps its own column.
        /// </summary>
        private KeyValuePair<string, string> GetView170()
        {
            // The number is the builder's starting capacity; longer text makes it grow, so the
            // string itself is unaffected.
            System.Text.StringBuilder builder = new System.Text.StringBuilder(2189);
            // The line break after the Entity SQL comment ends that comment; without it, the
            // constructor call that follows would be commented out.
            builder.Append("\r\n    SELECT VALUE -- Constructing Variable_Negocio\r\n        [MileLioModel.Store.");
            // Chunks split identifiers at arbitrary points ("Variable_Negoci" here, "o.Nombre"
            // next). Only the concatenation is valid Entity SQL.
            builder.Append("Variable_Negocio](T1.[Variable_Negocio.ID_Variable_Negocio], T1.[Variable_Negoci");
            builder.Append("o.Nombre], T1.[Variable_Negocio.Valor_Str], T1.[Variable_Negocio.Valor_Num], T1.");
            builder.Append("[Variable_Negocio.Valor_Fecha], T1.[Variable_Negocio.Valido_Desde], T1.[Variable");
            builder.Append("_Negocio.Valido_Hasta], T1.[Variable_Negocio.Ultimo_Uso], T1.[Variable_Negocio.I");
            builder.Append("D_Empresa], T1.[Variable_Negocio.Usr_Creacion], T1.[Variable_Negocio.Fecha_Creac");
            builder.Append("ion], T1.[Variable_Negocio.Usr_Modificacion], T1.[Variable_Negocio.Fecha_Modific");
            builder.Append("acion], T1.[Variable_Negocio.Row_Version], T1.[Variable_Negocio.Dato1], T1.[Vari");
            builder.Append("able_Negocio.Dato2], T1.[Variable_Negocio.Dato3], T1.[Variable_Negocio.Dato4], T");
            builder.Append("1.[Variable_Negocio.Dato5], T1.[Variable_Negocio.Dato6], T1.[Variable_Negocio.Bo");
            builder.Append("rrado])\r\n    FROM (\r\n        SELECT \r\n            T.IDVariableNegocio AS [Variab");
            builder.Append("le_Negocio.ID_Variable_Negocio], \r\n            T.Nombre AS [Variable_Negocio.Nom");
            builder.Append("bre], \r\n            T.ValorStr AS [Variable_Negocio.Valor_Str], \r\n            T.");
            builder.Append("ValorNum AS [Variable_Negocio.Valor_Num], \r\n            T.ValorFecha AS [Variabl");
            builder.Append("e_Negocio.Valor_Fecha], \r\n            T.ValidoDesde AS [Variable_Negocio.Valido_");
            builder.Append("Desde], \r\n            T.ValidoHasta AS [Variable_Negocio.Valido_Hasta], \r\n      ");
            builder.Append("      T.UltimoUso AS [Variable_Negocio.Ultimo_Uso], \r\n            T.IDEmpresa AS");
            builder.Append(" [Variable_Negocio.ID_Empresa], \r\n            T.UsrCreacion AS [Variable_Negocio");
            builder.Append(".Usr_Creacion], \r\n            T.FechaCreacion AS [Variable_Negocio.Fecha_Creacio");
            builder.Append("n], \r\n            T.UsrModificacion AS [Variable_Negocio.Usr_Modificacion], \r\n  ");
            builder.Append("          T.FechaModificacion AS [Variable_Negocio.Fecha_Modificacion], \r\n      ");
            builder.Append("      T.RowVersion AS [Variable_Negocio.Row_Version], \r\n            T.Dato1 AS [");
            builder.Append("Variable_Negocio.Dato1], \r\n            T.Dato2 AS [Variable_Negocio.Dato2], \r\n  ");
            builder.Append("          T.Dato3 AS [Variable_Negocio.Dato3], \r\n            T.Dato4 AS [Variabl");
            builder.Append("e_Negocio.Dato4], \r\n            T.Dato5 AS [Variable_Negocio.Dato5], \r\n         ");
            builder.Append("   T.Dato6 AS [Variable_Negocio.Dato6], \r\n            T.Borrado AS [Variable_Neg");
            // The source set name is split across this chunk and the next ("Variabl" and
            // "eNegocioSet").
            builder.Append("ocio.Borrado], \r\n            True AS _from0\r\n        FROM MileLioEntities.Variabl");
            builder.Append("eNegocioSet AS T\r\n    ) AS T1");
            // The key ties the built query to the Variable_Negocio extent.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Variable_Negocio", builder.ToString());
        }
        
        /// <summary>
        /// Builds the Vendedor_Mayorista view from two sources. T1 reads the association set
        /// Vendedor_May_Emp_FK and yields the seller id together with the related Empleado's
        /// IDCliente. T2 reads VendedorMayoristaSet and yields every other column. The two are
        /// inner-joined on the seller id into T3, and the outer SELECT VALUE passes T3's columns to
        /// the store constructor. ID_Cliente therefore comes from the association, not from a
        /// property of the seller entity, and a seller appears only when an association row matches
        /// it.
        /// </summary>
        private KeyValuePair<string, string> GetView171()
        {
            // Starting capacity only; the buffer grows as needed.
            System.Text.StringBuilder builder = new System.Text.StringBuilder(3073);
            builder.Append("\r\n    SELECT VALUE -- Constructing Vendedor_Mayorista\r\n        [MileLioModel.Stor");
            builder.Append("e.Vendedor_Mayorista](T3.[Vendedor_Mayorista.ID_Vendedor_Mayorista], T3.[Vendedo");
            builder.Append("r_Mayorista.ID_Cliente], T3.[Vendedor_Mayorista.Aplicar_Cuota], T3.[Vendedor_May");
            builder.Append("orista.Fecha_Liberacion_cuota], T3.[Vendedor_Mayorista.ID_Zona], T3.[Vendedor_Ma");
            builder.Append("yorista.Usr_Creacion], T3.[Vendedor_Mayorista.Fecha_Creacion], T3.[Vendedor_Mayo");
            builder.Append("rista.Usr_Modificacion], T3.[Vendedor_Mayorista.Fecha_Modificacion], T3.[Vendedo");
            builder.Append("r_Mayorista.Row_Version], T3.[Vendedor_Mayorista.Dato1], T3.[Vendedor_Mayorista.");
            builder.Append("Dato2], T3.[Vendedor_Mayorista.Dato3], T3.[Vendedor_Mayorista.Dato4], T3.[Vended");
            builder.Append("or_Mayorista.Dato5], T3.[Vendedor_Mayorista.Dato6], T3.[Vendedor_Mayorista.Borra");
            // The middle SELECT takes the seller id and ID_Cliente from T1 and all remaining
            // columns from T2. Each alias must come from the side that actually defines it, since
            // T2 has no ID_Cliente and T1 has only the two key-derived columns.
            builder.Append("do])\r\n    FROM (\r\n        SELECT T1.[Vendedor_Mayorista.ID_Vendedor_Mayorista], ");
            builder.Append("T1.[Vendedor_Mayorista.ID_Cliente], T2.[Vendedor_Mayorista.Aplicar_Cuota], T2.[V");
            builder.Append("endedor_Mayorista.Fecha_Liberacion_cuota], T2.[Vendedor_Mayorista.ID_Zona], T2.[");
            builder.Append("Vendedor_Mayorista.Usr_Creacion], T2.[Vendedor_Mayorista.Fecha_Creacion], T2.[Ve");
            builder.Append("ndedor_Mayorista.Usr_Modificacion], T2.[Vendedor_Mayorista.Fecha_Modificacion], ");
            builder.Append("T2.[Vendedor_Mayorista.Row_Version], T2.[Vendedor_Mayorista.Dato1], T2.[Vendedor");
            builder.Append("_Mayorista.Dato2], T2.[Vendedor_Mayorista.Dato3], T2.[Vendedor_Mayorista.Dato4],");
            builder.Append(" T2.[Vendedor_Mayorista.Dato5], T2.[Vendedor_Mayorista.Dato6], T2.[Vendedor_Mayo");
            // Each source contributes its own constant flag, _from0 from the entity set and _from1
            // from the association set, and both are carried into T3 next to the data columns.
            builder.Append("rista.Borrado], T2._from0, T1._from1\r\n        FROM  (\r\n            SELECT \r\n    ");
            // Key() returns the key of the entity at each association end. The Vendedor_Mayorista
            // end yields IDVendedorMayorista, and the Empleado end yields IDCliente, which becomes
            // the store column ID_Cliente.
            builder.Append("            Key(T.Vendedor_Mayorista).IDVendedorMayorista AS [Vendedor_Mayorista");
            builder.Append(".ID_Vendedor_Mayorista], \r\n                Key(T.Empleado).IDCliente AS [Vendedo");
            builder.Append("r_Mayorista.ID_Cliente], \r\n                True AS _from1\r\n            FROM ");
            // INNER JOIN keeps only seller ids present on both sides; a seller missing from either
            // source produces no row.
            builder.Append("MileLioEntities.Vendedor_May_Emp_FK AS T) AS T1\r\n            INNER JOIN (\r\n          ");
            builder.Append("  SELECT \r\n                T.IDVendedorMayorista AS [Vendedor_Mayorista.ID_Vende");
            builder.Append("dor_Mayorista], \r\n                T.AplicarCuota AS [Vendedor_Mayorista.Aplicar_");
            builder.Append("Cuota], \r\n                T.FechaLiberacioncuota AS [Vendedor_Mayorista.Fecha_Li");
            builder.Append("beracion_cuota], \r\n                T.IDZona AS [Vendedor_Mayorista.ID_Zona], \r\n ");
            builder.Append("               T.UsrCreacion AS [Vendedor_Mayorista.Usr_Creacion], \r\n           ");
            builder.Append("     T.FechaCreacion AS [Vendedor_Mayorista.Fecha_Creacion], \r\n                T");
            builder.Append(".UsrModificacion AS [Vendedor_Mayorista.Usr_Modificacion], \r\n                T.F");
            builder.Append("echaModificacion AS [Vendedor_Mayorista.Fecha_Modificacion], \r\n                T");
            builder.Append(".RowVersion AS [Vendedor_Mayorista.Row_Version], \r\n                T.Dato1 AS [V");
            builder.Append("endedor_Mayorista.Dato1], \r\n                T.Dato2 AS [Vendedor_Mayorista.Dato2");
            builder.Append("], \r\n                T.Dato3 AS [Vendedor_Mayorista.Dato3], \r\n                T.");
            builder.Append("Dato4 AS [Vendedor_Mayorista.Dato4], \r\n                T.Dato5 AS [Vendedor_Mayo");
            builder.Append("rista.Dato5], \r\n                T.Dato6 AS [Vendedor_Mayorista.Dato6], \r\n       ");
            builder.Append("         T.Borrado AS [Vendedor_Mayorista.Borrado], \r\n                True AS _f");
            builder.Append("rom0\r\n            FROM MileLioEntities.VendedorMayoristaSet AS T) AS T2\r\n        ");
            // Rows are matched on the seller id. Worked example: a seller entity with
            // IDVendedorMayorista 7, linked through the association to an Empleado whose IDCliente
            // is 42, gives one store row with ID_Vendedor_Mayorista 7 and ID_Cliente 42. A seller
            // with id 7 and no association row gives no row, and two association rows for id 7
            // would give two rows.
            builder.Append("    ON T1.[Vendedor_Mayorista.ID_Vendedor_Mayorista] = T2.[Vendedor_Mayorista.ID");
            // The joined result is named T3, the prefix of every argument in the outer
            // constructor.
            builder.Append("_Vendedor_Mayorista]\r\n    ) AS T3");
            // The key ties this joined query to the Vendedor_Mayorista extent.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Vendedor_Mayorista", builder.ToString());
        }
        
        /// <summary>
        /// View for Zona from ZonaSet, with 15 arguments. Zona_Nombre, Zona_Codigo, Zona_Dato1 to
        /// Zona_Dato6 and Zona_Borrado are bare aliases, and the others are bracketed because they
        /// contain a dot.
        /// </summary>
        private KeyValuePair<string, string> GetView172()
        {
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Zona", "\r\n    SELECT VALUE -- Constructing Zona\r\n        [MileLioModel.Store.Zona](T1.[Zona.ID_Zona], T1.Zona_Nombre, T1.Zona_Codigo, T1.[Zona.Usr_Creacion], T1.[Zona.Fecha_Creacion], T1.[Zona.Usr_Modificacion], T1.[Zona.Fecha_Modificacion], T1.[Zona.Row_Version], T1.Zona_Dato1, T1.Zona_Dato2, T1.Zona_Dato3, T1.Zona_Dato4, T1.Zona_Dato5, T1.Zona_Dato6, T1.Zona_Borrado)\r\n    FROM (\r\n        SELECT \r\n            T.IDZona AS [Zona.ID_Zona], \r\n            T.Nombre AS Zona_Nombre, \r\n            T.Codigo AS Zona_Codigo, \r\n            T.UsrCreacion AS [Zona.Usr_Creacion], \r\n            T.FechaCreacion AS [Zona.Fecha_Creacion], \r\n            T.UsrModificacion AS [Zona.Usr_Modificacion], \r\n            T.FechaModificacion AS [Zona.Fecha_Modificacion], \r\n            T.RowVersion AS [Zona.Row_Version], \r\n            T.Dato1 AS Zona_Dato1, \r\n            T.Dato2 AS Zona_Dato2, \r\n            T.Dato3 AS Zona_Dato3, \r\n            T.Dato4 AS Zona_Dato4, \r\n            T.Dato5 AS Zona_Dato5, \r\n            T.Dato6 AS Zona_Dato6, \r\n            T.Borrado AS Zona_Borrado, \r\n            True AS _from0\r\n        FROM MileLioEntities.ZonaSet AS T\r\n    ) AS T1");
        }
        
        /// <summary>
        /// View for Autorizacion, reading a conceptual set named MileLioEntities.Autorizacion
        /// without the Set suffix the other sources use. It has nine arguments and no audit,
        /// Row_Version or Dato columns. T.IDPos feeds ID_POS, and T.Fecha feeds the bare alias
        /// Autorizacion_Fecha.
        /// </summary>
        private KeyValuePair<string, string> GetView173()
        {
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Autorizacion", "\r\n    SELECT VALUE -- Constructing Autorizacion\r\n        [MileLioModel.Store.Autorizacion](T1.[Autorizacion.ID_Autorizacion], T1.Autorizacion_Entidad, T1.[Autorizacion.ID_Entidad], T1.[Autorizacion.ID_Usuario_Autoriza_Accion], T1.[Autorizacion.ID_Usuario_Autoriza_Sistema], T1.[Autorizacion.Texto_Autorizacion], T1.[Autorizacion.Texto_Autorizacion_Usuario], T1.Autorizacion_Fecha, T1.[Autorizacion.ID_POS])\r\n    FROM (\r\n        SELECT \r\n            T.IDAutorizacion AS [Autorizacion.ID_Autorizacion], \r\n            T.Entidad AS Autorizacion_Entidad, \r\n            T.IDEntidad AS [Autorizacion.ID_Entidad], \r\n            T.IDUsuarioAutorizaAccion AS [Autorizacion.ID_Usuario_Autoriza_Accion], \r\n            T.IDUsuarioAutorizaSistema AS [Autorizacion.ID_Usuario_Autoriza_Sistema], \r\n            T.TextoAutorizacion AS [Autorizacion.Texto_Autorizacion], \r\n            T.TextoAutorizacionUsuario AS [Autorizacion.Texto_Autorizacion_Usuario], \r\n            T.Fecha AS Autorizacion_Fecha, \r\n            T.IDPos AS [Autorizacion.ID_POS], \r\n            True AS _from0\r\n        FROM MileLioEntities.Autorizacion AS T\r\n    ) AS T1");
        }
        
        /// <summary>
        /// Builds the Conf_Contable_Empresa view from ConfiguracionContableEmpresaSet with 17
        /// arguments. The first column, ID_EMPRESA, comes from T.IDEmpresa. Property names are not
        /// uniform: T.IDCuentaDescuentos feeds ID_Cta_Dtos, while T.IDCtaRecargos feeds
        /// ID_Cta_Recargos. Each must stay matched to its own column.
        /// </summary>
        private KeyValuePair<string, string> GetView174()
        {
            // Starting capacity only.
            System.Text.StringBuilder builder = new System.Text.StringBuilder(2124);
            builder.Append("\r\n    SELECT VALUE -- Constructing Conf_Contable_Empresa\r\n        [MileLioModel.S");
            builder.Append("tore.Conf_Contable_Empresa](T1.[Conf_Contable_Empresa.ID_EMPRESA], T1.[Conf_Cont");
            builder.Append("able_Empresa.ID_Cta_Dtos], T1.[Conf_Contable_Empresa.ID_Cta_Redondeo], T1.[Conf_");
            builder.Append("Contable_Empresa.ID_Cta_Recargos], T1.[Conf_Contable_Empresa.ID_Cta_Saldo_Inicia");
            builder.Append("l_Caja], T1.[Conf_Contable_Empresa.Nombre_Auxiliar_Sucursales], T1.[Conf_Contabl");
            builder.Append("e_Empresa.Usr_Creacion], T1.[Conf_Contable_Empresa.Fecha_Creacion], T1.[Conf_Con");
            builder.Append("table_Empresa.Usr_Modificacion], T1.[Conf_Contable_Empresa.Fecha_Modificacion], ");
            builder.Append("T1.[Conf_Contable_Empresa.Row_Version], T1.[Conf_Contable_Empresa.Dato1], T1.[Co");
            builder.Append("nf_Contable_Empresa.Dato2], T1.[Conf_Contable_Empresa.Dato3], T1.[Conf_Contable_");
            builder.Append("Empresa.Dato4], T1.[Conf_Contable_Empresa.Dato5], T1.[Conf_Contable_Empresa.Dato");
            builder.Append("6])\r\n    FROM (\r\n        SELECT \r\n            T.IDEmpresa AS [Conf_Contable_Empr");
            builder.Append("esa.ID_EMPRESA], \r\n            T.IDCuentaDescuentos AS [Conf_Contable_Empresa.ID");
            builder.Append("_Cta_Dtos], \r\n            T.IDCuentaRedondeo AS [Conf_Contable_Empresa.ID_Cta_Re");
            builder.Append("dondeo], \r\n            T.IDCtaRecargos AS [Conf_Contable_Empresa.ID_Cta_Recargos");
            builder.Append("], \r\n            T.IDCuentaSaldoInicialCaja AS [Conf_Contable_Empresa.ID_Cta_Sal");
            builder.Append("do_Inicial_Caja], \r\n            T.NombreAuxiliarSucursales AS [Conf_Contable_Emp");
            builder.Append("resa.Nombre_Auxiliar_Sucursales], \r\n            T.UsrCreacion AS [Conf_Contable_");
            builder.Append("Empresa.Usr_Creacion], \r\n            T.FechaCreacion AS [Conf_Contable_Empresa.F");
            builder.Append("echa_Creacion], \r\n            T.UsrModificacion AS [Conf_Contable_Empresa.Usr_Mo");
            builder.Append("dificacion], \r\n            T.FechaModificacion AS [Conf_Contable_Empresa.Fecha_M");
            builder.Append("odificacion], \r\n            T.RowVersion AS [Conf_Contable_Empresa.Row_Version],");
            builder.Append(" \r\n            T.Dato1 AS [Conf_Contable_Empresa.Dato1], \r\n            T.Dato2 A");
            builder.Append("S [Conf_Contable_Empresa.Dato2], \r\n            T.Dato3 AS [Conf_Contable_Empresa");
            builder.Append(".Dato3], \r\n            T.Dato4 AS [Conf_Contable_Empresa.Dato4], \r\n            T");
            builder.Append(".Dato5 AS [Conf_Contable_Empresa.Dato5], \r\n            T.Dato6 AS [Conf_Contable");
            // The source set name is split here ("Confi" then "guracionContableEmpresaSet" in the
            // next chunk).
            builder.Append("_Empresa.Dato6], \r\n            True AS _from0\r\n        FROM MileLioEntities.Confi");
            builder.Append("guracionContableEmpresaSet AS T\r\n    ) AS T1");
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Conf_Contable_Empresa", builder.ToString());
        }
        
        /// <summary>
        /// View for Conf_Contable_TC from ConfiguracionContableTarjetaCreditoSet, with 16
        /// arguments. The long property IDConfiguracionContableTarjetaCredito feeds
        /// ID_Conf_Contable_TC, followed by the card, account, company and currency ids in that
        /// order.
        /// </summary>
        private KeyValuePair<string, string> GetView175()
        {
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Conf_Contable_TC", "\r\n    SELECT VALUE -- Constructing Conf_Contable_TC\r\n        [MileLioModel.Store.Conf_Contable_TC](T1.[Conf_Contable_TC.ID_Conf_Contable_TC], T1.[Conf_Contable_TC.ID_Tarjeta_Credito], T1.[Conf_Contable_TC.ID_Cuenta_Contable], T1.[Conf_Contable_TC.ID_Empresa], T1.[Conf_Contable_TC.ID_Moneda], T1.[Conf_Contable_TC.Usr_Creacion], T1.[Conf_Contable_TC.Fecha_Creacion], T1.[Conf_Contable_TC.Usr_Modificacion], T1.[Conf_Contable_TC.Fecha_Modificacion], T1.[Conf_Contable_TC.Row_Version], T1.[Conf_Contable_TC.Dato1], T1.[Conf_Contable_TC.Dato2], T1.[Conf_Contable_TC.Dato3], T1.[Conf_Contable_TC.Dato4], T1.[Conf_Contable_TC.Dato5], T1.[Conf_Contable_TC.Dato6])\r\n    FROM (\r\n        SELECT \r\n            T.IDConfiguracionContableTarjetaCredito AS [Conf_Contable_TC.ID_Conf_Contable_TC], \r\n            T.IDTarjetaCredito AS [Conf_Contable_TC.ID_Tarjeta_Credito], \r\n            T.IDCuentaContable AS [Conf_Contable_TC.ID_Cuenta_Contable], \r\n            T.IDEmpresa AS [Conf_Contable_TC.ID_Empresa], \r\n            T.IDMoneda AS [Conf_Contable_TC.ID_Moneda], \r\n            T.UsrCreacion AS [Conf_Contable_TC.Usr_Creacion], \r\n            T.FechaCreacion AS [Conf_Contable_TC.Fecha_Creacion], \r\n            T.UsrModificacion AS [Conf_Contable_TC.Usr_Modificacion], \r\n            T.FechaModificacion AS [Conf_Contable_TC.Fecha_Modificacion], \r\n            T.RowVersion AS [Conf_Contable_TC.Row_Version], \r\n            T.Dato1 AS [Conf_Contable_TC.Dato1], \r\n            T.Dato2 AS [Conf_Contable_TC.Dato2], \r\n            T.Dato3 AS [Conf_Contable_TC.Dato3], \r\n            T.Dato4 AS [Conf_Contable_TC.Dato4], \r\n            T.Dato5 AS [Conf_Contable_TC.Dato5], \r\n            T.Dato6 AS [Conf_Contable_TC.Dato6], \r\n            True AS _from0\r\n        FROM MileLioEntities.ConfiguracionContableTarjetaCreditoSet AS T\r\n    ) AS T1");
        }
        
        /// <summary>
        /// Builds the Conf_Contable_UG view from ConfiguracionContableUnidadGestionSet with 19
        /// arguments. T.MarkupObjetivo feeds MARKUP_OBJETIVO, and T.EsSaldo feeds Es_Saldo, which
        /// comes last, after Dato6, in both the constructor list and the subquery.
        /// </summary>
        private KeyValuePair<string, string> GetView176()
        {
            // Starting capacity only; the builder grows past it.
            System.Text.StringBuilder builder = new System.Text.StringBuilder(2098);
            builder.Append("\r\n    SELECT VALUE -- Constructing Conf_Contable_UG\r\n        [MileLioModel.Store.");
            builder.Append("Conf_Contable_UG](T1.[Conf_Contable_UG.ID_Conf_Contable_UG], T1.[Conf_Contable_U");
            builder.Append("G.ID_EMPRESA], T1.[Conf_Contable_UG.ID_UNIDAD_GESTION], T1.[Conf_Contable_UG.ID_");
            builder.Append("CALIDAD], T1.[Conf_Contable_UG.ID_MONEDA], T1.[Conf_Contable_UG.MARKUP_OBJETIVO]");
            builder.Append(", T1.[Conf_Contable_UG.ID_CUENTA_CONTABLE], T1.[Conf_Contable_UG.Usr_Creacion], ");
            builder.Append("T1.[Conf_Contable_UG.Fecha_Creacion], T1.[Conf_Contable_UG.Usr_Modificacion], T1");
            builder.Append(".[Conf_Contable_UG.Fecha_Modificacion], T1.[Conf_Contable_UG.Row_Version], T1.[C");
            builder.Append("onf_Contable_UG.Dato1], T1.[Conf_Contable_UG.Dato2], T1.[Conf_Contable_UG.Dato3]");
            builder.Append(", T1.[Conf_Contable_UG.Dato4], T1.[Conf_Contable_UG.Dato5], T1.[Conf_Contable_UG");
            builder.Append(".Dato6], T1.[Conf_Contable_UG.Es_Saldo])\r\n    FROM (\r\n        SELECT \r\n         ");
            builder.Append("   T.IDConfiguracionContableUnidadGestion AS [Conf_Contable_UG.ID_Conf_Contable_");
            builder.Append("UG], \r\n            T.IDEmpresa AS [Conf_Contable_UG.ID_EMPRESA], \r\n            T");
            builder.Append(".IDUnidadGestion AS [Conf_Contable_UG.ID_UNIDAD_GESTION], \r\n            T.IDCali");
            builder.Append("dad AS [Conf_Contable_UG.ID_CALIDAD], \r\n            T.IDMoneda AS [Conf_Contable");
            builder.Append("_UG.ID_MONEDA], \r\n            T.MarkupObjetivo AS [Conf_Contable_UG.MARKUP_OBJET");
            builder.Append("IVO], \r\n            T.IDCuentaContable AS [Conf_Contable_UG.ID_CUENTA_CONTABLE],");
            builder.Append(" \r\n            T.UsrCreacion AS [Conf_Contable_UG.Usr_Creacion], \r\n            T");
            builder.Append(".FechaCreacion AS [Conf_Contable_UG.Fecha_Creacion], \r\n            T.UsrModifica");
            builder.Append("cion AS [Conf_Contable_UG.Usr_Modificacion], \r\n            T.FechaModificacion A");
            builder.Append("S [Conf_Contable_UG.Fecha_Modificacion], \r\n            T.RowVersion AS [Conf_Con");
            builder.Append("table_UG.Row_Version], \r\n            T.Dato1 AS [Conf_Contable_UG.Dato1], \r\n    ");
            builder.Append("        T.Dato2 AS [Conf_Contable_UG.Dato2], \r\n            T.Dato3 AS [Conf_Cont");
            builder.Append("able_UG.Dato3], \r\n            T.Dato4 AS [Conf_Contable_UG.Dato4], \r\n           ");
            builder.Append(" T.Dato5 AS [Conf_Contable_UG.Dato5], \r\n            T.Dato6 AS [Conf_Contable_UG");
            // Even a keyword is split across chunks: this one ends with "T" and the next begins
            // with "rue AS _from0", so together they form True.
            builder.Append(".Dato6], \r\n            T.EsSaldo AS [Conf_Contable_UG.Es_Saldo], \r\n            T");
            builder.Append("rue AS _from0\r\n        FROM MileLioEntities.ConfiguracionContableUnidadGestionSet");
            builder.Append(" AS T\r\n    ) AS T1");
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Conf_Contable_UG", builder.ToString());
        }
        
        /// <summary>
        /// View for Impuesto_Empresa from ImpuestoEmpresaSet, with 16 arguments. The tax, company,
        /// currency and ledger account ids come straight from T.IDImpuesto, T.IDEmpresa, T.IDMoneda
        /// and T.IDCuentaContable, in that order.
        /// </summary>
        private KeyValuePair<string, string> GetView177()
        {
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Impuesto_Empresa", "\r\n    SELECT VALUE -- Constructing Impuesto_Empresa\r\n        [MileLioModel.Store.Impuesto_Empresa](T1.[Impuesto_Empresa.ID_Impuesto_Empresa], T1.[Impuesto_Empresa.ID_Impuesto], T1.[Impuesto_Empresa.ID_Empresa], T1.[Impuesto_Empresa.ID_Moneda], T1.[Impuesto_Empresa.ID_Cuenta_Contable], T1.[Impuesto_Empresa.Usr_Creacion], T1.[Impuesto_Empresa.Fecha_Creacion], T1.[Impuesto_Empresa.Usr_Modificacion], T1.[Impuesto_Empresa.Fecha_Modificacion], T1.[Impuesto_Empresa.Row_Version], T1.[Impuesto_Empresa.Dato1], T1.[Impuesto_Empresa.Dato2], T1.[Impuesto_Empresa.Dato3], T1.[Impuesto_Empresa.Dato4], T1.[Impuesto_Empresa.Dato5], T1.[Impuesto_Empresa.Dato6])\r\n    FROM (\r\n        SELECT \r\n            T.IDImpuestoEmpresa AS [Impuesto_Empresa.ID_Impuesto_Empresa], \r\n            T.IDImpuesto AS [Impuesto_Empresa.ID_Impuesto], \r\n            T.IDEmpresa AS [Impuesto_Empresa.ID_Empresa], \r\n            T.IDMoneda AS [Impuesto_Empresa.ID_Moneda], \r\n            T.IDCuentaContable AS [Impuesto_Empresa.ID_Cuenta_Contable], \r\n            T.UsrCreacion AS [Impuesto_Empresa.Usr_Creacion], \r\n            T.FechaCreacion AS [Impuesto_Empresa.Fecha_Creacion], \r\n            T.UsrModificacion AS [Impuesto_Empresa.Usr_Modificacion], \r\n            T.FechaModificacion AS [Impuesto_Empresa.Fecha_Modificacion], \r\n            T.RowVersion AS [Impuesto_Empresa.Row_Version], \r\n            T.Dato1 AS [Impuesto_Empresa.Dato1], \r\n            T.Dato2 AS [Impuesto_Empresa.Dato2], \r\n            T.Dato3 AS [Impuesto_Empresa.Dato3], \r\n            T.Dato4 AS [Impuesto_Empresa.Dato4], \r\n            T.Dato5 AS [Impuesto_Empresa.Dato5], \r\n            T.Dato6 AS [Impuesto_Empresa.Dato6], \r\n            True AS _from0\r\n        FROM MileLioEntities.ImpuestoEmpresaSet AS T\r\n    ) AS T1");
        }
    }
}
