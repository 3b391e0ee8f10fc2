/*
 * Supplies prebuilt Entity Framework mapping views, each from a private GetViewN method that pairs
 * the name of a store entity set in MileLioModelStoreContainer with an Entity SQL query that
 * builds that set's rows from a conceptual entity set in MileLioEntities. Every query has the same
 * two-level shape. An inner SELECT reads one conceptual set and renames each property to a column
 * alias. An outer SELECT VALUE then passes those aliases by position to the constructor of the
 * matching MileLioModel.Store type. The methods share no state and can be called in any order,
 * since each only returns a KeyValuePair built from string literals. The class is partial and
 * derives from System.Data.Mapping.EntityViewContainer.
 */
using System.Collections.Generic;

namespace Edm_EntityMappingGeneratedViews
{
    public sealed partial class ViewsForBaseEntitySets9ABFE239A3B8FD0BDE56CADA17C5C9406153E6EF8326B34295E70BECBC320CAD : System.Data.Mapping.EntityViewContainer
    {
        /// <summary>
        /// Produces the view for the Producto store set from ProductoSet. Most properties only gain
        /// underscores between words, so IDProducto becomes [Producto.ID_Producto] and
        /// CodigoInterno becomes [Producto.Codigo_Interno]. A few are shortened or reshaped:
        /// CambiarDescripcion becomes [Producto.Cambiar_Desc], tTemporalidad becomes
        /// Producto_Temporalidad and IDTalleria becomes [Producto.ID_Talleria_Producto]. A rename
        /// of a conceptual property therefore has to be matched by hand in the inner SELECT here.
        /// </summary>
        private KeyValuePair<string, string> GetView115()
        {
            // The -- starts an Entity SQL comment that runs to the end of its line, so the \r\n
            // right after Constructing Producto is what ends it; dropping that break would turn
            // the whole constructor call into comment text. Aliases that contain a dot, such as
            // [Producto.ID_Producto], need brackets to read as one identifier, while underscore
            // aliases such as Producto_Descripcion, Producto_Nombre and Producto_Dato1 are plain.
            // Each outer T1 reference must use the same spelling as its inner AS. Every
            // concatenated piece ends with ", " so that arguments split across pieces stay
            // separated.
            string view =
                "\r\n    SELECT VALUE -- Constructing Producto\r\n" +
                "        [MileLioModel.Store.Producto](T1.[Producto.ID_Producto], T1.[Producto.Codigo_Origen], " +
                "T1.[Producto.Codigo_Interno], T1.[Producto.Datos_Tecnicos], T1.Producto_Descripcion, " +
                "T1.[Producto.Descripcion_Abreviada], T1.[Producto.Descripcion_Origen], T1.[Producto.Descripcion_Completa], " +
                "T1.Producto_Nombre, T1.Producto_Peso, T1.[Producto.Requiere_Talle], T1.[Producto.Cambiar_Desc], " +
                "T1.[Producto.Cambiar_Precio], T1.[Producto.Usa_Lote], T1.[Producto.Stock_A_Nivel_Producto], " +
                "T1.Producto_Temporalidad, T1.[Producto.ID_Producto_Sustituto], T1.[Producto.ID_Talleria_Producto], " +
                "T1.[Producto.ID_Temporada], T1.[Producto.ID_Tipo_Producto], T1.[Producto.ID_Unidad_Gestion], " +
                "T1.[Producto.ID_Unidad_Medida], T1.[Producto.ID_Unidad_Vta_Defecto], T1.[Producto.ID_Unidad_Stock_Defecto], " +
                "T1.[Producto.ID_Imagen_Principal], T1.[Producto.ID_Curva_Talles], T1.[Producto.Temporada_A_Nivel_Producto], " +
                "T1.[Producto.Usr_Creacion], T1.[Producto.Fecha_Creacion], T1.[Producto.Usr_Modificacion], " +
                "T1.[Producto.Fecha_Modificacion], T1.[Producto.Row_Version], T1.Producto_Dato1, T1.Producto_Dato2, " +
                "T1.Producto_Dato3, T1.Producto_Dato4, T1.Producto_Dato5, T1.Producto_Dato6, T1.Producto_Borrado, " +
                "T1.[Producto.Contabiliza_Stock_Defecto])\r\n" +
                "    FROM (\r\n" +
                "        SELECT \r\n" +
                "            T.IDProducto AS [Producto.ID_Producto], \r\n" +
                "            T.CodigoOrigen AS [Producto.Codigo_Origen], \r\n" +
                "            T.CodigoInterno AS [Producto.Codigo_Interno], \r\n" +
                "            T.DatosTecnicos AS [Producto.Datos_Tecnicos], \r\n" +
                "            T.Descripcion AS Producto_Descripcion, \r\n" +
                "            T.DescripcionAbreviada AS [Producto.Descripcion_Abreviada], \r\n" +
                "            T.DescripcionOrigen AS [Producto.Descripcion_Origen], \r\n" +
                "            T.DescripcionCompleta AS [Producto.Descripcion_Completa], \r\n" +
                "            T.Nombre AS Producto_Nombre, \r\n" +
                "            T.Peso AS Producto_Peso, \r\n" +
                "            T.RequiereTalle AS [Producto.Requiere_Talle], \r\n" +
                "            T.CambiarDescripcion AS [Producto.Cambiar_Desc], \r\n" +
                "            T.CambiarPrecio AS [Producto.Cambiar_Precio], \r\n" +
                "            T.UsaLote AS [Producto.Usa_Lote], \r\n" +
                "            T.StockANivelProducto AS [Producto.Stock_A_Nivel_Producto], \r\n" +
                "            T.tTemporalidad AS Producto_Temporalidad, \r\n" +
                "            T.IDProductoSustituto AS [Producto.ID_Producto_Sustituto], \r\n" +
                "            T.IDTalleria AS [Producto.ID_Talleria_Producto], \r\n" +
                "            T.IDTemporada AS [Producto.ID_Temporada], \r\n" +
                "            T.IDTipoProducto AS [Producto.ID_Tipo_Producto], \r\n" +
                "            T.IDUnidadGestion AS [Producto.ID_Unidad_Gestion], \r\n" +
                "            T.IDUnidadMedida AS [Producto.ID_Unidad_Medida], \r\n" +
                "            T.IDUnidadVtaDefecto AS [Producto.ID_Unidad_Vta_Defecto], \r\n" +
                "            T.IDUnidadStockDefecto AS [Producto.ID_Unidad_Stock_Defecto], \r\n" +
                "            T.IDImagenPrincipal AS [Producto.ID_Imagen_Principal], \r\n" +
                "            T.IDCurvaTalles AS [Producto.ID_Curva_Talles], \r\n" +
                "            T.TemporadaANivelProducto AS [Producto.Temporada_A_Nivel_Producto], \r\n" +
                "            T.UsrCreacion AS [Producto.Usr_Creacion], \r\n" +
                "            T.FechaCreacion AS [Producto.Fecha_Creacion], \r\n" +
                "            T.UsrModificacion AS [Producto.Usr_Modificacion], \r\n" +
                "            T.FechaModificacion AS [Producto.Fecha_Modificacion], \r\n" +
                "            T.RowVersion AS [Producto.Row_Version], \r\n" +
                "            T.Dato1 AS Producto_Dato1, \r\n" +
                "            T.Dato2 AS Producto_Dato2, \r\n" +
                "            T.Dato3 AS Producto_Dato3, \r\n" +
                "            T.Dato4 AS Producto_Dato4, \r\n" +
                "            T.Dato5 AS Producto_Dato5, \r\n" +
                "            T.Dato6 AS Producto_Dato6, \r\n" +
                "            T.Borrado AS Producto_Borrado, \r\n" +
                "            T.ContabilizaStockDefecto AS [Producto.Contabiliza_Stock_Defecto], \r\n" +
                "            True AS _from0\r\n" +
                "        FROM MileLioEntities.ProductoSet AS T\r\n" +
                "    ) AS T1";
            // The key names the store set MileLioModelStoreContainer.Producto that these rows
            // fill. The query reads ProductoSet with no WHERE clause, so each Producto entity
            // yields exactly one store row, whatever its Borrado value.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Producto", view);
        }

