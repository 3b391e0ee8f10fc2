/*
 * Supplies ready-made Entity SQL views, one per store-side table: each GetViewN returns a pair
 * whose key is the full name of an extent in MileLioModelStoreContainer and whose value is a query
 * that builds rows of the matching MileLioModel.Store type from a conceptual entity set in
 * MileLioEntities. The methods share no state and only build strings, so they can run in any order
 * and repeatedly. Longer queries are assembled from short StringBuilder chunks and shorter ones
 * are a single literal; both forms produce the same kind of text. Every query aliases conceptual
 * properties in an inner SELECT and passes those aliases, by position, to the store type's
 * constructor.
 */
namespace Edm_EntityMappingGeneratedViews
{
    public sealed partial class ViewsForBaseEntitySets9ABFE239A3B8FD0BDE56CADA17C5C9406153E6EF8326B34295E70BECBC320CAD : System.Data.Mapping.EntityViewContainer
    {
        /// <summary>
        /// Builds the view for the Sucursal store table from SucursalSet. The inner SELECT gives
        /// each conceptual property, such as T.IDSucursal, an alias, and the outer SELECT VALUE
        /// passes those aliases to the [MileLioModel.Store.Sucursal] constructor. Entity SQL binds
        /// constructor arguments by position to the type's members in declaration order. The outer
        /// alias list must therefore stay in the store type's member order: swapping two entries
        /// would put each value in the other's column, or make the query invalid if their types
        /// differ.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView141()
        {
            // The capacity is only the buffer's starting size. If the appended text is longer, the
            // builder grows, so editing the query without changing this number still gives the
            // same string.
            System.Text.StringBuilder builder = new System.Text.StringBuilder(3677);
            // The Entity SQL line comment after SELECT VALUE runs to the next line break. The \r\n
            // that follows it must stay, or the constructor call on the next line would become
            // part of the comment.
            builder.Append("\r\n    SELECT VALUE -- Constructing Sucursal\r\n        [MileLioModel.Store.Sucursal");
            // Chunks are cut at arbitrary character positions, even inside identifiers: this one
            // ends with "[Sucursa" and the next begins with "l.Descripcion_Abreviada]". Only the
            // concatenated text is valid, so neighbouring chunks have to be edited together.
            builder.Append("](T1.[Sucursal.ID_Sucursal], T1.Sucursal_Codigo, T1.Sucursal_Nombre, T1.[Sucursa");
            builder.Append("l.Descripcion_Abreviada], T1.[Sucursal.Prefijo_Numeracion], T1.[Sucursal.Outlet_");
            builder.Append("Usa_Presupuesto], T1.[Sucursal.Presupuesto_Total_Outlet], T1.[Sucursal.Prioridad");
            builder.Append("_Repo], T1.[Sucursal.Es_Shopping], T1.[Sucursal.Tipo_Sucursal], T1.[Sucursal.Top");
            builder.Append("e_Stock_Central_Mostrar], T1.[Sucursal.Tope_Stock_Mostrar], T1.[Sucursal.Usa_Cuo");
            builder.Append("tas_Internas], T1.[Sucursal.ID_Sucursal_Prespuesto_outlet], T1.[Sucursal.ID_Dire");
            builder.Append("ccion], T1.[Sucursal.ID_Empresa], T1.[Sucursal.ID_Zona], T1.[Sucursal.ID_Imagen]");
            builder.Append(", T1.[Sucursal.ID_Deposito_Ventas], T1.[Sucursal.Mensaje_Pantalla], T1.[Sucursal");
            builder.Append(".Mensaje_Impresion], T1.[Sucursal.Cod_Valid_TC], T1.[Sucursal.Cont_Nro_Aux], T1.");
            builder.Append("[Sucursal.Cont_Nro_CC], T1.[Sucursal.Prioridad_Entrega], T1.[Sucursal.Usr_Creaci");
            builder.Append("on], T1.[Sucursal.Fecha_Creacion], T1.[Sucursal.Usr_Modificacion], T1.[Sucursal.");
            builder.Append("Fecha_Modificacion], T1.[Sucursal.Row_Version], T1.Sucursal_Dato1, T1.Sucursal_D");
            builder.Append("ato2, T1.Sucursal_Dato3, T1.Sucursal_Dato4, T1.Sucursal_Dato5, T1.Sucursal_Dato6");
            builder.Append(", T1.Sucursal_Borrado, T1.Sucursal_Telefono1, T1.Sucursal_Telefono2, T1.[Sucursa");
            // The subquery reads one row per entity in SucursalSet and aliases every property. An
            // alias that holds a dot, such as [Sucursal.ID_Sucursal], needs square brackets to
            // form one identifier. Dot-free aliases such as Sucursal_Codigo are written bare, and
            // the outer list must spell each alias the same way.
            builder.Append("l.ID_Deposito_Transferencias])\r\n    FROM (\r\n        SELECT \r\n            T.IDSuc");
            builder.Append("ursal AS [Sucursal.ID_Sucursal], \r\n            T.Codigo AS Sucursal_Codigo, \r\n  ");
            builder.Append("          T.Nombre AS Sucursal_Nombre, \r\n            T.DescripcionAbreviada AS [");
            builder.Append("Sucursal.Descripcion_Abreviada], \r\n            T.PrefijoNumeracion AS [Sucursal.");
            builder.Append("Prefijo_Numeracion], \r\n            T.OutletUsaPresupuesto AS [Sucursal.Outlet_Us");
            builder.Append("a_Presupuesto], \r\n            T.PresupuestoTotalOutlet AS [Sucursal.Presupuesto_");
            builder.Append("Total_Outlet], \r\n            T.PrioridadRepo AS [Sucursal.Prioridad_Repo], \r\n   ");
            // Names change by more than underscores: T.tTipoSucursal feeds Tipo_Sucursal, and
            // T.IDSucursalPrespuestoOutlet feeds ID_Sucursal_Prespuesto_outlet. Because only the
            // alias and its position connect a property to its column, renaming one side means
            // changing both the inner alias and the outer reference.
            builder.Append("         T.EsShopping AS [Sucursal.Es_Shopping], \r\n            T.tTipoSucursal A");
            builder.Append("S [Sucursal.Tipo_Sucursal], \r\n            T.TopeStockCentralMostrar AS [Sucursal");
            builder.Append(".Tope_Stock_Central_Mostrar], \r\n            T.TopeStockMostrar AS [Sucursal.Tope");
            builder.Append("_Stock_Mostrar], \r\n            T.UsaCuotasInternas AS [Sucursal.Usa_Cuotas_Inter");
            builder.Append("nas], \r\n            T.IDSucursalPrespuestoOutlet AS [Sucursal.ID_Sucursal_Prespu");
            builder.Append("esto_outlet], \r\n            T.IDDireccion AS [Sucursal.ID_Direccion], \r\n        ");
            builder.Append("    T.IDEmpresa AS [Sucursal.ID_Empresa], \r\n            T.IDZona AS [Sucursal.ID");
            builder.Append("_Zona], \r\n            T.IDImagen AS [Sucursal.ID_Imagen], \r\n            T.IDDepo");
            builder.Append("sitoVentas AS [Sucursal.ID_Deposito_Ventas], \r\n            T.MensajePantalla AS ");
            builder.Append("[Sucursal.Mensaje_Pantalla], \r\n            T.MensajeImpresion AS [Sucursal.Mensa");
            builder.Append("je_Impresion], \r\n            T.CodigoValidacionTC AS [Sucursal.Cod_Valid_TC], \r\n");
            builder.Append("            T.Cont_Nro_Aux AS [Sucursal.Cont_Nro_Aux], \r\n            T.Cont_Nro_");
            builder.Append("CC AS [Sucursal.Cont_Nro_CC], \r\n            T.PrioridadEntrega AS [Sucursal.Prio");
            builder.Append("ridad_Entrega], \r\n            T.UsrCreacion AS [Sucursal.Usr_Creacion], \r\n      ");
            builder.Append("      T.FechaCreacion AS [Sucursal.Fecha_Creacion], \r\n            T.UsrModificac");
            builder.Append("ion AS [Sucursal.Usr_Modificacion], \r\n            T.FechaModificacion AS [Sucurs");
            builder.Append("al.Fecha_Modificacion], \r\n            T.RowVersion AS [Sucursal.Row_Version], \r\n");
            builder.Append("            T.Dato1 AS Sucursal_Dato1, \r\n            T.Dato2 AS Sucursal_Dato2, ");
            builder.Append("\r\n            T.Dato3 AS Sucursal_Dato3, \r\n            T.Dato4 AS Sucursal_Dato4");
            builder.Append(", \r\n            T.Dato5 AS Sucursal_Dato5, \r\n            T.Dato6 AS Sucursal_Dat");
            builder.Append("o6, \r\n            T.Borrado AS Sucursal_Borrado, \r\n            T.Telefono1 AS Su");
            builder.Append("cursal_Telefono1, \r\n            T.Telefono2 AS Sucursal_Telefono2, \r\n           ");
            builder.Append(" T.IDDepositoTransferencias AS [Sucursal.ID_Deposito_Transferencias], \r\n        ");
            // The source is the conceptual set SucursalSet, aliased T. The whole subquery is named
            // T1, the prefix used by every argument of the outer constructor.
            builder.Append("    True AS _from0\r\n        FROM MileLioEntities.SucursalSet AS T\r\n    ) AS T1");
            // The key is the store extent's full name, container then set, which ties this query
            // to the Sucursal table. The value is the assembled query text.
            return new System.Collections.Generic.KeyValuePair<string, string>(@"MileLioModelStoreContainer.Sucursal", builder.ToString());
        }

