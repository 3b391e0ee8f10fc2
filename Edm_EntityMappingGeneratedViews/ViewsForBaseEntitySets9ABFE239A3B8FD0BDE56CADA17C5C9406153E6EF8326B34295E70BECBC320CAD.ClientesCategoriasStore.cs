/*
 * Supplies Entity SQL views that tell the Entity Framework mapping layer how to build each row of
 * a store table from entities held in the conceptual MileLioEntities sets. Each GetView method
 * returns a pair: its key names the store extent inside MileLioModelStoreContainer, and its value
 * is the query text. Every query has the same two layers: an inner SELECT that renames conceptual
 * properties to store column aliases, and an outer SELECT VALUE that passes those aliases, in
 * order, to the store type constructor. The client views split one ClienteSet across several
 * tables using IS OF (ONLY ...) filters and TREAT casts, so one client entity can feed several
 * tables that share its IDCliente. The methods keep no state and do not depend on each other.
 */
namespace Edm_EntityMappingGeneratedViews
{
    using System.Collections.Generic;
    using System.Data.Mapping;

    public sealed partial class ViewsForBaseEntitySets9ABFE239A3B8FD0BDE56CADA17C5C9406153E6EF8326B34295E70BECBC320CAD : EntityViewContainer
    {
        /// <summary>
        /// Builds the Carton_SKU_UF table view, which reads every CartonSKUUFSet entity without a
        /// filter, so each entity gives exactly one row.
        /// </summary>
        private KeyValuePair<string, string> GetView12()
        {
            // Store type constructor arguments are positional, so the order of the T1 aliases in
            // the outer projection must follow the declared column order of
            // MileLioModel.Store.Carton_SKU_UF. The constant _from0 column is set in the inner
            // query but never read by the outer constructor.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Carton_SKU_UF", @"
    SELECT VALUE -- Constructing Carton_SKU_UF
        [MileLioModel.Store.Carton_SKU_UF](T1.[Carton_SKU_UF.ID_Unidad_Fisica], T1.[Carton_SKU_UF.ID_Carton], T1.[Carton_SKU_UF.ID_SKU_Empresa], T1.[Carton_SKU_UF.Usr_Creacion], T1.[Carton_SKU_UF.Fecha_Creacion], T1.[Carton_SKU_UF.Usr_Modificacion], T1.[Carton_SKU_UF.Fecha_Modificacion], T1.[Carton_SKU_UF.Row_Version])
    FROM (
        SELECT 
            T.IDUnidadFisica AS [Carton_SKU_UF.ID_Unidad_Fisica], 
            T.IDCarton AS [Carton_SKU_UF.ID_Carton], 
            T.IDSKUEmpresa AS [Carton_SKU_UF.ID_SKU_Empresa], 
            T.UsrCreacion AS [Carton_SKU_UF.Usr_Creacion], 
            T.FechaCreacion AS [Carton_SKU_UF.Fecha_Creacion], 
            T.UsrModificacion AS [Carton_SKU_UF.Usr_Modificacion], 
            T.FechaModificacion AS [Carton_SKU_UF.Fecha_Modificacion], 
            T.RowVersion AS [Carton_SKU_UF.Row_Version], 
            True AS _from0
        FROM MileLioEntities.CartonSKUUFSet AS T
    ) AS T1");
        }