        /// <summary>
        /// Produces the Producto_Empresa view from ProductoEmpresaSet, with every alias bracketed
        /// under the Producto_Empresa. prefix. Several properties are renamed rather than just
        /// split: CostoNivelProducto becomes Costo_A_Nivel_Producto, PrecioCompetenciaNivelProducto
        /// becomes Precio_Comp_Nivel_Prod, PrecioProveedorNivelProducto becomes
        /// Precio_Prov_Nivel_Prod, TagOn becomes TAG_ON and ActiveForReplication becomes
        /// ACTIVE_FOR_REPLICATION.
        /// </summary>
        private KeyValuePair<string, string> GetView116()
        {
            // Constructor arguments are matched by position, not by alias, so their order must
            // follow the member order of MileLioModel.Store.Producto_Empresa. Swapping two T1
            // references, say Fecha_Inicial_Pedidos and Fecha_Final_Pedidos, would still parse but
            // would put each date into the other's column. Borrado is the last argument here,
            // while in the Promocion_Financiera view Nombre follows it, so each list has to be
            // checked against its own store type.
            string view =
                "\r\n    SELECT VALUE -- Constructing Producto_Empresa\r\n" +
                "        [MileLioModel.Store.Producto_Empresa](T1.[Producto_Empresa.ID_Producto_Empresa], " +
                "T1.[Producto_Empresa.A_Liquidar], T1.[Producto_Empresa.Es_Saldo], T1.[Producto_Empresa.Edad_Requerida_VTA], " +
                "T1.[Producto_Empresa.Saldo_Nivel_Producto], T1.[Producto_Empresa.Habilitado_Venta], " +
                "T1.[Producto_Empresa.Importado], T1.[Producto_Empresa.TAG_ON], T1.[Producto_Empresa.Nota_Vendedor], " +
                "T1.[Producto_Empresa.Nota_Cliente], T1.[Producto_Empresa.Costo_A_Nivel_Producto], " +
                "T1.[Producto_Empresa.Precio_Comp_Nivel_Prod], T1.[Producto_Empresa.Precio_Prov_Nivel_Prod], " +
                "T1.[Producto_Empresa.Garantia_Dias], T1.[Producto_Empresa.ID_Producto], " +
                "T1.[Producto_Empresa.ID_Cuenta_Contable_Stock], T1.[Producto_Empresa.ID_Cuenta_Contable_Ventas], " +
                "T1.[Producto_Empresa.ID_Empresa], T1.[Producto_Empresa.ID_Impuesto], T1.[Producto_Empresa.ID_Costo], " +
                "T1.[Producto_Empresa.MARKUP_OBJETIVO], T1.[Producto_Empresa.Fecha_Inicial_Pedidos], " +
                "T1.[Producto_Empresa.Fecha_Final_Pedidos], T1.[Producto_Empresa.Activo], " +
                "T1.[Producto_Empresa.ACTIVE_FOR_REPLICATION], T1.[Producto_Empresa.Usr_Creacion], " +
                "T1.[Producto_Empresa.Fecha_Creacion], T1.[Producto_Empresa.Usr_Modificacion], " +
                "T1.[Producto_Empresa.Fecha_Modificacion], T1.[Producto_Empresa.Row_Version], " +
                "T1.[Producto_Empresa.Dato1], T1.[Producto_Empresa.Dato2], T1.[Producto_Empresa.Dato3], " +
                "T1.[Producto_Empresa.Dato4], T1.[Producto_Empresa.Dato5], T1.[Producto_Empresa.Dato6], " +
                "T1.[Producto_Empresa.Borrado])\r\n" +
                "    FROM (\r\n" +
                "        SELECT \r\n" +
                "            T.IDProductoEmpresa AS [Producto_Empresa.ID_Producto_Empresa], \r\n" +
                "            T.ALiquidar AS [Producto_Empresa.A_Liquidar], \r\n" +
                "            T.EsSaldo AS [Producto_Empresa.Es_Saldo], \r\n" +
                "            T.EdadRequeridaVTA AS [Producto_Empresa.Edad_Requerida_VTA], \r\n" +
                "            T.SaldoNivelProducto AS [Producto_Empresa.Saldo_Nivel_Producto], \r\n" +
                "            T.HabilitadoVenta AS [Producto_Empresa.Habilitado_Venta], \r\n" +
                "            T.Importado AS [Producto_Empresa.Importado], \r\n" +
                "            T.TagOn AS [Producto_Empresa.TAG_ON], \r\n" +
                "            T.NotaVendedor AS [Producto_Empresa.Nota_Vendedor], \r\n" +
                "            T.NotaCliente AS [Producto_Empresa.Nota_Cliente], \r\n" +
                "            T.CostoNivelProducto AS [Producto_Empresa.Costo_A_Nivel_Producto], \r\n" +
                "            T.PrecioCompetenciaNivelProducto AS [Producto_Empresa.Precio_Comp_Nivel_Prod], \r\n" +
                "            T.PrecioProveedorNivelProducto AS [Producto_Empresa.Precio_Prov_Nivel_Prod], \r\n" +
                "            T.GarantiaDias AS [Producto_Empresa.Garantia_Dias], \r\n" +
                "            T.IDProducto AS [Producto_Empresa.ID_Producto], \r\n" +
                "            T.IDCuentaContableStock AS [Producto_Empresa.ID_Cuenta_Contable_Stock], \r\n" +
                "            T.IDCuentaContableVentas AS [Producto_Empresa.ID_Cuenta_Contable_Ventas], \r\n" +
                "            T.IDEmpresa AS [Producto_Empresa.ID_Empresa], \r\n" +
                "            T.IDImpuesto AS [Producto_Empresa.ID_Impuesto], \r\n" +
                "            T.IDCosto AS [Producto_Empresa.ID_Costo], \r\n" +
                "            T.MarkupObjetivo AS [Producto_Empresa.MARKUP_OBJETIVO], \r\n" +
                "            T.FechaInicialPedidos AS [Producto_Empresa.Fecha_Inicial_Pedidos], \r\n" +
                "            T.FechaFinalPedidos AS [Producto_Empresa.Fecha_Final_Pedidos], \r\n" +
                "            T.Activo AS [Producto_Empresa.Activo], \r\n" +
                "            T.ActiveForReplication AS [Producto_Empresa.ACTIVE_FOR_REPLICATION], \r\n" +
                "            T.UsrCreacion AS [Producto_Empresa.Usr_Creacion], \r\n" +
                "            T.FechaCreacion AS [Producto_Empresa.Fecha_Creacion], \r\n" +
                "            T.UsrModificacion AS [Producto_Empresa.Usr_Modificacion], \r\n" +
                "            T.FechaModificacion AS [Producto_Empresa.Fecha_Modificacion], \r\n" +
                "            T.RowVersion AS [Producto_Empresa.Row_Version], \r\n" +
                "            T.Dato1 AS [Producto_Empresa.Dato1], \r\n" +
                "            T.Dato2 AS [Producto_Empresa.Dato2], \r\n" +
                "            T.Dato3 AS [Producto_Empresa.Dato3], \r\n" +
                "            T.Dato4 AS [Producto_Empresa.Dato4], \r\n" +
                "            T.Dato5 AS [Producto_Empresa.Dato5], \r\n" +
                "            T.Dato6 AS [Producto_Empresa.Dato6], \r\n" +
                "            T.Borrado AS [Producto_Empresa.Borrado], \r\n" +
                "            True AS _from0\r\n" +
                "        FROM MileLioEntities.ProductoEmpresaSet AS T\r\n" +
                "    ) AS T1";
            // The key uses the store-side name Producto_Empresa, with an underscore, while the
            // query reads the conceptual set ProductoEmpresaSet; the two names are spelled
            // differently and are not interchangeable.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Producto_Empresa", view);
        }

