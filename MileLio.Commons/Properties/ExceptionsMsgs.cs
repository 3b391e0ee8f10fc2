/*
 * Holds the error texts as static read-only properties, each returning a fixed Spanish literal, so
 * every read gives the same text and changes nothing. Texts with {0}, {1} and so on are composite
 * format strings whose slots are filled by argument position. Texts with no slot are shown as they
 * stand.
 */
namespace MileLio.Commons.Properties
{
    /// <summary>
    /// Textos de los errores (también por clave, con ResourceHelper.GetExceptionMsg).
    /// </summary>
    public static class ExceptionsMsgs
    {
        /// <summary>
        /// For example, formatting with "A12" gives "El artículo A12 está deshabilitado."
        /// </summary>
        public static string ArticuloDisabled { get { return "El artículo {0} está deshabilitado."; } }
        public static string Caja_Cerrada { get { return "La caja está cerrada."; } }
        /// <summary>
        /// The four DesasignarProductoEmpresa texts share the same shape: product in {0}, company
        /// in {1}. With "P1" and "E1", this one reads "El producto P1 no se puede quitar de la
        /// empresa E1: está en facturas."
        /// </summary>
        public static string DesasignarProductoEmpresa_UsadoEnFacturas { get { return "El producto {0} no se puede quitar de la empresa {1}: está en facturas."; } }
        public static string DesasignarProductoEmpresa_UsadoEnPedidos { get { return "El producto {0} no se puede quitar de la empresa {1}: está en pedidos."; } }
        public static string DesasignarProductoEmpresa_UsadoEnRemitos { get { return "El producto {0} no se puede quitar de la empresa {1}: está en remitos."; } }
        public static string DesasignarProductoEmpresa_WithPrecios { get { return "El producto {0} no se puede quitar de la empresa {1}: tiene precios."; } }
        /// <summary>
        /// {0} is the employee type.
        /// </summary>
        public static string ExistsEmpleadosClasificados { get { return "Hay empleados del tipo {0}; no se puede borrar."; } }
        public static string ImpresionFiscal_NumeroFiscalPosNull { get { return "El POS no tiene número fiscal."; } }
        /// <summary>
        /// Two slots: first what was looked for, then its code, e.g. ("talle", "XL") reads "No se
        /// encontró talle de código XL."
        /// </summary>
        public static string InvetarioDataImport_CodeNotFound { get { return "No se encontró {0} de código {1}."; } }
        public static string ListaPreciosNoVigente { get { return "La lista de precios {0} no está vigente."; } }
        /// <summary>
        /// Has no slot, so it does not name the lists that form the cycle.
        /// </summary>
        public static string ListaPreciosRompiendoCicloInfinito { get { return "Las listas de precios base forman un ciclo."; } }
        public static string ParameterNotConfigured { get { return "El parámetro {0} no está configurado."; } }
        public static string PosWithoutCaja { get { return "El POS no tiene caja asignada."; } }
        /// <summary>
        /// {0} receives the sucursales as a single value.
        /// </summary>
        public static string ProductoCommonMgr_DeleteListaPrecios_ListaAsociada { get { return "La lista de precios está asociada a las sucursales {0}."; } }
        public static string ProductoCommonMgr_DeleteListaPrecios_ListaPadre { get { return "La lista de precios es base de otras listas."; } }
        public static string RangoFechas_Invalido { get { return "La fecha desde no puede ser posterior a la fecha hasta."; } }
        public static string ReimprimirDocumento_FiscalConFormularios { get { return "Un documento fiscal con formularios no se puede reimprimir."; } }
        public static string ResolverDiferenciaRemito_DiferenciaSinResolver { get { return "Hay líneas con diferencias sin resolver."; } }
        public static string ServirPedidoPorProducto_FiltrarPorCalidad { get { return "Debe filtrar por calidad."; } }
        public static string SucursalSinDepositos { get { return "La sucursal {0} no tiene depósitos."; } }
        /// <summary>
        /// This text and the next name the parameter TXT_LIN_FACTURA in the text itself, so they
        /// take no argument.
        /// </summary>
        public static string TXT_LIN_FACTURA_InvalidFormatException { get { return "El formato del texto de las líneas de factura (TXT_LIN_FACTURA) no es válido."; } }
        public static string TXT_LIN_FACTURA_NotDefinedException { get { return "El parámetro TXT_LIN_FACTURA (texto de las líneas de factura) no está definido."; } }