        /// <summary>
        /// Same shape as the Sucursal view, but for Sucursal_Datos and written as one literal.
        /// Eighteen properties of SucursalDatosSet are aliased and passed in order to the store
        /// constructor, and every alias is bracketed because each contains a dot. T.Superficie
        /// lands in the column spelled superficie, and T.IDUsuarioEncargado in
        /// ID_USUARIO_ENCARGADO. The inner alias and the outer reference must name the same
        /// identifier.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView142()
        {
            // One literal holds the same kind of query text as the chunked builder form; only the
            // resulting string matters, not how it was built.
            return new System.Collections.Generic.KeyValuePair<string, string>(@"MileLioModelStoreContainer.Sucursal_Datos", "\r\n    SELECT VALUE -- Constructing Sucursal_Datos\r\n        [MileLioModel.Store.Sucursal_Datos](T1.[Sucursal_Datos.ID_Sucursal_Datos], T1.[Sucursal_Datos.Promedio_Cant_Encargados], T1.[Sucursal_Datos.Promedio_Cant_Vendedores], T1.[Sucursal_Datos.Vigencia_Hasta], T1.[Sucursal_Datos.superficie], T1.[Sucursal_Datos.ID_Sucursal], T1.[Sucursal_Datos.ID_USUARIO_ENCARGADO], T1.[Sucursal_Datos.Usr_Creacion], T1.[Sucursal_Datos.Fecha_Creacion], T1.[Sucursal_Datos.Usr_Modificacion], T1.[Sucursal_Datos.Fecha_Modificacion], T1.[Sucursal_Datos.Row_Version], T1.[Sucursal_Datos.Dato1], T1.[Sucursal_Datos.Dato2], T1.[Sucursal_Datos.Dato3], T1.[Sucursal_Datos.Dato4], T1.[Sucursal_Datos.Dato5], T1.[Sucursal_Datos.Dato6])\r\n    FROM (\r\n        SELECT \r\n            T.IDSucursalDatos AS [Sucursal_Datos.ID_Sucursal_Datos], \r\n            T.PromedioCantEncargados AS [Sucursal_Datos.Promedio_Cant_Encargados], \r\n            T.PromedioCantVendedores AS [Sucursal_Datos.Promedio_Cant_Vendedores], \r\n            T.VigenciaHasta AS [Sucursal_Datos.Vigencia_Hasta], \r\n            T.Superficie AS [Sucursal_Datos.superficie], \r\n            T.IDSucursal AS [Sucursal_Datos.ID_Sucursal], \r\n            T.IDUsuarioEncargado AS [Sucursal_Datos.ID_USUARIO_ENCARGADO], \r\n            T.UsrCreacion AS [Sucursal_Datos.Usr_Creacion], \r\n            T.FechaCreacion AS [Sucursal_Datos.Fecha_Creacion], \r\n            T.UsrModificacion AS [Sucursal_Datos.Usr_Modificacion], \r\n            T.FechaModificacion AS [Sucursal_Datos.Fecha_Modificacion], \r\n            T.RowVersion AS [Sucursal_Datos.Row_Version], \r\n            T.Dato1 AS [Sucursal_Datos.Dato1], \r\n            T.Dato2 AS [Sucursal_Datos.Dato2], \r\n            T.Dato3 AS [Sucursal_Datos.Dato3], \r\n            T.Dato4 AS [Sucursal_Datos.Dato4], \r\n            T.Dato5 AS [Sucursal_Datos.Dato5], \r\n            T.Dato6 AS [Sucursal_Datos.Dato6], \r\n            True AS _from0\r\n        FROM MileLioEntities.SucursalDatosSet AS T\r\n    ) AS T1");
        }

