/*
 * Supplies Entity Framework with ready-made Entity SQL views, one per entity set, through a
 * partial class that derives from EntityViewContainer. Each private GetView method returns a pair:
 * the key is the qualified set name in MileLioEntities, and the value is a SELECT VALUE query over
 * one table of MileLioModelStoreContainer. In each query, an inner SELECT renames the table's
 * columns to prefixed aliases, and an outer type constructor passes those aliases, in its own
 * order, to a MileLioModel entity type. The methods share no fields and can be called in any
 * order, and each call builds a new string.
 */
namespace Edm_EntityMappingGeneratedViews
{
    using System.Data.Mapping;
    
    public sealed partial class ViewsForBaseEntitySets9ABFE239A3B8FD0BDE56CADA17C5C9406153E6EF8326B34295E70BECBC320CAD : EntityViewContainer
    {
        // Retrieves the EntitySet that this view represents and the query that defines it.
        private System.Collections.Generic.KeyValuePair<string, string> GetView331()
        {
            // The capacity only sets the builder's first buffer size. If the appended text is
            // longer, the builder grows, and if it is shorter, the slack goes unused, so the
            // returned query never depends on this number. Editing the query text does not require
            // changing it.
            System.Text.StringBuilder builder = new System.Text.StringBuilder(2205);
            // The inner SELECT reads every row of the POS store table, since there is no WHERE,
            // and gives each column a POS_ alias, for example T.ID_POS becomes POS_IDPOS and
            // T.Cod_Valid_TC becomes POS_CodigoValidacionTC. The outer [MileLioModel.POS](...)
            // constructor takes its arguments by position, so their order must follow the entity
            // type's property order, while the inner column order is free because the outer part
            // reads by alias. "-- Constructing POSSet" is an Entity SQL line comment that ends at
            // the following \r\n; dropping that break would swallow the constructor.
            builder.Append("\r\n    SELECT VALUE -- Constructing POSSet\r\n        [MileLioModel.POS](T1.POS_IDPO" +
                    "S, T1.POS_Numero, T1.POS_Descripcion, T1.POS_EsFijo, T1.POS_IDSucursal, T1.POS_I" +
                    "DCajaAcumula, T1.POS_IDImpresoraFacturas, T1.POS_IDImpresoraRemitos, T1.POS_Pued" +
                    "eCerrarVta, T1.POS_IDMonedaFacturacionDefault, T1.POS_IDTipoDocumentoFacturacion" +
                    "Default, T1.POS_UsrCreacion, T1.POS_FechaCreacion, T1.POS_UsrModificacion, T1.PO" +
                    "S_FechaModificacion, T1.POS_Dato1, T1.POS_Dato2, T1.POS_Dato3, T1.POS_Dato4, T1." +
                    "POS_Dato5, T1.POS_Dato6, T1.POS_RowVersion, T1.POS_Borrado, T1.POS_CodigoValidac" +
                    "ionTC, T1.POS_IDImagenFondo, T1.POS_IntervaloSync, T1.POS_AdmiteFacturarEmpleado" +
                    "s, T1.POS_NumeroFiscal)\r\n    FROM (\r\n        SELECT \r\n            T.ID_POS AS PO" +
                    "S_IDPOS, \r\n            T.Numero AS POS_Numero, \r\n            T.Descripcion AS PO" +
                    "S_Descripcion, \r\n            T.Es_Fijo AS POS_EsFijo, \r\n            T.ID_Sucursa" +
                    "l AS POS_IDSucursal, \r\n            T.ID_Caja_Acumula AS POS_IDCajaAcumula, \r\n   " +
                    "         T.ID_Impresora_facturas AS POS_IDImpresoraFacturas, \r\n            T.ID_" +
                    "Impresora_remitos AS POS_IDImpresoraRemitos, \r\n            T.Puede_Cerrar_Vta AS" +
                    " POS_PuedeCerrarVta, \r\n            T.ID_Moneda_Fact_Default AS POS_IDMonedaFactu" +
                    "racionDefault, \r\n            T.ID_Tipo_Documento_Fact_Default AS POS_IDTipoDocum" +
                    "entoFacturacionDefault, \r\n            T.Usr_Creacion AS POS_UsrCreacion, \r\n     " +
                    "       T.Fecha_Creacion AS POS_FechaCreacion, \r\n            T.Usr_Modificacion A" +
                    "S POS_UsrModificacion, \r\n            T.Fecha_Modificacion AS POS_FechaModificaci" +
                    "on, \r\n            T.Dato1 AS POS_Dato1, \r\n            T.Dato2 AS POS_Dato2, \r\n  " +
                    "          T.Dato3 AS POS_Dato3, \r\n            T.Dato4 AS POS_Dato4, \r\n          " +
                    "  T.Dato5 AS POS_Dato5, \r\n            T.Dato6 AS POS_Dato6, \r\n            T.Row_" +
                    "Version AS POS_RowVersion, \r\n            T.Borrado AS POS_Borrado, \r\n           " +
                    " T.Cod_Valid_TC AS POS_CodigoValidacionTC, \r\n            T.ID_Imagen_Fondo AS PO" +
                    "S_IDImagenFondo, \r\n            T.Intervalo_Sync AS POS_IntervaloSync, \r\n        " +
                    "    T.Admite_Facturar_Empleados AS POS_AdmiteFacturarEmpleados, \r\n            T." +
                    "Numero_Fiscal AS POS_NumeroFiscal, \r\n            True AS _from0\r\n        FROM " +
                    "MileLioModelStoreContainer.POS AS T\r\n    ) AS T1");
            // The key names the entity set as container.set, and it must match the set the query
            // constructs, here POSSet, so both sides change together. Only builder.ToString()
            // exposes the appended text, so every Append has to come before this return.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.POSSet", builder.ToString());
        }
        
