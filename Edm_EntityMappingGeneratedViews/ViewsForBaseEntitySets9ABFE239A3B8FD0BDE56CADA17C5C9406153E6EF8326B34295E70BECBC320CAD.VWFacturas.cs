// Views Hash: 9ABFE239A3B8FD0BDE56CADA17C5C9406153E6EF8326B34295E70BECBC320CAD
namespace Edm_EntityMappingGeneratedViews
{
    
    
    /// <summary>
    /// The class representing the database views for the entity framework.
    /// </summary>
    public sealed partial class ViewsForBaseEntitySets9ABFE239A3B8FD0BDE56CADA17C5C9406153E6EF8326B34295E70BECBC320CAD : System.Data.Mapping.EntityViewContainer
    {

		/// <summary>
		/// Builds the query text that defines the VWFacturas entity set and returns it paired with
		/// that set's qualified name. The method reads no fields and changes no state, so each call
		/// assembles a new string from the same literals and returns equal results, in any call
		/// order. The pair has the KeyValuePair&lt;string, string&gt; shape that the
		/// EntityViewContainer base type from the Entity Framework mapping namespace uses for
		/// views: the key names the set, the value holds Entity SQL text.
		/// </summary>
		private System.Collections.Generic.KeyValuePair<string, string> GetView472()
		{
			// The argument is only the builder's starting capacity. If the appended text grows
			// past it, the builder enlarges itself, so editing the query never needs this number
			// changed for correctness. It only affects how many reallocations happen while the
			// three literals below are appended.
			System.Text.StringBuilder builder = new System.Text.StringBuilder(16640);
			// The leading line break and indentation become part of the query text, and the Entity
			// SQL parser skips them. The "--" opens an Entity SQL comment that runs to the end of
			// the line, so the "\r\n" right after "Constructing VWFacturas" is what closes it.
			// Removing that break would turn the type constructor that follows into comment text.
			// SELECT VALUE yields the constructed MileLioModel.VWFacturas instances themselves
			// rather than rows wrapping them. The open parenthesis begins the constructor's
			// argument list, which the next two appends continue and close.
			builder.Append("\r\n    SELECT VALUE -- Constructing VWFacturas\r\n        [MileLioModel.VWFac" +
					"turas](");
			// The type constructor binds its arguments by position, not by name. Each T1 column
			// therefore has to stand where the matching property sits in the conceptual VWFacturas
			// type. Swapping two arguments of compatible types would fill the wrong properties
			// without any error, while incompatible types make the query invalid. The appends are
			// joined with no separator, so the trailing comma here and the leading space of the
			// next literal keep the list well formed across the split.
			builder.Append("T1.VWFacturas_IDDocumento, T1.VWFacturas_IDCliente, T1.VWFacturas_ClienteNomb" +
					"re,");
			// This literal finishes the argument list with T1.VWFacturas_IDEmpresa and a closing
			// parenthesis, then supplies the FROM clause as a derived table T1. Inside it, each
			// column of the store-side VW_Facturas, read through alias T, is renamed with a
			// VWFacturas_ prefix, and the outer list reads those aliases. Most aliases are the
			// store name plus the prefix, but some differ: MedioPagoTipo becomes
			// VWFacturas_tMedioPagoTipo, and ID_EMPRESA becomes VWFacturas_IDEmpresa. Renaming a
			// store column therefore touches only the inner T.<column> reference. There is no
			// WHERE clause, so one entity is built per row of VW_Facturas.
			builder.Append(" T1.VWFacturas_ClienteRetailApellido, T1.VWFacturas_ClienteEmpresa, T1.VWFactur" +
					"as_Suspendida, T1.VWFacturas_FechaImpresion, T1.VWFacturas_FechaDocumento, T1.VWFa" +
					"cturas_IDMoneda, T1.VWFacturas_MonedaNombre, T1.VWFacturas_MonedaSimbolo, T1.VWFac" +
					"turas_SerieInterna, T1.VWFacturas_NumeroInterno, T1.VWFacturas_SeriePreImpresaVia1" +
					", T1.VWFacturas_NumeroPreImpresoVia1, T1.VWFacturas_IDSucursal, T1.VWFacturas_Sucur" +
					"salNombre, T1.VWFacturas_IDTipoDocumento, T1.VWFacturas_TipoDocumentoNombre, T1.VWF" +
					"acturas_Descuento, T1.VWFacturas_Monto, T1.VWFacturas_TotalImpuestos, T1.VWFacturas" +
					"_TotalDescuentos, T1.VWFacturas_TotalDescuentosSinIVA, T1.VWFacturas_TotalFinalIVAIn" +
					"c, T1.VWFacturas_Redondeo, T1.VWFacturas_Recargo, T1.VWFacturas_IDVendedor, T1.VWFac" +
					"turas_VendedorNombreUsuario, T1.VWFacturas_UltimaReimpresion, T1.VWFacturas_IDFactur" +
					"aLinea, T1.VWFacturas_LineaCantidad, T1.VWFacturas_LineaSKUEmpresaCalidadNombre, T1." +
					"VWFacturas_LineaSKUEmpersaCodigoBarras, T1.VWFacturas_LineaProductoNombre, T1.VWFact" +
					"uras_LienaTalleValor1, T1.VWFacturas_LienaTalleValor2, T1.VWFacturas_LienaTalleValor" +
					"3, T1.VWFacturas_TotalLinea, T1.VWFacturas_TextoLinea, T1.VWFacturas_LineaSKUEmpresa" +
					"EsSaldo, T1.VWFacturas_tMedioPagoTipo, T1.VWFacturas_MedioPagoMonedaNombre, T1.VWFac" +
					"turas_MedioPagoMonto, T1.VWFacturas_MedioPagoDescripcion, T1.VWFacturas_IDValeAutoge" +
					"nerado, T1.VWFacturas_ValeAutogeneradoMontoIVAInc, T1.VWFacturas_ValeAutogeneradoSer" +
					"ieInterna, T1.VWFacturas_ValeAutogeneradoNumeroInterno, T1.VWFacturas_ValeAutogenerad" +
					"oTipoDoc, T1.VWFacturas_IDValeVendido, T1.VWFacturas_ValeVendidoMontoIVAInc, T1.VWFac" +
					"turas_ValeVendidoSerieInterna, T1.VWFacturas_ValeVendidoNumeroInterno, T1.VWFacturas" +
					"_ValeVendidoTipoDoc, T1.VWFacturas_tTipoFactura, T1.VWFacturas_IDPOS, T1.VWFacturas_" +
					"MedioPagoID, T1.VWFacturas_Observaciones, T1.VWFacturas_TipoDocumentoEsDevolucion, T" +
					"1.VWFacturas_NumRegImpositivo, T1.VWFacturas_Mensaje, T1.VWFacturas_EmpresaNombre, T" +
					"1.VWFacturas_NroRegImpositivoSucursal, T1.VWFacturas_SucursalDireccionCalle, T1.VWFac" +
					"turas_SucursalDireccionNumero, T1.VWFacturas_SucursalDireccionApto, T1.VWFacturas_Ca" +
					"jeroNombre, T1.VWFacturas_CajeroNumero, T1.VWFacturas_VendedorNumero, T1.VWFacturas_P" +
					"OSNumero, T1.VWFacturas_TarjetaFidelizacionNombre, T1.VWFacturas_TarjetaFidelizacionP" +
					"untos, T1.VWFacturas_LineaPrecioUnitario, T1.VWFacturas_LineaDescuento, T1.VWFacturas" +
					"_LineaIDFacturaOrigenVenta, T1.VWFacturas_LineaCambiarPrecio, T1.VWFacturas_LineaCamb" +
					"iarDescripcion, T1.VWFacturas_LineaImpuesto, T1.VWFacturas_MedioPagoValeMontoIVAInc, " +
					"T1.VWFacturas_MedioPagoValeTasaImpuestoIVA, T1.VWFacturas_MedioPagoTipoNombre, T1.VWF" +
					"acturas_MedioPagoMonedaSimbolo, T1.VWFacturas_MedioPagoTCNroTarjetaCredito, T1.VWFact" +
					"uras_MedioPagoTCLote, T1.VWFacturas_MedioPagoTCNroDocIdentidad, T1.VWFacturas_MedioPa" +
					"goTCTitularTarjeta, T1.VWFacturas_MedioPagoTCNumeroTicket, T1.VWFacturas_CajeroApelli" +
					"do, T1.VWFacturas_VendedorApellido, T1.VWFacturas_ValeAutogeneradoVencimiento, T1.VWF" +
					"acturas_ValeVendidoVencimiento, T1.VWFacturas_ValeAutogeneradoMonedaNombre, T1.VWFac" +
					"turas_ValeAutogeneradoMonedaSimbolo, T1.VWFacturas_ValeVendidoMonedaNombre, T1.VWFac" +
					"turas_ValeVendidoMonedaSimbolo, T1.VWFacturas_ValeAutogeneradoMontoSinIVA, T1.VWFactu" +
					"ras_ValeVendidoMontoSinIVA, T1.VWFacturas_ValeAutogeneradoTipoDocModoImpresion, T1.VW" +
					"Facturas_ValeVendidoTipoDocModoImpresion, T1.VWFacturas_MedioPagoValeMontoSinIVA, T1." +
					"VWFacturas_MedioPagoTCNombreTarjeta, T1.VWFacturas_MedioPagoTCCuotasPlan, T1.VWFactu" +
					"ras_TipoDocumentoTipoMovCajaSigno, T1.VWFacturas_Manual, T1.VWFacturas_SucursalCodig" +
					"oValidacionTC, T1.VWFacturas_EmpresaNroRegistroImpositivo, T1.VWFacturas_FacturaAnula" +
					"cionSerieInterna, T1.VWFacturas_FacturaAnulacionNumeroInterno, T1.VWFacturas_Sucursal" +
					"Telefono1, T1.VWFacturas_SucursalTelefono2, T1.VWFacturas_MedioPagoValeID, T1.VWFactu" +
					"ras_MedioPagoTCCodigoAutorizacionExterna, T1.VWFacturas_ValeVendidoComentarios, T1.VW" +
					"Facturas_TotalNetoSinIVA, T1.VWFacturas_MedioPagoTCAutorizacion, T1.VWFacturas_Versio" +
					"nApp, T1.VWFacturas_ClienteNroDocumento, T1.VWFacturas_MedioPagoValorCotizacion, T1.V" +
					"WFacturas_MedioPagoTCCodigoTarjeta, T1.VWFacturas_tClienteCondicionIVA, T1.VWFacturas" +
					"_tTipoDocumentoCondicionIVA, T1.VWFacturas_ClienteIDTipoDocIdentidad, T1.VWFacturas_D" +
					"ireccion, T1.VWFacturas_ValorCotizacion, T1.VWFacturas_FacturaAnulacionID, T1.VWFactu" +
					"ras_IDArqueoApertura, T1.VWFacturas_IDCajaAcumula, T1.VWFacturas_CajaAcumulaNombre, T" +
					"1.VWFacturas_DescuentoTotalUsuarioSinIVA, T1.VWFacturas_DescuentoTotalPromoFinanciera" +
					"sIVAInc, T1.VWFacturas_DescuentoTotalPromoReglasSinIVA, T1.VWFacturas_DescuentoTotalP" +
					"romoReglasIVAInc, T1.VWFacturas_DescuentoPromoReglas, T1.VWFacturas_DescuentoTotalPor" +
					"centaje, T1.VWFacturas_LineaDescuentoPromoReglas, T1.VWFacturas_FactorPuntosGenerados" +
					"Promociones, T1.VWFacturas_LineaFactorPuntosGeneradosPromociones, T1.VWFacturas_Medio" +
					"PagoTCCodComercio, T1.VWFacturas_MedioPagoMonedaCodigo, T1.VWFacturas_MedioPagoTCEsDeb" +
					"ito, T1.VWFacturas_TerminoPagoDescripcion, T1.VWFacturas_TerminoPagoMonto, T1.VWFactu" +
					"ras_TerminoPagoValorCotizacion, T1.VWFacturas_TerminoPagoTerminoPagoCodigo, T1.VWFact" +
					"uras_TerminoPagoTerminoPagoNombre, T1.VWFacturas_TerminoPagoMonedaNombre, T1.VWFacturas" +
					"_TerminoPagoMonedaSimbolo, T1.VWFacturas_TerminoPagoIDTerminoPago, T1.VWFacturas_Termino" +
					"PagoIDMoneda, T1.VWFacturas_TerminoPagoID, T1.VWFacturas_MedioPagoTCAutorizacionManual," +
					" T1.VWFacturas_IDEmpresa)\r\n    FROM (\r\n        SELECT \r\n            T.IDDocumento AS" +
					" VWFacturas_IDDocumento, \r\n            T.IDCliente AS VWFacturas_IDCliente, \r\n  " +
					"          T.ClienteNombre AS VWFacturas_ClienteNombre, \r\n            T.ClienteRetai" +
					"lApellido AS VWFacturas_ClienteRetailApellido, \r\n            T.ClienteEmpresa AS VW" +
					"Facturas_ClienteEmpresa, \r\n            T.Suspendida AS VWFacturas_Suspendida, \r\n  " +
					"          T.FechaImpresion AS VWFacturas_FechaImpresion, \r\n            T.FechaDocu" +
					"mento AS VWFacturas_FechaDocumento, \r\n            T.IDMoneda AS VWFacturas_IDMoneda, " +
					"\r\n            T.MonedaNombre AS VWFacturas_MonedaNombre, \r\n            T.MonedaSimb" +
					"olo AS VWFacturas_MonedaSimbolo, \r\n            T.SerieInterna AS VWFacturas_SerieInt" +
					"erna, \r\n            T.NumeroInterno AS VWFacturas_NumeroInterno, \r\n            T.Seri" +
					"ePreImpresaVia1 AS VWFacturas_SeriePreImpresaVia1, \r\n            T.NumeroPreImpresoVia1" +
					" AS VWFacturas_NumeroPreImpresoVia1, \r\n            T.IDSucursal AS VWFacturas_IDSucursal," +
					" \r\n            T.SucursalNombre AS VWFacturas_SucursalNombre, \r\n            T.IDTipoDoc" +
					"umento AS VWFacturas_IDTipoDocumento, \r\n            T.TipoDocumentoNombre AS VWFacturas" +
					"_TipoDocumentoNombre, \r\n            T.Descuento AS VWFacturas_Descuento, \r\n            T.Monto" +
					" AS VWFacturas_Monto, \r\n            T.TotalImpuestos AS VWFacturas_TotalImpuestos, \r\n  " +
					"          T.TotalDescuentos AS VWFacturas_TotalDescuentos, \r\n            T.TotalDescue" +
					"ntosSinIVA AS VWFacturas_TotalDescuentosSinIVA, \r\n            T.TotalFinalIVAInc AS VWFact" +
					"uras_TotalFinalIVAInc, \r\n            T.Redondeo AS VWFacturas_Redondeo, \r\n            T.R" +
					"ecargo AS VWFacturas_Recargo, \r\n            T.IDVendedor AS VWFacturas_IDVendedor, " +
					"\r\n            T.VendedorNombreUsuario AS VWFacturas_VendedorNombreUsuario, \r\n       " +
					"     T.UltimaReimpresion AS VWFacturas_UltimaReimpresion, \r\n            T.IDFacturaLinea AS" +
					" VWFacturas_IDFacturaLinea, \r\n            T.LineaCantidad AS VWFacturas_LineaCantidad, " +
					"\r\n            T.LineaSKUEmpresaCalidadNombre AS VWFacturas_LineaSKUEmpresaCalidadNombre" +
					", \r\n            T.LineaSKUEmpersaCodigoBarras AS VWFacturas_LineaSKUEmpersaCodigoBarr" +
					"as, \r\n            T.LineaProductoNombre AS VWFacturas_LineaProductoNombre, \r\n           " +
					" T.LienaTalleValor1 AS VWFacturas_LienaTalleValor1, \r\n            T.LienaTalleValor2 A" +
					"S VWFacturas_LienaTalleValor2, \r\n            T.LienaTalleValor3 AS VWFacturas_LienaTall" +
					"eValor3, \r\n            T.TotalLinea AS VWFacturas_TotalLinea, \r\n            T.TextoLi" +
					"nea AS VWFacturas_TextoLinea, \r\n            T.LineaSKUEmpresaEsSaldo AS VWFacturas_Linea" +
					"SKUEmpresaEsSaldo, \r\n            T.MedioPagoTipo AS VWFacturas_tMedioPagoTipo, \r\n    " +
					"        T.MedioPagoMonedaNombre AS VWFacturas_MedioPagoMonedaNombre, \r\n            T." +
					"MedioPagoMonto AS VWFacturas_MedioPagoMonto, \r\n            T.MedioPagoDescripcion AS VWF" +
					"acturas_MedioPagoDescripcion, \r\n            T.IDValeAutogenerado AS VWFacturas_IDValeAu" +
					"togenerado, \r\n            T.ValeAutogeneradoMontoIVAInc AS VWFacturas_ValeAutogenerado" +
					"MontoIVAInc, \r\n            T.ValeAutogeneradoSerieInterna AS VWFacturas_ValeAutogenerado" +
					"SerieInterna, \r\n            T.ValeAutogeneradoNumeroInterno AS VWFacturas_ValeAutogenera" +
					"doNumeroInterno, \r\n            T.ValeAutogeneradoTipoDoc AS VWFacturas_ValeAutogeneradoTi" +
					"poDoc, \r\n            T.IDValeVendido AS VWFacturas_IDValeVendido, \r\n            T.Vale" +
					"VendidoMontoIVAInc AS VWFacturas_ValeVendidoMontoIVAInc, \r\n            T.ValeVendidoSer" +
					"ieInterna AS VWFacturas_ValeVendidoSerieInterna, \r\n            T.ValeVendidoNumeroInterno " +
					"AS VWFacturas_ValeVendidoNumeroInterno, \r\n            T.ValeVendidoTipoDoc AS VWFacturas_V" +
					"aleVendidoTipoDoc, \r\n            T.TipoFactura AS VWFacturas_tTipoFactura, \r\n            " +
					"T.IDPOS AS VWFacturas_IDPOS, \r\n            T.MedioPagoID AS VWFacturas_MedioPagoID, " +
					"\r\n            T.Observaciones AS VWFacturas_Observaciones, \r\n            T.TipoDocumentoEs" +
					"Devolucion AS VWFacturas_TipoDocumentoEsDevolucion, \r\n            T.NumRegImpositivo AS" +
					" VWFacturas_NumRegImpositivo, \r\n            T.Mensaje AS VWFacturas_Mensaje, \r\n         " +
					"   T.EmpresaNombre AS VWFacturas_EmpresaNombre, \r\n            T.NroRegImpositivoSucursal " +
					"AS VWFacturas_NroRegImpositivoSucursal, \r\n            T.SucursalDireccionCalle AS VWFactu" +
					"ras_SucursalDireccionCalle, \r\n            T.SucursalDireccionNumero AS VWFacturas_Suc" +
					"ursalDireccionNumero, \r\n            T.SucursalDireccionApto AS VWFacturas_SucursalDire" +
					"ccionApto, \r\n            T.CajeroNombre AS VWFacturas_CajeroNombre, \r\n            T.Ca" +
					"jeroNumero AS VWFacturas_CajeroNumero, \r\n            T.VendedorNumero AS VWFacturas_Vende" +
					"dorNumero, \r\n            T.POSNumero AS VWFacturas_POSNumero, \r\n            T.Tarjeta" +
					"FidelizacionNombre AS VWFacturas_TarjetaFidelizacionNombre, \r\n            T.TarjetaFideliz" +
					"acionPuntos AS VWFacturas_TarjetaFidelizacionPuntos, \r\n            T.LineaPrecioUnitario AS" +
					" VWFacturas_LineaPrecioUnitario, \r\n            T.LineaDescuento AS VWFacturas_LineaDesc" +
					"uento, \r\n            T.LineaIDFacturaOrigenVenta AS VWFacturas_LineaIDFacturaOrigenVenta" +
					", \r\n            T.LineaCambiarPrecio AS VWFacturas_LineaCambiarPrecio, \r\n            T.Line" +
					"aCambiarDescripcion AS VWFacturas_LineaCambiarDescripcion, \r\n            T.LineaImpuesto A" +
					"S VWFacturas_LineaImpuesto, \r\n            T.MedioPagoValeMontoIVAInc AS VWFacturas_MedioP" +
					"agoValeMontoIVAInc, \r\n            T.MedioPagoValeTasaImpuestoIVA AS VWFacturas_MedioPa" +
					"goValeTasaImpuestoIVA, \r\n            T.MedioPagoTipoNombre AS VWFacturas_MedioPagoTipoNo" +
					"mbre, \r\n            T.MedioPagoMonedaSimbolo AS VWFacturas_MedioPagoMonedaSimbolo, \r\n  " +
					"          T.MedioPagoTCNroTarjetaCredito AS VWFacturas_MedioPagoTCNroTarjetaCredito, \r\n    " +
					"        T.MedioPagoTCLote AS VWFacturas_MedioPagoTCLote, \r\n            T.MedioPagoTCNroD" +
					"ocIdentidad AS VWFacturas_MedioPagoTCNroDocIdentidad, \r\n            T.MedioPagoTCTitula" +
					"rTarjeta AS VWFacturas_MedioPagoTCTitularTarjeta, \r\n            T.MedioPagoTCNumeroTicke" +
					"t AS VWFacturas_MedioPagoTCNumeroTicket, \r\n            T.CajeroApellido AS VWFacturas_Ca" +
					"jeroApellido, \r\n            T.VendedorApellido AS VWFacturas_VendedorApellido, \r\n      " +
					"      T.ValeAutogeneradoVencimiento AS VWFacturas_ValeAutogeneradoVencimiento, \r\n  " +
					"          T.ValeVendidoVencimiento AS VWFacturas_ValeVendidoVencimiento, \r\n            T.V" +
					"aleAutogeneradoMonedaNombre AS VWFacturas_ValeAutogeneradoMonedaNombre, \r\n            T.Va" +
					"leAutogeneradoMonedaSimbolo AS VWFacturas_ValeAutogeneradoMonedaSimbolo, \r\n           " +
					" T.ValeVendidoMonedaNombre AS VWFacturas_ValeVendidoMonedaNombre, \r\n            T.ValeVend" +
					"idoMonedaSimbolo AS VWFacturas_ValeVendidoMonedaSimbolo, \r\n            T.ValeAutogenerado" +
					"MontoSinIVA AS VWFacturas_ValeAutogeneradoMontoSinIVA, \r\n            T.ValeVendidoMontoS" +
					"inIVA AS VWFacturas_ValeVendidoMontoSinIVA, \r\n            T.ValeAutogeneradoTipoDocModoI" +
					"mpresion AS VWFacturas_ValeAutogeneradoTipoDocModoImpresion, \r\n            T.ValeVendid" +
					"oTipoDocModoImpresion AS VWFacturas_ValeVendidoTipoDocModoImpresion, \r\n            T.Med" +
					"ioPagoValeMontoSinIVA AS VWFacturas_MedioPagoValeMontoSinIVA, \r\n            T.MedioPagoTCN" +
					"ombreTarjeta AS VWFacturas_MedioPagoTCNombreTarjeta, \r\n            T.MedioPagoTCCuotasPlan" +
					" AS VWFacturas_MedioPagoTCCuotasPlan, \r\n            T.TipoDocumentoTipoMovCajaSigno AS VW" +
					"Facturas_TipoDocumentoTipoMovCajaSigno, \r\n            T.Manual AS VWFacturas_Manual, \r\n " +
					"           T.SucursalCodigoValidacionTC AS VWFacturas_SucursalCodigoValidacionTC, \r\n  " +
					"          T.EmpresaNroRegistroImpositivo AS VWFacturas_EmpresaNroRegistroImpositivo, " +
					"\r\n            T.FacturaAnulacionSerieInterna AS VWFacturas_FacturaAnulacionSerieInterna" +
					", \r\n            T.FacturaAnulacionNumeroInterno AS VWFacturas_FacturaAnulacionNumeroI" +
					"nterno, \r\n            T.SucursalTelefono1 AS VWFacturas_SucursalTelefono1, \r\n           " +
					" T.SucursalTelefono2 AS VWFacturas_SucursalTelefono2, \r\n            T.MedioPagoValeID AS" +
					" VWFacturas_MedioPagoValeID, \r\n            T.MedioPagoTCCodigoAutorizacionManual AS" +
					" VWFacturas_MedioPagoTCCodigoAutorizacionExterna, \r\n            T.ValeVendidoComentarios" +
					" AS VWFacturas_ValeVendidoComentarios, \r\n            T.TotalNetoSinIVA AS VWFacturas_Tot" +
					"alNetoSinIVA, \r\n            T.MedioPagoTCAutorizacion AS VWFacturas_MedioPagoTCAutoriza" +
					"cion, \r\n            T.VersionApp AS VWFacturas_VersionApp, \r\n            T.ClienteNroDoc" +
					"umento AS VWFacturas_ClienteNroDocumento, \r\n            T.MedioPagoValorCotizacion AS VWF" +
					"acturas_MedioPagoValorCotizacion, \r\n            T.MedioPagoTCCodigoTarjeta AS VWFacturas_" +
					"MedioPagoTCCodigoTarjeta, \r\n            T.ClienteCondicionIVA AS VWFacturas_tClienteCond" +
					"icionIVA, \r\n            T.TipoDocumentoCondicionIVA AS VWFacturas_tTipoDocumentoCondici" +
					"onIVA, \r\n            T.ClienteIDTipoDocIdentidad AS VWFacturas_ClienteIDTipoDocIdentida" +
					"d, \r\n            T.Direccion AS VWFacturas_Direccion, \r\n            T.ValorCotizacion" +
					" AS VWFacturas_ValorCotizacion, \r\n            T.FacturaAnulacionID AS VWFacturas_Factura" +
					"AnulacionID, \r\n            T.IDArqueoApertura AS VWFacturas_IDArqueoApertura, \r\n        " +
					"    T.CajaAcumula AS VWFacturas_IDCajaAcumula, \r\n            T.CajaAcumulaNombre AS VWFactu" +
					"ras_CajaAcumulaNombre, \r\n            T.DescuentoTotalUsuarioSinIVA AS VWFacturas_Descuent" +
					"oTotalUsuarioSinIVA, \r\n            T.DescuentoTotalPromoFinancierasIVAInc AS VWFacturas_De" +
					"scuentoTotalPromoFinancierasIVAInc, \r\n            T.DescuentoTotalPromoReglasSinIVA AS" +
					" VWFacturas_DescuentoTotalPromoReglasSinIVA, \r\n            T.DescuentoTotalPromoReglasIVAIn" +
					"c AS VWFacturas_DescuentoTotalPromoReglasIVAInc, \r\n            T.DescuentoPromoReglas AS VW" +
					"Facturas_DescuentoPromoReglas, \r\n            T.DescuentoTotalPorcentaje AS VWFacturas_D" +
					"escuentoTotalPorcentaje, \r\n            T.LineaDescuentoPromoReglas AS VWFacturas_LineaDesc" +
					"uentoPromoReglas, \r\n            T.FactorPuntosGeneradosPromociones AS VWFacturas_FactorP" +
					"untosGeneradosPromociones, \r\n            T.LineaFactorPuntosGeneradosPromociones AS VWFactur" +
					"as_LineaFactorPuntosGeneradosPromociones, \r\n            T.MedioPagoTCCodComercio AS VWFactur" +
					"as_MedioPagoTCCodComercio, \r\n            T.MedioPagoMonedaCodigo AS VWFacturas_MedioPagoMonedaCodigo, " +
					"\r\n            T.MedioPagoTCEsDebito AS VWFacturas_MedioPagoTCEsDebito, \r\n            T.TerminoP" +
					"agoDescripcion AS VWFacturas_TerminoPagoDescripcion, \r\n            T.TerminoPagoMonto AS V" +
					"WFacturas_TerminoPagoMonto, \r\n            T.TerminoPagoValorCotizacion AS VWFacturas_Termino" +
					"PagoValorCotizacion, \r\n            T.TerminoPagoTerminoPagoCodigo AS VWFacturas_TerminoPagoTerminoPago" +
					"Codigo, \r\n            T.TerminoPagoTerminoPagoNombre AS VWFacturas_TerminoPagoTerminoPagoNombre, \r\n            " +
					"T.TerminoPagoMonedaNombre AS VWFacturas_TerminoPagoMonedaNombre, \r\n            T.TerminoPagoMonedaSimb" +
					"olo AS VWFacturas_TerminoPagoMonedaSimbolo, \r\n            T.TerminoPagoIDTerminoPago AS VWFa" +
					"cturas_TerminoPagoIDTerminoPago, \r\n            T.TerminoPagoIDMoneda AS VWFacturas_TerminoPagoIDMon" +
					"eda, \r\n            T.TerminoPagoID AS VWFacturas_TerminoPagoID, \r\n            T.MedioPagoT" +
					"CAutorizacionManual AS VWFacturas_MedioPagoTCAutorizacionManual, \r\n            T.ID_EMPRESA AS V" +
					"WFacturas_IDEmpresa, \r\n            True AS _from0\r\n        FROM MileLioModelStoreContainer." +
					"VW_Facturas AS T\r\n    ) AS T1");
			// An empty string adds no characters, so the final query is exactly the three earlier
			// appends joined in order. Any extra clause has to be appended before ToString below
			// to take effect.
			builder.Append("");
			// The key "MileLioEntities.VWFacturas" joins a container name and an entity set name
			// with a dot, identifying which set this query defines. The value is the finished
			// query text. ToString produces a separate string from the builder's contents, so
			// nothing in the returned pair depends on the builder after the method returns.
			return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.VWFacturas", builder.ToString());
		}
    }
}
