/*
 * Supplies Entity SQL query views that tell the mapping layer how to build each conceptual entity
 * set from a single store table. Each private method returns a pair: the key names an entity set
 * in the MileLioEntities container, and the value is the view text for that set. Every view has
 * the same two-level shape. An inner SELECT reads one table from MileLioModelStoreContainer and
 * aliases each column as Entity_Property. An outer SELECT VALUE then passes those aliases to the
 * entity type's constructor. The methods share no state and none relies on another, so they can be
 * called in any order.
 */
namespace Edm_EntityMappingGeneratedViews
{
    public sealed partial class ViewsForBaseEntitySets9ABFE239A3B8FD0BDE56CADA17C5C9406153E6EF8326B34295E70BECBC320CAD : System.Data.Mapping.EntityViewContainer
    {
        /// <summary>
        /// Returns the view for AsuntoClienteSet. Every row of Asunto_Cliente becomes one
        /// AsuntoCliente entity built from 24 constructor arguments: 17 named columns, Dato1 to
        /// Dato6, and RowVersion. No row is skipped, because the inner query has no WHERE clause.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView235()
        {
            // The pieces joined with + are all literals, so they form one constant string, exactly
            // as if written as a single literal. Splitting them only helps reading. When editing,
            // keep the trailing ", " or "(" on each piece. Without it, two neighbouring arguments
            // run together into one name that the view parser rejects. The \r\n after "--
            // Constructing AsuntoClienteSet" ends that Entity SQL line comment; if it is dropped,
            // the constructor and everything after it become part of the comment.
            string view =
                "\r\n    SELECT VALUE -- Constructing AsuntoClienteSet\r\n" +
                "        [MileLioModel.AsuntoCliente](" +
                "T1.AsuntoCliente_IDAsuntoCliente, T1.AsuntoCliente_Comentarios, T1.AsuntoCliente_Descripcion, " +
                "T1.AsuntoCliente_tEstado, T1.AsuntoCliente_Vigencia, T1.AsuntoCliente_IDUsuarioResponsable, " +
                "T1.AsuntoCliente_IDTipoAsuntoCliente, T1.AsuntoCliente_IDCliente, T1.AsuntoCliente_IDArea, " +
                "T1.AsuntoCliente_IDSucursal, T1.AsuntoCliente_IDUnidadFisica, T1.AsuntoCliente_IDFactura, " +
                "T1.AsuntoCliente_IDSKUEmpresa, T1.AsuntoCliente_UsrCreacion, T1.AsuntoCliente_FechaCreacion, " +
                "T1.AsuntoCliente_UsrModificacion, T1.AsuntoCliente_FechaModificacion, " +
                "T1.AsuntoCliente_Dato1, T1.AsuntoCliente_Dato2, T1.AsuntoCliente_Dato3, " +
                "T1.AsuntoCliente_Dato4, T1.AsuntoCliente_Dato5, T1.AsuntoCliente_Dato6, " +
                "T1.AsuntoCliente_RowVersion)\r\n" +
                "    FROM (\r\n" +
                "        SELECT \r\n" +
                "            T.ID_Asunto_Cliente AS AsuntoCliente_IDAsuntoCliente, \r\n" +
                "            T.Comentarios AS AsuntoCliente_Comentarios, \r\n" +
                "            T.Descripcion AS AsuntoCliente_Descripcion, \r\n" +
                "            T.Estado AS AsuntoCliente_tEstado, \r\n" +
                "            T.Vigencia AS AsuntoCliente_Vigencia, \r\n" +
                "            T.ID_Usuario_Responsable AS AsuntoCliente_IDUsuarioResponsable, \r\n" +
                "            T.ID_Tipo_Asunto_Cliente AS AsuntoCliente_IDTipoAsuntoCliente, \r\n" +
                "            T.ID_Cliente AS AsuntoCliente_IDCliente, \r\n" +
                "            T.ID_Area AS AsuntoCliente_IDArea, \r\n" +
                "            T.ID_Sucursal AS AsuntoCliente_IDSucursal, \r\n" +
                "            T.ID_Unidad_Fisica AS AsuntoCliente_IDUnidadFisica, \r\n" +
                "            T.ID_Documento AS AsuntoCliente_IDFactura, \r\n" +
                "            T.ID_SKU_Empresa AS AsuntoCliente_IDSKUEmpresa, \r\n" +
                "            T.Usr_Creacion AS AsuntoCliente_UsrCreacion, \r\n" +
                "            T.Fecha_Creacion AS AsuntoCliente_FechaCreacion, \r\n" +
                "            T.Usr_Modificacion AS AsuntoCliente_UsrModificacion, \r\n" +
                "            T.Fecha_Modificacion AS AsuntoCliente_FechaModificacion, \r\n" +
                "            T.Dato1 AS AsuntoCliente_Dato1, \r\n" +
                "            T.Dato2 AS AsuntoCliente_Dato2, \r\n" +
                "            T.Dato3 AS AsuntoCliente_Dato3, \r\n" +
                "            T.Dato4 AS AsuntoCliente_Dato4, \r\n" +
                "            T.Dato5 AS AsuntoCliente_Dato5, \r\n" +
                "            T.Dato6 AS AsuntoCliente_Dato6, \r\n" +
                "            T.Row_Version AS AsuntoCliente_RowVersion, \r\n" +
                "            True AS _from0\r\n" +
                "        FROM MileLioModelStoreContainer.Asunto_Cliente AS T\r\n" +
                "    ) AS T1";
            // The key is the container-qualified set name, MileLioEntities.AsuntoClienteSet, not
            // the type name MileLioModel.AsuntoCliente used inside the view. A lookup by set name
            // only finds this view if the key matches the set's declared name character for
            // character.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.AsuntoClienteSet", view);
        }