        /// <summary>
        /// View for Sucursal_Empleados_Fijos from SucursalEmpleadosFijosSet, with ten columns.
        /// ID_Tipo_Empleado comes after Row_Version in the constructor list, so the order follows
        /// the store type's member order rather than any grouping of related columns. A new column
        /// has to go in the position the store type declares for it.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView143()
        {
            return new System.Collections.Generic.KeyValuePair<string, string>(@"MileLioModelStoreContainer.Sucursal_Empleados_Fijos", "\r\n    SELECT VALUE -- Constructing Sucursal_Empleados_Fijos\r\n        [MileLioModel.Store.Sucursal_Empleados_Fijos](T1.[Sucursal_Empleados_Fijos.ID_Sucursal_Empl_Fijos], T1.[Sucursal_Empleados_Fijos.ID_Sucursal], T1.[Sucursal_Empleados_Fijos.ID_Empleado], T1.[Sucursal_Empleados_Fijos.Comentarios], T1.[Sucursal_Empleados_Fijos.Usr_Creacion], T1.[Sucursal_Empleados_Fijos.Fecha_Creacion], T1.[Sucursal_Empleados_Fijos.Usr_Modificacion], T1.[Sucursal_Empleados_Fijos.Fecha_Modificacion], T1.[Sucursal_Empleados_Fijos.Row_Version], T1.[Sucursal_Empleados_Fijos.ID_Tipo_Empleado])\r\n    FROM (\r\n        SELECT \r\n            T.IDSucursalEmplFijos AS [Sucursal_Empleados_Fijos.ID_Sucursal_Empl_Fijos], \r\n            T.IDSucursal AS [Sucursal_Empleados_Fijos.ID_Sucursal], \r\n            T.IDEmpleado AS [Sucursal_Empleados_Fijos.ID_Empleado], \r\n            T.Comentarios AS [Sucursal_Empleados_Fijos.Comentarios], \r\n            T.UsrCreacion AS [Sucursal_Empleados_Fijos.Usr_Creacion], \r\n            T.FechaCreacion AS [Sucursal_Empleados_Fijos.Fecha_Creacion], \r\n            T.UsrModificacion AS [Sucursal_Empleados_Fijos.Usr_Modificacion], \r\n            T.FechaModificacion AS [Sucursal_Empleados_Fijos.Fecha_Modificacion], \r\n            T.RowVersion AS [Sucursal_Empleados_Fijos.Row_Version], \r\n            T.IDTipoEmpleado AS [Sucursal_Empleados_Fijos.ID_Tipo_Empleado], \r\n            True AS _from0\r\n        FROM MileLioEntities.SucursalEmpleadosFijosSet AS T\r\n    ) AS T1");
        }