        /// <summary>
        /// Builds the Categoria_Cliente_Retail table view from CategoriaClienteRetailSet, one row
        /// per entity, with no WHERE clause.
        /// </summary>
        private KeyValuePair<string, string> GetView13()
        {
            // The inner SELECT maps each conceptual property to the store column of the same words
            // split by underscores, for example CreditoMaximo to Credito_Maximo and IDListaPrecio
            // to ID_Lista_Precio. Columns whose names already match, such as Nombre, Dato1 to
            // Dato6 and Borrado, are copied as they are. A column added to the table needs an
            // alias here and a matching argument in the same position in the constructor call.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Categoria_Cliente_Retail", @"
    SELECT VALUE -- Constructing Categoria_Cliente_Retail
        [MileLioModel.Store.Categoria_Cliente_Retail](T1.[Categoria_Cliente_Retail.ID_Categoria_Cliente_Retail], T1.[Categoria_Cliente_Retail.Nombre], T1.[Categoria_Cliente_Retail.Credito_Maximo], T1.[Categoria_Cliente_Retail.Descripcion], T1.[Categoria_Cliente_Retail.Descuento], T1.[Categoria_Cliente_Retail.Habilitado], T1.[Categoria_Cliente_Retail.Limite_Compra_Monto], T1.[Categoria_Cliente_Retail.Limite_Compra_Unidades], T1.[Categoria_Cliente_Retail.ID_Lista_Precio], T1.[Categoria_Cliente_Retail.Usr_Creacion], T1.[Categoria_Cliente_Retail.Fecha_Creacion], T1.[Categoria_Cliente_Retail.Usr_Modificacion], T1.[Categoria_Cliente_Retail.Fecha_Modificacion], T1.[Categoria_Cliente_Retail.Row_Version], T1.[Categoria_Cliente_Retail.Dato1], T1.[Categoria_Cliente_Retail.Dato2], T1.[Categoria_Cliente_Retail.Dato3], T1.[Categoria_Cliente_Retail.Dato4], T1.[Categoria_Cliente_Retail.Dato5], T1.[Categoria_Cliente_Retail.Dato6], T1.[Categoria_Cliente_Retail.Borrado])
    FROM (
        SELECT 
            T.IDCategoriaClienteRetail AS [Categoria_Cliente_Retail.ID_Categoria_Cliente_Retail], 
            T.Nombre AS [Categoria_Cliente_Retail.Nombre], 
            T.CreditoMaximo AS [Categoria_Cliente_Retail.Credito_Maximo], 
            T.Descripcion AS [Categoria_Cliente_Retail.Descripcion], 
            T.Descuento AS [Categoria_Cliente_Retail.Descuento], 
            T.Habilitado AS [Categoria_Cliente_Retail.Habilitado], 
            T.LimiteCompraMonto AS [Categoria_Cliente_Retail.Limite_Compra_Monto], 
            T.LimiteCompraUnidades AS [Categoria_Cliente_Retail.Limite_Compra_Unidades], 
            T.IDListaPrecio AS [Categoria_Cliente_Retail.ID_Lista_Precio], 
            T.UsrCreacion AS [Categoria_Cliente_Retail.Usr_Creacion], 
            T.FechaCreacion AS [Categoria_Cliente_Retail.Fecha_Creacion], 
            T.UsrModificacion AS [Categoria_Cliente_Retail.Usr_Modificacion], 
            T.FechaModificacion AS [Categoria_Cliente_Retail.Fecha_Modificacion], 
            T.RowVersion AS [Categoria_Cliente_Retail.Row_Version], 
            T.Dato1 AS [Categoria_Cliente_Retail.Dato1], 
            T.Dato2 AS [Categoria_Cliente_Retail.Dato2], 
            T.Dato3 AS [Categoria_Cliente_Retail.Dato3], 
            T.Dato4 AS [Categoria_Cliente_Retail.Dato4], 
            T.Dato5 AS [Categoria_Cliente_Retail.Dato5], 
            T.Dato6 AS [Categoria_Cliente_Retail.Dato6], 
            T.Borrado AS [Categoria_Cliente_Retail.Borrado], 
            True AS _from0
        FROM MileLioEntities.CategoriaClienteRetailSet AS T
    ) AS T1");
        }