        /// <summary>
        /// Returns the view for AsuntoClienteEventoSet, built from Asunto_Cliente_Evento with 18
        /// constructor arguments. The entity's own ID comes from ID_Resupuesta_Asunto_Cliente. Its
        /// IDAsuntoCliente comes from ID_Asunto_Cliente, the same column name that feeds
        /// AsuntoCliente_IDAsuntoCliente in the previous view.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView236()
        {
            // Constructor arguments are positional, so their order must follow the property order
            // of MileLioModel.AsuntoClienteEvento. The inner alias list can be reordered freely,
            // because the outer query refers to aliases by name. Estado is read as
            // AsuntoClienteEvento_tEstado, as in the AsuntoCliente view. Renaming a property means
            // editing both its alias and its constructor argument.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.AsuntoClienteEventoSet", "\r\n    SELECT VALUE -- Constructing AsuntoClienteEventoSet\r\n        [MileLioModel.AsuntoClienteEvento](T1.AsuntoClienteEvento_IDAsuntoClienteEvento, T1.AsuntoClienteEvento_tEstado, T1.AsuntoClienteEvento_Fecha, T1.AsuntoClienteEvento_Respuesta, T1.AsuntoClienteEvento_IDUsuario, T1.AsuntoClienteEvento_IDAsuntoCliente, T1.AsuntoClienteEvento_CerrarAsunto, T1.AsuntoClienteEvento_UsrCreacion, T1.AsuntoClienteEvento_FechaCreacion, T1.AsuntoClienteEvento_UsrModificacion, T1.AsuntoClienteEvento_FechaModificacion, T1.AsuntoClienteEvento_Dato1, T1.AsuntoClienteEvento_Dato2, T1.AsuntoClienteEvento_Dato3, T1.AsuntoClienteEvento_Dato4, T1.AsuntoClienteEvento_Dato5, T1.AsuntoClienteEvento_Dato6, T1.AsuntoClienteEvento_RowVersion)\r\n    FROM (\r\n        SELECT \r\n            T.ID_Resupuesta_Asunto_Cliente AS AsuntoClienteEvento_IDAsuntoClienteEvento, \r\n            T.Estado AS AsuntoClienteEvento_tEstado, \r\n            T.Fecha AS AsuntoClienteEvento_Fecha, \r\n            T.Respuesta AS AsuntoClienteEvento_Respuesta, \r\n            T.ID_Usuario AS AsuntoClienteEvento_IDUsuario, \r\n            T.ID_Asunto_Cliente AS AsuntoClienteEvento_IDAsuntoCliente, \r\n            T.Cerrar_Asunto AS AsuntoClienteEvento_CerrarAsunto, \r\n            T.Usr_Creacion AS AsuntoClienteEvento_UsrCreacion, \r\n            T.Fecha_Creacion AS AsuntoClienteEvento_FechaCreacion, \r\n            T.Usr_Modificacion AS AsuntoClienteEvento_UsrModificacion, \r\n            T.Fecha_Modificacion AS AsuntoClienteEvento_FechaModificacion, \r\n            T.Dato1 AS AsuntoClienteEvento_Dato1, \r\n            T.Dato2 AS AsuntoClienteEvento_Dato2, \r\n            T.Dato3 AS AsuntoClienteEvento_Dato3, \r\n            T.Dato4 AS AsuntoClienteEvento_Dato4, \r\n            T.Dato5 AS AsuntoClienteEvento_Dato5, \r\n            T.Dato6 AS AsuntoClienteEvento_Dato6, \r\n            T.Row_Version AS AsuntoClienteEvento_RowVersion, \r\n            True AS _from0\r\n        FROM MileLioModelStoreContainer.Asunto_Cliente_Evento AS T\r\n    ) AS T1");
        }