        /// <summary>
        /// View for Sucursal_Numerador_Doc from SucursalNumeradorDocSet. The first constructor
        /// argument is ID_Numerador_Sucursal, fed by T.IDNumeradorSucursal, and T.EsTemporal maps
        /// to ES_TEMPORAL. This type has no Dato columns, so the eleven arguments end at
        /// Row_Version.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView144()
        {
            return new System.Collections.Generic.KeyValuePair<string, string>(@"MileLioModelStoreContainer.Sucursal_Numerador_Doc", "\r\n    SELECT VALUE -- Constructing Sucursal_Numerador_Doc\r\n        [MileLioModel.Store.Sucursal_Numerador_Doc](T1.[Sucursal_Numerador_Doc.ID_Numerador_Sucursal], T1.[Sucursal_Numerador_Doc.ID_Tipo_Documento], T1.[Sucursal_Numerador_Doc.ID_Sucursal], T1.[Sucursal_Numerador_Doc.ES_TEMPORAL], T1.[Sucursal_Numerador_Doc.Serie_Int], T1.[Sucursal_Numerador_Doc.Numero_Int], T1.[Sucursal_Numerador_Doc.Usr_Creacion], T1.[Sucursal_Numerador_Doc.Fecha_Creacion], T1.[Sucursal_Numerador_Doc.Usr_Modificacion], T1.[Sucursal_Numerador_Doc.Fecha_Modificacion], T1.[Sucursal_Numerador_Doc.Row_Version])\r\n    FROM (\r\n        SELECT \r\n            T.IDNumeradorSucursal AS [Sucursal_Numerador_Doc.ID_Numerador_Sucursal], \r\n            T.IDTipoDocumento AS [Sucursal_Numerador_Doc.ID_Tipo_Documento], \r\n            T.IDSucursal AS [Sucursal_Numerador_Doc.ID_Sucursal], \r\n            T.EsTemporal AS [Sucursal_Numerador_Doc.ES_TEMPORAL], \r\n            T.SerieInt AS [Sucursal_Numerador_Doc.Serie_Int], \r\n            T.NumeroInt AS [Sucursal_Numerador_Doc.Numero_Int], \r\n            T.UsrCreacion AS [Sucursal_Numerador_Doc.Usr_Creacion], \r\n            T.FechaCreacion AS [Sucursal_Numerador_Doc.Fecha_Creacion], \r\n            T.UsrModificacion AS [Sucursal_Numerador_Doc.Usr_Modificacion], \r\n            T.FechaModificacion AS [Sucursal_Numerador_Doc.Fecha_Modificacion], \r\n            T.RowVersion AS [Sucursal_Numerador_Doc.Row_Version], \r\n            True AS _from0\r\n        FROM MileLioEntities.SucursalNumeradorDocSet AS T\r\n    ) AS T1");
        }