        /// <summary>
        /// Produces the Producto_Relacionado view from ProductoRelacionadoSet and returns the query
        /// inline instead of through a local. The link between two products is kept by position:
        /// IDProductoOrigen feeds ID_Producto_1 and IDProductoDestino feeds ID_Producto_2, so an
        /// entity with Origen 5 and Destino 9 becomes a row with ID_Producto_1 = 5 and
        /// ID_Producto_2 = 9.
        /// </summary>
        private KeyValuePair<string, string> GetView117()
        {
            // This view has no Dato1 to Dato6 or Borrado columns. It carries only the two product
            // IDs, Descripcion and the audit fields from Usr_Creacion through Row_Version, in that
            // order.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Producto_Relacionado", "\r\n    SELECT VALUE -- Constructing Producto_Relacionado\r\n        [MileLioModel.Store.Producto_Relacionado](T1.[Producto_Relacionado.ID_Producto_1], T1.[Producto_Relacionado.ID_Producto_2], T1.[Producto_Relacionado.Descripcion], T1.[Producto_Relacionado.Usr_Creacion], T1.[Producto_Relacionado.Fecha_Creacion], T1.[Producto_Relacionado.Usr_Modificacion], T1.[Producto_Relacionado.Fecha_Modificacion], T1.[Producto_Relacionado.Row_Version])\r\n    FROM (\r\n        SELECT \r\n            T.IDProductoOrigen AS [Producto_Relacionado.ID_Producto_1], \r\n            T.IDProductoDestino AS [Producto_Relacionado.ID_Producto_2], \r\n            T.Descripcion AS [Producto_Relacionado.Descripcion], \r\n            T.UsrCreacion AS [Producto_Relacionado.Usr_Creacion], \r\n            T.FechaCreacion AS [Producto_Relacionado.Fecha_Creacion], \r\n            T.UsrModificacion AS [Producto_Relacionado.Usr_Modificacion], \r\n            T.FechaModificacion AS [Producto_Relacionado.Fecha_Modificacion], \r\n            T.RowVersion AS [Producto_Relacionado.Row_Version], \r\n            True AS _from0\r\n        FROM MileLioEntities.ProductoRelacionadoSet AS T\r\n    ) AS T1");
        }

