/*
 * Supplies the Entity Framework mapping views for a batch of store extents of MileLioModel. Each
 * private method returns a pair whose key names an extent in MileLioModelStoreContainer and whose
 * value is Entity SQL text. Every view reads one conceptual entity set from MileLioEntities and
 * renames each property to a dotted alias in an inner SELECT. An outer SELECT VALUE then passes
 * those aliases by position to the store type's constructor. The methods share no state, can be
 * called in any order, and build a new string on each call, some through a StringBuilder and the
 * rest as one joined literal.
 */
namespace Edm_EntityMappingGeneratedViews {
    using System.Data.Common;
    using System.Data.Mapping;

    /// <summary>
    /// Represents mapping between conceptual schema definition and storage schema definition for MileLioModel.
    /// </summary>
    public sealed partial class ViewsForBaseEntitySets9ABFE239A3B8FD0BDE56CADA17C5C9406153E6EF8326B34295E70BECBC320CAD : System.Data.Mapping.EntityViewContainer {
        
        /// <summary>
        /// Gets the extent name and the query view for the extent.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView133() {
            // The capacity is only a size hint for the appended text. If edits make the text
            // longer, the builder grows by itself, so this number matters only for avoiding
            // reallocation and never for correctness.
            System.Text.StringBuilder builder = new System.Text.StringBuilder(2386);
            // The fragments are cut at fixed widths, not at token boundaries. This one ends in
            // "SKU_E" and the next begins with "mpresa", which joins to "SKU_Empresa". Appends
            // must stay in this order with nothing added between them, or identifiers split across
            // pieces break.
            builder.Append("\r\n    SELECT VALUE -- Constructing SKU_Empresa\r\n        [MileLioModel.Store.SKU_E");
            builder.Append("mpresa](T1.[SKU_Empresa.ID_SKU_Empresa], T1.[SKU_Empresa.ID_SKU], T1.[SKU_Empres");
            // The constructor arguments are positional: each T1 alias fills the store property in
            // the slot where it appears. Swapping two entries here puts values into the wrong
            // columns even though every alias name still matches the inner query.
            builder.Append("a.Es_Saldo], T1.[SKU_Empresa.ULTIMA_FECHA_PASAJE_SALDO], T1.[SKU_Empresa.Estado]");
            builder.Append(", T1.[SKU_Empresa.ID_Producto_Empresa], T1.[SKU_Empresa.ID_Empresa], T1.[SKU_Emp");
            builder.Append("resa.ID_Unidad_Stock], T1.[SKU_Empresa.ID_Unidad_Venta], T1.[SKU_Empresa.ID_Cost");
            builder.Append("o_SKU], T1.[SKU_Empresa.ID_Calidad], T1.[SKU_Empresa.ID_Lote], T1.[SKU_Empresa.A");
            builder.Append("CTIVE_FOR_REPLICATION], T1.[SKU_Empresa.Usr_Creacion], T1.[SKU_Empresa.Fecha_Cre");
            builder.Append("acion], T1.[SKU_Empresa.Usr_Modificacion], T1.[SKU_Empresa.Fecha_Modificacion], ");
            builder.Append("T1.[SKU_Empresa.Row_Version], T1.[SKU_Empresa.Dato1], T1.[SKU_Empresa.Dato2], T1");
            builder.Append(".[SKU_Empresa.Dato3], T1.[SKU_Empresa.Dato4], T1.[SKU_Empresa.Dato5], T1.[SKU_Em");
            // The closing parenthesis ends a constructor list of 25 values, from ID_SKU_Empresa
            // through Borrado. The inner SELECT that opens here has to produce an alias for every
            // one of them, or the outer reference to T1 fails.
            builder.Append("presa.Dato6], T1.[SKU_Empresa.Borrado])\r\n    FROM (\r\n        SELECT \r\n          ");
            // Inner aliases are dotted names in brackets, such as [SKU_Empresa.ID_SKU_Empresa].
            // The outer query therefore reads each one as a single bracketed identifier on T1, not
            // as member access on a nested value.
            builder.Append("  T.IDSKUEmpresa AS [SKU_Empresa.ID_SKU_Empresa], \r\n            T.IDSKU AS [SKU_");
            builder.Append("Empresa.ID_SKU], \r\n            T.EsSaldo AS [SKU_Empresa.Es_Saldo], \r\n          ");
            // Conceptual and store names don't always differ only by underscores, so each pair
            // must be read as written. UltimaFechaPasajeASaldo feeds ULTIMA_FECHA_PASAJE_SALDO
            // here, and on the next line tEstado feeds Estado.
            builder.Append("  T.UltimaFechaPasajeASaldo AS [SKU_Empresa.ULTIMA_FECHA_PASAJE_SALDO], \r\n      ");
            builder.Append("      T.tEstado AS [SKU_Empresa.Estado], \r\n            T.IDProductoEmpresa AS [S");
            builder.Append("KU_Empresa.ID_Producto_Empresa], \r\n            T.IDEmpresa AS [SKU_Empresa.ID_Em");
            builder.Append("presa], \r\n            T.IDUnidadStock AS [SKU_Empresa.ID_Unidad_Stock], \r\n      ");
            // Two more renames break the plain underscore pattern: IDUnidadVentas feeds
            // ID_Unidad_Venta, and IDCosto on this line feeds ID_Costo_SKU on the next.
            builder.Append("      T.IDUnidadVentas AS [SKU_Empresa.ID_Unidad_Venta], \r\n            T.IDCosto");
            builder.Append(" AS [SKU_Empresa.ID_Costo_SKU], \r\n            T.IDCalidad AS [SKU_Empresa.ID_Cal");
            builder.Append("idad], \r\n            T.IDLote AS [SKU_Empresa.ID_Lote], \r\n            T.ActiveFo");
            builder.Append("rReplication AS [SKU_Empresa.ACTIVE_FOR_REPLICATION], \r\n            T.UsrCreacio");
            builder.Append("n AS [SKU_Empresa.Usr_Creacion], \r\n            T.FechaCreacion AS [SKU_Empresa.F");
            builder.Append("echa_Creacion], \r\n            T.UsrModificacion AS [SKU_Empresa.Usr_Modificacion");
            builder.Append("], \r\n            T.FechaModificacion AS [SKU_Empresa.Fecha_Modificacion], \r\n    ");
            builder.Append("        T.RowVersion AS [SKU_Empresa.Row_Version], \r\n            T.Dato1 AS [SKU");
            builder.Append("_Empresa.Dato1], \r\n            T.Dato2 AS [SKU_Empresa.Dato2], \r\n            T.D");
            builder.Append("ato3 AS [SKU_Empresa.Dato3], \r\n            T.Dato4 AS [SKU_Empresa.Dato4], \r\n   ");
            builder.Append("         T.Dato5 AS [SKU_Empresa.Dato5], \r\n            T.Dato6 AS [SKU_Empresa.D");
            // The constant column True AS _from0 is projected in every view in this class but is
            // never passed to the outer constructor, so it adds no store column. Borrado just
            // before it exists in this view and in SKU_Sucursal, but not in the other views here.
            builder.Append("ato6], \r\n            T.Borrado AS [SKU_Empresa.Borrado], \r\n            True AS _");
            // The whole of SKUEmpresaSet is read with no WHERE clause and a single FROM, so the
            // store extent receives one row per conceptual entity.
            builder.Append("from0\r\n        FROM MileLioEntities.SKUEmpresaSet AS T\r\n    ) AS T1");
            // The key is the store extent's full name, container first and then set. The value is
            // the complete text assembled by the appends above.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.SKU_Empresa", builder.ToString());
        }
        