        /// <summary>
        /// View for Surtido from SurtidoSet. Surtido_Fecha, Surtido_Numero and Surtido_Dato1
        /// through Surtido_Dato6 are bare aliases and the rest are bracketed; both kinds simply
        /// name columns of T1. The properties IDUsuarioControlador1 and IDUsuarioControlador2 feed
        /// the columns spelled ID_Usuario_Controler1 and ID_Usuario_Controler2.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView145()
        {
            return new System.Collections.Generic.KeyValuePair<string, string>(@"MileLioModelStoreContainer.Surtido", "\r\n    SELECT VALUE -- Constructing Surtido\r\n        [MileLioModel.Store.Surtido](T1.[Surtido.ID_Surtido], T1.Surtido_Fecha, T1.Surtido_Numero, T1.[Surtido.ID_Usuario_Asignado], T1.[Surtido.Usr_Creacion], T1.[Surtido.Fecha_Creacion], T1.[Surtido.Usr_Modificacion], T1.[Surtido.Fecha_Modificacion], T1.[Surtido.Row_Version], T1.Surtido_Dato1, T1.Surtido_Dato2, T1.Surtido_Dato3, T1.Surtido_Dato4, T1.Surtido_Dato5, T1.Surtido_Dato6, T1.[Surtido.ID_Usuario_Controler1], T1.[Surtido.ID_Usuario_Controler2])\r\n    FROM (\r\n        SELECT \r\n            T.IDSurtido AS [Surtido.ID_Surtido], \r\n            T.Fecha AS Surtido_Fecha, \r\n            T.Numero AS Surtido_Numero, \r\n            T.IDUsuarioAsignado AS [Surtido.ID_Usuario_Asignado], \r\n            T.UsrCreacion AS [Surtido.Usr_Creacion], \r\n            T.FechaCreacion AS [Surtido.Fecha_Creacion], \r\n            T.UsrModificacion AS [Surtido.Usr_Modificacion], \r\n            T.FechaModificacion AS [Surtido.Fecha_Modificacion], \r\n            T.RowVersion AS [Surtido.Row_Version], \r\n            T.Dato1 AS Surtido_Dato1, \r\n            T.Dato2 AS Surtido_Dato2, \r\n            T.Dato3 AS Surtido_Dato3, \r\n            T.Dato4 AS Surtido_Dato4, \r\n            T.Dato5 AS Surtido_Dato5, \r\n            T.Dato6 AS Surtido_Dato6, \r\n            T.IDUsuarioControlador1 AS [Surtido.ID_Usuario_Controler1], \r\n            T.IDUsuarioControlador2 AS [Surtido.ID_Usuario_Controler2], \r\n            True AS _from0\r\n        FROM MileLioEntities.SurtidoSet AS T\r\n    ) AS T1");
        }

        /// <summary>
        /// View for Surtido_Linea from SurtidoLineaSet. ID_Surtido, fed by T.IDSurtido, is the last
        /// of 19 arguments, placed after the six Dato columns as positional binding requires.
        /// Moving it up the list would shift every later value into the wrong column.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView146()
        {
            return new System.Collections.Generic.KeyValuePair<string, string>(@"MileLioModelStoreContainer.Surtido_Linea", "\r\n    SELECT VALUE -- Constructing Surtido_Linea\r\n        [MileLioModel.Store.Surtido_Linea](T1.[Surtido_Linea.ID_Surtido_Linea], T1.[Surtido_Linea.Orden], T1.[Surtido_Linea.Cantidad], T1.[Surtido_Linea.Cantidad_Confirmadas], T1.[Surtido_Linea.ID_Carton], T1.[Surtido_Linea.ID_SKU_Empresa], T1.[Surtido_Linea.ID_Deposito_Ubicacion], T1.[Surtido_Linea.Usr_Creacion], T1.[Surtido_Linea.Fecha_Creacion], T1.[Surtido_Linea.Usr_Modificacion], T1.[Surtido_Linea.Fecha_Modificacion], T1.[Surtido_Linea.Row_Version], T1.[Surtido_Linea.Dato1], T1.[Surtido_Linea.Dato2], T1.[Surtido_Linea.Dato3], T1.[Surtido_Linea.Dato4], T1.[Surtido_Linea.Dato5], T1.[Surtido_Linea.Dato6], T1.[Surtido_Linea.ID_Surtido])\r\n    FROM (\r\n        SELECT \r\n            T.IDSurtidoLinea AS [Surtido_Linea.ID_Surtido_Linea], \r\n            T.Orden AS [Surtido_Linea.Orden], \r\n            T.Cantidad AS [Surtido_Linea.Cantidad], \r\n            T.CantidadConfirmadas AS [Surtido_Linea.Cantidad_Confirmadas], \r\n            T.IDCarton AS [Surtido_Linea.ID_Carton], \r\n            T.IDSKUEmpresa AS [Surtido_Linea.ID_SKU_Empresa], \r\n            T.IDDepositoUbicacion AS [Surtido_Linea.ID_Deposito_Ubicacion], \r\n            T.UsrCreacion AS [Surtido_Linea.Usr_Creacion], \r\n            T.FechaCreacion AS [Surtido_Linea.Fecha_Creacion], \r\n            T.UsrModificacion AS [Surtido_Linea.Usr_Modificacion], \r\n            T.FechaModificacion AS [Surtido_Linea.Fecha_Modificacion], \r\n            T.RowVersion AS [Surtido_Linea.Row_Version], \r\n            T.Dato1 AS [Surtido_Linea.Dato1], \r\n            T.Dato2 AS [Surtido_Linea.Dato2], \r\n            T.Dato3 AS [Surtido_Linea.Dato3], \r\n            T.Dato4 AS [Surtido_Linea.Dato4], \r\n            T.Dato5 AS [Surtido_Linea.Dato5], \r\n            T.Dato6 AS [Surtido_Linea.Dato6], \r\n            T.IDSurtido AS [Surtido_Linea.ID_Surtido], \r\n            True AS _from0\r\n        FROM MileLioEntities.SurtidoLineaSet AS T\r\n    ) AS T1");
        }