        /// <summary>
        /// Returns the view for BancoSet from the Banco table: 16 arguments, with Borrado and
        /// IDPais placed after RowVersion.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView237()
        {
            // Because Borrado and IDPais follow RowVersion, the arguments are not grouped with the
            // other business columns. A new property has to go at its own position in the type's
            // property list, not at the end by habit. Borrado is only read as a value: nothing
            // filters on it, so rows with any Borrado value appear in the set.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.BancoSet", "\r\n    SELECT VALUE -- Constructing BancoSet\r\n        [MileLioModel.Banco](T1.Banco_IDBanco, T1.Banco_Nombre, T1.Banco_Codigo, T1.Banco_UsrCreacion, T1.Banco_FechaCreacion, T1.Banco_UsrModificacion, T1.Banco_FechaModificacion, T1.Banco_Dato1, T1.Banco_Dato2, T1.Banco_Dato3, T1.Banco_Dato4, T1.Banco_Dato5, T1.Banco_Dato6, T1.Banco_RowVersion, T1.Banco_Borrado, T1.Banco_IDPais)\r\n    FROM (\r\n        SELECT \r\n            T.ID_Banco AS Banco_IDBanco, \r\n            T.Nombre AS Banco_Nombre, \r\n            T.Codigo AS Banco_Codigo, \r\n            T.Usr_Creacion AS Banco_UsrCreacion, \r\n            T.Fecha_Creacion AS Banco_FechaCreacion, \r\n            T.Usr_Modificacion AS Banco_UsrModificacion, \r\n            T.Fecha_Modificacion AS Banco_FechaModificacion, \r\n            T.Dato1 AS Banco_Dato1, \r\n            T.Dato2 AS Banco_Dato2, \r\n            T.Dato3 AS Banco_Dato3, \r\n            T.Dato4 AS Banco_Dato4, \r\n            T.Dato5 AS Banco_Dato5, \r\n            T.Dato6 AS Banco_Dato6, \r\n            T.Row_Version AS Banco_RowVersion, \r\n            T.Borrado AS Banco_Borrado, \r\n            T.ID_Pais AS Banco_IDPais, \r\n            True AS _from0\r\n        FROM MileLioModelStoreContainer.Banco AS T\r\n    ) AS T1");
        }

