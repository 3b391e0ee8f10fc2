/*
 * Builds the trees of ReglaPropiedad nodes that list which dotted property paths a promotion rule
 * may refer to: one rooted at "Factura" for the invoice, one rooted at "Linea" for an invoice
 * line, and a list of external-system groups. Each node's first argument is its parent's path plus
 * one more segment, the second is the text shown to the user, and child nodes sit in Hijos. The
 * invoice and external-system trees are fixed literals, built anew on every call with no shared
 * state. The line tree opens its own database context and appends product categories and optional
 * product attributes after its fixed entries. The external-system leaf keys have the shape of the
 * two arguments in the invoice tree's ValorPropiedadExterna(<Sistema>,<Propiedad>) paths, so the
 * methods may be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MileLio.Entities;
using System.Linq.Expressions;
using System.Transactions;
using MileLio.Common.BL.ParamObjects;
using MileLio.Common.BL.Utils;
using System.Data.Entity.Core.Objects.DataClasses;
using MileLio.Commons.Utils;

namespace MileLio.Common.BL
{
    public partial class CommonFacade
    {
        #region Promociones Métodos
        //Cambio de promociones - Modifico el método de acuerdo al nuevo modelo de promociones
        public ReglaPropiedad GetPromocionesPorpiedadesFactura()
        {
            // Armar lista de elementos para las reglas de promociones (MileLio - Factura)
            return new ReglaPropiedad("Factura", "Factura", false)
            {
                Hijos = new List<ReglaPropiedad>()
                {                        

                #region Factura.ValorPropiedadExterna()
                new ReglaPropiedad("Factura.ValorPropiedadExterna(<Sistema>,<Propiedad>)", "Tarjetas externas de descuento", false)
                {Hijos = new List<ReglaPropiedad>()
                {
                    new ReglaPropiedad("Factura.ValorPropiedadExterna(<Sistema>,<Propiedad>).Autorizado", "Autorizado", true),
                    new ReglaPropiedad("Factura.ValorPropiedadExterna(<Sistema>,<Propiedad>).Resultado", "Resultado", true)
                }},
                #endregion

                new ReglaPropiedad("Factura.CantLineas", "Cantidad de Líneas", true),
                new ReglaPropiedad("Factura.CodigoDescuento", "Código de Descuento", true),
                    new ReglaPropiedad("Factura.CantArticulos", "Total de Artículos", true),
                new ReglaPropiedad("Factura.SumaPreciosLineasConDtoIvaInc", "Suma de líneas con descuentos e impuestos incluidos.", true),
                    new ReglaPropiedad("Factura.FechaDocumento", "Fecha Documento", true),
                    #region Factura.Cajero
                    new ReglaPropiedad("Factura.Cajero", "Cajero", false)
                        {Hijos = new List<ReglaPropiedad>()
                        {
                            new ReglaPropiedad("Factura.Cajero.CodigoBarras", "Código Barras", true),
                            new ReglaPropiedad("Factura.Cajero.NombreUsuario", "Nombre Usuario", true),
                            new ReglaPropiedad("Factura.Cajero.Empleado.NumeroEmpleado", "Número Empleado", true),
                            new ReglaPropiedad("Factura.Cajero.Empleado.DiasParaCumpleanos", "Días prox cumpleaños (si el cumpleaños ya pasó este año retorna un valor negativo)", true)
                        }},
                    #endregion
                    #region Factura.Cliente
                    new ReglaPropiedad("Factura.Cliente", "Cliente", false)
                        {Hijos = new List<ReglaPropiedad>()
                        {

                            #region Factura.Cliente.ValorPropiedadExterna(<Categoria>,<Propiedad>)
                            new ReglaPropiedad("Factura.Cliente.ValorPropiedadExterna(<Sistema>,<Propiedad>)", "Redes Sociales", false)
                            {Hijos = new List<ReglaPropiedad>()
                            {
                                new ReglaPropiedad("Factura.Cliente.ValorPropiedadExterna(<Sistema>,<Propiedad>).Resultado", "Resultado.\nPropiedades: {fan_page,like_comment_ID,like_photo_id}", true),
                                new ReglaPropiedad("Factura.Cliente.ValorPropiedadExterna(<Sistema>,<Propiedad>).Autorizado", "Autorizado", true)
                            }},
                            #endregion

                            new ReglaPropiedad("Factura.Cliente.ConectadoSistema(<sistema>)", "Existe Conexión con Sistema Externo (SI/NO)", true),

                            #region Factura.Cliente.CategoriaClienteReal
                            new ReglaPropiedad("Factura.Cliente.CategoriaClienteReal", "Clasificación de Clientes", false)
                            {Hijos = new List<ReglaPropiedad>()
                            {
                                new ReglaPropiedad("Factura.Cliente.CategoriaClienteReal.Nombre", "Nombre", true),
                                new ReglaPropiedad("Factura.Cliente.CategoriaClienteReal.Descuento", "Descuento", true)
                            }},
                            #endregion
                            #region Factura.Cliente.Direccion
                            new ReglaPropiedad("Factura.Cliente.Direccion", "Dirección", false)
                            {Hijos = new List<ReglaPropiedad>()
                            {
                                new ReglaPropiedad("Factura.Cliente.Direccion.Calle", "Calle", true),
                                    new ReglaPropiedad("Factura.Cliente.Direccion.Numero", "Número", true),
                                    new ReglaPropiedad("Factura.Cliente.Direccion.CodigoPostal", "Código Postal", true),
                                    new ReglaPropiedad("Factura.Cliente.Direccion.Ciudad", "Ciudad", true),
                                    new ReglaPropiedad("Factura.Cliente.Direccion.Localidad", "Localidad", true),
                                    new ReglaPropiedad("Factura.Cliente.Direccion.Estado", "Estado", true),
                                new ReglaPropiedad("Factura.Cliente.Direccion.Pais", "País", true)
                            }},
                            #endregion
                        new ReglaPropiedad("Factura.Cliente.EstadoCivil", "Estado Civil", true),
                            new ReglaPropiedad("Factura.Cliente.FechaNacimiento", "Fecha Nacimiento", true),
                            new ReglaPropiedad("Factura.Cliente.DiasParaCumpleanos", "Días prox cumpleaños (si el cumpleaños ya pasó este año retorna un valor negativo)", true),
                        new ReglaPropiedad("Factura.Cliente.Nombre", "Nombre", true),
                            new ReglaPropiedad("Factura.Cliente.Apellido", "Apellido", true),
                            new ReglaPropiedad("Factura.Cliente.Sexo", "Sexo", true),
                            new ReglaPropiedad("Factura.Cliente.TipoDocIdentidad", "TipoDocIdentidad", false)
                            {
                                Hijos = new List<ReglaPropiedad>()
                                {
                                    new ReglaPropiedad("Factura.Cliente.TipoDocIdentidad.Nombre", "Nombre", true)                                        
                                }
                            }
                        }},
                    #endregion
                    new ReglaPropiedad("Factura.Descuento", "Descuento", true),
                    #region Factura.Direccion
                    new ReglaPropiedad("Factura.Direccion", "Dirección", false)
                        {Hijos = new List<ReglaPropiedad>()
                        {
                            new ReglaPropiedad("Factura.Direccion.Calle", "Calle", true),
                                new ReglaPropiedad("Factura.Direccion.Numero", "Número", true),
                                new ReglaPropiedad("Factura.Direccion.CodigoPostal", "Código Postal", true),
                                new ReglaPropiedad("Factura.Direccion.Ciudad", "Ciudad", true),
                                new ReglaPropiedad("Factura.Direccion.Localidad", "Localidad", true),
                                new ReglaPropiedad("Factura.Direccion.Estado", "Estado", true),
                            new ReglaPropiedad("Factura.Direccion.Pais", "País", true)
                        }},
                    #endregion                            
                    #region Factura.ListaPrecio
                    new ReglaPropiedad("Factura.ListaPrecio", "Lista de Precio", false)
                        {Hijos = new List<ReglaPropiedad>()
                        {new ReglaPropiedad("Factura.ListaPrecio.Moneda", "Moneda", false)
                            {Hijos = new List<ReglaPropiedad>()
                            {
                                new ReglaPropiedad("Factura.ListaPrecio.Moneda.Codigo", "Código", true),
                                new ReglaPropiedad("Factura.ListaPrecio.Moneda.Nombre", "Nombre", true),
                                new ReglaPropiedad("Factura.ListaPrecio.Moneda.Simbolo", "Símbolo", true)
                            }},
                            new ReglaPropiedad("Factura.ListaPrecio.Nombre", "Nombre", true)
                        }},
                    #endregion
                    new ReglaPropiedad("Factura.Mensaje", "Mensaje", true),
                    #region Factura.Moneda
                    new ReglaPropiedad("Factura.Moneda", "Moneda", false)
                        {Hijos = new List<ReglaPropiedad>()
                        {
                            new ReglaPropiedad("Factura.Moneda.Codigo", "Código", true),
                                new ReglaPropiedad("Factura.Moneda.Nombre", "Nombre", true),
                                new ReglaPropiedad("Factura.Moneda.Simbolo", "Símbolo", true)
                        }},
                    #endregion                            
                            new ReglaPropiedad("Factura.Monto", "SubTotal", true),
                            new ReglaPropiedad("Factura.NumeroInterno", "Número Interno", true),
                            new ReglaPropiedad("Factura.NumRegImpositivo", "R.U.T.", true),
                            new ReglaPropiedad("Factura.Observaciones", "Observaciones", true),
                    #region Factura.Pos
                    new ReglaPropiedad("Factura.Pos", "Pos", false)
                        {Hijos = new List<ReglaPropiedad>()
                        {
                            new ReglaPropiedad("Factura.Pos.Descripcion", "    Descripción", true),
                                new ReglaPropiedad("Factura.Pos.EsFijo", "    Es Fijo", true),
                                new ReglaPropiedad("Factura.Pos.Numero", "    Número", true),
                            new ReglaPropiedad("Factura.Pos.PuedeCerrarVta", "    Puede Cerrar Venta", true)
                        }},
                    #endregion
                            new ReglaPropiedad("Factura.Recargo", "Recargo", true),
                            new ReglaPropiedad("Factura.Redondeo", "Redondeo", true),
                            new ReglaPropiedad("Factura.SerieInterna", "Serie Interna", true),
                            new ReglaPropiedad("Factura.SerieYNroInterno", "Serie - Número Interno", true),
                    #region Factura.Sucursal
                    new ReglaPropiedad("Factura.Sucursal", "Sucursal", false)
                        {Hijos = new List<ReglaPropiedad>()
                        {
                            new ReglaPropiedad("Factura.Sucursal.Codigo", "Código", true),
                            #region Factura.Sucursal.Direccion
                            new ReglaPropiedad("Factura.Sucursal.Direccion", "Dirección", false)
                                {Hijos = new List<ReglaPropiedad>()
                                {
                                    new ReglaPropiedad("Factura.Sucursal.Direccion.Calle", "Calle", true),
                                        new ReglaPropiedad("Factura.Sucursal.Direccion.Numero", "Número", true),
                                        new ReglaPropiedad("Factura.Sucursal.Direccion.CodigoPostal", "Código Postal", true),
                                        new ReglaPropiedad("Factura.Sucursal.Direccion.Ciudad", "Ciudad", true),
                                        new ReglaPropiedad("Factura.Sucursal.Direccion.Localidad", "Localidad", true),
                                        new ReglaPropiedad("Factura.Sucursal.Direccion.Estado", "Estado", true),
                                    new ReglaPropiedad("Factura.Sucursal.Direccion.Pais", "País", true)
                                }},
                            #endregion                            
                                new ReglaPropiedad("Factura.Sucursal.EsShopping", "Es Shopping", true),
                                new ReglaPropiedad("Factura.Sucursal.Nombre", "Nombre", true),
                                new ReglaPropiedad("Factura.Sucursal.Telefono1", "Teléfono 1", true),
                            new ReglaPropiedad("Factura.Sucursal.Telefono2", "Teléfono 2", true)
                        }},
                    #endregion
                    #region Factura.TipoDocumento
                    new ReglaPropiedad("Factura.TipoDocumento", "Tipo de Documento", false)
                        {Hijos = new List<ReglaPropiedad>()
                        {
                            new ReglaPropiedad("Factura.TipoDocumento.AdmiteCancelacion", "Admite Cancelación", true),
                                new ReglaPropiedad("Factura.TipoDocumento.CalculaImpuestos", "Calcula Impuestos", true),
                                new ReglaPropiedad("Factura.TipoDocumento.Codigo", "Código", true),
                                new ReglaPropiedad("Factura.TipoDocumento.EsContado", "Es Contado", true),
                                new ReglaPropiedad("Factura.TipoDocumento.EsDevolucion", "Es Devolución", true),
                                new ReglaPropiedad("Factura.TipoDocumento.Fiscal", "Fiscal", true),
                                new ReglaPropiedad("Factura.TipoDocumento.GeneraAsiento", "Genera Asiento", true),
                                new ReglaPropiedad("Factura.TipoDocumento.Manual", "Manual", true),
                                new ReglaPropiedad("Factura.TipoDocumento.MueveStock", "Mueve Stock", true),
                            new ReglaPropiedad("Factura.TipoDocumento.Nombre", "Nombre", true)
                        }},
                    #endregion
                            new ReglaPropiedad("Factura.TotalNeto", "Total Neto", true),
                            new ReglaPropiedad("Factura.TotalFinalIVAIncl", "Total Final IVA Inc", true),
                            new ReglaPropiedad("Factura.ValorCotizacion", "Cotización", true),
                    #region Factura.Vendedor
                    new ReglaPropiedad("Factura.Vendedor", "Vendedor", false)
                        {
                            Hijos = new List<ReglaPropiedad>()
                            {
                                new ReglaPropiedad("Factura.Vendedor.CodigoBarras", "Código Barras", true),
                                new ReglaPropiedad("Factura.Vendedor.NombreUsuario", "Nombre Usuario", true),
                            new ReglaPropiedad("Factura.Vendedor.Empleado", "Empleado", true)
                            {
                                Hijos = new List<ReglaPropiedad>()
                                {
                                    new ReglaPropiedad("Factura.Vendedor.Empleado.NumeroEmpleado", "Número Empleado", true)                                        
                                }                                    
                            }                            
                            }
                        }
                    #endregion
                }
            };
        }

        //Cambio de promociones - Método que transforma los datos que existían en el script al nuevo modelo.
        public ReglaPropiedad GetPromocionesPorpiedadesArticulo()
        {
            // Everything in the method runs inside this try, including context creation, the
            // product-attribute lookup and the category query. Any exception is passed to
            // BLExceptionHandler.HandleException and whatever that returns is thrown, so callers
            // never see the raw exception.
            try
            {
                // The context belongs to this call and is disposed when the using block ends,
                // including when an exception leaves it. Both lists below are materialized with
                // ToList or returned as a List before the tree is built, so no query runs after
                // disposal. The helper manager gets the same context together with the caller's
                // user, company and branch.
                using (MileLioEntities milelioEnt = this.CreateNewContext())
                {
                    //Lista con los datos de los campos ocacionales sobre SKU / Producto.
                    List<PropiedadProductoLOV> datosPropOcacionales = new ProductoCommonMgr(milelioEnt, this.CallerUser, this.Empresa, this.Sucursal).GetPropiedadesProductos();
                    
                    //Lista de las categorías, para agregar el tipo al objeto con las propiedades para las reglas de promociones
                    List<String> categoriasNombre = milelioEnt.EmptyCategoriaProductoSet.Select(x => x.Nombre).ToList();

                    // The fixed part of the line tree is built first and kept in rp so the
                    // database-driven entries can be appended to its top-level Hijos afterwards.
                    // Those entries therefore always come after Linea.TotalLinea, and each new
                    // call produces a new tree. Nested groups such as
                    // Linea.SKUEmpresa.ProductoEmpresa.Producto follow the same rule as the
                    // invoice tree: each child's path is its parent's path plus one segment. The
                    // Temporalidad entry is the only one whose display text is computed, using
                    // GetEnumToolTipForRules with the TemporalidadProducto enum and its label
                    // converter.
                    ReglaPropiedad rp = new ReglaPropiedad("Linea", "Linea", false)
                    {
                    Hijos = new List<ReglaPropiedad>()
                    {
                        new ReglaPropiedad("Linea.CodigoProducto", "Código Producto", true),
                        new ReglaPropiedad("Linea.CodigoSKU", "Código SKU", true),
                        new ReglaPropiedad("Linea.Descuento", "Descuento", true),
                        new ReglaPropiedad("Linea.ImporteLinea", "Importe de Línea", true),
                        new ReglaPropiedad("Linea.Impuesto", "Impuesto", true),
                        new ReglaPropiedad("Linea.NombreProducto", "Nombre Producto", true),                            
                        new ReglaPropiedad("Linea.PrecioLineaImpuestoInc", "Precio Línea IVA Inc", true),
                        new ReglaPropiedad("Linea.PrecioUnitario", "Precio Unitario", true),
                        new ReglaPropiedad("Linea.PrecioUnitarioImpuestoInc", "Precio Unitario IVA Inc", true),
                        new ReglaPropiedad("Linea.PrecioUnitarioLista", "Precio Unitario Lista", true),
                        new ReglaPropiedad("Linea.PrecioUnitarioMasDescuentos", "Precio Unitario más Descuentos", true),
                        #region Linea.SKUEmpresa
                        new ReglaPropiedad("Linea.SKUEmpresa", "Artículo", false)
                        {Hijos = new List<ReglaPropiedad>()
                        {
                        new ReglaPropiedad("Linea.SKUEmpresa.Calidad", "Calidad", false)
                            {Hijos = new List<ReglaPropiedad>()
                            {
                                new ReglaPropiedad("Linea.SKUEmpresa.Calidad.Codigo", "Código", true),
                                    new ReglaPropiedad("Linea.SKUEmpresa.Calidad.Descuento", "Descuento", true),
                                    new ReglaPropiedad("Linea.SKUEmpresa.Calidad.EsVendible", "Es Vendible", true),
                                    new ReglaPropiedad("Linea.SKUEmpresa.Calidad.Nombre", "Nombre", true),
                                    new ReglaPropiedad("Linea.SKUEmpresa.Calidad.Orden", "Orden", true)
                            }},
                            new ReglaPropiedad("Linea.SKUEmpresa.CodigoInterno", "Código Interno", true),
                            new ReglaPropiedad("Linea.SKUEmpresa.EsSaldo", "Es Saldo", true),
                            #region Linea.SKUEmpresa.ProductoEmpresa
                            new ReglaPropiedad("Linea.SKUEmpresa.ProductoEmpresa", "Prodcuto", false)
                            {Hijos = new List<ReglaPropiedad>()
                            {
                                new ReglaPropiedad("Linea.SKUEmpresa.ProductoEmpresa.Activo", "Activo", true),
                                    new ReglaPropiedad("Linea.SKUEmpresa.ProductoEmpresa.ALiquidar", "A Liquidar", true),
                                    new ReglaPropiedad("Linea.SKUEmpresa.ProductoEmpresa.EdadRequeridaVTA", "Edad Requerida Venta", true),
                                    new ReglaPropiedad("Linea.SKUEmpresa.ProductoEmpresa.GarantiaDias", "Garantía Días", true),
                                    new ReglaPropiedad("Linea.SKUEmpresa.ProductoEmpresa.HabilitadoVenta", "Habilitado Venta", true),
                                    new ReglaPropiedad("Linea.SKUEmpresa.ProductoEmpresa.Importado", "Importado", true),
                                #region Linea.SKUEmpresa.ProductoEmpresa.Producto
                                new ReglaPropiedad("Linea.SKUEmpresa.ProductoEmpresa.Producto", "Producto", false)
                                {Hijos = new List<ReglaPropiedad>()
                                {
                                    new ReglaPropiedad("Linea.SKUEmpresa.ProductoEmpresa.Producto.CodigoInterno", "Código Interno", true),
                                        new ReglaPropiedad("Linea.SKUEmpresa.ProductoEmpresa.Producto.Nombre", "Nombre", true),
                                        new ReglaPropiedad("Linea.SKUEmpresa.ProductoEmpresa.Producto.Temporalidad", 
                                            this.GetEnumToolTipForRules<TemporalidadProducto, TemporalidadProductoLabelConverter>(),
                                        true),
                                        #region Linea.SKUEmpresa.ProductoEmpresa.Producto.Temporada
                                        new ReglaPropiedad("Linea.SKUEmpresa.ProductoEmpresa.Producto.Temporada", "Temporada", false)
                                            {Hijos = new List<ReglaPropiedad>()
                                            {
                                                new ReglaPropiedad("Linea.SKUEmpresa.ProductoEmpresa.Producto.Temporada.Activo", "Activa", true),
                                                    new ReglaPropiedad("Linea.SKUEmpresa.ProductoEmpresa.Producto.Temporada.Codigo", "Código", true),
                                                new ReglaPropiedad("Linea.SKUEmpresa.ProductoEmpresa.Producto.Temporada.Nombre", "Nombre", true)
                                            }},
                                        #endregion
                                        #region Linea.SKUEmpresa.ProductoEmpresa.Producto.UnidadGestion
                                        new ReglaPropiedad("Linea.SKUEmpresa.ProductoEmpresa.Producto.UnidadGestion", "Temporada", false)
                                            {Hijos = new List<ReglaPropiedad>()
                                            {
                                                new ReglaPropiedad("Linea.SKUEmpresa.ProductoEmpresa.Producto.UnidadGestion.Codigo", "Código", true),
                                                new ReglaPropiedad("Linea.SKUEmpresa.ProductoEmpresa.Producto.UnidadGestion.Nombre", "Nombre", true)
                                            }}
                                        #endregion
                                }},
                                #endregion
                            }},
                            #endregion
                            #region Linea.SKU
                            new ReglaPropiedad("Linea.SKUEmpresa.SKU", "Artículo", false)
                            {Hijos = new List<ReglaPropiedad>()
                            {
                                new ReglaPropiedad("Linea.SKUEmpresa.SKU.ContabilizaStock", "Contabiliza Stock", true),
                                    #region Linea.SKUEmpresa.SKU.Talle
                                    new ReglaPropiedad("Linea.SKUEmpresa.SKU.Talle", "Talle", false)
                                        {Hijos = new List<ReglaPropiedad>()
                                        {
                                            new ReglaPropiedad("Linea.SKUEmpresa.SKU.Talle.CantValores", "Cantidad Valores", true),
                                                new ReglaPropiedad("Linea.SKUEmpresa.SKU.Talle.Codigo", "Código", true),
                                                new ReglaPropiedad("Linea.SKUEmpresa.SKU.Talle.Nombre", "Nombre", true),
                                                new ReglaPropiedad("Linea.SKUEmpresa.SKU.Talle.Orden", "Orden", true),
                                                new ReglaPropiedad("Linea.SKUEmpresa.SKU.Talle.Valor1", "Valor 1", true),
                                                new ReglaPropiedad("Linea.SKUEmpresa.SKU.Talle.Valor2", "Valor 2", true),
                                            new ReglaPropiedad("Linea.SKUEmpresa.SKU.Talle.Valor3", "Valor 3", true)
                                        }},
                                    #endregion
                                    #region Linea.SKUEmpresa.SKU.Temporada
                                    new ReglaPropiedad("Linea.SKUEmpresa.SKU.Temporada", "Temporada", false)
                                        {Hijos = new List<ReglaPropiedad>()
                                        {
                                            new ReglaPropiedad("Linea.SKUEmpresa.SKU.Temporada.Activo", "Activa", true),
                                                new ReglaPropiedad("Linea.SKUEmpresa.SKU.Temporada.Codigo", "Código", true),
                                            new ReglaPropiedad("Linea.SKUEmpresa.SKU.Temporada.Nombre", "Nombre", true)
                                        }},
                                    #endregion
                            }},
                            #endregion
                        }},
                        #endregion
                        new ReglaPropiedad("Linea.TotalImpuesto", "Total Impuestos", true),
                        new ReglaPropiedad("Linea.TotalLinea", "Total Línea", true)
                    }};

                    //Agrego datos de los campos ocasionales, se arma el nombre con _Codigo por que si se arma con "Linea.Color.Rosa" a la regla se le hace un substring y el nombre del Sting queda "Rosa", porque se saca hasta el último "."
                    foreach (String cat in categoriasNombre)
	                {
                        // Every category name from the query adds two sibling leaves directly
                        // under "Linea": one ending in _Codigo and one ending in _Valor. So three
                        // categories add six entries, in the order the query returns them, because
                        // no ordering is applied. The display text keeps the original name with "
                        // código" or " valor" appended, while the path uses the name after
                        // QuitSpaces_Dots_Dash. Two names that come out the same after that
                        // cleanup produce duplicate paths, because nothing here removes
                        // duplicates. An empty category table simply adds nothing.
                        rp.Hijos.Add(new ReglaPropiedad("Linea." + cat.QuitSpaces_Dots_Dash() + "_Codigo", cat + " código", true));
                        // Added right after its _Codigo sibling, so for each category the code
                        // entry always comes before the value entry.
                        rp.Hijos.Add(new ReglaPropiedad("Linea." + cat.QuitSpaces_Dots_Dash() + "_Valor", cat + " valor", true));
    	            
	                }

                    //Agrego pripiedades ocacionales
                    foreach (PropiedadProductoLOV ppLov in datosPropOcacionales)
	                {
                        // Each optional product attribute becomes one leaf under "Linea", named
                        // from the attribute's Nombre after the same cleanup as the categories.
                        // Unlike the categories, its display text is not a fixed label but
                        // ValoresActuales passed through Flatten with a comma separator. These
                        // leaves are appended after all category entries, and an attribute whose
                        // cleaned name matches another entry is added anyway.
                        rp.Hijos.Add(new ReglaPropiedad("Linea." + ppLov.Nombre.QuitSpaces_Dots_Dash(), ppLov.ValoresActuales.Flatten(","), true));    	            
	                }

                    // The returned tree holds only strings copied from the query results, not
                    // entity objects, so it stays usable after the using block disposes the
                    // context.
                    return rp;
                }
            }
            catch (Exception ex)
            {
                // HandleException is given every exception type, so helper and database failures
                // come out the same way.
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// Unlike the other two builders, this one returns a list of root groups instead of one
        /// root: one group for social networks and one for agreements, each holding one node per
        /// external system. The leaf keys are not dotted paths. Each is a system name and a
        /// property name separated by a comma, each written with embedded quotes. They take the
        /// form of the &lt;Sistema&gt;,&lt;Propiedad&gt; pair in the invoice tree's
        /// ValorPropiedadExterna entries. Nothing here reads the database, and each call returns a
        /// new list.
        /// </summary>
        public List<ReglaPropiedad> GetPromocionesPropiedadesSistemasExternos()
        {            
            //Debe armarse una collecion, con cada sistema externo por separado, y de cada sistema externo armar la
            //colección de propiedades de cada sistema y tipo de convenio, asi facilmente se puede armar la jerarquía.
            return new List<ReglaPropiedad>() {
                new ReglaPropiedad("Redes Sociales", "Redes Sociales", false)
                {Hijos = new List<ReglaPropiedad>()
                {
                    new ReglaPropiedad("Facebook", "Facebook", false)
                    {Hijos = new List<ReglaPropiedad>()
                    {
                        new ReglaPropiedad("\"Facebook\",\"Page_Fan\"", "Like en Página", true)
                    }}
                }},
                new ReglaPropiedad("Convenios", "", false)
                {Hijos = new List<ReglaPropiedad>()
                {                    
                    new ReglaPropiedad("Groupon", "Groupon", false)
                    {Hijos = new List<ReglaPropiedad>()
                    {
                        new ReglaPropiedad("\"Groupon\",\"PROMO_LV_65\"", "Promoción PROMO_LV_65", true)
                    }},
                    new ReglaPropiedad("ElPais", "El País", false)
                    {Hijos = new List<ReglaPropiedad>()
                    {
                        new ReglaPropiedad("\"ElPais\",\"TarjetaValida\"", "Tarjeta Válida", true),                        
                    }},
                    new ReglaPropiedad("LaNacion", "La Nación", false)
                    {Hijos = new List<ReglaPropiedad>()
                    {
                        new ReglaPropiedad("\"LaNacion\", \"Tarj_Celeste\"", "Tarjeta Celeste", true),
                        new ReglaPropiedad("\"LaNacion\", \"Tarj_Azul\"", "Tarjeta Azul", true),
                    }},                    
                }}
            };
        }
        #endregion
    }
}