        /// <summary>
        /// Produces the Producto_Restriccion view from ProductoRestriccionSet. IDProdRestriccion
        /// becomes [Producto_Restriccion.ID_Prod_Restriccion], and IDProducto, IDSucursal and
        /// IDCliente pass through as ID_Producto, ID_Sucursal and ID_Cliente.
        /// </summary>
        private KeyValuePair<string, string> GetView118()
        {
            // As in the Producto_Relacionado view, the argument list ends at Row_Version, with no
            // Dato or Borrado columns.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Producto_Restriccion", "\r\n    SELECT VALUE -- Constructing Producto_Restriccion\r\n        [MileLioModel.Store.Producto_Restriccion](T1.[Producto_Restriccion.ID_Prod_Restriccion], T1.[Producto_Restriccion.ID_Producto], T1.[Producto_Restriccion.ID_Sucursal], T1.[Producto_Restriccion.ID_Cliente], T1.[Producto_Restriccion.Usr_Creacion], T1.[Producto_Restriccion.Fecha_Creacion], T1.[Producto_Restriccion.Usr_Modificacion], T1.[Producto_Restriccion.Fecha_Modificacion], T1.[Producto_Restriccion.Row_Version])\r\n    FROM (\r\n        SELECT \r\n            T.IDProdRestriccion AS [Producto_Restriccion.ID_Prod_Restriccion], \r\n            T.IDProducto AS [Producto_Restriccion.ID_Producto], \r\n            T.IDSucursal AS [Producto_Restriccion.ID_Sucursal], \r\n            T.IDCliente AS [Producto_Restriccion.ID_Cliente], \r\n            T.UsrCreacion AS [Producto_Restriccion.Usr_Creacion], \r\n            T.FechaCreacion AS [Producto_Restriccion.Fecha_Creacion], \r\n            T.UsrModificacion AS [Producto_Restriccion.Usr_Modificacion], \r\n            T.FechaModificacion AS [Producto_Restriccion.Fecha_Modificacion], \r\n            T.RowVersion AS [Producto_Restriccion.Row_Version], \r\n            True AS _from0\r\n        FROM MileLioEntities.ProductoRestriccionSet AS T\r\n    ) AS T1");
        }