        /// <summary>
        /// Gets the extent name and the query view for the extent.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView134() {
            // The + joined literals are compile-time constants that C# folds into one string, so
            // nothing is concatenated at run time. SKU_Empresa_Falla maps 14 values with no
            // Borrado column. Its constructor begins with Cantidad rather than an identifier, and
            // because arguments are positional that sequence must be kept.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.SKU_Empresa_Falla", "\r\n    SELECT VALUE -- Constructing SKU_Empresa_Falla\r\n        [MileLioModel.Store.SKU_Empresa_Falla](T1.[SKU_Empresa_Falla.Cantidad], T1.[SKU_Empresa_Falla.ID_Falla_" +
                    "Mercaderia], T1.[SKU_Empresa_Falla.ID_SKU_Empresa], T1.[SKU_Empresa_Falla.Usr_Creacion], T1" +
                    ".[SKU_Empresa_Falla.Fecha_Creacion], T1.[SKU_Empresa_Falla.Usr_Modificacion], T1.[SKU_Empresa" +
                    "_Falla.Fecha_Modificacion], T1.[SKU_Empresa_Falla.Row_Version], T1.[SKU_Empresa_Falla.Dato1]" +
                    ", T1.[SKU_Empresa_Falla.Dato2], T1.[SKU_Empresa_Falla.Dato3], T1.[SKU_Empresa_Falla.Dato4], T" +
                    "1.[SKU_Empresa_Falla.Dato5], T1.[SKU_Empresa_Falla.Dato6])\r\n    FROM (\r\n        SELECT \r\n" +
                    "            T.Cantidad AS [SKU_Empresa_Falla.Cantidad], \r\n            T.IDFallaMercaderi" +
                    "a AS [SKU_Empresa_Falla.ID_Falla_Mercaderia], \r\n            T.IDSKUEmpresa AS [SKU_Empre" +
                    "sa_Falla.ID_SKU_Empresa], \r\n            T.UsrCreacion AS [SKU_Empresa_Falla.Usr_Creacio" +
                    "n], \r\n            T.FechaCreacion AS [SKU_Empresa_Falla.Fecha_Creacion], \r\n            T" +
                    ".UsrModificacion AS [SKU_Empresa_Falla.Usr_Modificacion], \r\n            T.FechaModificacio" +
                    "n AS [SKU_Empresa_Falla.Fecha_Modificacion], \r\n            T.RowVersion AS [SKU_Empresa" +
                    "_Falla.Row_Version], \r\n            T.Dato1 AS [SKU_Empresa_Falla.Dato1], \r\n            T.D" +
                    "ato2 AS [SKU_Empresa_Falla.Dato2], \r\n            T.Dato3 AS [SKU_Empresa_Falla.Dato3], \r\n " +
                    "           T.Dato4 AS [SKU_Empresa_Falla.Dato4], \r\n            T.Dato5 AS [SKU_Empresa" +
                    "_Falla.Dato5], \r\n            T.Dato6 AS [SKU_Empresa_Falla.Dato6], \r\n            True AS _f" +
                    "rom0\r\n        FROM MileLioEntities.SKUEmpresaFallaSet AS T\r\n    ) AS T1");
        }
        
        /// <summary>
        /// Gets the extent name and the query view for the extent.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView135() {
            // SKU_Empresa_Ubicacion maps 15 values taken from SKUEmpresaUbicacionSet. One rename
            // needs care: the conceptual IDUbicacion feeds the store column ID_Deposito_Ubicacion,
            // so the two names can't be matched by text alone.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.SKU_Empresa_Ubicacion", "\r\n    SELECT VALUE -- Constructing SKU_Empresa_Ubicacion\r\n        [MileLioModel.Store.SKU_Empresa_Ubicacion](T1.[SKU_Empresa_Ubicacion.ID_SKU_Empresa_Ubicacion]" +
                    ", T1.[SKU_Empresa_Ubicacion.ID_Deposito_Ubicacion], T1.[SKU_Empresa_Ubicacion.Cantidad], T" +
                    "1.[SKU_Empresa_Ubicacion.ID_SKU_Empresa], T1.[SKU_Empresa_Ubicacion.Usr_Creacion], T1.[SKU_" +
                    "Empresa_Ubicacion.Fecha_Creacion], T1.[SKU_Empresa_Ubicacion.Usr_Modificacion], T1.[SKU_Emp" +
                    "resa_Ubicacion.Fecha_Modificacion], T1.[SKU_Empresa_Ubicacion.Row_Version], T1.[SKU_Empresa_" +
                    "Ubicacion.Dato1], T1.[SKU_Empresa_Ubicacion.Dato2], T1.[SKU_Empresa_Ubicacion.Dato3], T1.[SK" +
                    "U_Empresa_Ubicacion.Dato4], T1.[SKU_Empresa_Ubicacion.Dato5], T1.[SKU_Empresa_Ubicacion.Dato" +
                    "6])\r\n    FROM (\r\n        SELECT \r\n            T.IDSKUEmpresaUbicacion AS [SKU_Empresa_Ubi" +
                    "cacion.ID_SKU_Empresa_Ubicacion], \r\n            T.IDUbicacion AS [SKU_Empresa_Ubicacion.ID" +
                    "_Deposito_Ubicacion], \r\n            T.Cantidad AS [SKU_Empresa_Ubicacion.Cantidad], \r\n      " +
                    "      T.IDSKUEmpresa AS [SKU_Empresa_Ubicacion.ID_SKU_Empresa], \r\n            T.UsrCreac" +
                    "ion AS [SKU_Empresa_Ubicacion.Usr_Creacion], \r\n            T.FechaCreacion AS [SKU_Empre" +
                    "sa_Ubicacion.Fecha_Creacion], \r\n            T.UsrModificacion AS [SKU_Empresa_Ubicacion.U" +
                    "sr_Modificacion], \r\n            T.FechaModificacion AS [SKU_Empresa_Ubicacion.Fecha_Modif" +
                    "icacion], \r\n            T.RowVersion AS [SKU_Empresa_Ubicacion.Row_Version], \r\n        " +
                    "    T.Dato1 AS [SKU_Empresa_Ubicacion.Dato1], \r\n            T.Dato2 AS [SKU_Empresa_Ubica" +
                    "cion.Dato2], \r\n            T.Dato3 AS [SKU_Empresa_Ubicacion.Dato3], \r\n            T.Dato4" +
                    " AS [SKU_Empresa_Ubicacion.Dato4], \r\n            T.Dato5 AS [SKU_Empresa_Ubicacion.Dato5" +
                    "], \r\n            T.Dato6 AS [SKU_Empresa_Ubicacion.Dato6], \r\n            True AS _from0\r\n     " +
                    "   FROM MileLioEntities.SKUEmpresaUbicacionSet AS T\r\n    ) AS T1");
        }
        
        /// <summary>
        /// Gets the extent name and the query view for the extent.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView136() {
            // SKU_Suc_Lugar_Exhib maps 16 values: its identifier, Fecha_Desde, Fecha_Hasta, two
            // foreign identifiers, four audit fields, Row_Version and Dato1 to Dato6. The
            // conceptual set name SKUSucLugarExhibSet is spelled differently from the extent name
            // in the key, so the two can't be derived from each other.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.SKU_Suc_Lugar_Exhib", "\r\n    SELECT VALUE -- Constructing SKU_Suc_Lugar_Exhib\r\n        [MileLioModel.Store.SKU_Suc_Lugar_Exhib](T1.[" +
                    "SKU_Suc_Lugar_Exhib.ID_SKU_Suc_Lug_Exhi], T1.[SKU_Suc_Lugar_Exhib.Fecha_Desde], T1.[SKU_Suc" +
                    "_Lugar_Exhib.Fecha_Hasta], T1.[SKU_Suc_Lugar_Exhib.ID_Lugar_Exhibicion], T1.[SKU_Suc_Lugar_E" +
                    "xhib.ID_SKU_Sucursal], T1.[SKU_Suc_Lugar_Exhib.Usr_Creacion], T1.[SKU_Suc_Lugar_Exhib.Fecha_" +
                    "Creacion], T1.[SKU_Suc_Lugar_Exhib.Usr_Modificacion], T1.[SKU_Suc_Lugar_Exhib.Fecha_Modifica" +
                    "cion], T1.[SKU_Suc_Lugar_Exhib.Row_Version], T1.[SKU_Suc_Lugar_Exhib.Dato1], T1.[SKU_Suc_Lug" +
                    "ar_Exhib.Dato2], T1.[SKU_Suc_Lugar_Exhib.Dato3], T1.[SKU_Suc_Lugar_Exhib.Dato4], T1.[SKU_Suc" +
                    "_Lugar_Exhib.Dato5], T1.[SKU_Suc_Lugar_Exhib.Dato6])\r\n    FROM (\r\n        SELECT \r\n            T" +
                    ".IDSKUSucLugExhi AS [SKU_Suc_Lugar_Exhib.ID_SKU_Suc_Lug_Exhi], \r\n            T.FechaDesde AS " +
                    "[SKU_Suc_Lugar_Exhib.Fecha_Desde], \r\n            T.FechaHasta AS [SKU_Suc_Lugar_Exhib.Fech" +
                    "a_Hasta], \r\n            T.IDLugarExhibicion AS [SKU_Suc_Lugar_Exhib.ID_Lugar_Exhibicion], " +
                    "\r\n            T.IDSKUSucursal AS [SKU_Suc_Lugar_Exhib.ID_SKU_Sucursal], \r\n            T.Usr" +
                    "Creacion AS [SKU_Suc_Lugar_Exhib.Usr_Creacion], \r\n            T.FechaCreacion AS [SKU_Su" +
                    "c_Lugar_Exhib.Fecha_Creacion], \r\n            T.UsrModificacion AS [SKU_Suc_Lugar_Exhib.Usr_" +
                    "Modificacion], \r\n            T.FechaModificacion AS [SKU_Suc_Lugar_Exhib.Fecha_Modificaci" +
                    "on], \r\n            T.RowVersion AS [SKU_Suc_Lugar_Exhib.Row_Version], \r\n            T.Dato1" +
                    " AS [SKU_Suc_Lugar_Exhib.Dato1], \r\n            T.Dato2 AS [SKU_Suc_Lugar_Exhib.Dato2], \r\n     " +
                    "       T.Dato3 AS [SKU_Suc_Lugar_Exhib.Dato3], \r\n            T.Dato4 AS [SKU_Suc_Lugar_Exhib.D" +
                    "ato4], \r\n            T.Dato5 AS [SKU_Suc_Lugar_Exhib.Dato5], \r\n            T.Dato6 AS [SKU" +
                    "_Suc_Lugar_Exhib.Dato6], \r\n            True AS _from0\r\n        FROM MileLioEntities.SKUSucLu" +
                    "garExhibSet AS T\r\n    ) AS T1");
        }
        
        /// <summary>
        /// Gets the extent name and the query view for the extent.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView137() {
            // Same pattern as the SKU_Empresa view: a size hint for the builder, then fixed-width
            // fragments that must be appended in order without anything added between them.
            System.Text.StringBuilder builder = new System.Text.StringBuilder(2279);
            builder.Append("\r\n    SELECT VALUE -- Constructing SKU_Sucursal\r\n        [MileLioModel.Store.SKU_");
            // "T" at the end of this fragment and "1.[" at the start of the next form the single
            // reference T1.[SKU_Sucursal.Cuota_Pedir_Unidades]. Editing either half alone breaks
            // the alias.
            builder.Append("Sucursal](T1.[SKU_Sucursal.ID_SKU_Sucursal], T1.[SKU_Sucursal.Cantidad_Pedir], T");
            builder.Append("1.[SKU_Sucursal.Cuota_Pedir_Unidades], T1.[SKU_Sucursal.Cuota_Pedir_Monto], T1.[");
            builder.Append("SKU_Sucursal.Nota_Cliente], T1.[SKU_Sucursal.Nota_Vendedor], T1.[SKU_Sucursal.Pu");
            builder.Append("nto_Pedido], T1.[SKU_Sucursal.Stock_Maximo], T1.[SKU_Sucursal.Stock_Minimo], T1.");
            builder.Append("[SKU_Sucursal.ID_SKU_Empresa], T1.[SKU_Sucursal.ID_Sucursal], T1.[SKU_Sucursal.U");
            builder.Append("sr_Creacion], T1.[SKU_Sucursal.Fecha_Creacion], T1.[SKU_Sucursal.Usr_Modificacio");
            builder.Append("n], T1.[SKU_Sucursal.Fecha_Modificacion], T1.[SKU_Sucursal.Row_Version], T1.[SKU");
            builder.Append("_Sucursal.Dato1], T1.[SKU_Sucursal.Dato2], T1.[SKU_Sucursal.Dato3], T1.[SKU_Sucu");
            builder.Append("rsal.Dato4], T1.[SKU_Sucursal.Dato5], T1.[SKU_Sucursal.Dato6], T1.[SKU_Sucursal.");
            // The constructor list closes after Borrado, giving 23 values for SKU_Sucursal. Each
            // of them needs a matching alias in the inner SELECT that starts here.
            builder.Append("Borrado])\r\n    FROM (\r\n        SELECT \r\n            T.IDSKUSucursal AS [SKU_Sucu");
            builder.Append("rsal.ID_SKU_Sucursal], \r\n            T.CantidadPedir AS [SKU_Sucursal.Cantidad_P");
            builder.Append("edir], \r\n            T.CuotaPedirUnidades AS [SKU_Sucursal.Cuota_Pedir_Unidades]");
            // These stock and quota columns follow the plain pattern of inserting underscores
            // between words: CuotaPedirMonto feeds Cuota_Pedir_Monto, and PuntoPedido a few lines
            // below feeds Punto_Pedido.
            builder.Append(", \r\n            T.CuotaPedirMonto AS [SKU_Sucursal.Cuota_Pedir_Monto], \r\n       ");
            builder.Append("     T.NotaCliente AS [SKU_Sucursal.Nota_Cliente], \r\n            T.NotaVendedor ");
            builder.Append("AS [SKU_Sucursal.Nota_Vendedor], \r\n            T.PuntoPedido AS [SKU_Sucursal.Pu");
            builder.Append("nto_Pedido], \r\n            T.StockMaximo AS [SKU_Sucursal.Stock_Maximo], \r\n     ");
            builder.Append("       T.StockMinimo AS [SKU_Sucursal.Stock_Minimo], \r\n            T.IDSKUEmpres");
            builder.Append("a AS [SKU_Sucursal.ID_SKU_Empresa], \r\n            T.IDSucursal AS [SKU_Sucursal.");
            builder.Append("ID_Sucursal], \r\n            T.UsrCreacion AS [SKU_Sucursal.Usr_Creacion], \r\n    ");
            builder.Append("        T.FechaCreacion AS [SKU_Sucursal.Fecha_Creacion], \r\n            T.UsrMod");
            builder.Append("ificacion AS [SKU_Sucursal.Usr_Modificacion], \r\n            T.FechaModificacion ");
            builder.Append("AS [SKU_Sucursal.Fecha_Modificacion], \r\n            T.RowVersion AS [SKU_Sucursa");
            builder.Append("l.Row_Version], \r\n            T.Dato1 AS [SKU_Sucursal.Dato1], \r\n            T.D");
            builder.Append("ato2 AS [SKU_Sucursal.Dato2], \r\n            T.Dato3 AS [SKU_Sucursal.Dato3], \r\n ");
            builder.Append("           T.Dato4 AS [SKU_Sucursal.Dato4], \r\n            T.Dato5 AS [SKU_Sucurs");
            builder.Append("al.Dato5], \r\n            T.Dato6 AS [SKU_Sucursal.Dato6], \r\n            T.Borrad");
            // As in SKU_Empresa, Borrado is mapped here, and the constant _from0 column is again
            // left out of the constructor.
            builder.Append("o AS [SKU_Sucursal.Borrado], \r\n            True AS _from0\r\n        FROM MileLioEn");
            // SKUSucursalSet is read in full with no filter, and T1 names the derived table that
            // the outer SELECT VALUE reads its aliases from.
            builder.Append("tities.SKUSucursalSet AS T\r\n    ) AS T1");
            // The key ties this text to the SKU_Sucursal extent, and ToString yields the whole
            // text assembled above.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.SKU_Sucursal", builder.ToString());
        }
        
        /// <summary>
        /// Gets the extent name and the query view for the extent.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView138() {
            // Stock_Cierre maps 15 values from StockCierreSet with no Borrado column. Each store
            // name is the conceptual name with underscores added, for example IDDeposito feeds
            // ID_Deposito and FechaCierre feeds Fecha_Cierre.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Stock_Cierre", "\r\n    SELECT VALUE -- Constructing Stock_Cierre\r\n        [MileLioModel.Store.Stock_Cierre](T1.[Stock" +
                    "_Cierre.ID_Stock_Cierre], T1.[Stock_Cierre.Fecha_Cierre], T1.[Stock_Cierre.ID_Deposito], T1" +
                    ".[Stock_Cierre.Comentarios], T1.[Stock_Cierre.Usr_Creacion], T1.[Stock_Cierre.Fecha_Creacion" +
                    "], T1.[Stock_Cierre.Usr_Modificacion], T1.[Stock_Cierre.Fecha_Modificacion], T1.[Stock_Cierr" +
                    "e.Row_Version], T1.[Stock_Cierre.Dato1], T1.[Stock_Cierre.Dato2], T1.[Stock_Cierre.Dato3], T" +
                    "1.[Stock_Cierre.Dato4], T1.[Stock_Cierre.Dato5], T1.[Stock_Cierre.Dato6])\r\n    FROM (\r\n     " +
                    "   SELECT \r\n            T.IDStockCierre AS [Stock_Cierre.ID_Stock_Cierre], \r\n            T." +
                    "FechaCierre AS [Stock_Cierre.Fecha_Cierre], \r\n            T.IDDeposito AS [Stock_Cierre.ID_" +
                    "Deposito], \r\n            T.Comentarios AS [Stock_Cierre.Comentarios], \r\n            T.UsrCre" +
                    "acion AS [Stock_Cierre.Usr_Creacion], \r\n            T.FechaCreacion AS [Stock_Cierre.Fech" +
                    "a_Creacion], \r\n            T.UsrModificacion AS [Stock_Cierre.Usr_Modificacion], \r\n        " +
                    "    T.FechaModificacion AS [Stock_Cierre.Fecha_Modificacion], \r\n            T.RowVersi" +
                    "on AS [Stock_Cierre.Row_Version], \r\n            T.Dato1 AS [Stock_Cierre.Dato1], \r\n            " +
                    "T.Dato2 AS [Stock_Cierre.Dato2], \r\n            T.Dato3 AS [Stock_Cierre.Dato3], \r\n            T" +
                    ".Dato4 AS [Stock_Cierre.Dato4], \r\n            T.Dato5 AS [Stock_Cierre.Dato5], \r\n            T.D" +
                    "ato6 AS [Stock_Cierre.Dato6], \r\n            True AS _from0\r\n        FROM MileLioEntities.Stoc" +
                    "kCierreSet AS T\r\n    ) AS T1");
        }
        
        /// <summary>
        /// Gets the extent name and the query view for the extent.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView139() {
            // Unlike the other views here, Stock_Cierre_SKU places its own identifier,
            // ID_Stock_Cierre_SKU, last in both lists, after Dato6. Since constructor arguments
            // are positional, moving it to the front in one list but not the other would feed
            // identifiers into the wrong columns. The view maps 16 values in all.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Stock_Cierre_SKU", "\r\n    SELECT VALUE -- Constructing Stock_Cierre_SKU\r\n        [MileLioModel.Store.Stock_Cierre_SKU](T1.[" +
                    "Stock_Cierre_SKU.ID_SKU_Empresa], T1.[Stock_Cierre_SKU.Fecha_Cierre], T1.[Stock_Cierre_SKU." +
                    "Cantidad], T1.[Stock_Cierre_SKU.ID_Stock_Cierre], T1.[Stock_Cierre_SKU.Usr_Creacion], T1.[S" +
                    "tock_Cierre_SKU.Fecha_Creacion], T1.[Stock_Cierre_SKU.Usr_Modificacion], T1.[Stock_Cierre_SK" +
                    "U.Fecha_Modificacion], T1.[Stock_Cierre_SKU.Row_Version], T1.[Stock_Cierre_SKU.Dato1], T1.[S" +
                    "tock_Cierre_SKU.Dato2], T1.[Stock_Cierre_SKU.Dato3], T1.[Stock_Cierre_SKU.Dato4], T1.[Stock_" +
                    "Cierre_SKU.Dato5], T1.[Stock_Cierre_SKU.Dato6], T1.[Stock_Cierre_SKU.ID_Stock_Cierre_SKU])\r" +
                    "\n    FROM (\r\n        SELECT \r\n            T.IDSKUEmpresa AS [Stock_Cierre_SKU.ID_SKU_Empre" +
                    "sa], \r\n            T.FechaCierre AS [Stock_Cierre_SKU.Fecha_Cierre], \r\n            T.Cantid" +
                    "ad AS [Stock_Cierre_SKU.Cantidad], \r\n            T.IDStockCierre AS [Stock_Cierre_SKU.I" +
                    "D_Stock_Cierre], \r\n            T.UsrCreacion AS [Stock_Cierre_SKU.Usr_Creacion], \r\n        " +
                    "    T.FechaCreacion AS [Stock_Cierre_SKU.Fecha_Creacion], \r\n            T.UsrModificacion" +
                    " AS [Stock_Cierre_SKU.Usr_Modificacion], \r\n            T.FechaModificacion AS [Stock_Cier" +
                    "re_SKU.Fecha_Modificacion], \r\n            T.RowVersion AS [Stock_Cierre_SKU.Row_Version]," +
                    " \r\n            T.Dato1 AS [Stock_Cierre_SKU.Dato1], \r\n            T.Dato2 AS [Stock_Cierre_" +
                    "SKU.Dato2], \r\n            T.Dato3 AS [Stock_Cierre_SKU.Dato3], \r\n            T.Dato4 AS [S" +
                    "tock_Cierre_SKU.Dato4], \r\n            T.Dato5 AS [Stock_Cierre_SKU.Dato5], \r\n            T.Da" +
                    "to6 AS [Stock_Cierre_SKU.Dato6], \r\n            T.IDStockCierreSKU AS [Stock_Cierre_SKU.ID_S" +
                    "tock_Cierre_SKU], \r\n            True AS _from0\r\n        FROM MileLioEntities.StockCierreS" +
                    "KUSet AS T\r\n    ) AS T1");
        }
        
        /// <summary>
        /// Gets the extent name and the query view for the extent.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView140() {
            // The extent Suc_Costo_Fijo is filled from a set with a different stem,
            // SucursalCostoFijoSet, so a search by either name alone won't find the other. The
            // view maps 15 values and has no Borrado column.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Suc_Costo_Fijo", "\r\n    SELECT VALUE -- Constructing Suc_Costo_Fijo\r\n        [MileLioModel.Store.Suc_Costo_Fijo](T1.[Suc" +
                    "_Costo_Fijo.ID_Costo_Fijo], T1.[Suc_Costo_Fijo.Nombre], T1.[Suc_Costo_Fijo.Valor], T1.[Suc_C" +
                    "osto_Fijo.ID_Sucursal_Datos], T1.[Suc_Costo_Fijo.Usr_Creacion], T1.[Suc_Costo_Fijo.Fecha_Cre" +
                    "acion], T1.[Suc_Costo_Fijo.Usr_Modificacion], T1.[Suc_Costo_Fijo.Fecha_Modificacion], T1.[Su" +
                    "c_Costo_Fijo.Row_Version], T1.[Suc_Costo_Fijo.Dato1], T1.[Suc_Costo_Fijo.Dato2], T1.[Suc_Cos" +
                    "to_Fijo.Dato3], T1.[Suc_Costo_Fijo.Dato4], T1.[Suc_Costo_Fijo.Dato5], T1.[Suc_Costo_Fijo.Dato" +
                    "6])\r\n    FROM (\r\n        SELECT \r\n            T.IDCostoFijo AS [Suc_Costo_Fijo.ID_Costo_Fij" +
                    "o], \r\n            T.Nombre AS [Suc_Costo_Fijo.Nombre], \r\n            T.Valor AS [Suc_Costo_F" +
                    "ijo.Valor], \r\n            T.IDSucursalDatos AS [Suc_Costo_Fijo.ID_Sucursal_Datos], \r\n        " +
                    "    T.UsrCreacion AS [Suc_Costo_Fijo.Usr_Creacion], \r\n            T.FechaCreacion AS [Suc_Co" +
                    "sto_Fijo.Fecha_Creacion], \r\n            T.UsrModificacion AS [Suc_Costo_Fijo.Usr_Modificaci" +
                    "on], \r\n            T.FechaModificacion AS [Suc_Costo_Fijo.Fecha_Modificacion], \r\n            " +
                    "T.RowVersion AS [Suc_Costo_Fijo.Row_Version], \r\n            T.Dato1 AS [Suc_Costo_Fijo.Dato" +
                    "1], \r\n            T.Dato2 AS [Suc_Costo_Fijo.Dato2], \r\n            T.Dato3 AS [Suc_Costo_Fi" +
                    "jo.Dato3], \r\n            T.Dato4 AS [Suc_Costo_Fijo.Dato4], \r\n            T.Dato5 AS [Suc_Cost" +
                    "o_Fijo.Dato5], \r\n            T.Dato6 AS [Suc_Costo_Fijo.Dato6], \r\n            True AS _from0\r" +
                    "\n        FROM MileLioEntities.SucursalCostoFijoSet AS T\r\n    ) AS T1");
        }
    }
}