        /// <summary>
        /// View for Talle from TalleSet, with 18 arguments. T.Valor1, T.Valor2 and T.Valor3 become
        /// Valor_1 to Valor_3, and T.Borrado closes the list as the bare alias Talle_Borrado.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView147()
        {
            return new System.Collections.Generic.KeyValuePair<string, string>(@"MileLioModelStoreContainer.Talle", "\r\n    SELECT VALUE -- Constructing Talle\r\n        [MileLioModel.Store.Talle](T1.[Talle.ID_Talle], T1.Talle_Codigo, T1.[Talle.Valor_1], T1.[Talle.Valor_2], T1.[Talle.Valor_3], T1.Talle_Orden, T1.[Talle.Usr_Creacion], T1.[Talle.Fecha_Creacion], T1.[Talle.Usr_Modificacion], T1.[Talle.Fecha_Modificacion], T1.[Talle.Row_Version], T1.Talle_Dato1, T1.Talle_Dato2, T1.Talle_Dato3, T1.Talle_Dato4, T1.Talle_Dato5, T1.Talle_Dato6, T1.Talle_Borrado)\r\n    FROM (\r\n        SELECT \r\n            T.IDTalle AS [Talle.ID_Talle], \r\n            T.Codigo AS Talle_Codigo, \r\n            T.Valor1 AS [Talle.Valor_1], \r\n            T.Valor2 AS [Talle.Valor_2], \r\n            T.Valor3 AS [Talle.Valor_3], \r\n            T.Orden AS Talle_Orden, \r\n            T.UsrCreacion AS [Talle.Usr_Creacion], \r\n            T.FechaCreacion AS [Talle.Fecha_Creacion], \r\n            T.UsrModificacion AS [Talle.Usr_Modificacion], \r\n            T.FechaModificacion AS [Talle.Fecha_Modificacion], \r\n            T.RowVersion AS [Talle.Row_Version], \r\n            T.Dato1 AS Talle_Dato1, \r\n            T.Dato2 AS Talle_Dato2, \r\n            T.Dato3 AS Talle_Dato3, \r\n            T.Dato4 AS Talle_Dato4, \r\n            T.Dato5 AS Talle_Dato5, \r\n            T.Dato6 AS Talle_Dato6, \r\n            T.Borrado AS Talle_Borrado, \r\n            True AS _from0\r\n        FROM MileLioEntities.TalleSet AS T\r\n    ) AS T1");
        }

        /// <summary>
        /// View for Talleria_Producto from TalleriaProductoSet, with 14 bracketed arguments. This
        /// type has no Borrado column, so the list ends at Dato6.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView148()
        {
            return new System.Collections.Generic.KeyValuePair<string, string>(@"MileLioModelStoreContainer.Talleria_Producto", "\r\n    SELECT VALUE -- Constructing Talleria_Producto\r\n        [MileLioModel.Store.Talleria_Producto](T1.[Talleria_Producto.ID_Talleria], T1.[Talleria_Producto.Nombre], T1.[Talleria_Producto.Descripcion], T1.[Talleria_Producto.Usr_Creacion], T1.[Talleria_Producto.Fecha_Creacion], T1.[Talleria_Producto.Usr_Modificacion], T1.[Talleria_Producto.Fecha_Modificacion], T1.[Talleria_Producto.Row_Version], T1.[Talleria_Producto.Dato1], T1.[Talleria_Producto.Dato2], T1.[Talleria_Producto.Dato3], T1.[Talleria_Producto.Dato4], T1.[Talleria_Producto.Dato5], T1.[Talleria_Producto.Dato6])\r\n    FROM (\r\n        SELECT \r\n            T.IDTalleria AS [Talleria_Producto.ID_Talleria], \r\n            T.Nombre AS [Talleria_Producto.Nombre], \r\n            T.Descripcion AS [Talleria_Producto.Descripcion], \r\n            T.UsrCreacion AS [Talleria_Producto.Usr_Creacion], \r\n            T.FechaCreacion AS [Talleria_Producto.Fecha_Creacion], \r\n            T.UsrModificacion AS [Talleria_Producto.Usr_Modificacion], \r\n            T.FechaModificacion AS [Talleria_Producto.Fecha_Modificacion], \r\n            T.RowVersion AS [Talleria_Producto.Row_Version], \r\n            T.Dato1 AS [Talleria_Producto.Dato1], \r\n            T.Dato2 AS [Talleria_Producto.Dato2], \r\n            T.Dato3 AS [Talleria_Producto.Dato3], \r\n            T.Dato4 AS [Talleria_Producto.Dato4], \r\n            T.Dato5 AS [Talleria_Producto.Dato5], \r\n            T.Dato6 AS [Talleria_Producto.Dato6], \r\n            True AS _from0\r\n        FROM MileLioEntities.TalleriaProductoSet AS T\r\n    ) AS T1");
        }