        // Claves que se leen por nombre (ResourceHelper.GetExceptionMsg).
        public static string CannotDeleteImagenWithSucursales { get { return "La imagen está en uso por sucursales."; } }
        /// <summary>
        /// Each CannotDeleteImagenWith text names one kind of record that still points at the
        /// image, and none takes an argument.
        /// </summary>
        public static string CannotDeleteImagenWithUsuarios { get { return "La imagen está en uso por usuarios."; } }
        public static string CannotDeleteImagenWithTiposDocumento { get { return "La imagen está en uso por tipos de documento."; } }
        public static string CannotDeleteImagenWithTarjetasCredito { get { return "La imagen está en uso por tarjetas de crédito."; } }
        public static string CannotDeleteImagenWithSKUs { get { return "La imagen está en uso por SKUs."; } }
        public static string CannotDeleteImagenWithProductos { get { return "La imagen está en uso por productos."; } }
        public static string CannotDeleteImagenWithFondos { get { return "La imagen es el fondo de un POS."; } }
        public static string CannotDeleteImagenWithGadgetWindows { get { return "La imagen está en uso por ventanas de gadgets."; } }
        public static string CannotDeleteImagenWithEmpresas { get { return "La imagen está en uso por empresas."; } }
        public static string CannotDeleteProductoWithStock { get { return "El producto tiene stock; no se puede borrar."; } }
        /// <summary>
        /// This text and the next take no argument and do not say which SKUs or products block the
        /// delete.
        /// </summary>
        public static string CannotDeleteTalleWithSKUs { get { return "El talle tiene SKUs; no se puede borrar."; } }
        public static string CannotDeleteTalleriaWithProducto { get { return "La tallería tiene productos; no se puede borrar."; } }
        /// <summary>
        /// Slots are the item, the value, its length and the maximum. For example, ("SKU 7",
        /// "PREMIUM", 7, 5) reads "SKU 7: la calidad PREMIUM tiene 7 caracteres y el máximo es 5."
        /// </summary>
        public static string GenerationCodigoBarras_CalidadTooLong { get { return "{0}: la calidad {1} tiene {2} caracteres y el máximo es {3}."; } }
        /// <summary>
        /// Takes five values, one more than the sibling texts, because the category name {2} sits
        /// between the value and its length.
        /// </summary>
        public static string GenerationCodigoBarras_CategoriaTooLong { get { return "{0}: el valor {1} de la categoría {2} tiene {3} caracteres y el máximo es {4}."; } }
        public static string GenerationCodigoBarras_CodigoTooLong { get { return "{0}: el código {1} tiene {2} caracteres y el máximo es {3}."; } }
        /// <summary>
        /// {0} is the empresa and {1} the unidad de gestión.
        /// </summary>
        public static string GenerationCodigoBarras_ConfigurationNotExist { get { return "No hay configuración de códigos de barras para la empresa {0} y la unidad de gestión {1}."; } }
        /// <summary>
        /// Ends in a colon and a space, so any text appended goes right after it. {1} and {2} are
        /// the first and last digit positions.
        /// </summary>
        public static string GenerationCodigoBarras_InvalidLength { get { return "El valor {0} no cabe en los dígitos {1} a {2} del código de barras: "; } }
        public static string GenerationCodigoBarras_TalleTooLong { get { return "{0}: el talle {1} tiene {2} caracteres y el máximo es {3}."; } }
        public static string GenerationCodigoBarras_TemporadaTooLong { get { return "{0}: la temporada {1} tiene {2} caracteres y el máximo es {3}."; } }
        public static string GetImprimibleInterfacesException { get { return "No se pudieron cargar las implementaciones de impresión."; } }
        public static string ProductoNotFound { get { return "No se encontró el producto {0}."; } }
        /// <summary>
        /// Names the product, not the SKUs that lack a talle.
        /// </summary>
        public static string Producto_SKUSinTalle { get { return "El producto {0} tiene SKUs sin talle."; } }
        /// <summary>
        /// For example, ("kg", "g") gives "Ya existe la conversión de kg a g."
        /// </summary>
        public static string conversionUnidadDuplicada { get { return "Ya existe la conversión de {0} a {1}."; } }
        public static string conversionUnidadOrigenIgualDestino { get { return "La conversión de {0} tiene la misma unidad de origen y de destino."; } }
        /// <summary>
        /// Its one slot is the maximum length, not the code itself.
        /// </summary>
        public static string productoEmpresa_CodigoTooLong { get { return "El código del producto supera el largo máximo de {0} caracteres."; } }
        public static string tipoMovimientoCajaUpdateFail { get { return "No se puede modificar el tipo de movimiento de caja."; } }
    }
}
