/*
 * Supplies Entity Framework with fixed mapping views through the System.Data.Mapping base
 * EntityViewContainer. Each private method returns a pair: the key is an entity set name in the
 * MileLioEntities container, and the value is an Entity SQL query that builds that set's entities
 * from one table of MileLioModelStoreContainer. Every query reads a single table with no join and
 * no WHERE clause. It renames each column to an alias prefixed with the entity name, then passes
 * those aliases by position into the entity type's constructor. The methods share no state and
 * build their pairs only from constant strings, so they can run in any order and as often as
 * needed.
 */
namespace Edm_EntityMappingGeneratedViews
{
    using System;
    using System.Collections.Generic;
    using System.Data.Mapping;
    
    
    /// <summary>
    /// Mapping Views for EntitySetBase ( MileLioModelStoreContainer.Stock_Cierre, MileLioModelStoreContainer.Stock_Cierre_SKU, MileLioModelStoreContainer.Suc_Costo_Fijo, MileLioModelStoreContainer.Sucursal, MileLioModelStoreContainer.Sucursal_Datos, MileLioModelStoreContainer.Sucursal_Empleados_Fijos, MileLioModelStoreContainer.Sucursal_Numerador_Doc, MileLioModelStoreContainer.Surtido, MileLioModelStoreContainer.Surtido_Linea, MileLioModelStoreContainer.Talle, MileLioModelStoreContainer.Talleria_Producto )
    /// </summary>
    public sealed partial class ViewsForBaseEntitySets9ABFE239A3B8FD0BDE56CADA17C5C9406153E6EF8326B34295E70BECBC320CAD : EntityViewContainer
    {
        /// <summary>
        /// Maps each row of Stock_Cierre to exactly one StockCierre entity in StockCierreSet. The
        /// query has no filter, so a table with 5 rows yields 5 entities, and an empty table yields
        /// an empty set rather than an error.
        /// </summary>
        private KeyValuePair<String,String> GetView360()
        {
            // The key is the set name qualified by its container, and the value is the view text.
            // An Entity SQL named-type constructor takes its arguments by position, in the type's
            // property order, so each of the 15 T1 columns must line up with one property. For
            // example, T.Fecha_Cierre becomes StockCierre_FechaCierre and fills the second slot,
            // FechaCierre. Adding, removing or moving a column means editing both the inner SELECT
            // and the constructor list in step, or every later value lands in the wrong property.
            return new KeyValuePair<String, String>("MileLioEntities.StockCierreSet", 
            @"
    SELECT VALUE -- Constructing StockCierreSet
        [MileLioModel.StockCierre](T1.StockCierre_IDStockCierre, T1.StockCierre_FechaCierre, T1.StockCierre_IDDeposito, T1.StockCierre_Comentarios, T1.StockCierre_UsrCreacion, T1.StockCierre_FechaCreacion, T1.StockCierre_UsrModificacion, T1.StockCierre_FechaModificacion, T1.StockCierre_Dato1, T1.StockCierre_Dato2, T1.StockCierre_Dato3, T1.StockCierre_Dato4, T1.StockCierre_Dato5, T1.StockCierre_Dato6, T1.StockCierre_RowVersion)
    FROM (
        SELECT 
            T.ID_Stock_Cierre AS StockCierre_IDStockCierre, 
            T.Fecha_Cierre AS StockCierre_FechaCierre, 
            T.ID_Deposito AS StockCierre_IDDeposito, 
            T.Comentarios AS StockCierre_Comentarios, 
            T.Usr_Creacion AS StockCierre_UsrCreacion, 
            T.Fecha_Creacion AS StockCierre_FechaCreacion, 
            T.Usr_Modificacion AS StockCierre_UsrModificacion, 
            T.Fecha_Modificacion AS StockCierre_FechaModificacion, 
            T.Dato1 AS StockCierre_Dato1, 
            T.Dato2 AS StockCierre_Dato2, 
            T.Dato3 AS StockCierre_Dato3, 
            T.Dato4 AS StockCierre_Dato4, 
            T.Dato5 AS StockCierre_Dato5, 
            T.Dato6 AS StockCierre_Dato6, 
            T.Row_Version AS StockCierre_RowVersion, 
            True AS _from0
        FROM MileLioModelStoreContainer.Stock_Cierre AS T
    ) AS T1");
        }
        /// <summary>
        /// Builds StockCierreSKUSet from Stock_Cierre_SKU, one entity per row. The row's
        /// ID_Stock_Cierre is read as an ordinary column, with no join against the Stock_Cierre
        /// table.
        /// </summary>
        private KeyValuePair<String,String> GetView361()
        {
            // The column ID_Stock_Cierre_SKU is read last and passed as the sixteenth and final
            // argument, after RowVersion, rather than first. Its position follows the entity
            // type's property order, not which column names the row. Moving it to the front would
            // shift all 15 other values by one slot.
            return new KeyValuePair<String, String>("MileLioEntities.StockCierreSKUSet", 
            @"
    SELECT VALUE -- Constructing StockCierreSKUSet
        [MileLioModel.StockCierreSKU](T1.StockCierreSKU_IDSKUEmpresa, T1.StockCierreSKU_FechaCierre, T1.StockCierreSKU_Cantidad, T1.StockCierreSKU_IDStockCierre, T1.StockCierreSKU_UsrCreacion, T1.StockCierreSKU_FechaCreacion, T1.StockCierreSKU_UsrModificacion, T1.StockCierreSKU_FechaModificacion, T1.StockCierreSKU_Dato1, T1.StockCierreSKU_Dato2, T1.StockCierreSKU_Dato3, T1.StockCierreSKU_Dato4, T1.StockCierreSKU_Dato5, T1.StockCierreSKU_Dato6, T1.StockCierreSKU_RowVersion, T1.StockCierreSKU_IDStockCierreSKU)
    FROM (
        SELECT 
            T.ID_SKU_Empresa AS StockCierreSKU_IDSKUEmpresa, 
            T.Fecha_Cierre AS StockCierreSKU_FechaCierre, 
            T.Cantidad AS StockCierreSKU_Cantidad, 
            T.ID_Stock_Cierre AS StockCierreSKU_IDStockCierre, 
            T.Usr_Creacion AS StockCierreSKU_UsrCreacion, 
            T.Fecha_Creacion AS StockCierreSKU_FechaCreacion, 
            T.Usr_Modificacion AS StockCierreSKU_UsrModificacion, 
            T.Fecha_Modificacion AS StockCierreSKU_FechaModificacion, 
            T.Dato1 AS StockCierreSKU_Dato1, 
            T.Dato2 AS StockCierreSKU_Dato2, 
            T.Dato3 AS StockCierreSKU_Dato3, 
            T.Dato4 AS StockCierreSKU_Dato4, 
            T.Dato5 AS StockCierreSKU_Dato5, 
            T.Dato6 AS StockCierreSKU_Dato6, 
            T.Row_Version AS StockCierreSKU_RowVersion, 
            T.ID_Stock_Cierre_SKU AS StockCierreSKU_IDStockCierreSKU, 
            True AS _from0
        FROM MileLioModelStoreContainer.Stock_Cierre_SKU AS T
    ) AS T1");
        }
        /// <summary>
        /// Feeds SucursalCostoFijoSet from the table Suc_Costo_Fijo. The set and type names differ
        /// from the table name, so the store name appears only in the FROM clause.
        /// </summary>
        private KeyValuePair<String,String> GetView362()
        {
            // Fifteen arguments reach the SucursalCostoFijo constructor. The fourth slot receives
            // ID_Sucursal_Datos, the same column that the SucursalDatos view passes first. This
            // query performs no join, so each cost entity holds only that number.
            return new KeyValuePair<String, String>("MileLioEntities.SucursalCostoFijoSet", 
            @"
    SELECT VALUE -- Constructing SucursalCostoFijoSet
        [MileLioModel.SucursalCostoFijo](T1.SucursalCostoFijo_IDCostoFijo, T1.SucursalCostoFijo_Nombre, T1.SucursalCostoFijo_Valor, T1.SucursalCostoFijo_IDSucursalDatos, T1.SucursalCostoFijo_UsrCreacion, T1.SucursalCostoFijo_FechaCreacion, T1.SucursalCostoFijo_UsrModificacion, T1.SucursalCostoFijo_FechaModificacion, T1.SucursalCostoFijo_Dato1, T1.SucursalCostoFijo_Dato2, T1.SucursalCostoFijo_Dato3, T1.SucursalCostoFijo_Dato4, T1.SucursalCostoFijo_Dato5, T1.SucursalCostoFijo_Dato6, T1.SucursalCostoFijo_RowVersion)
    FROM (
        SELECT 
            T.ID_Costo_Fijo AS SucursalCostoFijo_IDCostoFijo, 
            T.Nombre AS SucursalCostoFijo_Nombre, 
            T.Valor AS SucursalCostoFijo_Valor, 
            T.ID_Sucursal_Datos AS SucursalCostoFijo_IDSucursalDatos, 
            T.Usr_Creacion AS SucursalCostoFijo_UsrCreacion, 
            T.Fecha_Creacion AS SucursalCostoFijo_FechaCreacion, 
            T.Usr_Modificacion AS SucursalCostoFijo_UsrModificacion, 
            T.Fecha_Modificacion AS SucursalCostoFijo_FechaModificacion, 
            T.Dato1 AS SucursalCostoFijo_Dato1, 
            T.Dato2 AS SucursalCostoFijo_Dato2, 
            T.Dato3 AS SucursalCostoFijo_Dato3, 
            T.Dato4 AS SucursalCostoFijo_Dato4, 
            T.Dato5 AS SucursalCostoFijo_Dato5, 
            T.Dato6 AS SucursalCostoFijo_Dato6, 
            T.Row_Version AS SucursalCostoFijo_RowVersion, 
            True AS _from0
        FROM MileLioModelStoreContainer.Suc_Costo_Fijo AS T
    ) AS T1");
        }
        /// <summary>
        /// Builds SucursalSet, the widest view here: 40 columns of the Sucursal table become 40
        /// constructor arguments of MileLioModel.Sucursal, one entity per row.
        /// </summary>
        private KeyValuePair<String,String> GetView363()
        {
            // The aliases [Sucursal.Cont_Nro_Aux] and [Sucursal.Cont_Nro_CC] contain a dot, so
            // Entity SQL needs square brackets both where they are defined and where T1 reads
            // them; without the brackets the dot would parse as member access. Some store names
            // differ from their properties: Tipo_Sucursal feeds tTipoSucursal, and Cod_Valid_TC
            // feeds CodigoValidacionTC. ID_Sucursal_Prespuesto_outlet keeps its store spelling
            // before AS. Borrado is passed through as stored, and with no WHERE clause every row
            // appears, whatever its Borrado value.
            return new KeyValuePair<String, String>("MileLioEntities.SucursalSet", 
            @"
    SELECT VALUE -- Constructing SucursalSet
        [MileLioModel.Sucursal](T1.Sucursal_IDSucursal, T1.Sucursal_Codigo, T1.Sucursal_Nombre, T1.Sucursal_PrefijoNumeracion, T1.Sucursal_OutletUsaPresupuesto, T1.Sucursal_PresupuestoTotalOutlet, T1.Sucursal_PrioridadRepo, T1.Sucursal_EsShopping, T1.Sucursal_tTipoSucursal, T1.Sucursal_TopeStockCentralMostrar, T1.Sucursal_TopeStockMostrar, T1.Sucursal_UsaCuotasInternas, T1.Sucursal_IDSucursalPrespuestoOutlet, T1.Sucursal_IDDireccion, T1.Sucursal_IDEmpresa, T1.Sucursal_IDZona, T1.Sucursal_IDImagen, T1.Sucursal_IDDepositoVentas, T1.Sucursal_MensajePantalla, T1.Sucursal_MensajeImpresion, T1.Sucursal_UsrCreacion, T1.Sucursal_FechaCreacion, T1.Sucursal_UsrModificacion, T1.Sucursal_FechaModificacion, T1.Sucursal_Dato1, T1.Sucursal_Dato2, T1.Sucursal_Dato3, T1.Sucursal_Dato4, T1.Sucursal_Dato5, T1.Sucursal_Dato6, T1.Sucursal_RowVersion, T1.Sucursal_Borrado, T1.Sucursal_CodigoValidacionTC, T1.[Sucursal.Cont_Nro_Aux], T1.[Sucursal.Cont_Nro_CC], T1.Sucursal_PrioridadEntrega, T1.Sucursal_Telefono1, T1.Sucursal_Telefono2, T1.Sucursal_DescripcionAbreviada, T1.Sucursal_IDDepositoTransferencias)
    FROM (
        SELECT 
            T.ID_Sucursal AS Sucursal_IDSucursal, 
            T.Codigo AS Sucursal_Codigo, 
            T.Nombre AS Sucursal_Nombre, 
            T.Prefijo_Numeracion AS Sucursal_PrefijoNumeracion, 
            T.Outlet_Usa_Presupuesto AS Sucursal_OutletUsaPresupuesto, 
            T.Presupuesto_Total_Outlet AS Sucursal_PresupuestoTotalOutlet, 
            T.Prioridad_Repo AS Sucursal_PrioridadRepo, 
            T.Es_Shopping AS Sucursal_EsShopping, 
            T.Tipo_Sucursal AS Sucursal_tTipoSucursal, 
            T.Tope_Stock_Central_Mostrar AS Sucursal_TopeStockCentralMostrar, 
            T.Tope_Stock_Mostrar AS Sucursal_TopeStockMostrar, 
            T.Usa_Cuotas_Internas AS Sucursal_UsaCuotasInternas, 
            T.ID_Sucursal_Prespuesto_outlet AS Sucursal_IDSucursalPrespuestoOutlet, 
            T.ID_Direccion AS Sucursal_IDDireccion, 
            T.ID_Empresa AS Sucursal_IDEmpresa, 
            T.ID_Zona AS Sucursal_IDZona, 
            T.ID_Imagen AS Sucursal_IDImagen, 
            T.ID_Deposito_Ventas AS Sucursal_IDDepositoVentas, 
            T.Mensaje_Pantalla AS Sucursal_MensajePantalla, 
            T.Mensaje_Impresion AS Sucursal_MensajeImpresion, 
            T.Usr_Creacion AS Sucursal_UsrCreacion, 
            T.Fecha_Creacion AS Sucursal_FechaCreacion, 
            T.Usr_Modificacion AS Sucursal_UsrModificacion, 
            T.Fecha_Modificacion AS Sucursal_FechaModificacion, 
            T.Dato1 AS Sucursal_Dato1, 
            T.Dato2 AS Sucursal_Dato2, 
            T.Dato3 AS Sucursal_Dato3, 
            T.Dato4 AS Sucursal_Dato4, 
            T.Dato5 AS Sucursal_Dato5, 
            T.Dato6 AS Sucursal_Dato6, 
            T.Row_Version AS Sucursal_RowVersion, 
            T.Borrado AS Sucursal_Borrado, 
            T.Cod_Valid_TC AS Sucursal_CodigoValidacionTC, 
            T.Cont_Nro_Aux AS [Sucursal.Cont_Nro_Aux], 
            T.Cont_Nro_CC AS [Sucursal.Cont_Nro_CC], 
            T.Prioridad_Entrega AS Sucursal_PrioridadEntrega, 
            T.Telefono1 AS Sucursal_Telefono1, 
            T.Telefono2 AS Sucursal_Telefono2, 
            T.Descripcion_Abreviada AS Sucursal_DescripcionAbreviada, 
            T.ID_Deposito_Transferencias AS Sucursal_IDDepositoTransferencias, 
            True AS _from0
        FROM MileLioModelStoreContainer.Sucursal AS T
    ) AS T1");
        }
        /// <summary>
        /// Builds SucursalDatosSet from Sucursal_Datos, one entity per row, with 18 constructor
        /// arguments.
        /// </summary>
        private KeyValuePair<String,String> GetView364()
        {
            // The store identifiers keep the table's own casing, superficie in lower case and
            // ID_USUARIO_ENCARGADO in upper case, while the aliases follow the entity naming.
            // ID_Sucursal fills the sixth slot and ID_USUARIO_ENCARGADO the seventh, both as plain
            // values without a join.
            return new KeyValuePair<String, String>("MileLioEntities.SucursalDatosSet", 
            @"
    SELECT VALUE -- Constructing SucursalDatosSet
        [MileLioModel.SucursalDatos](T1.SucursalDatos_IDSucursalDatos, T1.SucursalDatos_PromedioCantEncargados, T1.SucursalDatos_PromedioCantVendedores, T1.SucursalDatos_VigenciaHasta, T1.SucursalDatos_Superficie, T1.SucursalDatos_IDSucursal, T1.SucursalDatos_IDUsuarioEncargado, T1.SucursalDatos_UsrCreacion, T1.SucursalDatos_FechaCreacion, T1.SucursalDatos_UsrModificacion, T1.SucursalDatos_FechaModificacion, T1.SucursalDatos_Dato1, T1.SucursalDatos_Dato2, T1.SucursalDatos_Dato3, T1.SucursalDatos_Dato4, T1.SucursalDatos_Dato5, T1.SucursalDatos_Dato6, T1.SucursalDatos_RowVersion)
    FROM (
        SELECT 
            T.ID_Sucursal_Datos AS SucursalDatos_IDSucursalDatos, 
            T.Promedio_Cant_Encargados AS SucursalDatos_PromedioCantEncargados, 
            T.Promedio_Cant_Vendedores AS SucursalDatos_PromedioCantVendedores, 
            T.Vigencia_Hasta AS SucursalDatos_VigenciaHasta, 
            T.superficie AS SucursalDatos_Superficie, 
            T.ID_Sucursal AS SucursalDatos_IDSucursal, 
            T.ID_USUARIO_ENCARGADO AS SucursalDatos_IDUsuarioEncargado, 
            T.Usr_Creacion AS SucursalDatos_UsrCreacion, 
            T.Fecha_Creacion AS SucursalDatos_FechaCreacion, 
            T.Usr_Modificacion AS SucursalDatos_UsrModificacion, 
            T.Fecha_Modificacion AS SucursalDatos_FechaModificacion, 
            T.Dato1 AS SucursalDatos_Dato1, 
            T.Dato2 AS SucursalDatos_Dato2, 
            T.Dato3 AS SucursalDatos_Dato3, 
            T.Dato4 AS SucursalDatos_Dato4, 
            T.Dato5 AS SucursalDatos_Dato5, 
            T.Dato6 AS SucursalDatos_Dato6, 
            T.Row_Version AS SucursalDatos_RowVersion, 
            True AS _from0
        FROM MileLioModelStoreContainer.Sucursal_Datos AS T
    ) AS T1");
        }
        /// <summary>
        /// Builds SucursalEmpleadosFijosSet with 10 arguments per entity. Unlike most views here,
        /// the table supplies no Dato1 to Dato6 columns, so none are projected or passed.
        /// </summary>
        private KeyValuePair<String,String> GetView365()
        {
            // ID_Sucursal and ID_Empleado arrive as plain values in slots two and three, without
            // joins. ID_Tipo_Empleado is read last and passed tenth, after RowVersion, again
            // following the entity type's property order rather than the order of the ID columns.
            return new KeyValuePair<String, String>("MileLioEntities.SucursalEmpleadosFijosSet", 
            @"
    SELECT VALUE -- Constructing SucursalEmpleadosFijosSet
        [MileLioModel.SucursalEmpleadosFijos](T1.SucursalEmpleadosFijos_IDSucursalEmplFijos, T1.SucursalEmpleadosFijos_IDSucursal, T1.SucursalEmpleadosFijos_IDEmpleado, T1.SucursalEmpleadosFijos_Comentarios, T1.SucursalEmpleadosFijos_UsrCreacion, T1.SucursalEmpleadosFijos_FechaCreacion, T1.SucursalEmpleadosFijos_UsrModificacion, T1.SucursalEmpleadosFijos_FechaModificacion, T1.SucursalEmpleadosFijos_RowVersion, T1.SucursalEmpleadosFijos_IDTipoEmpleado)
    FROM (
        SELECT 
            T.ID_Sucursal_Empl_Fijos AS SucursalEmpleadosFijos_IDSucursalEmplFijos, 
            T.ID_Sucursal AS SucursalEmpleadosFijos_IDSucursal, 
            T.ID_Empleado AS SucursalEmpleadosFijos_IDEmpleado, 
            T.Comentarios AS SucursalEmpleadosFijos_Comentarios, 
            T.Usr_Creacion AS SucursalEmpleadosFijos_UsrCreacion, 
            T.Fecha_Creacion AS SucursalEmpleadosFijos_FechaCreacion, 
            T.Usr_Modificacion AS SucursalEmpleadosFijos_UsrModificacion, 
            T.Fecha_Modificacion AS SucursalEmpleadosFijos_FechaModificacion, 
            T.Row_Version AS SucursalEmpleadosFijos_RowVersion, 
            T.ID_Tipo_Empleado AS SucursalEmpleadosFijos_IDTipoEmpleado, 
            True AS _from0
        FROM MileLioModelStoreContainer.Sucursal_Empleados_Fijos AS T
    ) AS T1");
        }
        /// <summary>
        /// Builds SucursalNumeradorDocSet from Sucursal_Numerador_Doc, with 11 arguments per
        /// entity. Like the employee view, it projects no Dato columns.
        /// </summary>
        private KeyValuePair<String,String> GetView366()
        {
            // ES_TEMPORAL is upper case in the store and becomes EsTemporal in slot four.
            // Serie_Int and Numero_Int are read as stored values into slots five and six, so the
            // view only reads these numbers and never computes or increments them.
            return new KeyValuePair<String, String>("MileLioEntities.SucursalNumeradorDocSet", 
            @"
    SELECT VALUE -- Constructing SucursalNumeradorDocSet
        [MileLioModel.SucursalNumeradorDoc](T1.SucursalNumeradorDoc_IDNumeradorSucursal, T1.SucursalNumeradorDoc_IDTipoDocumento, T1.SucursalNumeradorDoc_IDSucursal, T1.SucursalNumeradorDoc_EsTemporal, T1.SucursalNumeradorDoc_SerieInt, T1.SucursalNumeradorDoc_NumeroInt, T1.SucursalNumeradorDoc_UsrCreacion, T1.SucursalNumeradorDoc_FechaCreacion, T1.SucursalNumeradorDoc_UsrModificacion, T1.SucursalNumeradorDoc_FechaModificacion, T1.SucursalNumeradorDoc_RowVersion)
    FROM (
        SELECT 
            T.ID_Numerador_Sucursal AS SucursalNumeradorDoc_IDNumeradorSucursal, 
            T.ID_Tipo_Documento AS SucursalNumeradorDoc_IDTipoDocumento, 
            T.ID_Sucursal AS SucursalNumeradorDoc_IDSucursal, 
            T.ES_TEMPORAL AS SucursalNumeradorDoc_EsTemporal, 
            T.Serie_Int AS SucursalNumeradorDoc_SerieInt, 
            T.Numero_Int AS SucursalNumeradorDoc_NumeroInt, 
            T.Usr_Creacion AS SucursalNumeradorDoc_UsrCreacion, 
            T.Fecha_Creacion AS SucursalNumeradorDoc_FechaCreacion, 
            T.Usr_Modificacion AS SucursalNumeradorDoc_UsrModificacion, 
            T.Fecha_Modificacion AS SucursalNumeradorDoc_FechaModificacion, 
            T.Row_Version AS SucursalNumeradorDoc_RowVersion, 
            True AS _from0
        FROM MileLioModelStoreContainer.Sucursal_Numerador_Doc AS T
    ) AS T1");
        }
        /// <summary>
        /// Builds SurtidoSet from Surtido, one entity per row, with 17 constructor arguments.
        /// </summary>
        private KeyValuePair<String,String> GetView367()
        {
            // The store columns ID_Usuario_Controler1 and ID_Usuario_Controler2 feed properties
            // spelled IDUsuarioControlador1 and IDUsuarioControlador2. When editing, keep the
            // store spelling before AS and the property spelling in the alias. They are the
            // sixteenth and seventeenth arguments, after RowVersion, so any column inserted
            // earlier in the list shifts them.
            return new KeyValuePair<String, String>("MileLioEntities.SurtidoSet", 
            @"
    SELECT VALUE -- Constructing SurtidoSet
        [MileLioModel.Surtido](T1.Surtido_IDSurtido, T1.Surtido_Fecha, T1.Surtido_Numero, T1.Surtido_IDUsuarioAsignado, T1.Surtido_UsrCreacion, T1.Surtido_FechaCreacion, T1.Surtido_UsrModificacion, T1.Surtido_FechaModificacion, T1.Surtido_Dato1, T1.Surtido_Dato2, T1.Surtido_Dato3, T1.Surtido_Dato4, T1.Surtido_Dato5, T1.Surtido_Dato6, T1.Surtido_RowVersion, T1.Surtido_IDUsuarioControlador1, T1.Surtido_IDUsuarioControlador2)
    FROM (
        SELECT 
            T.ID_Surtido AS Surtido_IDSurtido, 
            T.Fecha AS Surtido_Fecha, 
            T.Numero AS Surtido_Numero, 
            T.ID_Usuario_Asignado AS Surtido_IDUsuarioAsignado, 
            T.Usr_Creacion AS Surtido_UsrCreacion, 
            T.Fecha_Creacion AS Surtido_FechaCreacion, 
            T.Usr_Modificacion AS Surtido_UsrModificacion, 
            T.Fecha_Modificacion AS Surtido_FechaModificacion, 
            T.Dato1 AS Surtido_Dato1, 
            T.Dato2 AS Surtido_Dato2, 
            T.Dato3 AS Surtido_Dato3, 
            T.Dato4 AS Surtido_Dato4, 
            T.Dato5 AS Surtido_Dato5, 
            T.Dato6 AS Surtido_Dato6, 
            T.Row_Version AS Surtido_RowVersion, 
            T.ID_Usuario_Controler1 AS Surtido_IDUsuarioControlador1, 
            T.ID_Usuario_Controler2 AS Surtido_IDUsuarioControlador2, 
            True AS _from0
        FROM MileLioModelStoreContainer.Surtido AS T
    ) AS T1");
        }
        /// <summary>
        /// Builds SurtidoLineaSet from Surtido_Linea, one entity per row, with 19 constructor
        /// arguments.
        /// </summary>
        private KeyValuePair<String,String> GetView368()
        {
            // ID_Surtido is passed last, as the nineteenth argument after RowVersion, and is the
            // same column that the SurtidoSet view passes first; no join is made, so each line
            // entity carries only the number. Cantidad and Cantidad_Confirmadas go into slots
            // three and four as separate values, and the query does not compare or combine them.
            return new KeyValuePair<String, String>("MileLioEntities.SurtidoLineaSet", 
            @"
    SELECT VALUE -- Constructing SurtidoLineaSet
        [MileLioModel.SurtidoLinea](T1.SurtidoLinea_IDSurtidoLinea, T1.SurtidoLinea_Orden, T1.SurtidoLinea_Cantidad, T1.SurtidoLinea_CantidadConfirmadas, T1.SurtidoLinea_IDCarton, T1.SurtidoLinea_IDSKUEmpresa, T1.SurtidoLinea_IDDepositoUbicacion, T1.SurtidoLinea_UsrCreacion, T1.SurtidoLinea_FechaCreacion, T1.SurtidoLinea_UsrModificacion, T1.SurtidoLinea_FechaModificacion, T1.SurtidoLinea_Dato1, T1.SurtidoLinea_Dato2, T1.SurtidoLinea_Dato3, T1.SurtidoLinea_Dato4, T1.SurtidoLinea_Dato5, T1.SurtidoLinea_Dato6, T1.SurtidoLinea_RowVersion, T1.SurtidoLinea_IDSurtido)
    FROM (
        SELECT 
            T.ID_Surtido_Linea AS SurtidoLinea_IDSurtidoLinea, 
            T.Orden AS SurtidoLinea_Orden, 
            T.Cantidad AS SurtidoLinea_Cantidad, 
            T.Cantidad_Confirmadas AS SurtidoLinea_CantidadConfirmadas, 
            T.ID_Carton AS SurtidoLinea_IDCarton, 
            T.ID_SKU_Empresa AS SurtidoLinea_IDSKUEmpresa, 
            T.ID_Deposito_Ubicacion AS SurtidoLinea_IDDepositoUbicacion, 
            T.Usr_Creacion AS SurtidoLinea_UsrCreacion, 
            T.Fecha_Creacion AS SurtidoLinea_FechaCreacion, 
            T.Usr_Modificacion AS SurtidoLinea_UsrModificacion, 
            T.Fecha_Modificacion AS SurtidoLinea_FechaModificacion, 
            T.Dato1 AS SurtidoLinea_Dato1, 
            T.Dato2 AS SurtidoLinea_Dato2, 
            T.Dato3 AS SurtidoLinea_Dato3, 
            T.Dato4 AS SurtidoLinea_Dato4, 
            T.Dato5 AS SurtidoLinea_Dato5, 
            T.Dato6 AS SurtidoLinea_Dato6, 
            T.Row_Version AS SurtidoLinea_RowVersion, 
            T.ID_Surtido AS SurtidoLinea_IDSurtido, 
            True AS _from0
        FROM MileLioModelStoreContainer.Surtido_Linea AS T
    ) AS T1");
        }
        /// <summary>
        /// Builds TalleSet from Talle, one entity per row, with 18 constructor arguments.
        /// </summary>
        private KeyValuePair<String,String> GetView369()
        {
            // The store columns Valor_1 to Valor_3 drop their underscore to become Valor1 to
            // Valor3 in slots three to five. Borrado is passed eighteenth as stored, and since
            // there is no WHERE clause, rows with any Borrado value appear in the set.
            return new KeyValuePair<String, String>("MileLioEntities.TalleSet", 
            @"
    SELECT VALUE -- Constructing TalleSet
        [MileLioModel.Talle](T1.Talle_IDTalle, T1.Talle_Codigo, T1.Talle_Valor1, T1.Talle_Valor2, T1.Talle_Valor3, T1.Talle_Orden, T1.Talle_UsrCreacion, T1.Talle_FechaCreacion, T1.Talle_UsrModificacion, T1.Talle_FechaModificacion, T1.Talle_Dato1, T1.Talle_Dato2, T1.Talle_Dato3, T1.Talle_Dato4, T1.Talle_Dato5, T1.Talle_Dato6, T1.Talle_RowVersion, T1.Talle_Borrado)
    FROM (
        SELECT 
            T.ID_Talle AS Talle_IDTalle, 
            T.Codigo AS Talle_Codigo, 
            T.Valor_1 AS Talle_Valor1, 
            T.Valor_2 AS Talle_Valor2, 
            T.Valor_3 AS Talle_Valor3, 
            T.Orden AS Talle_Orden, 
            T.Usr_Creacion AS Talle_UsrCreacion, 
            T.Fecha_Creacion AS Talle_FechaCreacion, 
            T.Usr_Modificacion AS Talle_UsrModificacion, 
            T.Fecha_Modificacion AS Talle_FechaModificacion, 
            T.Dato1 AS Talle_Dato1, 
            T.Dato2 AS Talle_Dato2, 
            T.Dato3 AS Talle_Dato3, 
            T.Dato4 AS Talle_Dato4, 
            T.Dato5 AS Talle_Dato5, 
            T.Dato6 AS Talle_Dato6, 
            T.Row_Version AS Talle_RowVersion, 
            T.Borrado AS Talle_Borrado, 
            True AS _from0
        FROM MileLioModelStoreContainer.Talle AS T
    ) AS T1");
        }
        /// <summary>
        /// Builds TalleriaProductoSet from Talleria_Producto, one entity per row, with 14
        /// constructor arguments.
        /// </summary>
        private KeyValuePair<String,String> GetView370()
        {
            // ID_Talleria fills the first slot as IDTalleria, followed by Nombre and Descripcion.
            // As in every view here, all rows are selected, so a table with 3 rows yields 3
            // TalleriaProducto entities, each built from its 14 aliased values in the listed
            // order.
            return new KeyValuePair<String, String>("MileLioEntities.TalleriaProductoSet", 
            @"
    SELECT VALUE -- Constructing TalleriaProductoSet
        [MileLioModel.TalleriaProducto](T1.TalleriaProducto_IDTalleria, T1.TalleriaProducto_Nombre, T1.TalleriaProducto_Descripcion, T1.TalleriaProducto_UsrCreacion, T1.TalleriaProducto_FechaCreacion, T1.TalleriaProducto_UsrModificacion, T1.TalleriaProducto_FechaModificacion, T1.TalleriaProducto_Dato1, T1.TalleriaProducto_Dato2, T1.TalleriaProducto_Dato3, T1.TalleriaProducto_Dato4, T1.TalleriaProducto_Dato5, T1.TalleriaProducto_Dato6, T1.TalleriaProducto_RowVersion)
    FROM (
        SELECT 
            T.ID_Talleria AS TalleriaProducto_IDTalleria, 
            T.Nombre AS TalleriaProducto_Nombre, 
            T.Descripcion AS TalleriaProducto_Descripcion, 
            T.Usr_Creacion AS TalleriaProducto_UsrCreacion, 
            T.Fecha_Creacion AS TalleriaProducto_FechaCreacion, 
            T.Usr_Modificacion AS TalleriaProducto_UsrModificacion, 
            T.Fecha_Modificacion AS TalleriaProducto_FechaModificacion, 
            T.Dato1 AS TalleriaProducto_Dato1, 
            T.Dato2 AS TalleriaProducto_Dato2, 
            T.Dato3 AS TalleriaProducto_Dato3, 
            T.Dato4 AS TalleriaProducto_Dato4, 
            T.Dato5 AS TalleriaProducto_Dato5, 
            T.Dato6 AS TalleriaProducto_Dato6, 
            T.Row_Version AS TalleriaProducto_RowVersion, 
            True AS _from0
        FROM MileLioModelStoreContainer.Talleria_Producto AS T
    ) AS T1");
        }
    }
}