        /// <summary>
        /// View for Tarjeta_Credito from TarjetaCreditoSet, with 20 arguments. T.tTipo feeds the
        /// Tipo column, and T.IDCliente feeds ID_CLIENTE, which comes last, after Borrado. A column
        /// added to the store type must be inserted at its declared position in both lists.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView149()
        {
            return new System.Collections.Generic.KeyValuePair<string, string>(@"MileLioModelStoreContainer.Tarjeta_Credito", "\r\n    SELECT VALUE -- Constructing Tarjeta_Credito\r\n        [MileLioModel.Store.Tarjeta_Credito](T1.[Tarjeta_Credito.ID_Tarjeta_Credito], T1.[Tarjeta_Credito.Nombre], T1.[Tarjeta_Credito.Codigo], T1.[Tarjeta_Credito.ID_Financiera], T1.[Tarjeta_Credito.ID_Imagen], T1.[Tarjeta_Credito.Tipo], T1.[Tarjeta_Credito.Costo_Transaccion], T1.[Tarjeta_Credito.Usr_Creacion], T1.[Tarjeta_Credito.Fecha_Creacion], T1.[Tarjeta_Credito.Usr_Modificacion], T1.[Tarjeta_Credito.Fecha_Modificacion], T1.[Tarjeta_Credito.Row_Version], T1.[Tarjeta_Credito.Dato1], T1.[Tarjeta_Credito.Dato2], T1.[Tarjeta_Credito.Dato3], T1.[Tarjeta_Credito.Dato4], T1.[Tarjeta_Credito.Dato5], T1.[Tarjeta_Credito.Dato6], T1.[Tarjeta_Credito.Borrado], T1.[Tarjeta_Credito.ID_CLIENTE])\r\n    FROM (\r\n        SELECT \r\n            T.IDTarjetaCredito AS [Tarjeta_Credito.ID_Tarjeta_Credito], \r\n            T.Nombre AS [Tarjeta_Credito.Nombre], \r\n            T.Codigo AS [Tarjeta_Credito.Codigo], \r\n            T.IDFinanciera AS [Tarjeta_Credito.ID_Financiera], \r\n            T.IDImagen AS [Tarjeta_Credito.ID_Imagen], \r\n            T.tTipo AS [Tarjeta_Credito.Tipo], \r\n            T.CostoTransaccion AS [Tarjeta_Credito.Costo_Transaccion], \r\n            T.UsrCreacion AS [Tarjeta_Credito.Usr_Creacion], \r\n            T.FechaCreacion AS [Tarjeta_Credito.Fecha_Creacion], \r\n            T.UsrModificacion AS [Tarjeta_Credito.Usr_Modificacion], \r\n            T.FechaModificacion AS [Tarjeta_Credito.Fecha_Modificacion], \r\n            T.RowVersion AS [Tarjeta_Credito.Row_Version], \r\n            T.Dato1 AS [Tarjeta_Credito.Dato1], \r\n            T.Dato2 AS [Tarjeta_Credito.Dato2], \r\n            T.Dato3 AS [Tarjeta_Credito.Dato3], \r\n            T.Dato4 AS [Tarjeta_Credito.Dato4], \r\n            T.Dato5 AS [Tarjeta_Credito.Dato5], \r\n            T.Dato6 AS [Tarjeta_Credito.Dato6], \r\n            T.Borrado AS [Tarjeta_Credito.Borrado], \r\n            T.IDCliente AS [Tarjeta_Credito.ID_CLIENTE], \r\n            True AS _from0\r\n        FROM MileLioEntities.TarjetaCreditoSet AS T\r\n    ) AS T1");
        }

