/*
 * Supplies Entity Framework with query-mapping views. Each private method returns a pair: the key
 * is a store entity set name, qualified by the store container, and the value is Entity SQL text
 * that rebuilds that table's rows from the conceptual model. The methods share no state and need
 * no call order, since each builds a fresh pair from constant strings. The first five read
 * conceptual entity sets and rename each property to its store column. The rest read association
 * sets and take each end's key with Key(), giving two-column link rows. Every query nests an
 * aliasing inner SELECT inside a SELECT VALUE that calls the store type's constructor.
 */
namespace Edm_EntityMappingGeneratedViews
{
    using System.Data.Metadata.Edm;
    using System.Data.Mapping;
    using System.Collections.Generic;
    
    public sealed partial class ViewsForBaseEntitySets9ABFE239A3B8FD0BDE56CADA17C5C9406153E6EF8326B34295E70BECBC320CAD : EntityViewContainer
    {
        #region User View
        /// <summary>
        /// Builds the view for the three-column store table Termino_Pago_Empresa from the
        /// TerminoPagoEmpresaSet entity set, renaming IDTerminoPago and IDEmpresa to their
        /// underscored store names.
        /// </summary>
        private KeyValuePair<string,string> GetView196()
        {
            // Fragments are joined with no separator, so a split inside a name, as in
            // "...Termino_Pago_Empres" + "a.ID_Termino_Pago]", still forms one identifier; a space
            // added at such a split would break it. The key names the entity set in the store
            // container, while the constructor names the entity type in the store namespace, and
            // both share the table name here. The inner SELECT also emits a constant True column
            // named _from0, which the outer constructor never reads, so it never reaches the store
            // row.
            return new KeyValuePair<string, string>(
"MileLioModelStoreContainer.Termino_Pago_Empresa", "\r\n" +
"    SELECT VALUE -- Constructing Termino_Pago_Empresa\r\n" +
"        [MileLioModel.Store.Termino_Pago_Empresa](T1.[Termino_Pago_Empresa.ID_Termino_Pago_Empresa], T1.[Termino_Pago_Empres" +
"a.ID_Termino_Pago], T1.[Termino_Pago_Empresa.ID_Empresa])\r\n" +
"    FROM (\r\n" +
"        SELECT \r\n" +
"            T.ID_Termino_Pago_Empresa AS [Termino_Pago_Empresa.ID_Termino_Pago_Empresa], \r\n" +
"            T.IDTerminoPago AS [Termino_Pago_Empresa.ID_Termino_Pago], \r\n" +
"            T.IDEmpresa AS [Termino_Pago_Empresa.ID_Empresa], \r\n" +
"            True AS _from0\r\n" +
"        FROM MileLioEntities.TerminoPagoEmpresaSet AS T\r\n" +
"    ) AS T1"
);
            
        }
        /// <summary>
        /// Builds the view for Cupones_Conciliacion from CuponesConciliacionSet, mapping 27
        /// conceptual properties one to one onto 27 store columns with no filter, join or computed
        /// value.
        /// </summary>
        private KeyValuePair<string,string> GetView197()
        {
            // Constructor arguments are positional, so the T1 list must follow the store type's
            // property order. Here the inner SELECT yields 28 columns, the 27 aliases plus _from0,
            // and the constructor takes the 27 aliases in the same order. A new store column needs
            // both an inner alias and a constructor argument at the matching position. Most names
            // only gain underscores, as IDCuponesConciliacion becomes ID_Cupones_Conciliacion, but
            // Tipo_Conciliacion and Tipo_Cupon come from tTipoConciliacion and tTipoCupon.
            return new KeyValuePair<string, string>(
"MileLioModelStoreContainer.Cupones_Conciliacion", "\r\n" +
"    SELECT VALUE -- Constructing Cupones_Conciliacion\r\n" +
"        [MileLioModel.Store.Cupones_Conciliacion](T1.[Cupones_Conciliacion.ID_Cupones_Conciliacion], T1.[Cupones_Conciliacio" +
"n.Fecha], T1.[Cupones_Conciliacion.ID_Tarjeta_Credito], T1.[Cupones_Conciliacion.Cuotas], T1.[Cupones_Conciliacion.Nro_Cupon], T1.[Cupones_Conciliacion.Autorizacion], T1.[Cupones_Conciliacion.Nro_Tarjeta], T1.[Cupones_Conciliacion.Tarjeta_Credito_BIN], T1.[Cupones_Conciliacion.Monto], T1.[Cupones_Conciliacion.ID_Moneda], T1.[Cupones_Conciliacion.ID_Factura_Medio_Pago], T1.[Cupones_Conciliacion.Tipo_Conciliacion], T1.[Cupones_Conciliacion.Comentarios], T1.[Cupones_Conciliacion.ID_Usuario_Conciliacion], T1.[Cupones_Conciliacion.Tipo_Cupon], T1.[Cupones_Conciliacion.Archivo_Importacion], T1.[Cupones_Conciliacion.Usr_Creacion], T1.[Cupones_Conciliacion.Fecha_Creacion], T1.[Cupones_Conciliacion.Usr_Modificacion], T1.[Cupones_Conciliacion.Fecha_Modificacion], T1.[Cupones_Conciliacion.Row_Version], T1.[Cupones_Conciliacion.Dato1], T1.[Cupones_Conciliacion.Dato2], T1.[Cupones_Conciliacion.Dato3], T1.[Cupones_Conciliacion.Dato4], T1.[Cupones_Conciliacion.Dato5], T1.[Cupones_Conciliacion.Dato6])\r\n" +
"    FROM (\r\n" +
"        SELECT \r\n" +
"            T.IDCuponesConciliacion AS [Cupones_Conciliacion.ID_Cupones_Conciliacion], \r\n" +
"            T.Fecha AS [Cupones_Conciliacion.Fecha], \r\n" +
"            T.IDTarjetaCredito AS [Cupones_Conciliacion.ID_Tarjeta_Credito], \r\n" +
"            T.Cuotas AS [Cupones_Conciliacion.Cuotas], \r\n" +
"            T.NroCupon AS [Cupones_Conciliacion.Nro_Cupon], \r\n" +
"            T.Autorizacion AS [Cupones_Conciliacion.Autorizacion], \r\n" +
"            T.NroTarjeta AS [Cupones_Conciliacion.Nro_Tarjeta], \r\n" +
"            T.TarjetaCreditoBIN AS [Cupones_Conciliacion.Tarjeta_Credito_BIN], \r\n" +
"            T.Monto AS [Cupones_Conciliacion.Monto], \r\n" +
"            T.IDMoneda AS [Cupones_Conciliacion.ID_Moneda], \r\n" +
"            T.IDFacturaMedioPago AS [Cupones_Conciliacion.ID_Factura_Medio_Pago], \r\n" +
"            T.tTipoConciliacion AS [Cupones_Conciliacion.Tipo_Conciliacion], \r\n" +
"            T.Comentarios AS [Cupones_Conciliacion.Comentarios], \r\n" +
"            T.IDUsuarioConciliacion AS [Cupones_Conciliacion.ID_Usuario_Conciliacion], \r\n" +
"            T.tTipoCupon AS [Cupones_Conciliacion.Tipo_Cupon], \r\n" +
"            T.ArchivoImportacion AS [Cupones_Conciliacion.Archivo_Importacion], \r\n" +
"            T.UsrCreacion AS [Cupones_Conciliacion.Usr_Creacion], \r\n" +
"            T.FechaCreacion AS [Cupones_Conciliacion.Fecha_Creacion], \r\n" +
"            T.UsrModificacion AS [Cupones_Conciliacion.Usr_Modificacion], \r\n" +
"            T.FechaModificacion AS [Cupones_Conciliacion.Fecha_Modificacion], \r\n" +
"            T.RowVersion AS [Cupones_Conciliacion.Row_Version], \r\n" +
"            T.Dato1 AS [Cupones_Conciliacion.Dato1], \r\n" +
"            T.Dato2 AS [Cupones_Conciliacion.Dato2], \r\n" +
"            T.Dato3 AS [Cupones_Conciliacion.Dato3], \r\n" +
"            T.Dato4 AS [Cupones_Conciliacion.Dato4], \r\n" +
"            T.Dato5 AS [Cupones_Conciliacion.Dato5], \r\n" +
"            T.Dato6 AS [Cupones_Conciliacion.Dato6], \r\n" +
"            True AS _from0\r\n" +
"        FROM MileLioEntities.CuponesConciliacionSet AS T\r\n" +
"    ) AS T1"
);
            
        }
        /// <summary>
        /// Builds the 19-column view for Cuenta_Cliente from CuentaClienteSet; Medio_Ingreso is
        /// read from the property tMedioIngreso, the rest from names that differ only by
        /// underscores.
        /// </summary>
        private KeyValuePair<string,string> GetView198()
        {
            // The last eleven columns, Usr_Creacion through Row_Version and then Dato1 to Dato6,
            // form the same tail as in the Cupones_Conciliacion, Sistema_Externo and
            // MAPEO_CODIGOS_SISTEMA views, so a change to that tail must be repeated in each of
            // them.
            return new KeyValuePair<string, string>(
"MileLioModelStoreContainer.Cuenta_Cliente", "\r\n" +
"    SELECT VALUE -- Constructing Cuenta_Cliente\r\n" +
"        [MileLioModel.Store.Cuenta_Cliente](T1.[Cuenta_Cliente.ID_Cuenta_Cliente], T1.[Cuenta_Cliente.ID_Cliente], T1.[Cuen" +
"ta_Cliente.ID_Sistema_Externo], T1.[Cuenta_Cliente.Identificador_Externo], T1.[Cuenta_Cliente.ID_Imagen], T1.[Cuenta_Cliente.Nombre_Externo], T1.[Cuenta_Cliente.Medio_Ingreso], T1.[Cuenta_Cliente.Conexion_Datos], T1.[Cuenta_Cliente.Usr_Creacion], T1.[Cuenta_Cliente.Fecha_Creacion], T1.[Cuenta_Cliente.Usr_Modificacion], T1.[Cuenta_Cliente.Fecha_Modificacion], T1.[Cuenta_Cliente.Row_Version], T1.[Cuenta_Cliente.Dato1], T1.[Cuenta_Cliente.Dato2], T1.[Cuenta_Cliente.Dato3], T1.[Cuenta_Cliente.Dato4], T1.[Cuenta_Cliente.Dato5], T1.[Cuenta_Cliente.Dato6])\r\n" +
"    FROM (\r\n" +
"        SELECT \r\n" +
"            T.IDCuentaCliente AS [Cuenta_Cliente.ID_Cuenta_Cliente], \r\n" +
"            T.IDCliente AS [Cuenta_Cliente.ID_Cliente], \r\n" +
"            T.IDSistemaExterno AS [Cuenta_Cliente.ID_Sistema_Externo], \r\n" +
"            T.IdentificadorExterno AS [Cuenta_Cliente.Identificador_Externo], \r\n" +
"            T.IDImagen AS [Cuenta_Cliente.ID_Imagen], \r\n" +
"            T.NombreExterno AS [Cuenta_Cliente.Nombre_Externo], \r\n" +
"            T.tMedioIngreso AS [Cuenta_Cliente.Medio_Ingreso], \r\n" +
"            T.ConexionDatos AS [Cuenta_Cliente.Conexion_Datos], \r\n" +
"            T.UsrCreacion AS [Cuenta_Cliente.Usr_Creacion], \r\n" +
"            T.FechaCreacion AS [Cuenta_Cliente.Fecha_Creacion], \r\n" +
"            T.UsrModificacion AS [Cuenta_Cliente.Usr_Modificacion], \r\n" +
"            T.FechaModificacion AS [Cuenta_Cliente.Fecha_Modificacion], \r\n" +
"            T.RowVersion AS [Cuenta_Cliente.Row_Version], \r\n" +
"            T.Dato1 AS [Cuenta_Cliente.Dato1], \r\n" +
"            T.Dato2 AS [Cuenta_Cliente.Dato2], \r\n" +
"            T.Dato3 AS [Cuenta_Cliente.Dato3], \r\n" +
"            T.Dato4 AS [Cuenta_Cliente.Dato4], \r\n" +
"            T.Dato5 AS [Cuenta_Cliente.Dato5], \r\n" +
"            T.Dato6 AS [Cuenta_Cliente.Dato6], \r\n" +
"            True AS _from0\r\n" +
"        FROM MileLioEntities.CuentaClienteSet AS T\r\n" +
"    ) AS T1"
);
            
        }
        /// <summary>
        /// Builds the 19-column view for Sistema_Externo from SistemaExternoSet, with the same
        /// audit and Dato tail as the other entity-set views.
        /// </summary>
        private KeyValuePair<string,string> GetView199()
        {
            // The alias for IDEmpresa is spelled ID_EMPRESA in upper case, unlike ID_Empresa in
            // the Termino_Pago_Empresa view; the inner alias and the constructor argument must
            // keep one spelling, since the outer query refers to the column only by that alias.
            return new KeyValuePair<string, string>(
"MileLioModelStoreContainer.Sistema_Externo", "\r\n" +
"    SELECT VALUE -- Constructing Sistema_Externo\r\n" +
"        [MileLioModel.Store.Sistema_Externo](T1.[Sistema_Externo.ID_Sistema_Externo], T1.[Sistema_Externo.Nombre], T1.[Siste" +
"ma_Externo.ID_EMPRESA], T1.[Sistema_Externo.ID_Imagen], T1.[Sistema_Externo.Conexion], T1.[Sistema_Externo.Conexion_Datos], T1.[Sistema_Externo.Implementacion], T1.[Sistema_Externo.ID_Grupo], T1.[Sistema_Externo.Usr_Creacion], T1.[Sistema_Externo.Fecha_Creacion], T1.[Sistema_Externo.Usr_Modificacion], T1.[Sistema_Externo.Fecha_Modificacion], T1.[Sistema_Externo.Row_Version], T1.[Sistema_Externo.Dato1], T1.[Sistema_Externo.Dato2], T1.[Sistema_Externo.Dato3], T1.[Sistema_Externo.Dato4], T1.[Sistema_Externo.Dato5], T1.[Sistema_Externo.Dato6])\r\n" +
"    FROM (\r\n" +
"        SELECT \r\n" +
"            T.IDSistemaExterno AS [Sistema_Externo.ID_Sistema_Externo], \r\n" +
"            T.Nombre AS [Sistema_Externo.Nombre], \r\n" +
"            T.IDEmpresa AS [Sistema_Externo.ID_EMPRESA], \r\n" +
"            T.IDImagen AS [Sistema_Externo.ID_Imagen], \r\n" +
"            T.Conexion AS [Sistema_Externo.Conexion], \r\n" +
"            T.ConexionDatos AS [Sistema_Externo.Conexion_Datos], \r\n" +
"            T.Implementacion AS [Sistema_Externo.Implementacion], \r\n" +
"            T.IDGrupo AS [Sistema_Externo.ID_Grupo], \r\n" +
"            T.UsrCreacion AS [Sistema_Externo.Usr_Creacion], \r\n" +
"            T.FechaCreacion AS [Sistema_Externo.Fecha_Creacion], \r\n" +
"            T.UsrModificacion AS [Sistema_Externo.Usr_Modificacion], \r\n" +
"            T.FechaModificacion AS [Sistema_Externo.Fecha_Modificacion], \r\n" +
"            T.RowVersion AS [Sistema_Externo.Row_Version], \r\n" +
"            T.Dato1 AS [Sistema_Externo.Dato1], \r\n" +
"            T.Dato2 AS [Sistema_Externo.Dato2], \r\n" +
"            T.Dato3 AS [Sistema_Externo.Dato3], \r\n" +
"            T.Dato4 AS [Sistema_Externo.Dato4], \r\n" +
"            T.Dato5 AS [Sistema_Externo.Dato5], \r\n" +
"            T.Dato6 AS [Sistema_Externo.Dato6], \r\n" +
"            True AS _from0\r\n" +
"        FROM MileLioEntities.SistemaExternoSet AS T\r\n" +
"    ) AS T1"
);
            
        }
        /// <summary>
        /// Builds the 19-column view for MAPEO_CODIGOS_SISTEMA from MapeoCodigosSistemaSet; Entidad
        /// comes from tEntidad, and the mixed-case store names such as CODIGO_Externo and
        /// ID_SUCURSAL are used exactly as the store model spells them.
        /// </summary>
        private KeyValuePair<string,string> GetView200()
        {
            // As in the other entity-set views, every source row produces exactly one store row,
            // because the inner SELECT reads the whole set with no WHERE clause and the outer
            // query only reshapes it.
            return new KeyValuePair<string, string>(
"MileLioModelStoreContainer.MAPEO_CODIGOS_SISTEMA", "\r\n" +
"    SELECT VALUE -- Constructing MAPEO_CODIGOS_SISTEMA\r\n" +
"        [MileLioModel.Store.MAPEO_CODIGOS_SISTEMA](T1.[MAPEO_CODIGOS_SISTEMA.ID_MAPEO], T1.[MAPEO_CODIGOS_SISTEMA.ID_Sistem" +
"a_Externo], T1.[MAPEO_CODIGOS_SISTEMA.CODIGO_Externo], T1.[MAPEO_CODIGOS_SISTEMA.Descripcion_Externa], T1.[MAPEO_CODIGOS_SISTEMA.Datos_Adicionales], T1.[MAPEO_CODIGOS_SISTEMA.CODIGO_MILELIO], T1.[MAPEO_CODIGOS_SISTEMA.Entidad], T1.[MAPEO_CODIGOS_SISTEMA.ID_SUCURSAL], T1.[MAPEO_CODIGOS_SISTEMA.Usr_Creacion], T1.[MAPEO_CODIGOS_SISTEMA.Fecha_Creacion], T1.[MAPEO_CODIGOS_SISTEMA.Usr_Modificacion], T1.[MAPEO_CODIGOS_SISTEMA.Fecha_Modificacion], T1.[MAPEO_CODIGOS_SISTEMA.Row_Version], T1.[MAPEO_CODIGOS_SISTEMA.Dato1], T1.[MAPEO_CODIGOS_SISTEMA.Dato2], T1.[MAPEO_CODIGOS_SISTEMA.Dato3], T1.[MAPEO_CODIGOS_SISTEMA.Dato4], T1.[MAPEO_CODIGOS_SISTEMA.Dato5], T1.[MAPEO_CODIGOS_SISTEMA.Dato6])\r\n" +
"    FROM (\r\n" +
"        SELECT \r\n" +
"            T.IDMapeo AS [MAPEO_CODIGOS_SISTEMA.ID_MAPEO], \r\n" +
"            T.IDSistemaExterno AS [MAPEO_CODIGOS_SISTEMA.ID_Sistema_Externo], \r\n" +
"            T.CodigoExterno AS [MAPEO_CODIGOS_SISTEMA.CODIGO_Externo], \r\n" +
"            T.DescripcionExterna AS [MAPEO_CODIGOS_SISTEMA.Descripcion_Externa], \r\n" +
"            T.DatosAdicionales AS [MAPEO_CODIGOS_SISTEMA.Datos_Adicionales], \r\n" +
"            T.CodigoMileLio AS [MAPEO_CODIGOS_SISTEMA.CODIGO_MILELIO], \r\n" +
"            T.tEntidad AS [MAPEO_CODIGOS_SISTEMA.Entidad], \r\n" +
"            T.IDSucursal AS [MAPEO_CODIGOS_SISTEMA.ID_SUCURSAL], \r\n" +
"            T.UsrCreacion AS [MAPEO_CODIGOS_SISTEMA.Usr_Creacion], \r\n" +
"            T.FechaCreacion AS [MAPEO_CODIGOS_SISTEMA.Fecha_Creacion], \r\n" +
"            T.UsrModificacion AS [MAPEO_CODIGOS_SISTEMA.Usr_Modificacion], \r\n" +
"            T.FechaModificacion AS [MAPEO_CODIGOS_SISTEMA.Fecha_Modificacion], \r\n" +
"            T.RowVersion AS [MAPEO_CODIGOS_SISTEMA.Row_Version], \r\n" +
"            T.Dato1 AS [MAPEO_CODIGOS_SISTEMA.Dato1], \r\n" +
"            T.Dato2 AS [MAPEO_CODIGOS_SISTEMA.Dato2], \r\n" +
"            T.Dato3 AS [MAPEO_CODIGOS_SISTEMA.Dato3], \r\n" +
"            T.Dato4 AS [MAPEO_CODIGOS_SISTEMA.Dato4], \r\n" +
"            T.Dato5 AS [MAPEO_CODIGOS_SISTEMA.Dato5], \r\n" +
"            T.Dato6 AS [MAPEO_CODIGOS_SISTEMA.Dato6], \r\n" +
"            True AS _from0\r\n" +
"        FROM MileLioEntities.MapeoCodigosSistemaSet AS T\r\n" +
"    ) AS T1"
);
            
        }
        /// <summary>
        /// Builds the link-table view Encuesta_Producto from the association set of the same name,
        /// giving one row of two keys per link.
        /// </summary>
        private KeyValuePair<string,string> GetView201()
        {
            // T is one link of the association set, and T.Encuesta is a reference to its Encuesta
            // end. Key() returns that reference's key, and .IDEncuesta picks its single member.
            // For example, a link whose Encuesta end has IDEncuesta 4 and whose Producto end has
            // IDProducto 9 becomes the store row (ID_Encuesta 4, ID_Producto 9). An empty
            // association set yields no rows.
            return new KeyValuePair<string, string>(
"MileLioModelStoreContainer.Encuesta_Producto", "\r\n" +
"    SELECT VALUE -- Constructing Encuesta_Producto\r\n" +
"        [MileLioModel.Store.Encuesta_Producto](T1.[Encuesta_Producto.ID_Encuesta], T1.[Encuesta_Producto.ID_Producto])\r\n" +
"    FROM (\r\n" +
"        SELECT \r\n" +
"            Key(T.Encuesta).IDEncuesta AS [Encuesta_Producto.ID_Encuesta], \r\n" +
"            Key(T.Producto).IDProducto AS [Encuesta_Producto.ID_Producto], \r\n" +
"            True AS _from0\r\n" +
"        FROM MileLioEntities.Encuesta_Producto AS T\r\n" +
"    ) AS T1"
);
            
        }
        /// <summary>
        /// Builds the link-table view Encuesta_Suc_Dest from the association set of the same name.
        /// </summary>
        private KeyValuePair<string,string> GetView202()
        {
            // Here the Sucursal key comes first and the Encuesta key second, the reverse of the
            // order in the name. Because the constructor is positional, this order must match the
            // store type, and swapping the two arguments would put each ID in the other's column.
            return new KeyValuePair<string, string>(
"MileLioModelStoreContainer.Encuesta_Suc_Dest", "\r\n" +
"    SELECT VALUE -- Constructing Encuesta_Suc_Dest\r\n" +
"        [MileLioModel.Store.Encuesta_Suc_Dest](T1.[Encuesta_Suc_Dest.ID_Sucursal], T1.[Encuesta_Suc_Dest.ID_Encuesta])\r\n" +
"    FROM (\r\n" +
"        SELECT \r\n" +
"            Key(T.Sucursal).IDSucursal AS [Encuesta_Suc_Dest.ID_Sucursal], \r\n" +
"            Key(T.Encuesta).IDEncuesta AS [Encuesta_Suc_Dest.ID_Encuesta], \r\n" +
"            True AS _from0\r\n" +
"        FROM MileLioEntities.Encuesta_Suc_Dest AS T\r\n" +
"    ) AS T1"
);
            
        }
        /// <summary>
        /// Builds the link-table view Encuesta_Usr_Dest from the association set of the same name,
        /// pairing the key of the Usuario end with the key of the Encuesta end.
        /// </summary>
        private KeyValuePair<string,string> GetView203()
        {
            // As in Encuesta_Suc_Dest, the non-Encuesta key is the first constructor argument, so
            // the order follows the store type rather than the table name.
            return new KeyValuePair<string, string>(
"MileLioModelStoreContainer.Encuesta_Usr_Dest", "\r\n" +
"    SELECT VALUE -- Constructing Encuesta_Usr_Dest\r\n" +
"        [MileLioModel.Store.Encuesta_Usr_Dest](T1.[Encuesta_Usr_Dest.ID_Usuario], T1.[Encuesta_Usr_Dest.ID_Encuesta])\r\n" +
"    FROM (\r\n" +
"        SELECT \r\n" +
"            Key(T.Usuario).IDUsuario AS [Encuesta_Usr_Dest.ID_Usuario], \r\n" +
"            Key(T.Encuesta).IDEncuesta AS [Encuesta_Usr_Dest.ID_Encuesta], \r\n" +
"            True AS _from0\r\n" +
"        FROM MileLioEntities.Encuesta_Usr_Dest AS T\r\n" +
"    ) AS T1"
);
            
        }
        /// <summary>
        /// Builds the link-table view Estructura_Gestion_Valor from the association set of the same
        /// name.
        /// </summary>
        private KeyValuePair<string,string> GetView204()
        {
            // End names keep underscores, such as Estructura_Unidad_Gestion, while their key
            // members do not, such as IDEstructuraUnidadGestion. Only the aliases after AS use the
            // underscored store column names.
            return new KeyValuePair<string, string>(
"MileLioModelStoreContainer.Estructura_Gestion_Valor", "\r\n" +
"    SELECT VALUE -- Constructing Estructura_Gestion_Valor\r\n" +
"        [MileLioModel.Store.Estructura_Gestion_Valor](T1.[Estructura_Gestion_Valor.ID_Estructura_Unidad_Gestion], T1.[Estructura_Gestion_Valor.ID_Valor_Categoria])\r\n" +
"    FROM (\r\n" +
"        SELECT \r\n" +
"            Key(T.Estructura_Unidad_Gestion).IDEstructuraUnidadGestion AS [Estructura_Gestion_Valor.ID_Estructura_Unidad_Gestion], \r\n" +
"            Key(T.Valor_Categoria).IDValorCategoria AS [Estructura_Gestion_Valor.ID_Valor_Categoria], \r\n" +
"            True AS _from0\r\n" +
"        FROM MileLioEntities.Estructura_Gestion_Valor AS T\r\n" +
"    ) AS T1"
);
            
        }
        /// <summary>
        /// Builds the link-table view Factura_Linea_UF from the association set of the same name,
        /// joining keys of the Unidad_Fisica and Factura_Linea ends.
        /// </summary>
        private KeyValuePair<string,string> GetView205()
        {
            // Each association row carries exactly one reference per end, so each link gives one
            // row here; no DISTINCT or filter is applied.
            return new KeyValuePair<string, string>(
"MileLioModelStoreContainer.Factura_Linea_UF", "\r\n" +
"    SELECT VALUE -- Constructing Factura_Linea_UF\r\n" +
"        [MileLioModel.Store.Factura_Linea_UF](T1.[Factura_Linea_UF.ID_Unidad_Fisica], T1.[Factura_Linea_UF.ID_Factura_Linea])\r\n" +
"    FROM (\r\n" +
"        SELECT \r\n" +
"            Key(T.Unidad_Fisica).IDUnidadFisica AS [Factura_Linea_UF.ID_Unidad_Fisica], \r\n" +
"            Key(T.Factura_Linea).IDFacturaLinea AS [Factura_Linea_UF.ID_Factura_Linea], \r\n" +
"            True AS _from0\r\n" +
"        FROM MileLioEntities.Factura_Linea_UF AS T\r\n" +
"    ) AS T1"
);
            
        }
        /// <summary>
        /// Builds the link-table view Grupo_Sucursales_Sucursal from the association set of the
        /// same name.
        /// </summary>
        private KeyValuePair<string,string> GetView206()
        {
            // The constructor line is split mid-name, "...Grupo_Sucursales_Suc" +
            // "ursal.ID_Grupo_Sucursales]", and depends on the fragments joining with no separator
            // to spell the alias declared in the inner SELECT.
            return new KeyValuePair<string, string>(
"MileLioModelStoreContainer.Grupo_Sucursales_Sucursal", "\r\n" +
"    SELECT VALUE -- Constructing Grupo_Sucursales_Sucursal\r\n" +
"        [MileLioModel.Store.Grupo_Sucursales_Sucursal](T1.[Grupo_Sucursales_Sucursal.ID_Sucursal], T1.[Grupo_Sucursales_Suc" +
"ursal.ID_Grupo_Sucursales])\r\n" +
"    FROM (\r\n" +
"        SELECT \r\n" +
"            Key(T.Sucursal).IDSucursal AS [Grupo_Sucursales_Sucursal.ID_Sucursal], \r\n" +
"            Key(T.Grupo_Sucursales).IDGrupoSucursales AS [Grupo_Sucursales_Sucursal.ID_Grupo_Sucursales], \r\n" +
"            True AS _from0\r\n" +
"        FROM MileLioEntities.Grupo_Sucursales_Sucursal AS T\r\n" +
"    ) AS T1"
);
            
        }
        /// <summary>
        /// Builds the link-table view Lista_Precio_Empresa from the association set of the same
        /// name.
        /// </summary>
        private KeyValuePair<string,string> GetView207()
        {
            // The Empresa key is the first constructor argument and the Lista_Precio key the
            // second, in store-type order.
            return new KeyValuePair<string, string>(
"MileLioModelStoreContainer.Lista_Precio_Empresa", "\r\n" +
"    SELECT VALUE -- Constructing Lista_Precio_Empresa\r\n" +
"        [MileLioModel.Store.Lista_Precio_Empresa](T1.[Lista_Precio_Empresa.ID_Empresa], T1.[Lista_Precio_Empresa.ID_Lista_P" +
"recio])\r\n" +
"    FROM (\r\n" +
"        SELECT \r\n" +
"            Key(T.Empresa).IDEmpresa AS [Lista_Precio_Empresa.ID_Empresa], \r\n" +
"            Key(T.Lista_Precio).IDListaPrecio AS [Lista_Precio_Empresa.ID_Lista_Precio], \r\n" +
"            True AS _from0\r\n" +
"        FROM MileLioEntities.Lista_Precio_Empresa AS T\r\n" +
"    ) AS T1"
);
            
        }
        /// <summary>
        /// Builds the link-table view Mailing_Destinatarios from the association set of the same
        /// name.
        /// </summary>
        private KeyValuePair<string,string> GetView208()
        {
            // The second column takes its value from the end named Cliente, through
            // Key(T.Cliente).IDCliente, so the store column is ID_Cliente even though the table
            // name says Destinatarios.
            return new KeyValuePair<string, string>(
"MileLioModelStoreContainer.Mailing_Destinatarios", "\r\n" +
"    SELECT VALUE -- Constructing Mailing_Destinatarios\r\n" +
"        [MileLioModel.Store.Mailing_Destinatarios](T1.[Mailing_Destinatarios.ID_Mailing], T1.[Mailing_Destinatarios.ID_Clien" +
"te])\r\n" +
"    FROM (\r\n" +
"        SELECT \r\n" +
"            Key(T.Mailing).IDMailing AS [Mailing_Destinatarios.ID_Mailing], \r\n" +
"            Key(T.Cliente).IDCliente AS [Mailing_Destinatarios.ID_Cliente], \r\n" +
"            True AS _from0\r\n" +
"        FROM MileLioEntities.Mailing_Destinatarios AS T\r\n" +
"    ) AS T1"
);
            
        }
        /// <summary>
        /// Builds the link-table view Mailing_Productos from the association set of the same name,
        /// with the Producto key first and the Mailing key second.
        /// </summary>
        private KeyValuePair<string,string> GetView209()
        {
            // The end is named Producto in the singular while the table name uses Productos; the
            // end name must match the association as the conceptual model declares it.
            return new KeyValuePair<string, string>(
"MileLioModelStoreContainer.Mailing_Productos", "\r\n" +
"    SELECT VALUE -- Constructing Mailing_Productos\r\n" +
"        [MileLioModel.Store.Mailing_Productos](T1.[Mailing_Productos.ID_Producto], T1.[Mailing_Productos.ID_Mailing])\r\n" +
"    FROM (\r\n" +
"        SELECT \r\n" +
"            Key(T.Producto).IDProducto AS [Mailing_Productos.ID_Producto], \r\n" +
"            Key(T.Mailing).IDMailing AS [Mailing_Productos.ID_Mailing], \r\n" +
"            True AS _from0\r\n" +
"        FROM MileLioEntities.Mailing_Productos AS T\r\n" +
"    ) AS T1"
);
            
        }
        /// <summary>
        /// Builds the link-table view Orden_Entrega_Parcial_UF from the association set of the same
        /// name.
        /// </summary>
        private KeyValuePair<string,string> GetView210()
        {
            // The first column reads the key member IDOrdenEntregaParcialSKU from the
            // Orden_Entrega_Parcial_SKU end, and the alias keeps SKU in upper case as part of
            // ID_Orden_Entrega_Parcial_SKU.
            return new KeyValuePair<string, string>(
"MileLioModelStoreContainer.Orden_Entrega_Parcial_UF", "\r\n" +
"    SELECT VALUE -- Constructing Orden_Entrega_Parcial_UF\r\n" +
"        [MileLioModel.Store.Orden_Entrega_Parcial_UF](T1.[Orden_Entrega_Parcial_UF.ID_Orden_Entrega_Parcial_SKU], T1.[Orden" +
"_Entrega_Parcial_UF.ID_Unidad_Fisica])\r\n" +
"    FROM (\r\n" +
"        SELECT \r\n" +
"            Key(T.Orden_Entrega_Parcial_SKU).IDOrdenEntregaParcialSKU AS [Orden_Entrega_Parcial_UF.ID_Orden_Entrega_Parcial_SKU], \r\n" +
"            Key(T.Unidad_Fisica).IDUnidadFisica AS [Orden_Entrega_Parcial_UF.ID_Unidad_Fisica], \r\n" +
"            True AS _from0\r\n" +
"        FROM MileLioEntities.Orden_Entrega_Parcial_UF AS T\r\n" +
"    ) AS T1"
);
            
        }
        /// <summary>
        /// Builds the link-table view Plan_Pagos_Sucursal from the association set of the same
        /// name.
        /// </summary>
        private KeyValuePair<string,string> GetView211()
        {
            // The Sucursal key comes first and the Plan_Pagos key second, so a row for a link
            // between IDSucursal 2 and IDPlanPagos 5 is (2, 5).
            return new KeyValuePair<string, string>(
"MileLioModelStoreContainer.Plan_Pagos_Sucursal", "\r\n" +
"    SELECT VALUE -- Constructing Plan_Pagos_Sucursal\r\n" +
"        [MileLioModel.Store.Plan_Pagos_Sucursal](T1.[Plan_Pagos_Sucursal.ID_Sucursal], T1.[Plan_Pagos_Sucursal.ID_Plan_Pago" +
"s])\r\n" +
"    FROM (\r\n" +
"        SELECT \r\n" +
"            Key(T.Sucursal).IDSucursal AS [Plan_Pagos_Sucursal.ID_Sucursal], \r\n" +
"            Key(T.Plan_Pagos).IDPlanPagos AS [Plan_Pagos_Sucursal.ID_Plan_Pagos], \r\n" +
"            True AS _from0\r\n" +
"        FROM MileLioEntities.Plan_Pagos_Sucursal AS T\r\n" +
"    ) AS T1"
);
            
        }
        /// <summary>
        /// Builds the link-table view Producto_Empresa_Propiedades from the association set of the
        /// same name.
        /// </summary>
        private KeyValuePair<string,string> GetView212()
        {
            // The two keys come from the Producto_Empresa and Propiedad_Producto ends, read as
            // IDProductoEmpresa and IDPropiedadProducto.
            return new KeyValuePair<string, string>(
"MileLioModelStoreContainer.Producto_Empresa_Propiedades", "\r\n" +
"    SELECT VALUE -- Constructing Producto_Empresa_Propiedades\r\n" +
"        [MileLioModel.Store.Producto_Empresa_Propiedades](T1.[Producto_Empresa_Propiedades.ID_Producto_Empresa], T1.[Produc" +
"to_Empresa_Propiedades.ID_Propiedad_Producto])\r\n" +
"    FROM (\r\n" +
"        SELECT \r\n" +
"            Key(T.Producto_Empresa).IDProductoEmpresa AS [Producto_Empresa_Propiedades.ID_Producto_Empresa], \r\n" +
"            Key(T.Propiedad_Producto).IDPropiedadProducto AS [Producto_Empresa_Propiedades.ID_Propiedad_Producto], \r\n" +
"            True AS _from0\r\n" +
"        FROM MileLioEntities.Producto_Empresa_Propiedades AS T\r\n" +
"    ) AS T1"
);
            
        }
        /// <summary>
        /// Builds the link-table view Producto_Imagen from the association set of the same name,
        /// with the Producto key first and the Imagen key second.
        /// </summary>
        private KeyValuePair<string,string> GetView213()
        {
            // Like every association view here, the inner SELECT adds the unread _from0 flag, and
            // the outer query passes only the two key aliases to the constructor.
            return new KeyValuePair<string, string>(
"MileLioModelStoreContainer.Producto_Imagen", "\r\n" +
"    SELECT VALUE -- Constructing Producto_Imagen\r\n" +
"        [MileLioModel.Store.Producto_Imagen](T1.[Producto_Imagen.ID_Producto], T1.[Producto_Imagen.ID_Imagen])\r\n" +
"    FROM (\r\n" +
"        SELECT \r\n" +
"            Key(T.Producto).IDProducto AS [Producto_Imagen.ID_Producto], \r\n" +
"            Key(T.Imagen).IDImagen AS [Producto_Imagen.ID_Imagen], \r\n" +
"            True AS _from0\r\n" +
"        FROM MileLioEntities.Producto_Imagen AS T\r\n" +
"    ) AS T1"
);
            
        }
        /// <summary>
        /// Builds the link-table view Producto_Valores_Asignados from the association set of the
        /// same name.
        /// </summary>
        private KeyValuePair<string,string> GetView214()
        {
            // The second key comes from the Valor_Categoria end, the same end and key member that
            // the Estructura_Gestion_Valor view reads.
            return new KeyValuePair<string, string>(
"MileLioModelStoreContainer.Producto_Valores_Asignados", "\r\n" +
"    SELECT VALUE -- Constructing Producto_Valores_Asignados\r\n" +
"        [MileLioModel.Store.Producto_Valores_Asignados](T1.[Producto_Valores_Asignados.ID_Producto], T1.[Producto_Valores_" +
"Asignados.ID_Valor_Categoria])\r\n" +
"    FROM (\r\n" +
"        SELECT \r\n" +
"            Key(T.Producto).IDProducto AS [Producto_Valores_Asignados.ID_Producto], \r\n" +
"            Key(T.Valor_Categoria).IDValorCategoria AS [Producto_Valores_Asignados.ID_Valor_Categoria], \r\n" +
"            True AS _from0\r\n" +
"        FROM MileLioEntities.Producto_Valores_Asignados AS T\r\n" +
"    ) AS T1"
);
            
        }
        /// <summary>
        /// Builds the link-table view Rol_Funcion from the association set of the same name, with
        /// one row per link between a Rol end and a Funcion end.
        /// </summary>
        private KeyValuePair<string,string> GetView215()
        {
            // The constructor takes Rol then Funcion, the same order as in the inner SELECT, so a
            // link between IDRol 1 and IDFuncion 7 becomes the store row (1, 7).
            return new KeyValuePair<string, string>(
"MileLioModelStoreContainer.Rol_Funcion", "\r\n" +
"    SELECT VALUE -- Constructing Rol_Funcion\r\n" +
"        [MileLioModel.Store.Rol_Funcion](T1.[Rol_Funcion.ID_Rol], T1.[Rol_Funcion.ID_Funcion])\r\n" +
"    FROM (\r\n" +
"        SELECT \r\n" +
"            Key(T.Rol).IDRol AS [Rol_Funcion.ID_Rol], \r\n" +
"            Key(T.Funcion).IDFuncion AS [Rol_Funcion.ID_Funcion], \r\n" +
"            True AS _from0\r\n" +
"        FROM MileLioEntities.Rol_Funcion AS T\r\n" +
"    ) AS T1"
);
            
        }
        #endregion
        
    }
    
}