        /// <summary>
        /// Returns the view for CajaSet from the Caja table. It has 16 arguments: ID, name, branch,
        /// total amount, four audit columns, Dato1 to Dato6, RowVersion and Borrado.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView238()
        {
            // The store column Nombre_caja uses a lowercase "caja" and maps to Caja_NombreCaja.
            // Aliases are written by hand for each column, so a rename on either side needs the
            // matching edit here. Monto_Total is passed through unchanged; the view performs no
            // arithmetic or aggregation on it.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.CajaSet", "\r\n    SELECT VALUE -- Constructing CajaSet\r\n        [MileLioModel.Caja](T1.Caja_IDCaja, T1.Caja_NombreCaja, T1.Caja_IDSucursal, T1.Caja_MontoTotal, T1.Caja_UsrCreacion, T1.Caja_FechaCreacion, T1.Caja_UsrModificacion, T1.Caja_FechaModificacion, T1.Caja_Dato1, T1.Caja_Dato2, T1.Caja_Dato3, T1.Caja_Dato4, T1.Caja_Dato5, T1.Caja_Dato6, T1.Caja_RowVersion, T1.Caja_Borrado)\r\n    FROM (\r\n        SELECT \r\n            T.ID_Caja AS Caja_IDCaja, \r\n            T.Nombre_caja AS Caja_NombreCaja, \r\n            T.ID_Sucursal AS Caja_IDSucursal, \r\n            T.Monto_Total AS Caja_MontoTotal, \r\n            T.Usr_Creacion AS Caja_UsrCreacion, \r\n            T.Fecha_Creacion AS Caja_FechaCreacion, \r\n            T.Usr_Modificacion AS Caja_UsrModificacion, \r\n            T.Fecha_Modificacion AS Caja_FechaModificacion, \r\n            T.Dato1 AS Caja_Dato1, \r\n            T.Dato2 AS Caja_Dato2, \r\n            T.Dato3 AS Caja_Dato3, \r\n            T.Dato4 AS Caja_Dato4, \r\n            T.Dato5 AS Caja_Dato5, \r\n            T.Dato6 AS Caja_Dato6, \r\n            T.Row_Version AS Caja_RowVersion, \r\n            T.Borrado AS Caja_Borrado, \r\n            True AS _from0\r\n        FROM MileLioModelStoreContainer.Caja AS T\r\n    ) AS T1");
        }

        /// <summary>
        /// Returns the view for CalidadSet from the Calidad table. It has 19 arguments: seven
        /// business columns, then four audit columns, Dato1 to Dato6, RowVersion and Borrado.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView239()
        {
            // Orden, Descuento and Es_Vendible are copied as read, and the query has no ORDER BY.
            // Any ordering by Orden therefore has to come from the query that consumes this set.
            // Es_Vendible loses its underscore and becomes Calidad_EsVendible.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.CalidadSet", "\r\n    SELECT VALUE -- Constructing CalidadSet\r\n        [MileLioModel.Calidad](T1.Calidad_IDCalidad, T1.Calidad_Codigo, T1.Calidad_Nombre, T1.Calidad_Orden, T1.Calidad_Descuento, T1.Calidad_Descripcion, T1.Calidad_EsVendible, T1.Calidad_UsrCreacion, T1.Calidad_FechaCreacion, T1.Calidad_UsrModificacion, T1.Calidad_FechaModificacion, T1.Calidad_Dato1, T1.Calidad_Dato2, T1.Calidad_Dato3, T1.Calidad_Dato4, T1.Calidad_Dato5, T1.Calidad_Dato6, T1.Calidad_RowVersion, T1.Calidad_Borrado)\r\n    FROM (\r\n        SELECT \r\n            T.ID_Calidad AS Calidad_IDCalidad, \r\n            T.Codigo AS Calidad_Codigo, \r\n            T.Nombre AS Calidad_Nombre, \r\n            T.Orden AS Calidad_Orden, \r\n            T.Descuento AS Calidad_Descuento, \r\n            T.Descripcion AS Calidad_Descripcion, \r\n            T.Es_Vendible AS Calidad_EsVendible, \r\n            T.Usr_Creacion AS Calidad_UsrCreacion, \r\n            T.Fecha_Creacion AS Calidad_FechaCreacion, \r\n            T.Usr_Modificacion AS Calidad_UsrModificacion, \r\n            T.Fecha_Modificacion AS Calidad_FechaModificacion, \r\n            T.Dato1 AS Calidad_Dato1, \r\n            T.Dato2 AS Calidad_Dato2, \r\n            T.Dato3 AS Calidad_Dato3, \r\n            T.Dato4 AS Calidad_Dato4, \r\n            T.Dato5 AS Calidad_Dato5, \r\n            T.Dato6 AS Calidad_Dato6, \r\n            T.Row_Version AS Calidad_RowVersion, \r\n            T.Borrado AS Calidad_Borrado, \r\n            True AS _from0\r\n        FROM MileLioModelStoreContainer.Calidad AS T\r\n    ) AS T1");
        }