        /// <summary>
        /// Produces the Promocion_Financiera view from PromocionFinancieraSet. Store names are
        /// abbreviated, so PorcentajeInteresAbsorcionBanco becomes Ptaje_Interes_Abs_Banco and
        /// DescuentoEnFactura becomes Dcto_En_Factura. The seven day flags run from
        /// DisponibleDomingo to DisponibleSabado, in the same order in both SELECT lists, with
        /// Domingo first.
        /// </summary>
        private KeyValuePair<string, string> GetView119()
        {
            // Nombre is both the last constructor argument, after Borrado, and the last inner
            // column. Moving it up the argument list without changing the store type would shift
            // every later value by one slot. VigenciaDesde/VigenciaHasta and
            // ImporteDesde/ImporteHasta are copied as they are, and the query applies no filter or
            // comparison to them.
            string view =
                "\r\n    SELECT VALUE -- Constructing Promocion_Financiera\r\n" +
                "        [MileLioModel.Store.Promocion_Financiera](T1.[Promocion_Financiera.ID_Promocion_Financiera], " +
                "T1.[Promocion_Financiera.ID_Plan_Pagos], T1.[Promocion_Financiera.ID_Banco], " +
                "T1.[Promocion_Financiera.Dias_Para_Cobro], T1.[Promocion_Financiera.Ptaje_Interes_Abs_Banco], " +
                "T1.[Promocion_Financiera.Ptaje_Interes_Abs_Empresa], T1.[Promocion_Financiera.Vigencia_Desde], " +
                "T1.[Promocion_Financiera.Vigencia_Hasta], T1.[Promocion_Financiera.Dcto_En_Factura], " +
                "T1.[Promocion_Financiera.Dcto_Estado_Cuenta], T1.[Promocion_Financiera.Ptaje_Abosrcion_Promo], " +
                "T1.[Promocion_Financiera.Disponible_Domingo], T1.[Promocion_Financiera.Disponible_Lunes], " +
                "T1.[Promocion_Financiera.Disponible_Martes], T1.[Promocion_Financiera.Disponible_Miercoles], " +
                "T1.[Promocion_Financiera.Disponible_Jueves], T1.[Promocion_Financiera.Disponible_Viernes], " +
                "T1.[Promocion_Financiera.Disponible_Sabado], T1.[Promocion_Financiera.Importe_Desde], " +
                "T1.[Promocion_Financiera.Importe_Hasta], T1.[Promocion_Financiera.Usr_Creacion], " +
                "T1.[Promocion_Financiera.Fecha_Creacion], T1.[Promocion_Financiera.Usr_Modificacion], " +
                "T1.[Promocion_Financiera.Fecha_Modificacion], T1.[Promocion_Financiera.Row_Version], " +
                "T1.[Promocion_Financiera.Dato1], T1.[Promocion_Financiera.Dato2], T1.[Promocion_Financiera.Dato3], " +
                "T1.[Promocion_Financiera.Dato4], T1.[Promocion_Financiera.Dato5], T1.[Promocion_Financiera.Dato6], " +
                "T1.[Promocion_Financiera.Borrado], T1.[Promocion_Financiera.Nombre])\r\n" +
                "    FROM (\r\n" +
                "        SELECT \r\n" +
                "            T.IDPromocionFinanciera AS [Promocion_Financiera.ID_Promocion_Financiera], \r\n" +
                "            T.IDPlanPagos AS [Promocion_Financiera.ID_Plan_Pagos], \r\n" +
                "            T.IDBanco AS [Promocion_Financiera.ID_Banco], \r\n" +
                "            T.DiasParaCobro AS [Promocion_Financiera.Dias_Para_Cobro], \r\n" +
                "            T.PorcentajeInteresAbsorcionBanco AS [Promocion_Financiera.Ptaje_Interes_Abs_Banco], \r\n" +
                "            T.PorcentajeInteresAbsorcionEmpresa AS [Promocion_Financiera.Ptaje_Interes_Abs_Empresa], \r\n" +
                "            T.VigenciaDesde AS [Promocion_Financiera.Vigencia_Desde], \r\n" +
                "            T.VigenciaHasta AS [Promocion_Financiera.Vigencia_Hasta], \r\n" +
                "            T.DescuentoEnFactura AS [Promocion_Financiera.Dcto_En_Factura], \r\n" +
                "            T.DescuentoEstadoCuenta AS [Promocion_Financiera.Dcto_Estado_Cuenta], \r\n" +
                "            T.PorcentajeAbosrcionPromo AS [Promocion_Financiera.Ptaje_Abosrcion_Promo], \r\n" +
                "            T.DisponibleDomingo AS [Promocion_Financiera.Disponible_Domingo], \r\n" +
                "            T.DisponibleLunes AS [Promocion_Financiera.Disponible_Lunes], \r\n" +
                "            T.DisponibleMartes AS [Promocion_Financiera.Disponible_Martes], \r\n" +
                "            T.DisponibleMiercoles AS [Promocion_Financiera.Disponible_Miercoles], \r\n" +
                "            T.DisponibleJueves AS [Promocion_Financiera.Disponible_Jueves], \r\n" +
                "            T.DisponibleViernes AS [Promocion_Financiera.Disponible_Viernes], \r\n" +
                "            T.DisponibleSabado AS [Promocion_Financiera.Disponible_Sabado], \r\n" +
                "            T.ImporteDesde AS [Promocion_Financiera.Importe_Desde], \r\n" +
                "            T.ImporteHasta AS [Promocion_Financiera.Importe_Hasta], \r\n" +
                "            T.UsrCreacion AS [Promocion_Financiera.Usr_Creacion], \r\n" +
                "            T.FechaCreacion AS [Promocion_Financiera.Fecha_Creacion], \r\n" +
                "            T.UsrModificacion AS [Promocion_Financiera.Usr_Modificacion], \r\n" +
                "            T.FechaModificacion AS [Promocion_Financiera.Fecha_Modificacion], \r\n" +
                "            T.RowVersion AS [Promocion_Financiera.Row_Version], \r\n" +
                "            T.Dato1 AS [Promocion_Financiera.Dato1], \r\n" +
                "            T.Dato2 AS [Promocion_Financiera.Dato2], \r\n" +
                "            T.Dato3 AS [Promocion_Financiera.Dato3], \r\n" +
                "            T.Dato4 AS [Promocion_Financiera.Dato4], \r\n" +
                "            T.Dato5 AS [Promocion_Financiera.Dato5], \r\n" +
                "            T.Dato6 AS [Promocion_Financiera.Dato6], \r\n" +
                "            T.Borrado AS [Promocion_Financiera.Borrado], \r\n" +
                "            T.Nombre AS [Promocion_Financiera.Nombre], \r\n" +
                "            True AS _from0\r\n" +
                "        FROM MileLioEntities.PromocionFinancieraSet AS T\r\n" +
                "    ) AS T1";
            // The key is the store set name MileLioModelStoreContainer.Promocion_Financiera. With
            // no WHERE clause, every PromocionFinancieraSet entity yields a row, including those
            // whose Borrado value is set.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Promocion_Financiera", view);
        }