        // Retrieves the EntitySet that this view represents and the query that defines it.
        private System.Collections.Generic.KeyValuePair<string, string> GetView332()
        {
			// Unlike the POS view, this method returns the literal directly without a builder. The
			// joined text is the same kind of query either way. The + pieces split identifiers
			// mid-word, for example "[MileLioModel.Precio" + "Competencia]", so a search or an
			// edit has to read across piece boundaries. The table key T.ID_Precio_Competencia_SKU
			// becomes PrecioCompetencia_IDPrecioCompetencia, and every row of
			// Precio_Competencia_SKU becomes one PrecioCompetencia entity with no filter applied.
			return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.PrecioCompetenciaSet", "\r\n    SELECT VALUE -- Constructing PrecioCompetenciaSet\r\n        [MileLioModel.Precio" +
                    "Competencia](T1.PrecioCompetencia_IDPrecioCompetencia, T1.PrecioCompetencia_Emp" +
                    "resa, T1.PrecioCompetencia_Precio, T1.PrecioCompetencia_IDSKUEmpresa, T1.PrecioC" +
                    "ompetencia_FechaRelevado, T1.PrecioCompetencia_IDMoneda, T1.PrecioCompetencia_Us" +
                    "rCreacion, T1.PrecioCompetencia_FechaCreacion, T1.PrecioCompetencia_UsrModificac" +
                    "ion, T1.PrecioCompetencia_FechaModificacion, T1.PrecioCompetencia_Dato1, T1.Prec" +
                    "ioCompetencia_Dato2, T1.PrecioCompetencia_Dato3, T1.PrecioCompetencia_Dato4, T1." +
                    "PrecioCompetencia_Dato5, T1.PrecioCompetencia_Dato6, T1.PrecioCompetencia_RowVer" +
                    "sion, T1.PrecioCompetencia_IDProductoEmpresa)\r\n    FROM (\r\n        SELECT \r\n   " +
                    "         T.ID_Precio_Competencia_SKU AS PrecioCompetencia_IDPrecioCompetencia, \r\n   " +
                    "         T.Empresa AS PrecioCompetencia_Empresa, \r\n            T.Precio AS Preci" +
                    "oCompetencia_Precio, \r\n            T.ID_SKU_Empresa AS PrecioCompetencia_IDSKUEmp" +
                    "resa, \r\n            T.Fecha_Relevado AS PrecioCompetencia_FechaRelevado, \r\n    " +
                    "        T.ID_Moneda AS PrecioCompetencia_IDMoneda, \r\n            T.Usr_Creacion A" +
                    "S PrecioCompetencia_UsrCreacion, \r\n            T.Fecha_Creacion AS PrecioCompetenc" +
                    "ia_FechaCreacion, \r\n            T.Usr_Modificacion AS PrecioCompetencia_UsrModific" +
                    "acion, \r\n            T.Fecha_Modificacion AS PrecioCompetencia_FechaModificacio" +
                    "n, \r\n            T.Dato1 AS PrecioCompetencia_Dato1, \r\n            T.Dato2 AS Pr" +
                    "ecioCompetencia_Dato2, \r\n            T.Dato3 AS PrecioCompetencia_Dato3, \r\n     " +
                    "       T.Dato4 AS PrecioCompetencia_Dato4, \r\n            T.Dato5 AS PrecioCompe" +
                    "tencia_Dato5, \r\n            T.Dato6 AS PrecioCompetencia_Dato6, \r\n            T." +
                    "Row_Version AS PrecioCompetencia_RowVersion, \r\n            T.ID_Producto_Empresa AS" +
                    " PrecioCompetencia_IDProductoEmpresa, \r\n            True AS _from0\r\n        FROM" +
                    " MileLioModelStoreContainer.Precio_Competencia_SKU AS T\r\n    ) AS T1");
        }
        