        /// <summary>
        /// Builds the Categoria_Producto table view from CategoriaProductoSet, with no filter, so
        /// it returns one row per category entity.
        /// </summary>
        private KeyValuePair<string, string> GetView14()
        {
            // IDCatProdpadre is mapped to ID_Cat_Prod_padre with its lowercase ending kept, so the
            // store column name has to match that exact spelling. Es_Numerico sits between
            // Fecha_Creacion and Usr_Modificacion in the argument list. That position has to match
            // the store type's declared order rather than the inner SELECT order, which here
            // happens to be the same.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Categoria_Producto", @"
    SELECT VALUE -- Constructing Categoria_Producto
        [MileLioModel.Store.Categoria_Producto](T1.[Categoria_Producto.ID_Categoria_Producto], T1.[Categoria_Producto.Codigo], T1.[Categoria_Producto.Nombre], T1.[Categoria_Producto.ID_Cat_Prod_padre], T1.[Categoria_Producto.Cantidad_Digitos], T1.[Categoria_Producto.Usr_Creacion], T1.[Categoria_Producto.Fecha_Creacion], T1.[Categoria_Producto.Es_Numerico], T1.[Categoria_Producto.Usr_Modificacion], T1.[Categoria_Producto.Fecha_Modificacion], T1.[Categoria_Producto.Row_Version], T1.[Categoria_Producto.Dato1], T1.[Categoria_Producto.Dato2], T1.[Categoria_Producto.Dato3], T1.[Categoria_Producto.Dato4], T1.[Categoria_Producto.Dato5], T1.[Categoria_Producto.Dato6], T1.[Categoria_Producto.Borrado])
    FROM (
        SELECT 
            T.IDCategoriaProducto AS [Categoria_Producto.ID_Categoria_Producto], 
            T.Codigo AS [Categoria_Producto.Codigo], 
            T.Nombre AS [Categoria_Producto.Nombre], 
            T.IDCatProdpadre AS [Categoria_Producto.ID_Cat_Prod_padre], 
            T.CantidadDigitos AS [Categoria_Producto.Cantidad_Digitos], 
            T.UsrCreacion AS [Categoria_Producto.Usr_Creacion], 
            T.FechaCreacion AS [Categoria_Producto.Fecha_Creacion], 
            T.EsNumerico AS [Categoria_Producto.Es_Numerico], 
            T.UsrModificacion AS [Categoria_Producto.Usr_Modificacion], 
            T.FechaModificacion AS [Categoria_Producto.Fecha_Modificacion], 
            T.RowVersion AS [Categoria_Producto.Row_Version], 
            T.Dato1 AS [Categoria_Producto.Dato1], 
            T.Dato2 AS [Categoria_Producto.Dato2], 
            T.Dato3 AS [Categoria_Producto.Dato3], 
            T.Dato4 AS [Categoria_Producto.Dato4], 
            T.Dato5 AS [Categoria_Producto.Dato5], 
            T.Dato6 AS [Categoria_Producto.Dato6], 
            T.Borrado AS [Categoria_Producto.Borrado], 
            True AS _from0
        FROM MileLioEntities.CategoriaProductoSet AS T
    ) AS T1");
        }