        /// <summary>
        /// Produces the Propiedad_Producto view from PropiedadProductoSet. Nombre and Valor pass
        /// through unchanged under the Propiedad_Producto. prefix, followed by the audit fields and
        /// Dato1 to Dato6.
        /// </summary>
        private KeyValuePair<string, string> GetView120()
        {
            // Unlike the Producto and Proveedor views, this one ends at Dato6 with no Borrado
            // column, and its only ID column is ID_Propiedad_Producto.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Propiedad_Producto", "\r\n    SELECT VALUE -- Constructing Propiedad_Producto\r\n        [MileLioModel.Store.Propiedad_Producto](T1.[Propiedad_Producto.ID_Propiedad_Producto], T1.[Propiedad_Producto.Nombre], T1.[Propiedad_Producto.Valor], T1.[Propiedad_Producto.Usr_Creacion], T1.[Propiedad_Producto.Fecha_Creacion], T1.[Propiedad_Producto.Usr_Modificacion], T1.[Propiedad_Producto.Fecha_Modificacion], T1.[Propiedad_Producto.Row_Version], T1.[Propiedad_Producto.Dato1], T1.[Propiedad_Producto.Dato2], T1.[Propiedad_Producto.Dato3], T1.[Propiedad_Producto.Dato4], T1.[Propiedad_Producto.Dato5], T1.[Propiedad_Producto.Dato6])\r\n    FROM (\r\n        SELECT \r\n            T.IDPropiedadProducto AS [Propiedad_Producto.ID_Propiedad_Producto], \r\n            T.Nombre AS [Propiedad_Producto.Nombre], \r\n            T.Valor AS [Propiedad_Producto.Valor], \r\n            T.UsrCreacion AS [Propiedad_Producto.Usr_Creacion], \r\n            T.FechaCreacion AS [Propiedad_Producto.Fecha_Creacion], \r\n            T.UsrModificacion AS [Propiedad_Producto.Usr_Modificacion], \r\n            T.FechaModificacion AS [Propiedad_Producto.Fecha_Modificacion], \r\n            T.RowVersion AS [Propiedad_Producto.Row_Version], \r\n            T.Dato1 AS [Propiedad_Producto.Dato1], \r\n            T.Dato2 AS [Propiedad_Producto.Dato2], \r\n            T.Dato3 AS [Propiedad_Producto.Dato3], \r\n            T.Dato4 AS [Propiedad_Producto.Dato4], \r\n            T.Dato5 AS [Propiedad_Producto.Dato5], \r\n            T.Dato6 AS [Propiedad_Producto.Dato6], \r\n            True AS _from0\r\n        FROM MileLioEntities.PropiedadProductoSet AS T\r\n    ) AS T1");
        }