        // Retrieves the EntitySet that this view represents and the query that defines it.
        private System.Collections.Generic.KeyValuePair<string, string> GetView333()
        {
			// This method builds PrecioProveedor entities from every row of Precio_Proveedor_SKU.
			// For example, T.ID_Precio_Proveedor_SKU is aliased PrecioProveedor_IDPrecioProveedor
			// and is passed first to the constructor, and T.Costo is passed second. Moving Costo
			// to a different place in the constructor list would hand its value to another
			// property. Moving it within the inner SELECT changes nothing, because the outer part
			// reads T1 by alias name.
			return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.PrecioProveedorSet", "\r\n    SELECT VALUE -- Constructing PrecioProveedorSet\r\n        [MileLioModel.Precio" +
                    "Proveedor](T1.PrecioProveedor_IDPrecioProveedor, T1.PrecioProveedor_Costo, T1.PrecioPr" +
                    "oveedor_Fecha, T1.PrecioProveedor_IDProductoEmpresa, T1.PrecioProveedor_IDProvee" +
                    "dor, T1.PrecioProveedor_IDSKUEmpresa, T1.PrecioProveedor_IDMoneda, T1.PrecioProv" +
                    "eedor_UsrCreacion, T1.PrecioProveedor_FechaCreacion, T1.PrecioProveedor_UsrModif" +
                    "icacion, T1.PrecioProveedor_FechaModificacion, T1.PrecioProveedor_Dato1, T1.Prec" +
                    "ioProveedor_Dato2, T1.PrecioProveedor_Dato3, T1.PrecioProveedor_Dato4, T1.Precio" +
                    "Proveedor_Dato5, T1.PrecioProveedor_Dato6, T1.PrecioProveedor_RowVersion)\r\n    " +
                    "FROM (\r\n        SELECT \r\n            T.ID_Precio_Proveedor_SKU AS PrecioProvee" +
                    "dor_IDPrecioProveedor, \r\n            T.Costo AS PrecioProveedor_Costo, \r\n       " +
                    "     T.Fecha AS PrecioProveedor_Fecha, \r\n            T.ID_Producto_Empresa AS Pre" +
                    "cioProveedor_IDProductoEmpresa, \r\n            T.ID_Proveedor AS PrecioProveedor_I" +
                    "DProveedor, \r\n            T.ID_SKU_Empresa AS PrecioProveedor_IDSKUEmpresa, \r\n   " +
                    "         T.ID_Moneda AS PrecioProveedor_IDMoneda, \r\n            T.Usr_Creacion AS Pr" +
                    "ecioProveedor_UsrCreacion, \r\n            T.Fecha_Creacion AS PrecioProveedor_Fecha" +
                    "Creacion, \r\n            T.Usr_Modificacion AS PrecioProveedor_UsrModificacion, \r" +
                    "\n            T.Fecha_Modificacion AS PrecioProveedor_FechaModificacion, \r\n       " +
                    "     T.Dato1 AS PrecioProveedor_Dato1, \r\n            T.Dato2 AS PrecioProveedor_D" +
                    "ato2, \r\n            T.Dato3 AS PrecioProveedor_Dato3, \r\n            T.Dato4 AS P" +
                    "recioProveedor_Dato4, \r\n            T.Dato5 AS PrecioProveedor_Dato5, \r\n        " +
                    "    T.Dato6 AS PrecioProveedor_Dato6, \r\n            T.Row_Version AS PrecioProvee" +
                    "dor_RowVersion, \r\n            True AS _from0\r\n        FROM MileLioModelStoreContai" +
                    "ner.Precio_Proveedor_SKU AS T\r\n    ) AS T1");
        }
        