        /// <summary>
        /// Builds the base Cliente table view. It is the only client view with no WHERE clause, so
        /// every ClienteSet entity gets a Cliente row, whatever its derived type.
        /// </summary>
        private KeyValuePair<string, string> GetView15()
        {
            // Some aliases are plain identifiers, such as Cliente_Nombre, and others are bracketed
            // dotted names, such as [Cliente.ID_Cliente]. The outer list refers to each alias in
            // the same form in which it was declared. Two renames do not follow the general
            // pattern: EmpresaCliente becomes Cliente_Empresa, and tCondicionIVA becomes
            // Condicion_IVA. Because this view is unfiltered, an Empleado entity with IDCliente 7
            // yields Cliente row 7 here, as well as rows in the Cliente_Retail and Empleado views.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Cliente", @"
    SELECT VALUE -- Constructing Cliente
        [MileLioModel.Store.Cliente](T1.[Cliente.ID_Cliente], T1.Cliente_Nombre, T1.Cliente_Email, T1.Cliente_Notas, T1.[Cliente.Numero_Registro_Impositivo], T1.[Cliente.Cliente_Empresa], T1.Cliente_Suspendido, T1.Cliente_Telefono1, T1.Cliente_Telefono2, T1.Cliente_Fax, T1.[Cliente.ID_Empresa], T1.[Cliente.ID_Sucursal_Creacion], T1.[Cliente.Condicion_IVA], T1.[Cliente.ID_Categoria_Cliente], T1.Cliente_Borrado, T1.[Cliente.Usr_Creacion], T1.[Cliente.Fecha_Creacion], T1.[Cliente.Usr_Modificacion], T1.[Cliente.Fecha_Modificacion], T1.[Cliente.Row_Version], T1.Cliente_Dato1, T1.Cliente_Dato2, T1.Cliente_Dato3, T1.Cliente_Dato4, T1.Cliente_Dato5, T1.Cliente_Dato6)
    FROM (
        SELECT 
            T.IDCliente AS [Cliente.ID_Cliente], 
            T.Nombre AS Cliente_Nombre, 
            T.Email AS Cliente_Email, 
            T.Notas AS Cliente_Notas, 
            T.NumeroRegistroImpositivo AS [Cliente.Numero_Registro_Impositivo], 
            T.EmpresaCliente AS [Cliente.Cliente_Empresa], 
            T.Suspendido AS Cliente_Suspendido, 
            T.Telefono1 AS Cliente_Telefono1, 
            T.Telefono2 AS Cliente_Telefono2, 
            T.Fax AS Cliente_Fax, 
            T.IDEmpresa AS [Cliente.ID_Empresa], 
            T.IDSucursalCreacion AS [Cliente.ID_Sucursal_Creacion], 
            T.tCondicionIVA AS [Cliente.Condicion_IVA], 
            T.IDCategoriaCliente AS [Cliente.ID_Categoria_Cliente], 
            T.Borrado AS Cliente_Borrado, 
            T.UsrCreacion AS [Cliente.Usr_Creacion], 
            T.FechaCreacion AS [Cliente.Fecha_Creacion], 
            T.UsrModificacion AS [Cliente.Usr_Modificacion], 
            T.FechaModificacion AS [Cliente.Fecha_Modificacion], 
            T.RowVersion AS [Cliente.Row_Version], 
            T.Dato1 AS Cliente_Dato1, 
            T.Dato2 AS Cliente_Dato2, 
            T.Dato3 AS Cliente_Dato3, 
            T.Dato4 AS Cliente_Dato4, 
            T.Dato5 AS Cliente_Dato5, 
            T.Dato6 AS Cliente_Dato6, 
            True AS _from0
        FROM MileLioEntities.ClienteSet AS T
    ) AS T1");
        }

        /// <summary>
        /// Builds the Cliente_Mayorista table view, which holds only the columns that belong to the
        /// wholesale subtype and shares its key with Cliente.
        /// </summary>
        private KeyValuePair<string, string> GetView16()
        {
            // IS OF (ONLY ...) keeps only entities whose exact type is ClienteMayorista, so this
            // table never receives rows from other client types. TREAT casts T to that type so
            // that its own properties can be read. Plain IDCliente is read without a cast because
            // it already exists on the base set and serves as the join key with the Cliente row.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Cliente_Mayorista", @"
    SELECT VALUE -- Constructing Cliente_Mayorista
        [MileLioModel.Store.Cliente_Mayorista](T1.[Cliente_Mayorista.ID_Cliente], T1.[Cliente_Mayorista.Nro_Cliente_Contabilidad], T1.[Cliente_Mayorista.Codigo], T1.[Cliente_Mayorista.Cant_Max_Mostrar_Stock], T1.[Cliente_Mayorista.Nombre_Usuario], T1.[Cliente_Mayorista.Password], T1.[Cliente_Mayorista.ID_Datos_Empresa], T1.[Cliente_Mayorista.Prioridad_Entrega], T1.[Cliente_Mayorista.ID_Vendedor], T1.[Cliente_Mayorista.ID_Termino_Pago_Default])
    FROM (
        SELECT 
            T.IDCliente AS [Cliente_Mayorista.ID_Cliente], 
            TREAT(T AS [MileLioModel.ClienteMayorista]).NroClienteContabilidad AS [Cliente_Mayorista.Nro_Cliente_Contabilidad], 
            TREAT(T AS [MileLioModel.ClienteMayorista]).Codigo AS [Cliente_Mayorista.Codigo], 
            TREAT(T AS [MileLioModel.ClienteMayorista]).CantMaxMostrarStock AS [Cliente_Mayorista.Cant_Max_Mostrar_Stock], 
            TREAT(T AS [MileLioModel.ClienteMayorista]).NombreUsuario AS [Cliente_Mayorista.Nombre_Usuario], 
            TREAT(T AS [MileLioModel.ClienteMayorista]).Password AS [Cliente_Mayorista.Password], 
            TREAT(T AS [MileLioModel.ClienteMayorista]).IDDatosEmpresa AS [Cliente_Mayorista.ID_Datos_Empresa], 
            TREAT(T AS [MileLioModel.ClienteMayorista]).PrioridadEntrega AS [Cliente_Mayorista.Prioridad_Entrega], 
            TREAT(T AS [MileLioModel.ClienteMayorista]).IDVendedor AS [Cliente_Mayorista.ID_Vendedor], 
            TREAT(T AS [MileLioModel.ClienteMayorista]).IDTerminoPagoDefault AS [Cliente_Mayorista.ID_Termino_Pago_Default], 
            True AS _from0
        FROM MileLioEntities.ClienteSet AS T
        WHERE T IS OF (ONLY [MileLioModel.ClienteMayorista])
    ) AS T1");
        }