        /// <summary>
        /// Produces the Proveedor view from ProveedorSet. As in the Producto view, some aliases are
        /// underscore names (Proveedor_Nombre, Proveedor_Codigo, Proveedor_Dato1 to Proveedor_Dato6
        /// and Proveedor_Borrado), and the rest are bracketed dotted names such as
        /// [Proveedor.Num_Reg_Impositivo] and [Proveedor.ID_Datos_Empresa].
        /// </summary>
        private KeyValuePair<string, string> GetView121()
        {
            // Renaming an alias means editing it in two places, once in the inner AS and once in
            // the outer T1 reference. The two forms are distinct identifiers, so
            // T1.Proveedor_Nombre would not find a column aliased [Proveedor.Nombre].
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Proveedor", "\r\n    SELECT VALUE -- Constructing Proveedor\r\n        [MileLioModel.Store.Proveedor](T1.[Proveedor.ID_Proveedor], T1.Proveedor_Nombre, T1.Proveedor_Codigo, T1.[Proveedor.Num_Reg_Impositivo], T1.[Proveedor.ID_Datos_Empresa], T1.[Proveedor.Usr_Creacion], T1.[Proveedor.Fecha_Creacion], T1.[Proveedor.Usr_Modificacion], T1.[Proveedor.Fecha_Modificacion], T1.[Proveedor.Row_Version], T1.Proveedor_Dato1, T1.Proveedor_Dato2, T1.Proveedor_Dato3, T1.Proveedor_Dato4, T1.Proveedor_Dato5, T1.Proveedor_Dato6, T1.Proveedor_Borrado)\r\n    FROM (\r\n        SELECT \r\n            T.IDProveedor AS [Proveedor.ID_Proveedor], \r\n            T.Nombre AS Proveedor_Nombre, \r\n            T.Codigo AS Proveedor_Codigo, \r\n            T.NumRegImpositivo AS [Proveedor.Num_Reg_Impositivo], \r\n            T.IDDatosEmpresa AS [Proveedor.ID_Datos_Empresa], \r\n            T.UsrCreacion AS [Proveedor.Usr_Creacion], \r\n            T.FechaCreacion AS [Proveedor.Fecha_Creacion], \r\n            T.UsrModificacion AS [Proveedor.Usr_Modificacion], \r\n            T.FechaModificacion AS [Proveedor.Fecha_Modificacion], \r\n            T.RowVersion AS [Proveedor.Row_Version], \r\n            T.Dato1 AS Proveedor_Dato1, \r\n            T.Dato2 AS Proveedor_Dato2, \r\n            T.Dato3 AS Proveedor_Dato3, \r\n            T.Dato4 AS Proveedor_Dato4, \r\n            T.Dato5 AS Proveedor_Dato5, \r\n            T.Dato6 AS Proveedor_Dato6, \r\n            T.Borrado AS Proveedor_Borrado, \r\n            True AS _from0\r\n        FROM MileLioEntities.ProveedorSet AS T\r\n    ) AS T1");
        }