        // Retrieves the EntitySet that this view represents and the query that defines it.
        private System.Collections.Generic.KeyValuePair<string, string> GetView334()
        {
			// Every row of Precio_SKU becomes one PrecioSKU entity. Both T.Porcentaje and T.Precio
			// are read and passed as separate values; neither is computed from the other in this
			// query. T.ID_Lista_Precio and T.ID_SKU_Empresa become PrecioSKU_IDListaPrecio and
			// PrecioSKU_IDSKUEmpresa and are carried as plain values, since the view joins no
			// other table.
			return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.PrecioSKUSet", "\r\n    SELECT VALUE -- Constructing PrecioSKUSet\r\n        [MileLioModel.PrecioSK" +
                    "U](T1.PrecioSKU_IDPrecioSKU, T1.PrecioSKU_Porcentaje, T1.PrecioSKU_Precio, T1.Pr" +
                    "ecioSKU_IDListaPrecio, T1.PrecioSKU_IDSKUEmpresa, T1.PrecioSKU_UsrCreacion, T1.P" +
                    "recioSKU_FechaCreacion, T1.PrecioSKU_UsrModificacion, T1.PrecioSKU_FechaModifica" +
                    "cion, T1.PrecioSKU_Dato1, T1.PrecioSKU_Dato2, T1.PrecioSKU_Dato3, T1.PrecioSKU_D" +
                    "ato4, T1.PrecioSKU_Dato5, T1.PrecioSKU_Dato6, T1.PrecioSKU_RowVersion)\r\n    FROM" +
                    " (\r\n        SELECT \r\n            T.ID_Precio_SKU AS PrecioSKU_IDPrecioSKU, \r\n  " +
                    "          T.Porcentaje AS PrecioSKU_Porcentaje, \r\n            T.Precio AS Preci" +
                    "oSKU_Precio, \r\n            T.ID_Lista_Precio AS PrecioSKU_IDListaPrecio, \r\n     " +
                    "       T.ID_SKU_Empresa AS PrecioSKU_IDSKUEmpresa, \r\n            T.Usr_Creacion A" +
                    "S PrecioSKU_UsrCreacion, \r\n            T.Fecha_Creacion AS PrecioSKU_FechaCreacion" +
                    ", \r\n            T.Usr_Modificacion AS PrecioSKU_UsrModificacion, \r\n        " +
                    "    T.Fecha_Modificacion AS PrecioSKU_FechaModificacion, \r\n            T.Dato1 AS " +
                    "PrecioSKU_Dato1, \r\n            T.Dato2 AS PrecioSKU_Dato2, \r\n            T.Dato3 " +
                    "AS PrecioSKU_Dato3, \r\n            T.Dato4 AS PrecioSKU_Dato4, \r\n            T.Dato5" +
                    " AS PrecioSKU_Dato5, \r\n            T.Dato6 AS PrecioSKU_Dato6, \r\n            T.Row_V" +
                    "ersion AS PrecioSKU_RowVersion, \r\n            True AS _from0\r\n        FROM " +
                    "MileLioModelStoreContainer.Precio_SKU AS T\r\n    ) AS T1");
        }
        
        // Retrieves the EntitySet that this view represents and the query that defines it.
        private System.Collections.Generic.KeyValuePair<string, string> GetView335()
        {
            // As in the POS view, this capacity only presizes the buffer; the query text appended
            // next decides the result on its own.
            System.Text.StringBuilder builder = new System.Text.StringBuilder(2077);
            // The column alias and the name the outer part reads must be spelled the same. Here
            // T.Estado is aliased PrestamoMercaderia_tEstado, and that exact name appears in the
            // constructor list. Renaming it in only one of the two places leaves the outer part
            // pointing at a name that T1 lacks, and the query will not resolve. All rows of
            // Prestamo_Mercaderia are returned, and T.Comentarios, T.Fecha and T.Fecha_Devolucion
            // pass through unchanged in value.
            builder.Append("\r\n    SELECT VALUE -- Constructing PrestamoMercaderiaSet\r\n        [MileLioModel.P" +
                    "restamoMercaderia](T1.PrestamoMercaderia_IDPrestamoMercaderia, T1.PrestamoMercad" +
                    "eria_Comentarios, T1.PrestamoMercaderia_Fecha, T1.PrestamoMercaderia_FechaDevolu" +
                    "cion, T1.PrestamoMercaderia_IDCliente, T1.PrestamoMercaderia_IDDepositoOrigen, T" +
                    "1.PrestamoMercaderia_IDUsuarioResponsable, T1.PrestamoMercaderia_tEstado, T1.Pre" +
                    "stamoMercaderia_UsrCreacion, T1.PrestamoMercaderia_FechaCreacion, T1.PrestamoMer" +
                    "caderia_UsrModificacion, T1.PrestamoMercaderia_FechaModificacion, T1.PrestamoMer" +
                    "caderia_Dato1, T1.PrestamoMercaderia_Dato2, T1.PrestamoMercaderia_Dato3, T1.Pres" +
                    "tamoMercaderia_Dato4, T1.PrestamoMercaderia_Dato5, T1.PrestamoMercaderia_Dato6, " +
                    "T1.PrestamoMercaderia_RowVersion)\r\n    FROM (\r\n        SELECT \r\n            T.ID" +
                    "_Prestamo_Mercaderia AS PrestamoMercaderia_IDPrestamoMercaderia, \r\n            T" +
                    ".Comentarios AS PrestamoMercaderia_Comentarios, \r\n            T.Fecha AS Prestam" +
                    "oMercaderia_Fecha, \r\n            T.Fecha_Devolucion AS PrestamoMercaderia_FechaD" +
                    "evolucion, \r\n            T.ID_Cliente AS PrestamoMercaderia_IDCliente, \r\n       " +
                    "     T.ID_Deposito_Origen AS PrestamoMercaderia_IDDepositoOrigen, \r\n            " +
                    "T.ID_Usuario_Responsable AS PrestamoMercaderia_IDUsuarioResponsable, \r\n         " +
                    "   T.Estado AS PrestamoMercaderia_tEstado, \r\n            T.Usr_Creacion AS Prest" +
                    "amoMercaderia_UsrCreacion, \r\n            T.Fecha_Creacion AS PrestamoMercaderia_" +
                    "FechaCreacion, \r\n            T.Usr_Modificacion AS PrestamoMercaderia_UsrModific" +
                    "acion, \r\n            T.Fecha_Modificacion AS PrestamoMercaderia_FechaModificacio" +
                    "n, \r\n            T.Dato1 AS PrestamoMercaderia_Dato1, \r\n            T.Dato2 AS P" +
                    "restamoMercaderia_Dato2, \r\n            T.Dato3 AS PrestamoMercaderia_Dato3, \r\n  " +
                    "          T.Dato4 AS PrestamoMercaderia_Dato4, \r\n            T.Dato5 AS Prestamo" +
                    "Mercaderia_Dato5, \r\n            T.Dato6 AS PrestamoMercaderia_Dato6, \r\n         " +
                    "   T.Row_Version AS PrestamoMercaderia_RowVersion, \r\n            True AS _from0\r" +
                    "\n        FROM MileLioModelStoreContainer.Prestamo_Mercaderia AS T\r\n    ) AS T1");
            // This pairs the PrestamoMercaderiaSet key with the text collected in the builder
            // above. The key must name the same set that the query's constructor builds.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.PrestamoMercaderiaSet", builder.ToString());
        }
        