        /// <summary>
        /// Builds the Cliente_Retail table view, which holds retail fields for three different
        /// entity types at once.
        /// </summary>
        private KeyValuePair<string, string> GetView17()
        {
            // The OR of three exact-type tests means ClienteRetail, Empleado and
            // ClienteFinalRetail entities each get a Cliente_Retail row. TREAT to ClienteRetail is
            // applied to all three. For example, an Empleado with IDCliente 7 passes the second
            // test and has its Apellido and Credito read through the ClienteRetail cast. Store
            // columns are renamed from t-prefixed properties: tEstadoCivil becomes Estado_Civil
            // and tSexo becomes Sexo.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Cliente_Retail", @"
    SELECT VALUE -- Constructing Cliente_Retail
        [MileLioModel.Store.Cliente_Retail](T1.[Cliente_Retail.ID_Cliente], T1.[Cliente_Retail.Apellido], T1.[Cliente_Retail.Celular], T1.[Cliente_Retail.Credito], T1.[Cliente_Retail.ID_Tipo_Doc_Identidad], T1.[Cliente_Retail.Documento_Identidad], T1.[Cliente_Retail.Estado_Civil], T1.[Cliente_Retail.Fecha_Nacimiento], T1.[Cliente_Retail.Sexo])
    FROM (
        SELECT 
            T.IDCliente AS [Cliente_Retail.ID_Cliente], 
            TREAT(T AS [MileLioModel.ClienteRetail]).Apellido AS [Cliente_Retail.Apellido], 
            TREAT(T AS [MileLioModel.ClienteRetail]).Celular AS [Cliente_Retail.Celular], 
            TREAT(T AS [MileLioModel.ClienteRetail]).Credito AS [Cliente_Retail.Credito], 
            TREAT(T AS [MileLioModel.ClienteRetail]).IDTipoDocIdentidad AS [Cliente_Retail.ID_Tipo_Doc_Identidad], 
            TREAT(T AS [MileLioModel.ClienteRetail]).DocumentoIdentidad AS [Cliente_Retail.Documento_Identidad], 
            TREAT(T AS [MileLioModel.ClienteRetail]).tEstadoCivil AS [Cliente_Retail.Estado_Civil], 
            TREAT(T AS [MileLioModel.ClienteRetail]).FechaNacimiento AS [Cliente_Retail.Fecha_Nacimiento], 
            TREAT(T AS [MileLioModel.ClienteRetail]).tSexo AS [Cliente_Retail.Sexo], 
            True AS _from0
        FROM MileLioEntities.ClienteSet AS T
        WHERE (T IS OF (ONLY [MileLioModel.ClienteRetail]) OR T IS OF (ONLY [MileLioModel.Empleado]) OR T IS OF (ONLY [MileLioModel.ClienteFinalRetail]))
    ) AS T1");
        }