        /// <summary>
        /// Returns the view for CampanaPublicitariaSet from the Campana_Publicitaria table, with 16
        /// arguments.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView240()
        {
            // Fecha and Fecha_Creacion are separate store columns that feed separate properties:
            // CampanaPublicitaria_Fecha and CampanaPublicitaria_FechaCreacion. Merging or swapping
            // them in the constructor list would silently put one date in the other's property,
            // because both are dates and no type check separates them.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.CampanaPublicitariaSet", "\r\n    SELECT VALUE -- Constructing CampanaPublicitariaSet\r\n        [MileLioModel.CampanaPublicitaria](T1.CampanaPublicitaria_IDCampanaPublicitaria, T1.CampanaPublicitaria_Nombre, T1.CampanaPublicitaria_Descripcion, T1.CampanaPublicitaria_Fecha, T1.CampanaPublicitaria_UsrCreacion, T1.CampanaPublicitaria_FechaCreacion, T1.CampanaPublicitaria_UsrModificacion, T1.CampanaPublicitaria_FechaModificacion, T1.CampanaPublicitaria_Dato1, T1.CampanaPublicitaria_Dato2, T1.CampanaPublicitaria_Dato3, T1.CampanaPublicitaria_Dato4, T1.CampanaPublicitaria_Dato5, T1.CampanaPublicitaria_Dato6, T1.CampanaPublicitaria_RowVersion, T1.CampanaPublicitaria_Borrado)\r\n    FROM (\r\n        SELECT \r\n            T.ID_Campana_Publicitaria AS CampanaPublicitaria_IDCampanaPublicitaria, \r\n            T.Nombre AS CampanaPublicitaria_Nombre, \r\n            T.Descripcion AS CampanaPublicitaria_Descripcion, \r\n            T.Fecha AS CampanaPublicitaria_Fecha, \r\n            T.Usr_Creacion AS CampanaPublicitaria_UsrCreacion, \r\n            T.Fecha_Creacion AS CampanaPublicitaria_FechaCreacion, \r\n            T.Usr_Modificacion AS CampanaPublicitaria_UsrModificacion, \r\n            T.Fecha_Modificacion AS CampanaPublicitaria_FechaModificacion, \r\n            T.Dato1 AS CampanaPublicitaria_Dato1, \r\n            T.Dato2 AS CampanaPublicitaria_Dato2, \r\n            T.Dato3 AS CampanaPublicitaria_Dato3, \r\n            T.Dato4 AS CampanaPublicitaria_Dato4, \r\n            T.Dato5 AS CampanaPublicitaria_Dato5, \r\n            T.Dato6 AS CampanaPublicitaria_Dato6, \r\n            T.Row_Version AS CampanaPublicitaria_RowVersion, \r\n            T.Borrado AS CampanaPublicitaria_Borrado, \r\n            True AS _from0\r\n        FROM MileLioModelStoreContainer.Campana_Publicitaria AS T\r\n    ) AS T1");
        }

        /// <summary>
        /// Returns the view for CartonSet from the Carton table. It has 19 arguments and no
        /// Borrado, so this entity type has no such property to fill.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView241()
        {
            // The store column ID_Documento becomes Carton_IDRemito here. The same column name
            // becomes AsuntoCliente_IDFactura in the AsuntoCliente view: each view names its
            // properties on its own, and one alias does not follow the other. Abierta and Peso are
            // passed through unchanged.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.CartonSet", "\r\n    SELECT VALUE -- Constructing CartonSet\r\n        [MileLioModel.Carton](T1.Carton_IDCarton, T1.Carton_Numero, T1.Carton_CodigoBarras, T1.Carton_Peso, T1.Carton_Abierta, T1.Carton_IDRemito, T1.Carton_IDDepositoUbicacion, T1.Carton_IDTipoCarton, T1.Carton_UsrCreacion, T1.Carton_FechaCreacion, T1.Carton_UsrModificacion, T1.Carton_FechaModificacion, T1.Carton_Dato1, T1.Carton_Dato2, T1.Carton_Dato3, T1.Carton_Dato4, T1.Carton_Dato5, T1.Carton_Dato6, T1.Carton_RowVersion)\r\n    FROM (\r\n        SELECT \r\n            T.ID_Carton AS Carton_IDCarton, \r\n            T.Numero AS Carton_Numero, \r\n            T.Codigo_Barras AS Carton_CodigoBarras, \r\n            T.Peso AS Carton_Peso, \r\n            T.Abierta AS Carton_Abierta, \r\n            T.ID_Documento AS Carton_IDRemito, \r\n            T.ID_Deposito_Ubicacion AS Carton_IDDepositoUbicacion, \r\n            T.ID_Tipo_Carton AS Carton_IDTipoCarton, \r\n            T.Usr_Creacion AS Carton_UsrCreacion, \r\n            T.Fecha_Creacion AS Carton_FechaCreacion, \r\n            T.Usr_Modificacion AS Carton_UsrModificacion, \r\n            T.Fecha_Modificacion AS Carton_FechaModificacion, \r\n            T.Dato1 AS Carton_Dato1, \r\n            T.Dato2 AS Carton_Dato2, \r\n            T.Dato3 AS Carton_Dato3, \r\n            T.Dato4 AS Carton_Dato4, \r\n            T.Dato5 AS Carton_Dato5, \r\n            T.Dato6 AS Carton_Dato6, \r\n            T.Row_Version AS Carton_RowVersion, \r\n            True AS _from0\r\n        FROM MileLioModelStoreContainer.Carton AS T\r\n    ) AS T1");
        }