        // Retrieves the EntitySet that this view represents and the query that defines it.
        private System.Collections.Generic.KeyValuePair<string, string> GetView336()
        {
			// This view reads only the Prestamo_Mercaderia_SKU table. Its own key
			// T.ID_Prestamo_Mercaderia_SKU becomes PrestamoMercaderiaSKU_IDPrestamoMercaderiaSKU,
			// and the parent reference T.ID_Prestamo_Mercaderia becomes
			// PrestamoMercaderiaSKU_IDPrestamoMercaderia. The parent reference is carried as a
			// scalar value; no join to Prestamo_Mercaderia takes place here. T.Cantidad and
			// T.ID_Unidad_Fisica follow as ordinary columns in constructor order.
			return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.PrestamoMercaderiaSKUSet", "\r\n    SELECT VALUE -- Constructing PrestamoMercaderiaSKUSet\r\n        [MileLioModel.Pr" +
                    "estamoMercaderiaSKU](T1.PrestamoMercaderiaSKU_IDPrestamoMercaderiaSKU, T1.Presta" +
                    "moMercaderiaSKU_Cantidad, T1.PrestamoMercaderiaSKU_IDPrestamoMercaderia, T1.Prest" +
                    "amoMercaderiaSKU_IDSKUEmpresa, T1.PrestamoMercaderiaSKU_IDUnidadFisica, T1.Presta" +
                    "moMercaderiaSKU_UsrCreacion, T1.PrestamoMercaderiaSKU_FechaCreacion, T1.PrestamoM" +
                    "ercaderiaSKU_UsrModificacion, T1.PrestamoMercaderiaSKU_FechaModificacion, T1.Pres" +
                    "tamoMercaderiaSKU_Dato1, T1.PrestamoMercaderiaSKU_Dato2, T1.PrestamoMercaderiaSKU" +
                    "_Dato3, T1.PrestamoMercaderiaSKU_Dato4, T1.PrestamoMercaderiaSKU_Dato5, T1.Presta" +
                    "moMercaderiaSKU_Dato6, T1.PrestamoMercaderiaSKU_RowVersion)\r\n    FROM (\r\n       " +
                    " SELECT \r\n            T.ID_Prestamo_Mercaderia_SKU AS PrestamoMercaderiaSKU_IDPr" +
                    "estamoMercaderiaSKU, \r\n            T.Cantidad AS PrestamoMercaderiaSKU_Cantidad," +
                    " \r\n            T.ID_Prestamo_Mercaderia AS PrestamoMercaderiaSKU_IDPrestamoMerca" +
                    "deria, \r\n            T.ID_SKU_Empresa AS PrestamoMercaderiaSKU_IDSKUEmpresa, \r\n  " +
                    "          T.ID_Unidad_Fisica AS PrestamoMercaderiaSKU_IDUnidadFisica, \r\n       " +
                    "     T.Usr_Creacion AS PrestamoMercaderiaSKU_UsrCreacion, \r\n            T.Fecha_" +
                    "Creacion AS PrestamoMercaderiaSKU_FechaCreacion, \r\n            T.Usr_Modificacion" +
                    " AS PrestamoMercaderiaSKU_UsrModificacion, \r\n            T.Fecha_Modificacion AS" +
                    " PrestamoMercaderiaSKU_FechaModificacion, \r\n            T.Dato1 AS PrestamoMerca" +
                    "deriaSKU_Dato1, \r\n            T.Dato2 AS PrestamoMercaderiaSKU_Dato2, \r\n          " +
                    "  T.Dato3 AS PrestamoMercaderiaSKU_Dato3, \r\n            T.Dato4 AS PrestamoMercade" +
                    "riaSKU_Dato4, \r\n            T.Dato5 AS PrestamoMercaderiaSKU_Dato5, \r\n            T." +
                    "Dato6 AS PrestamoMercaderiaSKU_Dato6, \r\n            T.Row_Version AS PrestamoMercade" +
                    "riaSKU_RowVersion, \r\n            True AS _from0\r\n        FROM MileLioModelStoreCont" +
                    "ainer.Prestamo_Mercaderia_SKU AS T\r\n    ) AS T1");
        }
        
