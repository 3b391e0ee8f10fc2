/*
 * Supplies precompiled Entity SQL mapping views for the MileLioEntities container. Each private
 * GetView method returns a key/value pair: the key names a set in that container, and the value is
 * an Entity SQL query that builds the set from one table in MileLioModelStoreContainer. Three
 * methods build entity sets by passing every table column to a positional type constructor. The
 * other thirteen build association sets by turning the two key columns of a link table into entity
 * references. The methods share no state and can be called in any order.
 */
namespace Edm_EntityMappingGeneratedViews
{
    using System.Collections.Generic;
    using System.Data.Mapping;
    
    /// <summary>
    /// Represents the view container for CuentaClienteSet, SistemaExternoSet, MapeoCodigosSistemaSet, Encuesta_Producto, Encuesta_Suc_Dest, Encuesta_Usr_Dest, Estructura_Gestion_Valor, Factura_Linea_UF, Grupo_Sucursales_Sucursal, Lista_Precio_Empresa, Mailing_Destinatarios, Mailing_Productos, Orden_Entrega_Parcial_UF, Plan_Pagos_Sucursal, Producto_Empresa_Propiedades and Producto_Imagen.
    /// </summary>
    public sealed partial class ViewsForBaseEntitySets9ABFE239A3B8FD0BDE56CADA17C5C9406153E6EF8326B34295E70BECBC320CAD : EntityViewContainer
    {
        /// <summary>
        /// Builds the view for the CuentaClienteSet entity set. It takes no arguments and reads no
        /// fields, so each call returns the same key and query text.
        /// </summary>
        private KeyValuePair<string, string> GetView420()
        {
            // The inner SELECT renames each Cuenta_Cliente column to a CuentaCliente_ alias. The
            // outer SELECT VALUE passes those aliases to the type constructor by position, so the
            // argument order must follow the property order of CuentaCliente, and inserting a
            // column in the middle shifts every later value into the wrong property. For example,
            // a row with ID_Cuenta_Cliente 7 and ID_Cliente 3 yields an entity whose first two
            // constructor arguments are 7 and 3. There is no WHERE clause, so each table row
            // becomes one entity.
            return new KeyValuePair<string, string>("MileLioEntities.CuentaClienteSet", @"
    SELECT VALUE -- Constructing CuentaClienteSet
        [MileLioModel.CuentaCliente](T1.CuentaCliente_IDCuentaCliente, T1.CuentaCliente_IDCliente, T1.CuentaCliente_IDSistemaExterno, T1.CuentaCliente_IdentificadorExterno, T1.CuentaCliente_IDImagen, T1.CuentaCliente_NombreExterno, T1.CuentaCliente_tMedioIngreso, T1.CuentaCliente_ConexionDatos, T1.CuentaCliente_UsrCreacion, T1.CuentaCliente_FechaCreacion, T1.CuentaCliente_UsrModificacion, T1.CuentaCliente_FechaModificacion, T1.CuentaCliente_Dato1, T1.CuentaCliente_Dato2, T1.CuentaCliente_Dato3, T1.CuentaCliente_Dato4, T1.CuentaCliente_Dato5, T1.CuentaCliente_Dato6, T1.CuentaCliente_RowVersion)
    FROM (
        SELECT 
            T.ID_Cuenta_Cliente AS CuentaCliente_IDCuentaCliente, 
            T.ID_Cliente AS CuentaCliente_IDCliente, 
            T.ID_Sistema_Externo AS CuentaCliente_IDSistemaExterno, 
            T.Identificador_Externo AS CuentaCliente_IdentificadorExterno, 
            T.ID_Imagen AS CuentaCliente_IDImagen, 
            T.Nombre_Externo AS CuentaCliente_NombreExterno, 
            T.Medio_Ingreso AS CuentaCliente_tMedioIngreso, 
            T.Conexion_Datos AS CuentaCliente_ConexionDatos, 
            T.Usr_Creacion AS CuentaCliente_UsrCreacion, 
            T.Fecha_Creacion AS CuentaCliente_FechaCreacion, 
            T.Usr_Modificacion AS CuentaCliente_UsrModificacion, 
            T.Fecha_Modificacion AS CuentaCliente_FechaModificacion, 
            T.Dato1 AS CuentaCliente_Dato1, 
            T.Dato2 AS CuentaCliente_Dato2, 
            T.Dato3 AS CuentaCliente_Dato3, 
            T.Dato4 AS CuentaCliente_Dato4, 
            T.Dato5 AS CuentaCliente_Dato5, 
            T.Dato6 AS CuentaCliente_Dato6, 
            T.Row_Version AS CuentaCliente_RowVersion, 
            True AS _from0
        FROM MileLioModelStoreContainer.Cuenta_Cliente AS T
    ) AS T1");
        }
        /// <summary>
        /// Builds the SistemaExternoSet view in the same shape as GetView420: one table, no filter,
        /// one entity per row, returned as a constant key and query text.
        /// </summary>
        private KeyValuePair<string, string> GetView421()
        {
            // The nineteen constructor arguments line up one to one with the nineteen aliases in
            // the inner SELECT. The left side of each AS is a store column name such as
            // ID_EMPRESA, and the right side is the alias the constructor reads, so a renamed
            // table column changes only the left side.
            return new KeyValuePair<string, string>("MileLioEntities.SistemaExternoSet", @"
    SELECT VALUE -- Constructing SistemaExternoSet
        [MileLioModel.SistemaExterno](T1.SistemaExterno_IDSistemaExterno, T1.SistemaExterno_Nombre, T1.SistemaExterno_IDEmpresa, T1.SistemaExterno_IDImagen, T1.SistemaExterno_Conexion, T1.SistemaExterno_ConexionDatos, T1.SistemaExterno_Implementacion, T1.SistemaExterno_IDGrupo, T1.SistemaExterno_UsrCreacion, T1.SistemaExterno_FechaCreacion, T1.SistemaExterno_UsrModificacion, T1.SistemaExterno_FechaModificacion, T1.SistemaExterno_Dato1, T1.SistemaExterno_Dato2, T1.SistemaExterno_Dato3, T1.SistemaExterno_Dato4, T1.SistemaExterno_Dato5, T1.SistemaExterno_Dato6, T1.SistemaExterno_RowVersion)
    FROM (
        SELECT 
            T.ID_Sistema_Externo AS SistemaExterno_IDSistemaExterno, 
            T.Nombre AS SistemaExterno_Nombre, 
            T.ID_EMPRESA AS SistemaExterno_IDEmpresa, 
            T.ID_Imagen AS SistemaExterno_IDImagen, 
            T.Conexion AS SistemaExterno_Conexion, 
            T.Conexion_Datos AS SistemaExterno_ConexionDatos, 
            T.Implementacion AS SistemaExterno_Implementacion, 
            T.ID_Grupo AS SistemaExterno_IDGrupo, 
            T.Usr_Creacion AS SistemaExterno_UsrCreacion, 
            T.Fecha_Creacion AS SistemaExterno_FechaCreacion, 
            T.Usr_Modificacion AS SistemaExterno_UsrModificacion, 
            T.Fecha_Modificacion AS SistemaExterno_FechaModificacion, 
            T.Dato1 AS SistemaExterno_Dato1, 
            T.Dato2 AS SistemaExterno_Dato2, 
            T.Dato3 AS SistemaExterno_Dato3, 
            T.Dato4 AS SistemaExterno_Dato4, 
            T.Dato5 AS SistemaExterno_Dato5, 
            T.Dato6 AS SistemaExterno_Dato6, 
            T.Row_Version AS SistemaExterno_RowVersion, 
            True AS _from0
        FROM MileLioModelStoreContainer.Sistema_Externo AS T
    ) AS T1");
        }
        /// <summary>
        /// Builds the MapeoCodigosSistemaSet view. Unlike the other methods, it assembles the query
        /// from string pieces in a StringBuilder, but the finished text has the same one-table,
        /// one-entity-per-row shape as GetView420 and GetView421.
        /// </summary>
        private KeyValuePair<string, string> GetView422()
        {
            // 2110 is only the starting capacity. If the appended text is longer the builder
            // grows, so editing the query does not require changing this number.
            global::System.Text.StringBuilder builder = new global::System.Text.StringBuilder(2110);
            // This verbatim piece keeps the leading newline and indentation and stops at the
            // namespace prefix of the type name, which the next Append completes.
            builder.Append(@"
    SELECT VALUE -- Constructing MapeoCodigosSistemaSet
        [MileLioModel.");
            // These pieces break inside identifiers and are joined with no separator. For example,
            // 'T1.MapeoCodigosSistema_IDSi' followed by 'stemaExterno' yields
            // T1.MapeoCodigosSistema_IDSistemaExterno. Adding a space or line break at any
            // boundary would split a name and make the query invalid.
            builder.Append("MapeoCodigosSistema](T1.MapeoCodigosSistema_IDMapeo, T1.MapeoCodigosSistema_IDSi");
            builder.Append("stemaExterno, T1.MapeoCodigosSistema_CodigoExterno, T1.MapeoCodigosSistema_Descr");
            builder.Append("ipcionExterna, T1.MapeoCodigosSistema_DatosAdicionales, T1.MapeoCodigosSistema_C");
            builder.Append("odigoMileLio, T1.MapeoCodigosSistema_tEntidad, T1.MapeoCodigosSistema_IDSucursal,");
            builder.Append(" T1.MapeoCodigosSistema_UsrCreacion, T1.MapeoCodigosSistema_FechaCreacion, T1.Ma");
            builder.Append("peoCodigosSistema_UsrModificacion, T1.MapeoCodigosSistema_FechaModificacion, T1.");
            builder.Append("MapeoCodigosSistema_Dato1, T1.MapeoCodigosSistema_Dato2, T1.MapeoCodigosSistema_");
            builder.Append("Dato3, T1.MapeoCodigosSistema_Dato4, T1.MapeoCodigosSistema_Dato5, T1.MapeoCodig");
            // This last piece closes the constructor's argument list and carries the inner SELECT,
            // whose nineteen aliases must match the nineteen constructor arguments in the same
            // order.
            builder.Append(@"osSistema_Dato6, T1.MapeoCodigosSistema_RowVersion)
    FROM (
        SELECT 
            T.ID_MAPEO AS MapeoCodigosSistema_IDMapeo, 
            T.ID_Sistema_Externo AS MapeoCodigosSistema_IDSistemaExterno, 
            T.CODIGO_Externo AS MapeoCodigosSistema_CodigoExterno, 
            T.Descripcion_Externa AS MapeoCodigosSistema_DescripcionExterna, 
            T.Datos_Adicionales AS MapeoCodigosSistema_DatosAdicionales, 
            T.CODIGO_MILELIO AS MapeoCodigosSistema_CodigoMileLio, 
            T.Entidad AS MapeoCodigosSistema_tEntidad, 
            T.ID_SUCURSAL AS MapeoCodigosSistema_IDSucursal, 
            T.Usr_Creacion AS MapeoCodigosSistema_UsrCreacion, 
            T.Fecha_Creacion AS MapeoCodigosSistema_FechaCreacion, 
            T.Usr_Modificacion AS MapeoCodigosSistema_UsrModificacion, 
            T.Fecha_Modificacion AS MapeoCodigosSistema_FechaModificacion, 
            T.Dato1 AS MapeoCodigosSistema_Dato1, 
            T.Dato2 AS MapeoCodigosSistema_Dato2, 
            T.Dato3 AS MapeoCodigosSistema_Dato3, 
            T.Dato4 AS MapeoCodigosSistema_Dato4, 
            T.Dato5 AS MapeoCodigosSistema_Dato5, 
            T.Dato6 AS MapeoCodigosSistema_Dato6, 
            T.Row_Version AS MapeoCodigosSistema_RowVersion, 
            True AS _from0
        FROM MileLioModelStoreContainer.MAPEO_CODIGOS_SISTEMA AS T
    ) AS T1");
            // The set name is paired with the text only after every piece has been appended, so
            // ToString here yields the complete query.
            return new KeyValuePair<string, string>("MileLioEntities.MapeoCodigosSistemaSet", builder.ToString());
        }
        /// <summary>
        /// Builds the view for the Encuesta_Producto association set from the link table of the
        /// same name. Each link-table row becomes one association instance between an Encuesta and
        /// a Producto.
        /// </summary>
        private KeyValuePair<string, string> GetView423()
        {
            // The query nests three SELECTs. T1 renames the two key columns, T2 wraps the Producto
            // key in CreateRef against ProductoSet, and T3 wraps the Encuesta key against
            // EncuestaSet, so the outer constructor receives two references rather than raw IDs.
            // For example, a row with ID_Encuesta 5 and ID_Producto 12 yields an association whose
            // ends reference Encuesta 5 and Producto 12. CreateRef uses the key value alone; the
            // query does not join EncuestaSet or ProductoSet.
            return new KeyValuePair<string, string>("MileLioEntities.Encuesta_Producto", @"
    SELECT VALUE -- Constructing Encuesta_Producto
        [MileLioModel.Encuesta_Producto](T3.[Encuesta_Producto.Encuesta], T3.[Encuesta_Producto.Producto])
    FROM (
        SELECT -- Constructing Encuesta
            CreateRef(MileLioEntities.EncuestaSet, row(T2.[Encuesta_Producto.Encuesta.IDEncuesta]), [MileLioModel.Encuesta]) AS [Encuesta_Producto.Encuesta], 
            T2.[Encuesta_Producto.Producto]
        FROM (
            SELECT -- Constructing Producto
                T1.[Encuesta_Producto.Encuesta.IDEncuesta], 
                CreateRef(MileLioEntities.ProductoSet, row(T1.[Encuesta_Producto.Producto.IDProducto]), [MileLioModel.Producto]) AS [Encuesta_Producto.Producto]
            FROM (
                SELECT 
                    T.ID_Encuesta AS [Encuesta_Producto.Encuesta.IDEncuesta], 
                    T.ID_Producto AS [Encuesta_Producto.Producto.IDProducto], 
                    True AS _from0
                FROM MileLioModelStoreContainer.Encuesta_Producto AS T
            ) AS T1
        ) AS T2
    ) AS T3");
        }
        /// <summary>
        /// Builds the Encuesta_Suc_Dest association view with the same three-level nesting as
        /// GetView423, linking Encuesta to Sucursal.
        /// </summary>
        private KeyValuePair<string, string> GetView424()
        {
            // The references reach the constructor in the order Encuesta, then Sucursal, and
            // constructor arguments are positional, so this order must be kept. The set named in
            // each CreateRef must hold entities of the type given as its last argument.
            return new KeyValuePair<string, string>("MileLioEntities.Encuesta_Suc_Dest", @"
    SELECT VALUE -- Constructing Encuesta_Suc_Dest
        [MileLioModel.Encuesta_Suc_Dest](T3.[Encuesta_Suc_Dest.Encuesta], T3.[Encuesta_Suc_Dest.Sucursal])
    FROM (
        SELECT -- Constructing Encuesta
            CreateRef(MileLioEntities.EncuestaSet, row(T2.[Encuesta_Suc_Dest.Encuesta.IDEncuesta]), [MileLioModel.Encuesta]) AS [Encuesta_Suc_Dest.Encuesta], 
            T2.[Encuesta_Suc_Dest.Sucursal]
        FROM (
            SELECT -- Constructing Sucursal
                T1.[Encuesta_Suc_Dest.Encuesta.IDEncuesta], 
                CreateRef(MileLioEntities.SucursalSet, row(T1.[Encuesta_Suc_Dest.Sucursal.IDSucursal]), [MileLioModel.Sucursal]) AS [Encuesta_Suc_Dest.Sucursal]
            FROM (
                SELECT 
                    T.ID_Encuesta AS [Encuesta_Suc_Dest.Encuesta.IDEncuesta], 
                    T.ID_Sucursal AS [Encuesta_Suc_Dest.Sucursal.IDSucursal], 
                    True AS _from0
                FROM MileLioModelStoreContainer.Encuesta_Suc_Dest AS T
            ) AS T1
        ) AS T2
    ) AS T3");
        }
        /// <summary>
        /// Builds the Encuesta_Usr_Dest association view, pairing Encuesta with Usuario from a
        /// two-column link table.
        /// </summary>
        private KeyValuePair<string, string> GetView425()
        {
            // Each row(...) inside CreateRef carries one key value, here a single ID each. The T2
            // level passes the Encuesta ID through unchanged so that T3 can wrap it after T2 has
            // built the Usuario reference.
            return new KeyValuePair<string, string>("MileLioEntities.Encuesta_Usr_Dest", @"
    SELECT VALUE -- Constructing Encuesta_Usr_Dest
        [MileLioModel.Encuesta_Usr_Dest](T3.[Encuesta_Usr_Dest.Encuesta], T3.[Encuesta_Usr_Dest.Usuario])
    FROM (
        SELECT -- Constructing Encuesta
            CreateRef(MileLioEntities.EncuestaSet, row(T2.[Encuesta_Usr_Dest.Encuesta.IDEncuesta]), [MileLioModel.Encuesta]) AS [Encuesta_Usr_Dest.Encuesta], 
            T2.[Encuesta_Usr_Dest.Usuario]
        FROM (
            SELECT -- Constructing Usuario
                T1.[Encuesta_Usr_Dest.Encuesta.IDEncuesta], 
                CreateRef(MileLioEntities.UsuarioSet, row(T1.[Encuesta_Usr_Dest.Usuario.IDUsuario]), [MileLioModel.Usuario]) AS [Encuesta_Usr_Dest.Usuario]
            FROM (
                SELECT 
                    T.ID_Encuesta AS [Encuesta_Usr_Dest.Encuesta.IDEncuesta], 
                    T.ID_Usuario AS [Encuesta_Usr_Dest.Usuario.IDUsuario], 
                    True AS _from0
                FROM MileLioModelStoreContainer.Encuesta_Usr_Dest AS T
            ) AS T1
        ) AS T2
    ) AS T3");
        }
        /// <summary>
        /// Builds the Estructura_Gestion_Valor association view, linking an EstructuraUnidadGestion
        /// to a ValorCategoria.
        /// </summary>
        private KeyValuePair<string, string> GetView426()
        {
            // End names such as Estructura_Unidad_Gestion differ from set names such as
            // EstructuraUnidadGestionSet. The bracketed aliases use the end names while the
            // CreateRef calls use the set and type names, so a rename must be made on the matching
            // side only.
            return new KeyValuePair<string, string>("MileLioEntities.Estructura_Gestion_Valor", @"
    SELECT VALUE -- Constructing Estructura_Gestion_Valor
        [MileLioModel.Estructura_Gestion_Valor](T3.[Estructura_Gestion_Valor.Estructura_Unidad_Gestion], T3.[Estructura_Gestion_Valor.Valor_Categoria])
    FROM (
        SELECT -- Constructing Estructura_Unidad_Gestion
            CreateRef(MileLioEntities.EstructuraUnidadGestionSet, row(T2.[Estructura_Gestion_Valor.Estructura_Unidad_Gestion.IDEstructuraUnidadGestion]), [MileLioModel.EstructuraUnidadGestion]) AS [Estructura_Gestion_Valor.Estructura_Unidad_Gestion], 
            T2.[Estructura_Gestion_Valor.Valor_Categoria]
        FROM (
            SELECT -- Constructing Valor_Categoria
                T1.[Estructura_Gestion_Valor.Estructura_Unidad_Gestion.IDEstructuraUnidadGestion], 
                CreateRef(MileLioEntities.ValorCategoriaSet, row(T1.[Estructura_Gestion_Valor.Valor_Categoria.IDValorCategoria]), [MileLioModel.ValorCategoria]) AS [Estructura_Gestion_Valor.Valor_Categoria]
            FROM (
                SELECT 
                    T.ID_Estructura_Unidad_Gestion AS [Estructura_Gestion_Valor.Estructura_Unidad_Gestion.IDEstructuraUnidadGestion], 
                    T.ID_Valor_Categoria AS [Estructura_Gestion_Valor.Valor_Categoria.IDValorCategoria], 
                    True AS _from0
                FROM MileLioModelStoreContainer.Estructura_Gestion_Valor AS T
            ) AS T1
        ) AS T2
    ) AS T3");
        }
        /// <summary>
        /// Builds the Factura_Linea_UF association view, relating FacturaLinea to UnidadFisica with
        /// one instance per row of the Factura_Linea_UF table.
        /// </summary>
        private KeyValuePair<string, string> GetView427()
        {
            // The aliases are bracketed because they contain dots, as in
            // [Factura_Linea_UF.Unidad_Fisica.IDUnidadFisica]. Without brackets, Entity SQL would
            // read each dot as member access.
            return new KeyValuePair<string, string>("MileLioEntities.Factura_Linea_UF", @"
    SELECT VALUE -- Constructing Factura_Linea_UF
        [MileLioModel.Factura_Linea_UF](T3.[Factura_Linea_UF.Factura_Linea], T3.[Factura_Linea_UF.Unidad_Fisica])
    FROM (
        SELECT -- Constructing Factura_Linea
            CreateRef(MileLioEntities.FacturaLineaSet, row(T2.[Factura_Linea_UF.Factura_Linea.IDFacturaLinea]), [MileLioModel.FacturaLinea]) AS [Factura_Linea_UF.Factura_Linea], 
            T2.[Factura_Linea_UF.Unidad_Fisica]
        FROM (
            SELECT -- Constructing Unidad_Fisica
                T1.[Factura_Linea_UF.Factura_Linea.IDFacturaLinea], 
                CreateRef(MileLioEntities.UnidadFisicaSet, row(T1.[Factura_Linea_UF.Unidad_Fisica.IDUnidadFisica]), [MileLioModel.UnidadFisica]) AS [Factura_Linea_UF.Unidad_Fisica]
            FROM (
                SELECT 
                    T.ID_Factura_Linea AS [Factura_Linea_UF.Factura_Linea.IDFacturaLinea], 
                    T.ID_Unidad_Fisica AS [Factura_Linea_UF.Unidad_Fisica.IDUnidadFisica], 
                    True AS _from0
                FROM MileLioModelStoreContainer.Factura_Linea_UF AS T
            ) AS T1
        ) AS T2
    ) AS T3");
        }
        /// <summary>
        /// Builds the Grupo_Sucursales_Sucursal association view, pairing GrupoSucursales with
        /// Sucursal.
        /// </summary>
        private KeyValuePair<string, string> GetView428()
        {
            // Sucursal references are built against SucursalSet, the same set used in GetView424
            // and GetView433, so an equal ID_Sucursal value in any of these tables yields a
            // reference to the same Sucursal key.
            return new KeyValuePair<string, string>("MileLioEntities.Grupo_Sucursales_Sucursal", @"
    SELECT VALUE -- Constructing Grupo_Sucursales_Sucursal
        [MileLioModel.Grupo_Sucursales_Sucursal](T3.[Grupo_Sucursales_Sucursal.Grupo_Sucursales], T3.[Grupo_Sucursales_Sucursal.Sucursal])
    FROM (
        SELECT -- Constructing Grupo_Sucursales
            CreateRef(MileLioEntities.GrupoSucursalesSet, row(T2.[Grupo_Sucursales_Sucursal.Grupo_Sucursales.IDGrupoSucursales]), [MileLioModel.GrupoSucursales]) AS [Grupo_Sucursales_Sucursal.Grupo_Sucursales], 
            T2.[Grupo_Sucursales_Sucursal.Sucursal]
        FROM (
            SELECT -- Constructing Sucursal
                T1.[Grupo_Sucursales_Sucursal.Grupo_Sucursales.IDGrupoSucursales], 
                CreateRef(MileLioEntities.SucursalSet, row(T1.[Grupo_Sucursales_Sucursal.Sucursal.IDSucursal]), [MileLioModel.Sucursal]) AS [Grupo_Sucursales_Sucursal.Sucursal]
            FROM (
                SELECT 
                    T.ID_Grupo_Sucursales AS [Grupo_Sucursales_Sucursal.Grupo_Sucursales.IDGrupoSucursales], 
                    T.ID_Sucursal AS [Grupo_Sucursales_Sucursal.Sucursal.IDSucursal], 
                    True AS _from0
                FROM MileLioModelStoreContainer.Grupo_Sucursales_Sucursal AS T
            ) AS T1
        ) AS T2
    ) AS T3");
        }
        /// <summary>
        /// Builds the Lista_Precio_Empresa association view, pairing Empresa with ListaPrecio.
        /// </summary>
        private KeyValuePair<string, string> GetView429()
        {
            // The constructor takes the Empresa reference first and the Lista_Precio reference
            // second, the reverse of the word order in the association name. Keep this argument
            // order when editing, since constructor arguments are positional.
            return new KeyValuePair<string, string>("MileLioEntities.Lista_Precio_Empresa", @"
    SELECT VALUE -- Constructing Lista_Precio_Empresa
        [MileLioModel.Lista_Precio_Empresa](T3.[Lista_Precio_Empresa.Empresa], T3.[Lista_Precio_Empresa.Lista_Precio])
    FROM (
        SELECT -- Constructing Empresa
            CreateRef(MileLioEntities.EmpresaSet, row(T2.[Lista_Precio_Empresa.Empresa.IDEmpresa]), [MileLioModel.Empresa]) AS [Lista_Precio_Empresa.Empresa], 
            T2.[Lista_Precio_Empresa.Lista_Precio]
        FROM (
            SELECT -- Constructing Lista_Precio
                T1.[Lista_Precio_Empresa.Empresa.IDEmpresa], 
                CreateRef(MileLioEntities.ListaPrecioSet, row(T1.[Lista_Precio_Empresa.Lista_Precio.IDListaPrecio]), [MileLioModel.ListaPrecio]) AS [Lista_Precio_Empresa.Lista_Precio]
            FROM (
                SELECT 
                    T.ID_Empresa AS [Lista_Precio_Empresa.Empresa.IDEmpresa], 
                    T.ID_Lista_Precio AS [Lista_Precio_Empresa.Lista_Precio.IDListaPrecio], 
                    True AS _from0
                FROM MileLioModelStoreContainer.Lista_Precio_Empresa AS T
            ) AS T1
        ) AS T2
    ) AS T3");
        }
        /// <summary>
        /// Builds the Mailing_Destinatarios association view, linking Cliente and Mailing.
        /// </summary>
        private KeyValuePair<string, string> GetView430()
        {
            // A row with ID_Cliente 4 and ID_Mailing 9 produces one association whose Cliente end
            // references ClienteSet key 4 and whose Mailing end references MailingSet key 9. No
            // filter is applied, so every row of the table appears.
            return new KeyValuePair<string, string>("MileLioEntities.Mailing_Destinatarios", @"
    SELECT VALUE -- Constructing Mailing_Destinatarios
        [MileLioModel.Mailing_Destinatarios](T3.[Mailing_Destinatarios.Cliente], T3.[Mailing_Destinatarios.Mailing])
    FROM (
        SELECT -- Constructing Cliente
            CreateRef(MileLioEntities.ClienteSet, row(T2.[Mailing_Destinatarios.Cliente.IDCliente]), [MileLioModel.Cliente]) AS [Mailing_Destinatarios.Cliente], 
            T2.[Mailing_Destinatarios.Mailing]
        FROM (
            SELECT -- Constructing Mailing
                T1.[Mailing_Destinatarios.Cliente.IDCliente], 
                CreateRef(MileLioEntities.MailingSet, row(T1.[Mailing_Destinatarios.Mailing.IDMailing]), [MileLioModel.Mailing]) AS [Mailing_Destinatarios.Mailing]
            FROM (
                SELECT 
                    T.ID_Cliente AS [Mailing_Destinatarios.Cliente.IDCliente], 
                    T.ID_Mailing AS [Mailing_Destinatarios.Mailing.IDMailing], 
                    True AS _from0
                FROM MileLioModelStoreContainer.Mailing_Destinatarios AS T
            ) AS T1
        ) AS T2
    ) AS T3");
        }
        /// <summary>
        /// Builds the Mailing_Productos association view, linking Mailing and Producto.
        /// </summary>
        private KeyValuePair<string, string> GetView431()
        {
            // MailingSet and ProductoSet are also reference targets in GetView430, GetView423 and
            // GetView435, so renaming either set means changing the CreateRef text in each of
            // those queries as well.
            return new KeyValuePair<string, string>("MileLioEntities.Mailing_Productos", @"
    SELECT VALUE -- Constructing Mailing_Productos
        [MileLioModel.Mailing_Productos](T3.[Mailing_Productos.Mailing], T3.[Mailing_Productos.Producto])
    FROM (
        SELECT -- Constructing Mailing
            CreateRef(MileLioEntities.MailingSet, row(T2.[Mailing_Productos.Mailing.IDMailing]), [MileLioModel.Mailing]) AS [Mailing_Productos.Mailing], 
            T2.[Mailing_Productos.Producto]
        FROM (
            SELECT -- Constructing Producto
                T1.[Mailing_Productos.Mailing.IDMailing], 
                CreateRef(MileLioEntities.ProductoSet, row(T1.[Mailing_Productos.Producto.IDProducto]), [MileLioModel.Producto]) AS [Mailing_Productos.Producto]
            FROM (
                SELECT 
                    T.ID_Mailing AS [Mailing_Productos.Mailing.IDMailing], 
                    T.ID_Producto AS [Mailing_Productos.Producto.IDProducto], 
                    True AS _from0
                FROM MileLioModelStoreContainer.Mailing_Productos AS T
            ) AS T1
        ) AS T2
    ) AS T3");
        }
        /// <summary>
        /// Builds the Orden_Entrega_Parcial_UF association view, relating OrdenEntregaParcialSKU to
        /// UnidadFisica.
        /// </summary>
        private KeyValuePair<string, string> GetView432()
        {
            // UnidadFisicaSet is also the target in GetView427. Here ID_Unidad_Fisica is read once
            // in T1 and reaches the outer constructor only through the CreateRef built in T2.
            return new KeyValuePair<string, string>("MileLioEntities.Orden_Entrega_Parcial_UF", @"
    SELECT VALUE -- Constructing Orden_Entrega_Parcial_UF
        [MileLioModel.Orden_Entrega_Parcial_UF](T3.[Orden_Entrega_Parcial_UF.Orden_Entrega_Parcial_SKU], T3.[Orden_Entrega_Parcial_UF.Unidad_Fisica])
    FROM (
        SELECT -- Constructing Orden_Entrega_Parcial_SKU
            CreateRef(MileLioEntities.OrdenEntregaParcialSKUSet, row(T2.[Orden_Entrega_Parcial_UF.Orden_Entrega_Parcial_SKU.IDOrdenEntregaParcialSKU]), [MileLioModel.OrdenEntregaParcialSKU]) AS [Orden_Entrega_Parcial_UF.Orden_Entrega_Parcial_SKU], 
            T2.[Orden_Entrega_Parcial_UF.Unidad_Fisica]
        FROM (
            SELECT -- Constructing Unidad_Fisica
                T1.[Orden_Entrega_Parcial_UF.Orden_Entrega_Parcial_SKU.IDOrdenEntregaParcialSKU], 
                CreateRef(MileLioEntities.UnidadFisicaSet, row(T1.[Orden_Entrega_Parcial_UF.Unidad_Fisica.IDUnidadFisica]), [MileLioModel.UnidadFisica]) AS [Orden_Entrega_Parcial_UF.Unidad_Fisica]
            FROM (
                SELECT 
                    T.ID_Orden_Entrega_Parcial_SKU AS [Orden_Entrega_Parcial_UF.Orden_Entrega_Parcial_SKU.IDOrdenEntregaParcialSKU], 
                    T.ID_Unidad_Fisica AS [Orden_Entrega_Parcial_UF.Unidad_Fisica.IDUnidadFisica], 
                    True AS _from0
                FROM MileLioModelStoreContainer.Orden_Entrega_Parcial_UF AS T
            ) AS T1
        ) AS T2
    ) AS T3");
        }
        /// <summary>
        /// Builds the Plan_Pagos_Sucursal association view, pairing PlanPagos with Sucursal.
        /// </summary>
        private KeyValuePair<string, string> GetView433()
        {
            // The outer SELECT VALUE returns association instances rather than rows, so the set
            // named in the key is filled directly from the Plan_Pagos_Sucursal table without a
            // join to PlanPagosSet or SucursalSet.
            return new KeyValuePair<string, string>("MileLioEntities.Plan_Pagos_Sucursal", @"
    SELECT VALUE -- Constructing Plan_Pagos_Sucursal
        [MileLioModel.Plan_Pagos_Sucursal](T3.[Plan_Pagos_Sucursal.Plan_Pagos], T3.[Plan_Pagos_Sucursal.Sucursal])
    FROM (
        SELECT -- Constructing Plan_Pagos
            CreateRef(MileLioEntities.PlanPagosSet, row(T2.[Plan_Pagos_Sucursal.Plan_Pagos.IDPlanPagos]), [MileLioModel.PlanPagos]) AS [Plan_Pagos_Sucursal.Plan_Pagos], 
            T2.[Plan_Pagos_Sucursal.Sucursal]
        FROM (
            SELECT -- Constructing Sucursal
                T1.[Plan_Pagos_Sucursal.Plan_Pagos.IDPlanPagos], 
                CreateRef(MileLioEntities.SucursalSet, row(T1.[Plan_Pagos_Sucursal.Sucursal.IDSucursal]), [MileLioModel.Sucursal]) AS [Plan_Pagos_Sucursal.Sucursal]
            FROM (
                SELECT 
                    T.ID_Plan_Pagos AS [Plan_Pagos_Sucursal.Plan_Pagos.IDPlanPagos], 
                    T.ID_Sucursal AS [Plan_Pagos_Sucursal.Sucursal.IDSucursal], 
                    True AS _from0
                FROM MileLioModelStoreContainer.Plan_Pagos_Sucursal AS T
            ) AS T1
        ) AS T2
    ) AS T3");
        }
        /// <summary>
        /// Builds the Producto_Empresa_Propiedades association view, linking ProductoEmpresa and
        /// PropiedadProducto.
        /// </summary>
        private KeyValuePair<string, string> GetView434()
        {
            // The T2 level keeps the ProductoEmpresa ID as a plain value while it builds the
            // PropiedadProducto reference, and only T3 turns that ID into a reference. This
            // inner-to-outer order fixes which alias each level must pass upward.
            return new KeyValuePair<string, string>("MileLioEntities.Producto_Empresa_Propiedades", @"
    SELECT VALUE -- Constructing Producto_Empresa_Propiedades
        [MileLioModel.Producto_Empresa_Propiedades](T3.[Producto_Empresa_Propiedades.Producto_Empresa], T3.[Producto_Empresa_Propiedades.Propiedad_Producto])
    FROM (
        SELECT -- Constructing Producto_Empresa
            CreateRef(MileLioEntities.ProductoEmpresaSet, row(T2.[Producto_Empresa_Propiedades.Producto_Empresa.IDProductoEmpresa]), [MileLioModel.ProductoEmpresa]) AS [Producto_Empresa_Propiedades.Producto_Empresa], 
            T2.[Producto_Empresa_Propiedades.Propiedad_Producto]
        FROM (
            SELECT -- Constructing Propiedad_Producto
                T1.[Producto_Empresa_Propiedades.Producto_Empresa.IDProductoEmpresa], 
                CreateRef(MileLioEntities.PropiedadProductoSet, row(T1.[Producto_Empresa_Propiedades.Propiedad_Producto.IDPropiedadProducto]), [MileLioModel.PropiedadProducto]) AS [Producto_Empresa_Propiedades.Propiedad_Producto]
            FROM (
                SELECT 
                    T.ID_Producto_Empresa AS [Producto_Empresa_Propiedades.Producto_Empresa.IDProductoEmpresa], 
                    T.ID_Propiedad_Producto AS [Producto_Empresa_Propiedades.Propiedad_Producto.IDPropiedadProducto], 
                    True AS _from0
                FROM MileLioModelStoreContainer.Producto_Empresa_Propiedades AS T
            ) AS T1
        ) AS T2
    ) AS T3");
        }
        /// <summary>
        /// Builds the Producto_Imagen association view, pairing Imagen with Producto.
        /// </summary>
        private KeyValuePair<string, string> GetView435()
        {
            // The Imagen end is built from ID_Imagen and the Producto end from ID_Producto. A row
            // whose ID_Producto is 12 yields a ProductoSet reference with key 12, the same key
            // form that GetView423 and GetView431 produce for their Producto ends.
            return new KeyValuePair<string, string>("MileLioEntities.Producto_Imagen", @"
    SELECT VALUE -- Constructing Producto_Imagen
        [MileLioModel.Producto_Imagen](T3.[Producto_Imagen.Imagen], T3.[Producto_Imagen.Producto])
    FROM (
        SELECT -- Constructing Imagen
            CreateRef(MileLioEntities.ImagenSet, row(T2.[Producto_Imagen.Imagen.IDImagen]), [MileLioModel.Imagen]) AS [Producto_Imagen.Imagen], 
            T2.[Producto_Imagen.Producto]
        FROM (
            SELECT -- Constructing Producto
                T1.[Producto_Imagen.Imagen.IDImagen], 
                CreateRef(MileLioEntities.ProductoSet, row(T1.[Producto_Imagen.Producto.IDProducto]), [MileLioModel.Producto]) AS [Producto_Imagen.Producto]
            FROM (
                SELECT 
                    T.ID_Imagen AS [Producto_Imagen.Imagen.IDImagen], 
                    T.ID_Producto AS [Producto_Imagen.Producto.IDProducto], 
                    True AS _from0
                FROM MileLioModelStoreContainer.Producto_Imagen AS T
            ) AS T1
        ) AS T2
    ) AS T3");
        }
    }
}