        /// <summary>
        /// Produces the Reimpresion_Documento view from ReimpresionDocumentoSet. Besides splitting
        /// words, two properties are renamed: IDMotivo becomes ID_Motivo_Reimp_Doc and Comentario
        /// becomes the lower-case comentario. IDPos becomes ID_POS.
        /// </summary>
        private KeyValuePair<string, string> GetView122()
        {
            // ID_POS is the last argument, after Dato6, and there is no Borrado column. The
            // argument order therefore follows this store type alone and not the audit-column
            // layout of the other views.
            string view =
                "\r\n    SELECT VALUE -- Constructing Reimpresion_Documento\r\n" +
                "        [MileLioModel.Store.Reimpresion_Documento](T1.[Reimpresion_Documento.ID_Reimpresion_Documento], " +
                "T1.[Reimpresion_Documento.Fecha_Hora], T1.[Reimpresion_Documento.Serie_Pre_Imp_Original], " +
                "T1.[Reimpresion_Documento.Numero_Pre_Imp_Original], T1.[Reimpresion_Documento.ID_Motivo_Reimp_Doc], " +
                "T1.[Reimpresion_Documento.ID_Documento], T1.[Reimpresion_Documento.comentario], " +
                "T1.[Reimpresion_Documento.Via], T1.[Reimpresion_Documento.Usr_Creacion], " +
                "T1.[Reimpresion_Documento.Fecha_Creacion], T1.[Reimpresion_Documento.Usr_Modificacion], " +
                "T1.[Reimpresion_Documento.Fecha_Modificacion], T1.[Reimpresion_Documento.Row_Version], " +
                "T1.[Reimpresion_Documento.Dato1], T1.[Reimpresion_Documento.Dato2], T1.[Reimpresion_Documento.Dato3], " +
                "T1.[Reimpresion_Documento.Dato4], T1.[Reimpresion_Documento.Dato5], T1.[Reimpresion_Documento.Dato6], " +
                "T1.[Reimpresion_Documento.ID_POS])\r\n" +
                "    FROM (\r\n" +
                "        SELECT \r\n" +
                "            T.IDReimpresionDocumento AS [Reimpresion_Documento.ID_Reimpresion_Documento], \r\n" +
                "            T.FechaHora AS [Reimpresion_Documento.Fecha_Hora], \r\n" +
                "            T.SeriePreImpOriginal AS [Reimpresion_Documento.Serie_Pre_Imp_Original], \r\n" +
                "            T.NumeroPreImpOriginal AS [Reimpresion_Documento.Numero_Pre_Imp_Original], \r\n" +
                "            T.IDMotivo AS [Reimpresion_Documento.ID_Motivo_Reimp_Doc], \r\n" +
                "            T.IDDocumento AS [Reimpresion_Documento.ID_Documento], \r\n" +
                "            T.Comentario AS [Reimpresion_Documento.comentario], \r\n" +
                "            T.Via AS [Reimpresion_Documento.Via], \r\n" +
                "            T.UsrCreacion AS [Reimpresion_Documento.Usr_Creacion], \r\n" +
                "            T.FechaCreacion AS [Reimpresion_Documento.Fecha_Creacion], \r\n" +
                "            T.UsrModificacion AS [Reimpresion_Documento.Usr_Modificacion], \r\n" +
                "            T.FechaModificacion AS [Reimpresion_Documento.Fecha_Modificacion], \r\n" +
                "            T.RowVersion AS [Reimpresion_Documento.Row_Version], \r\n" +
                "            T.Dato1 AS [Reimpresion_Documento.Dato1], \r\n" +
                "            T.Dato2 AS [Reimpresion_Documento.Dato2], \r\n" +
                "            T.Dato3 AS [Reimpresion_Documento.Dato3], \r\n" +
                "            T.Dato4 AS [Reimpresion_Documento.Dato4], \r\n" +
                "            T.Dato5 AS [Reimpresion_Documento.Dato5], \r\n" +
                "            T.Dato6 AS [Reimpresion_Documento.Dato6], \r\n" +
                "            T.IDPos AS [Reimpresion_Documento.ID_POS], \r\n" +
                "            True AS _from0\r\n" +
                "        FROM MileLioEntities.ReimpresionDocumentoSet AS T\r\n" +
                "    ) AS T1";
            // The key is MileLioModelStoreContainer.Reimpresion_Documento. As with every method in
            // this class, the call has no side effects and returns a new KeyValuePair over
            // constant text.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Reimpresion_Documento", view);
        }
    }
}