        /// <summary>
        /// Builds the Cliente_Final_Retail table view, whose rows carry only the shared client key.
        /// </summary>
        private KeyValuePair<string, string> GetView18()
        {
            // The exact-type filter limits the rows to ClienteFinalRetail entities. Since only
            // IDCliente is projected, no TREAT is needed, and a row here only marks that client as
            // final-retail alongside its Cliente and Cliente_Retail rows.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Cliente_Final_Retail", @"
    SELECT VALUE -- Constructing Cliente_Final_Retail
        [MileLioModel.Store.Cliente_Final_Retail](T1.[Cliente_Final_Retail.ID_Cliente])
    FROM (
        SELECT 
            T.IDCliente AS [Cliente_Final_Retail.ID_Cliente], 
            True AS _from0
        FROM MileLioEntities.ClienteSet AS T
        WHERE T IS OF (ONLY [MileLioModel.ClienteFinalRetail])
    ) AS T1");
        }

        /// <summary>
        /// Builds the Empleado table view for entities whose exact type is Empleado, adding
        /// employee limits on top of the Cliente and Cliente_Retail rows that share the same
        /// IDCliente.
        /// </summary>
        private KeyValuePair<string, string> GetView19()
        {
            // Each employee property is read through TREAT to Empleado, because ClienteSet is
            // typed as the base client type. The monthly limit columns and the remaining-amount
            // columns are copied straight across; the view does not compute any of them.
            // Empleado_Habilitado keeps its property name, split by an underscore.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Empleado", @"
    SELECT VALUE -- Constructing Empleado
        [MileLioModel.Store.Empleado](T1.[Empleado.ID_Cliente], T1.[Empleado.Numero_Empleado], T1.[Empleado.Empleado_Habilitado], T1.[Empleado.Limite_Mes_Monto], T1.[Empleado.Limite_Mes_Unidades], T1.[Empleado.Monto_Restante_Mes], T1.[Empleado.Unidades_Restantes_Mes], T1.[Empleado.ID_Tipo_Empleado])
    FROM (
        SELECT 
            T.IDCliente AS [Empleado.ID_Cliente], 
            TREAT(T AS [MileLioModel.Empleado]).NumeroEmpleado AS [Empleado.Numero_Empleado], 
            TREAT(T AS [MileLioModel.Empleado]).EmpleadoHabilitado AS [Empleado.Empleado_Habilitado], 
            TREAT(T AS [MileLioModel.Empleado]).LimiteMesMonto AS [Empleado.Limite_Mes_Monto], 
            TREAT(T AS [MileLioModel.Empleado]).LimiteMesUnidades AS [Empleado.Limite_Mes_Unidades], 
            TREAT(T AS [MileLioModel.Empleado]).MontoRestanteMes AS [Empleado.Monto_Restante_Mes], 
            TREAT(T AS [MileLioModel.Empleado]).UnidadesRestantesMes AS [Empleado.Unidades_Restantes_Mes], 
            TREAT(T AS [MileLioModel.Empleado]).IDTipoEmpleado AS [Empleado.ID_Tipo_Empleado], 
            True AS _from0
        FROM MileLioEntities.ClienteSet AS T
        WHERE T IS OF (ONLY [MileLioModel.Empleado])
    ) AS T1");
        }