        /// <summary>
        /// Builds the Tarjeta_Fidelizacion view from TarjetaFidelizacionSet with 17 arguments.
        /// TasaConversionMLPuntos and TasaConversionPuntosML are separate properties feeding
        /// separate columns. Since both pass positionally, exchanging their places in the outer
        /// list would silently swap the stored values whenever their types match.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView150()
        {
            // A starting size only; the builder grows if the text is longer.
            System.Text.StringBuilder builder = new System.Text.StringBuilder(2050);
            builder.Append("\r\n    SELECT VALUE -- Constructing Tarjeta_Fidelizacion\r\n        [MileLioModel.St");
            builder.Append("ore.Tarjeta_Fidelizacion](T1.[Tarjeta_Fidelizacion.ID_Tarjeta_Fidelizacion], T1.");
            builder.Append("[Tarjeta_Fidelizacion.Nombre], T1.[Tarjeta_Fidelizacion.ID_Empresa], T1.[Tarjeta");
            builder.Append("_Fidelizacion.Tasa_Conversion_ML_Puntos], T1.[Tarjeta_Fidelizacion.Tasa_Conversi");
            builder.Append("on_Puntos_ML], T1.[Tarjeta_Fidelizacion.Usr_Creacion], T1.[Tarjeta_Fidelizacion.");
            builder.Append("Fecha_Creacion], T1.[Tarjeta_Fidelizacion.Usr_Modificacion], T1.[Tarjeta_Fideliz");
            builder.Append("acion.Fecha_Modificacion], T1.[Tarjeta_Fidelizacion.Row_Version], T1.[Tarjeta_Fi");
            builder.Append("delizacion.Dato1], T1.[Tarjeta_Fidelizacion.Dato2], T1.[Tarjeta_Fidelizacion.Dat");
            builder.Append("o3], T1.[Tarjeta_Fidelizacion.Dato4], T1.[Tarjeta_Fidelizacion.Dato5], T1.[Tarje");
            // The closing parenthesis in this chunk ends the constructor argument list. A new
            // column has to be added before it and also aliased in the subquery that follows;
            // otherwise the list would reference a column T1 does not have.
            builder.Append("ta_Fidelizacion.Dato6], T1.[Tarjeta_Fidelizacion.Borrado])\r\n    FROM (\r\n        ");
            builder.Append("SELECT \r\n            T.IDTarjetaFidelizacion AS [Tarjeta_Fidelizacion.ID_Tarjeta");
            builder.Append("_Fidelizacion], \r\n            T.Nombre AS [Tarjeta_Fidelizacion.Nombre], \r\n     ");
            builder.Append("       T.IDEmpresa AS [Tarjeta_Fidelizacion.ID_Empresa], \r\n            T.TasaCon");
            builder.Append("versionMLPuntos AS [Tarjeta_Fidelizacion.Tasa_Conversion_ML_Puntos], \r\n         ");
            builder.Append("   T.TasaConversionPuntosML AS [Tarjeta_Fidelizacion.Tasa_Conversion_Puntos_ML],");
            builder.Append(" \r\n            T.UsrCreacion AS [Tarjeta_Fidelizacion.Usr_Creacion], \r\n         ");
            builder.Append("   T.FechaCreacion AS [Tarjeta_Fidelizacion.Fecha_Creacion], \r\n            T.Usr");
            builder.Append("Modificacion AS [Tarjeta_Fidelizacion.Usr_Modificacion], \r\n            T.FechaMo");
            builder.Append("dificacion AS [Tarjeta_Fidelizacion.Fecha_Modificacion], \r\n            T.RowVers");
            builder.Append("ion AS [Tarjeta_Fidelizacion.Row_Version], \r\n            T.Dato1 AS [Tarjeta_Fid");
            builder.Append("elizacion.Dato1], \r\n            T.Dato2 AS [Tarjeta_Fidelizacion.Dato2], \r\n     ");
            builder.Append("       T.Dato3 AS [Tarjeta_Fidelizacion.Dato3], \r\n            T.Dato4 AS [Tarjet");
            builder.Append("a_Fidelizacion.Dato4], \r\n            T.Dato5 AS [Tarjeta_Fidelizacion.Dato5], \r\n");
            builder.Append("            T.Dato6 AS [Tarjeta_Fidelizacion.Dato6], \r\n            T.Borrado AS ");
            // This chunk ends inside the identifier MileLioEntities ("MileL" here, "ioEntities"
            // next), so both chunks must change together.
            builder.Append("[Tarjeta_Fidelizacion.Borrado], \r\n            True AS _from0\r\n        FROM MileL");
            builder.Append("ioEntities.TarjetaFidelizacionSet AS T\r\n    ) AS T1");
            // The key ties the query to the Tarjeta_Fidelizacion extent of
            // MileLioModelStoreContainer.
            return new System.Collections.Generic.KeyValuePair<string, string>(@"MileLioModelStoreContainer.Tarjeta_Fidelizacion", builder.ToString());
        }
    }
}