        // Retrieves the EntitySet that this view represents and the query that defines it.
        private System.Collections.Generic.KeyValuePair<string, string> GetView337()
        {
            // As in the other views, this capacity only presizes the buffer; the longer Producto
            // query below still yields the same text whatever this number is.
            System.Text.StringBuilder builder = new System.Text.StringBuilder(3571);
            // Every row of Producto becomes a Producto entity, including rows whose Borrado column
            // is set, because Borrado is only passed along as a value and never filters. Several
            // aliases differ from their column names: T.ID_Talleria_Producto becomes
            // Producto_IDTalleria, T.Cambiar_Desc becomes Producto_CambiarDescripcion, and
            // T.Temporalidad becomes Producto_tTemporalidad. A column added to the table appears
            // in the entity only if it gets both an inner alias and a constructor argument in the
            // matching position.
            builder.Append("\r\n    SELECT VALUE -- Constructing ProductoSet\r\n        [MileLioModel.Producto](T" +
                    "1.Producto_IDProducto, T1.Producto_CodigoOrigen, T1.Producto_CodigoInterno, T1.P" +
                    "roducto_DatosTecnicos, T1.Producto_Descripcion, T1.Producto_DescripcionOrigen, T" +
                    "1.Producto_DescripcionCompleta, T1.Producto_Nombre, T1.Producto_Peso, T1.Product" +
                    "o_RequiereTalle, T1.Producto_UsaLote, T1.Producto_StockANivelProducto, T1.Produc" +
                    "to_IDProductoSustituto, T1.Producto_IDTalleria, T1.Producto_IDTemporada, T1.Prod" +
                    "ucto_IDTipoProducto, T1.Producto_IDUnidadGestion, T1.Producto_IDUnidadMedida, T1" +
                    ".Producto_IDUnidadVtaDefecto, T1.Producto_IDUnidadStockDefecto, T1.Producto_IDIm" +
                    "agenPrincipal, T1.Producto_IDCurvaTalles, T1.Producto_UsrCreacion, T1.Producto_F" +
                    "echaCreacion, T1.Producto_UsrModificacion, T1.Producto_FechaModificacion, T1.Pro" +
                    "ducto_Dato1, T1.Producto_Dato2, T1.Producto_Dato3, T1.Producto_Dato4, T1.Product" +
                    "o_Dato5, T1.Producto_Dato6, T1.Producto_RowVersion, T1.Producto_Borrado, T1.Prod" +
                    "ucto_CambiarDescripcion, T1.Producto_CambiarPrecio, T1.Producto_tTemporalidad, T" +
                    "1.Producto_TemporadaANivelProducto, T1.Producto_DescripcionAbreviada, T1.Product" +
                    "o_ContabilizaStockDefecto)\r\n    FROM (\r\n        SELECT \r\n            T.ID_Produc" +
                    "to AS Producto_IDProducto, \r\n            T.Codigo_Origen AS Producto_CodigoOrige" +
                    "n, \r\n            T.Codigo_Interno AS Producto_CodigoInterno, \r\n            T.Dat" +
                    "os_Tecnicos AS Producto_DatosTecnicos, \r\n            T.Descripcion AS Producto_D" +
                    "escripcion, \r\n            T.Descripcion_Origen AS Producto_DescripcionOrigen, \r\n" +
                    "            T.Descripcion_Completa AS Producto_DescripcionCompleta, \r\n          " +
                    "  T.Nombre AS Producto_Nombre, \r\n            T.Peso AS Producto_Peso, \r\n        " +
                    "    T.Requiere_Talle AS Producto_RequiereTalle, \r\n            T.Usa_Lote AS Prod" +
                    "ucto_UsaLote, \r\n            T.Stock_A_Nivel_Producto AS Producto_StockANivelProd" +
                    "ucto, \r\n            T.ID_Producto_Sustituto AS Producto_IDProductoSustituto, \r\n " +
                    "           T.ID_Talleria_Producto AS Producto_IDTalleria, \r\n            T.ID_Tem" +
                    "porada AS Producto_IDTemporada, \r\n            T.ID_Tipo_Producto AS Producto_IDT" +
                    "ipoProducto, \r\n            T.ID_Unidad_Gestion AS Producto_IDUnidadGestion, \r\n  " +
                    "          T.ID_Unidad_Medida AS Producto_IDUnidadMedida, \r\n            T.ID_Unid" +
                    "ad_Vta_Defecto AS Producto_IDUnidadVtaDefecto, \r\n            T.ID_Unidad_Stock_D" +
                    "efecto AS Producto_IDUnidadStockDefecto, \r\n            T.ID_Imagen_Principal AS " +
                    "Producto_IDImagenPrincipal, \r\n            T.ID_Curva_Talles AS Producto_IDCurvaT" +
                    "alles, \r\n            T.Usr_Creacion AS Producto_UsrCreacion, \r\n            T.Fec" +
                    "ha_Creacion AS Producto_FechaCreacion, \r\n            T.Usr_Modificacion AS Produ" +
                    "cto_UsrModificacion, \r\n            T.Fecha_Modificacion AS Producto_FechaModific" +
                    "acion, \r\n            T.Dato1 AS Producto_Dato1, \r\n            T.Dato2 AS Product" +
                    "o_Dato2, \r\n            T.Dato3 AS Producto_Dato3, \r\n            T.Dato4 AS Produ" +
                    "cto_Dato4, \r\n            T.Dato5 AS Producto_Dato5, \r\n            T.Dato6 AS Pro" +
                    "ducto_Dato6, \r\n            T.Row_Version AS Producto_RowVersion, \r\n            T" +
                    ".Borrado AS Producto_Borrado, \r\n            T.Cambiar_Desc AS Producto_CambiarDe" +
                    "scripcion, \r\n            T.Cambiar_Precio AS Producto_CambiarPrecio, \r\n         " +
                    "   T.Temporalidad AS Producto_tTemporalidad, \r\n            T.Temporada_A_Nivel_P" +
                    "roducto AS Producto_TemporadaANivelProducto, \r\n            T.Descripcion_Abrevia" +
                    "da AS Producto_DescripcionAbreviada, \r\n            T.Contabiliza_Stock_Defecto A" +
                    "S Producto_ContabilizaStockDefecto, \r\n            True AS _from0\r\n        FROM " +
                    "MileLioModelStoreContainer.Producto AS T\r\n    ) AS T1");
            // This returns the ProductoSet key together with the finished Producto query from the
            // builder.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.ProductoSet", builder.ToString());
        }
        