        /// <summary>
        /// Returns the view for CartonSKUSet from the Carton_SKU table. It has only 8 arguments:
        /// IDCarton, IDSKUEmpresa, Cantidad, the four audit columns and RowVersion. There is no ID
        /// column of its own, and no Dato or Borrado columns.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView242()
        {
            // Each row is built from the pair of IDs plus Cantidad, so the view itself has no
            // single-column identifier. Adding Dato or Borrado columns to this set would need new
            // aliases in the inner query and new arguments in the positions the entity type
            // declares.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.CartonSKUSet", "\r\n    SELECT VALUE -- Constructing CartonSKUSet\r\n        [MileLioModel.CartonSKU](T1.CartonSKU_IDCarton, T1.CartonSKU_IDSKUEmpresa, T1.CartonSKU_Cantidad, T1.CartonSKU_UsrCreacion, T1.CartonSKU_FechaCreacion, T1.CartonSKU_UsrModificacion, T1.CartonSKU_FechaModificacion, T1.CartonSKU_RowVersion)\r\n    FROM (\r\n        SELECT \r\n            T.ID_Carton AS CartonSKU_IDCarton, \r\n            T.ID_SKU_Empresa AS CartonSKU_IDSKUEmpresa, \r\n            T.Cantidad AS CartonSKU_Cantidad, \r\n            T.Usr_Creacion AS CartonSKU_UsrCreacion, \r\n            T.Fecha_Creacion AS CartonSKU_FechaCreacion, \r\n            T.Usr_Modificacion AS CartonSKU_UsrModificacion, \r\n            T.Fecha_Modificacion AS CartonSKU_FechaModificacion, \r\n            T.Row_Version AS CartonSKU_RowVersion, \r\n            True AS _from0\r\n        FROM MileLioModelStoreContainer.Carton_SKU AS T\r\n    ) AS T1");
        }

        /// <summary>
        /// Returns the view for CartonSKUUFSet from the Carton_SKU_UF table. It has 8 arguments:
        /// three ID columns, the four audit columns and RowVersion.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView243()
        {
            // Unlike the CartonSKU view, this one has no Cantidad and adds ID_Unidad_Fisica as its
            // first argument. The constructor takes IDUnidadFisica, IDCarton and IDSKUEmpresa in
            // that order, so the three IDs cannot be rearranged without matching the entity type's
            // property order.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.CartonSKUUFSet", "\r\n    SELECT VALUE -- Constructing CartonSKUUFSet\r\n        [MileLioModel.CartonSKUUF](T1.CartonSKUUF_IDUnidadFisica, T1.CartonSKUUF_IDCarton, T1.CartonSKUUF_IDSKUEmpresa, T1.CartonSKUUF_UsrCreacion, T1.CartonSKUUF_FechaCreacion, T1.CartonSKUUF_UsrModificacion, T1.CartonSKUUF_FechaModificacion, T1.CartonSKUUF_RowVersion)\r\n    FROM (\r\n        SELECT \r\n            T.ID_Unidad_Fisica AS CartonSKUUF_IDUnidadFisica, \r\n            T.ID_Carton AS CartonSKUUF_IDCarton, \r\n            T.ID_SKU_Empresa AS CartonSKUUF_IDSKUEmpresa, \r\n            T.Usr_Creacion AS CartonSKUUF_UsrCreacion, \r\n            T.Fecha_Creacion AS CartonSKUUF_FechaCreacion, \r\n            T.Usr_Modificacion AS CartonSKUUF_UsrModificacion, \r\n            T.Fecha_Modificacion AS CartonSKUUF_FechaModificacion, \r\n            T.Row_Version AS CartonSKUUF_RowVersion, \r\n            True AS _from0\r\n        FROM MileLioModelStoreContainer.Carton_SKU_UF AS T\r\n    ) AS T1");
        }