        /// <summary>
        /// Builds the Cliente_Suspenciones table view from ClienteSuspencionesSet, with no filter,
        /// so it returns one row per suspension entity.
        /// </summary>
        private KeyValuePair<string, string> GetView20()
        {
            // IDCliente is copied into Cliente_Suspenciones.ID_Cliente as a plain value, so each
            // row refers to a client by key only and no client data is read here. The Suspenciones
            // spelling is used both in the set name and in the store names, and any rename has to
            // change both in step.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Cliente_Suspenciones", @"
    SELECT VALUE -- Constructing Cliente_Suspenciones
        [MileLioModel.Store.Cliente_Suspenciones](T1.[Cliente_Suspenciones.ID_Cliente_Suspenciones], T1.[Cliente_Suspenciones.Suspendido], T1.[Cliente_Suspenciones.Motivo], T1.[Cliente_Suspenciones.Responsable], T1.[Cliente_Suspenciones.ID_Cliente], T1.[Cliente_Suspenciones.Vigencia_Hasta], T1.[Cliente_Suspenciones.Usr_Creacion], T1.[Cliente_Suspenciones.Fecha_Creacion], T1.[Cliente_Suspenciones.Usr_Modificacion], T1.[Cliente_Suspenciones.Fecha_Modificacion], T1.[Cliente_Suspenciones.Row_Version], T1.[Cliente_Suspenciones.Dato1], T1.[Cliente_Suspenciones.Dato2], T1.[Cliente_Suspenciones.Dato3], T1.[Cliente_Suspenciones.Dato4], T1.[Cliente_Suspenciones.Dato5], T1.[Cliente_Suspenciones.Dato6], T1.[Cliente_Suspenciones.Borrado])
    FROM (
        SELECT 
            T.IDClienteSuspenciones AS [Cliente_Suspenciones.ID_Cliente_Suspenciones], 
            T.Suspendido AS [Cliente_Suspenciones.Suspendido], 
            T.Motivo AS [Cliente_Suspenciones.Motivo], 
            T.Responsable AS [Cliente_Suspenciones.Responsable], 
            T.IDCliente AS [Cliente_Suspenciones.ID_Cliente], 
            T.VigenciaHasta AS [Cliente_Suspenciones.Vigencia_Hasta], 
            T.UsrCreacion AS [Cliente_Suspenciones.Usr_Creacion], 
            T.FechaCreacion AS [Cliente_Suspenciones.Fecha_Creacion], 
            T.UsrModificacion AS [Cliente_Suspenciones.Usr_Modificacion], 
            T.FechaModificacion AS [Cliente_Suspenciones.Fecha_Modificacion], 
            T.RowVersion AS [Cliente_Suspenciones.Row_Version], 
            T.Dato1 AS [Cliente_Suspenciones.Dato1], 
            T.Dato2 AS [Cliente_Suspenciones.Dato2], 
            T.Dato3 AS [Cliente_Suspenciones.Dato3], 
            T.Dato4 AS [Cliente_Suspenciones.Dato4], 
            T.Dato5 AS [Cliente_Suspenciones.Dato5], 
            T.Dato6 AS [Cliente_Suspenciones.Dato6], 
            T.Borrado AS [Cliente_Suspenciones.Borrado], 
            True AS _from0
        FROM MileLioEntities.ClienteSuspencionesSet AS T
    ) AS T1");
        }

        /// <summary>
        /// Builds the Codigo_Barra table view from CodigoBarraSet, one row per barcode entity.
        /// </summary>
        private KeyValuePair<string, string> GetView21()
        {
            // The outer alias Codigo_Barra.Codigo_Barras is built from the property CodigoBarras,
            // so the store table and the column differ only by their final s. Unlike most of the
            // other views here, this one has no Borrado column, so the list ends at Dato6.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Codigo_Barra", @"
    SELECT VALUE -- Constructing Codigo_Barra
        [MileLioModel.Store.Codigo_Barra](T1.[Codigo_Barra.ID_Codigo_Barra], T1.[Codigo_Barra.Codigo_Barras], T1.[Codigo_Barra.Es_Interno], T1.[Codigo_Barra.ID_SKU_Empresa], T1.[Codigo_Barra.ID_Proveedor], T1.[Codigo_Barra.Usr_Creacion], T1.[Codigo_Barra.Fecha_Creacion], T1.[Codigo_Barra.Usr_Modificacion], T1.[Codigo_Barra.Fecha_Modificacion], T1.[Codigo_Barra.Row_Version], T1.[Codigo_Barra.Dato1], T1.[Codigo_Barra.Dato2], T1.[Codigo_Barra.Dato3], T1.[Codigo_Barra.Dato4], T1.[Codigo_Barra.Dato5], T1.[Codigo_Barra.Dato6])
    FROM (
        SELECT 
            T.IDCodigoBarra AS [Codigo_Barra.ID_Codigo_Barra], 
            T.CodigoBarras AS [Codigo_Barra.Codigo_Barras], 
            T.EsInterno AS [Codigo_Barra.Es_Interno], 
            T.IDSKUEmpresa AS [Codigo_Barra.ID_SKU_Empresa], 
            T.IDProveedor AS [Codigo_Barra.ID_Proveedor], 
            T.UsrCreacion AS [Codigo_Barra.Usr_Creacion], 
            T.FechaCreacion AS [Codigo_Barra.Fecha_Creacion], 
            T.UsrModificacion AS [Codigo_Barra.Usr_Modificacion], 
            T.FechaModificacion AS [Codigo_Barra.Fecha_Modificacion], 
            T.RowVersion AS [Codigo_Barra.Row_Version], 
            T.Dato1 AS [Codigo_Barra.Dato1], 
            T.Dato2 AS [Codigo_Barra.Dato2], 
            T.Dato3 AS [Codigo_Barra.Dato3], 
            T.Dato4 AS [Codigo_Barra.Dato4], 
            T.Dato5 AS [Codigo_Barra.Dato5], 
            T.Dato6 AS [Codigo_Barra.Dato6], 
            True AS _from0
        FROM MileLioEntities.CodigoBarraSet AS T
    ) AS T1");
        }