        // Retrieves the EntitySet that this view represents and the query that defines it.
        private System.Collections.Generic.KeyValuePair<string, string> GetView338()
        {
            // This capacity only presizes the buffer for the longest query in the class; it has no
            // effect on the text that is returned.
            System.Text.StringBuilder builder = new System.Text.StringBuilder(3827);
            // Every row of Producto_Empresa becomes a ProductoEmpresa entity. The upper-case
            // columns are mapped like the rest: T.ACTIVE_FOR_REPLICATION becomes
            // ProductoEmpresa_ActiveForReplication, T.TAG_ON becomes ProductoEmpresa_TagOn, and
            // T.MARKUP_OBJETIVO becomes ProductoEmpresa_MarkupObjetivo. Shortened names are
            // expanded, for example T.Precio_Comp_Nivel_Prod becomes
            // ProductoEmpresa_PrecioCompetenciaNivelProducto. T.ID_Producto and T.ID_Empresa are
            // carried as scalar values, with no join to their tables.
            builder.Append("\r\n    SELECT VALUE -- Constructing ProductoEmpresaSet\r\n        [MileLioModel.Prod" +
                    "uctoEmpresa](T1.ProductoEmpresa_IDProductoEmpresa, T1.ProductoEmpresa_ALiquidar," +
                    " T1.ProductoEmpresa_EdadRequeridaVTA, T1.ProductoEmpresa_SaldoNivelProducto, T1." +
                    "ProductoEmpresa_HabilitadoVenta, T1.ProductoEmpresa_Importado, T1.ProductoEmpres" +
                    "a_NotaVendedor, T1.ProductoEmpresa_NotaCliente, T1.ProductoEmpresa_CostoNivelPro" +
                    "ducto, T1.ProductoEmpresa_PrecioCompetenciaNivelProducto, T1.ProductoEmpresa_Pre" +
                    "cioProveedorNivelProducto, T1.ProductoEmpresa_GarantiaDias, T1.ProductoEmpresa_I" +
                    "DProducto, T1.ProductoEmpresa_IDCuentaContableStock, T1.ProductoEmpresa_IDCuenta" +
                    "ContableVentas, T1.ProductoEmpresa_IDEmpresa, T1.ProductoEmpresa_IDImpuesto, T1." +
                    "ProductoEmpresa_FechaInicialPedidos, T1.ProductoEmpresa_FechaFinalPedidos, T1.Pr" +
                    "oductoEmpresa_UsrCreacion, T1.ProductoEmpresa_FechaCreacion, T1.ProductoEmpresa_" +
                    "UsrModificacion, T1.ProductoEmpresa_FechaModificacion, T1.ProductoEmpresa_Dato1," +
                    " T1.ProductoEmpresa_Dato2, T1.ProductoEmpresa_Dato3, T1.ProductoEmpresa_Dato4, T" +
                    "1.ProductoEmpresa_Dato5, T1.ProductoEmpresa_Dato6, T1.ProductoEmpresa_RowVersion" +
                    ", T1.ProductoEmpresa_Borrado, T1.ProductoEmpresa_IDCosto, T1.ProductoEmpresa_Act" +
                    "ivo, T1.ProductoEmpresa_ActiveForReplication, T1.ProductoEmpresa_TagOn, T1.Produ" +
                    "ctoEmpresa_MarkupObjetivo, T1.ProductoEmpresa_EsSaldo)\r\n    FROM (\r\n        SELE" +
                    "CT \r\n            T.ID_Producto_Empresa AS ProductoEmpresa_IDProductoEmpresa, \r\n " +
                    "           T.A_Liquidar AS ProductoEmpresa_ALiquidar, \r\n            T.Edad_Reque" +
                    "rida_VTA AS ProductoEmpresa_EdadRequeridaVTA, \r\n            T.Saldo_Nivel_Produc" +
                    "to AS ProductoEmpresa_SaldoNivelProducto, \r\n            T.Habilitado_Venta AS Pr" +
                    "oductoEmpresa_HabilitadoVenta, \r\n            T.Importado AS ProductoEmpresa_Impo" +
                    "rtado, \r\n            T.Nota_Vendedor AS ProductoEmpresa_NotaVendedor, \r\n        " +
                    "    T.Nota_Cliente AS ProductoEmpresa_NotaCliente, \r\n            T.Costo_A_Nivel" +
                    "_Producto AS ProductoEmpresa_CostoNivelProducto, \r\n            T.Precio_Comp_Niv" +
                    "el_Prod AS ProductoEmpresa_PrecioCompetenciaNivelProducto, \r\n            T.Preci" +
                    "o_Prov_Nivel_Prod AS ProductoEmpresa_PrecioProveedorNivelProducto, \r\n           " +
                    " T.Garantia_Dias AS ProductoEmpresa_GarantiaDias, \r\n            T.ID_Producto AS" +
                    " ProductoEmpresa_IDProducto, \r\n            T.ID_Cuenta_Contable_Stock AS Product" +
                    "oEmpresa_IDCuentaContableStock, \r\n            T.ID_Cuenta_Contable_Ventas AS Pro" +
                    "ductoEmpresa_IDCuentaContableVentas, \r\n            T.ID_Empresa AS ProductoEmpre" +
                    "sa_IDEmpresa, \r\n            T.ID_Impuesto AS ProductoEmpresa_IDImpuesto, \r\n     " +
                    "       T.Fecha_Inicial_Pedidos AS ProductoEmpresa_FechaInicialPedidos, \r\n       " +
                    "     T.Fecha_Final_Pedidos AS ProductoEmpresa_FechaFinalPedidos, \r\n            T" +
                    ".Usr_Creacion AS ProductoEmpresa_UsrCreacion, \r\n            T.Fecha_Creacion AS " +
                    "ProductoEmpresa_FechaCreacion, \r\n            T.Usr_Modificacion AS ProductoEmpre" +
                    "sa_UsrModificacion, \r\n            T.Fecha_Modificacion AS ProductoEmpresa_FechaM" +
                    "odificacion, \r\n            T.Dato1 AS ProductoEmpresa_Dato1, \r\n            T.Dat" +
                    "o2 AS ProductoEmpresa_Dato2, \r\n            T.Dato3 AS ProductoEmpresa_Dato3, \r\n " +
                    "           T.Dato4 AS ProductoEmpresa_Dato4, \r\n            T.Dato5 AS ProductoEm" +
                    "presa_Dato5, \r\n            T.Dato6 AS ProductoEmpresa_Dato6, \r\n            T.Row" +
                    "_Version AS ProductoEmpresa_RowVersion, \r\n            T.Borrado AS ProductoEmpre" +
                    "sa_Borrado, \r\n            T.ID_Costo AS ProductoEmpresa_IDCosto, \r\n            T" +
                    ".Activo AS ProductoEmpresa_Activo, \r\n            T.ACTIVE_FOR_REPLICATION AS Pro" +
                    "ductoEmpresa_ActiveForReplication, \r\n            T.TAG_ON AS ProductoEmpresa_Tag" +
                    "On, \r\n            T.MARKUP_OBJETIVO AS ProductoEmpresa_MarkupObjetivo, \r\n       " +
                    "     T.Es_Saldo AS ProductoEmpresa_EsSaldo, \r\n            True AS _from0\r\n      " +
                    "  FROM MileLioModelStoreContainer.Producto_Empresa AS T\r\n    ) AS T1");
            // This pairs the ProductoEmpresaSet key with the text built above. Like every method
            // here, it creates a new pair and string on each call and keeps nothing between calls.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.ProductoEmpresaSet", builder.ToString());
        }
    }
}