        /// <summary>
        /// Returns the view for CategoriaClienteRetailSet from Categoria_Cliente_Retail. It has 21
        /// arguments: nine business columns, four audit columns, Dato1 to Dato6, RowVersion and
        /// Borrado.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView244()
        {
            // Built from concatenated literals like the AsuntoCliente view, so the same editing
            // rules hold: keep each piece's trailing separator, and keep the \r\n after the line
            // comment. Credito_Maximo, Limite_Compra_Monto and Limite_Compra_Unidades are copied
            // unchanged. Enforcing any of those limits is left to the code that uses the entities.
            string view =
                "\r\n    SELECT VALUE -- Constructing CategoriaClienteRetailSet\r\n" +
                "        [MileLioModel.CategoriaClienteRetail](" +
                "T1.CategoriaClienteRetail_IDCategoriaClienteRetail, T1.CategoriaClienteRetail_Nombre, " +
                "T1.CategoriaClienteRetail_CreditoMaximo, T1.CategoriaClienteRetail_Descripcion, " +
                "T1.CategoriaClienteRetail_Descuento, T1.CategoriaClienteRetail_Habilitado, " +
                "T1.CategoriaClienteRetail_LimiteCompraMonto, T1.CategoriaClienteRetail_LimiteCompraUnidades, " +
                "T1.CategoriaClienteRetail_IDListaPrecio, T1.CategoriaClienteRetail_UsrCreacion, " +
                "T1.CategoriaClienteRetail_FechaCreacion, T1.CategoriaClienteRetail_UsrModificacion, " +
                "T1.CategoriaClienteRetail_FechaModificacion, " +
                "T1.CategoriaClienteRetail_Dato1, T1.CategoriaClienteRetail_Dato2, T1.CategoriaClienteRetail_Dato3, " +
                "T1.CategoriaClienteRetail_Dato4, T1.CategoriaClienteRetail_Dato5, T1.CategoriaClienteRetail_Dato6, " +
                "T1.CategoriaClienteRetail_RowVersion, T1.CategoriaClienteRetail_Borrado)\r\n" +
                "    FROM (\r\n" +
                "        SELECT \r\n" +
                "            T.ID_Categoria_Cliente_Retail AS CategoriaClienteRetail_IDCategoriaClienteRetail, \r\n" +
                "            T.Nombre AS CategoriaClienteRetail_Nombre, \r\n" +
                "            T.Credito_Maximo AS CategoriaClienteRetail_CreditoMaximo, \r\n" +
                "            T.Descripcion AS CategoriaClienteRetail_Descripcion, \r\n" +
                "            T.Descuento AS CategoriaClienteRetail_Descuento, \r\n" +
                "            T.Habilitado AS CategoriaClienteRetail_Habilitado, \r\n" +
                "            T.Limite_Compra_Monto AS CategoriaClienteRetail_LimiteCompraMonto, \r\n" +
                "            T.Limite_Compra_Unidades AS CategoriaClienteRetail_LimiteCompraUnidades, \r\n" +
                "            T.ID_Lista_Precio AS CategoriaClienteRetail_IDListaPrecio, \r\n" +
                "            T.Usr_Creacion AS CategoriaClienteRetail_UsrCreacion, \r\n" +
                "            T.Fecha_Creacion AS CategoriaClienteRetail_FechaCreacion, \r\n" +
                "            T.Usr_Modificacion AS CategoriaClienteRetail_UsrModificacion, \r\n" +
                "            T.Fecha_Modificacion AS CategoriaClienteRetail_FechaModificacion, \r\n" +
                "            T.Dato1 AS CategoriaClienteRetail_Dato1, \r\n" +
                "            T.Dato2 AS CategoriaClienteRetail_Dato2, \r\n" +
                "            T.Dato3 AS CategoriaClienteRetail_Dato3, \r\n" +
                "            T.Dato4 AS CategoriaClienteRetail_Dato4, \r\n" +
                "            T.Dato5 AS CategoriaClienteRetail_Dato5, \r\n" +
                "            T.Dato6 AS CategoriaClienteRetail_Dato6, \r\n" +
                "            T.Row_Version AS CategoriaClienteRetail_RowVersion, \r\n" +
                "            T.Borrado AS CategoriaClienteRetail_Borrado, \r\n" +
                "            True AS _from0\r\n" +
                "        FROM MileLioModelStoreContainer.Categoria_Cliente_Retail AS T\r\n" +
                "    ) AS T1";
            // The key must match the set name declared for CategoriaClienteRetailSet in the
            // MileLioEntities container, and the type named in the constructor must be
            // MileLioModel.CategoriaClienteRetail. A mismatch in either string breaks the pairing
            // of this view with its set.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.CategoriaClienteRetailSet", view);
        }