        /// <summary>
        /// Builds the Config_Cod_Barras table view, whose source is ConfiguracionCodBarrasSet, a
        /// set name that differs from the store table name.
        /// </summary>
        private KeyValuePair<string, string> GetView22()
        {
            // The property IgnorarCodCalidadInicial is mapped to the upper-case column
            // IGNORAR_COD_CALIDAD_INICIAL. The alias keeps that exact case so that the outer
            // constructor argument matches the store column name. Every entity in the set yields
            // one row, since there is no WHERE clause.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Config_Cod_Barras", @"
    SELECT VALUE -- Constructing Config_Cod_Barras
        [MileLioModel.Store.Config_Cod_Barras](T1.[Config_Cod_Barras.ID_Config_Cod_Barras], T1.[Config_Cod_Barras.ID_Unidad_Gestion], T1.[Config_Cod_Barras.ID_Empresa], T1.[Config_Cod_Barras.IGNORAR_COD_CALIDAD_INICIAL], T1.[Config_Cod_Barras.Usr_Creacion], T1.[Config_Cod_Barras.Fecha_Creacion], T1.[Config_Cod_Barras.Usr_Modificacion], T1.[Config_Cod_Barras.Fecha_Modificacion], T1.[Config_Cod_Barras.Row_Version], T1.[Config_Cod_Barras.Dato1], T1.[Config_Cod_Barras.Dato2], T1.[Config_Cod_Barras.Dato3], T1.[Config_Cod_Barras.Dato4], T1.[Config_Cod_Barras.Dato5], T1.[Config_Cod_Barras.Dato6])
    FROM (
        SELECT 
            T.IDConfigCodBarras AS [Config_Cod_Barras.ID_Config_Cod_Barras], 
            T.IDUnidadGestion AS [Config_Cod_Barras.ID_Unidad_Gestion], 
            T.IDEmpresa AS [Config_Cod_Barras.ID_Empresa], 
            T.IgnorarCodCalidadInicial AS [Config_Cod_Barras.IGNORAR_COD_CALIDAD_INICIAL], 
            T.UsrCreacion AS [Config_Cod_Barras.Usr_Creacion], 
            T.FechaCreacion AS [Config_Cod_Barras.Fecha_Creacion], 
            T.UsrModificacion AS [Config_Cod_Barras.Usr_Modificacion], 
            T.FechaModificacion AS [Config_Cod_Barras.Fecha_Modificacion], 
            T.RowVersion AS [Config_Cod_Barras.Row_Version], 
            T.Dato1 AS [Config_Cod_Barras.Dato1], 
            T.Dato2 AS [Config_Cod_Barras.Dato2], 
            T.Dato3 AS [Config_Cod_Barras.Dato3], 
            T.Dato4 AS [Config_Cod_Barras.Dato4], 
            T.Dato5 AS [Config_Cod_Barras.Dato5], 
            T.Dato6 AS [Config_Cod_Barras.Dato6], 
            True AS _from0
        FROM MileLioEntities.ConfiguracionCodBarrasSet AS T
    ) AS T1");
        }
    }
}