        /// <summary>
        /// Returns the view for CategoriaProductoSet from the Categoria_Producto table. It has 18
        /// arguments and includes ID_Cat_Prod_padre, which becomes
        /// CategoriaProducto_IDCatProdpadre.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView245()
        {
            // EsNumerico sits between FechaCreacion and UsrModificacion in the constructor list,
            // so the audit arguments are not contiguous here as they are in the other views. That
            // position has to match the property order of MileLioModel.CategoriaProducto. Moving
            // EsNumerico next to CantidadDigitos without changing the type would shift each later
            // argument into the wrong property.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.CategoriaProductoSet", "\r\n    SELECT VALUE -- Constructing CategoriaProductoSet\r\n        [MileLioModel.CategoriaProducto](T1.CategoriaProducto_IDCategoriaProducto, T1.CategoriaProducto_Codigo, T1.CategoriaProducto_Nombre, T1.CategoriaProducto_IDCatProdpadre, T1.CategoriaProducto_CantidadDigitos, T1.CategoriaProducto_UsrCreacion, T1.CategoriaProducto_FechaCreacion, T1.CategoriaProducto_EsNumerico, T1.CategoriaProducto_UsrModificacion, T1.CategoriaProducto_FechaModificacion, T1.CategoriaProducto_Dato1, T1.CategoriaProducto_Dato2, T1.CategoriaProducto_Dato3, T1.CategoriaProducto_Dato4, T1.CategoriaProducto_Dato5, T1.CategoriaProducto_Dato6, T1.CategoriaProducto_RowVersion, T1.CategoriaProducto_Borrado)\r\n    FROM (\r\n        SELECT \r\n            T.ID_Categoria_Producto AS CategoriaProducto_IDCategoriaProducto, \r\n            T.Codigo AS CategoriaProducto_Codigo, \r\n            T.Nombre AS CategoriaProducto_Nombre, \r\n            T.ID_Cat_Prod_padre AS CategoriaProducto_IDCatProdpadre, \r\n            T.Cantidad_Digitos AS CategoriaProducto_CantidadDigitos, \r\n            T.Usr_Creacion AS CategoriaProducto_UsrCreacion, \r\n            T.Fecha_Creacion AS CategoriaProducto_FechaCreacion, \r\n            T.Es_Numerico AS CategoriaProducto_EsNumerico, \r\n            T.Usr_Modificacion AS CategoriaProducto_UsrModificacion, \r\n            T.Fecha_Modificacion AS CategoriaProducto_FechaModificacion, \r\n            T.Dato1 AS CategoriaProducto_Dato1, \r\n            T.Dato2 AS CategoriaProducto_Dato2, \r\n            T.Dato3 AS CategoriaProducto_Dato3, \r\n            T.Dato4 AS CategoriaProducto_Dato4, \r\n            T.Dato5 AS CategoriaProducto_Dato5, \r\n            T.Dato6 AS CategoriaProducto_Dato6, \r\n            T.Row_Version AS CategoriaProducto_RowVersion, \r\n            T.Borrado AS CategoriaProducto_Borrado, \r\n            True AS _from0\r\n        FROM MileLioModelStoreContainer.Categoria_Producto AS T\r\n    ) AS T1");
        }
    }
}
