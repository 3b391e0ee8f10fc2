/*
 * Builds the queries that describe each store table of MileLioModel.Store in terms of the
 * conceptual entity sets under MileLioEntities, the reverse direction of the usual entity views.
 * Each method returns a new KeyValuePair: the key names a table in MileLioModelStoreContainer, and
 * the value is an Entity SQL query. An inner SELECT reads one entity set and renames each property
 * to an alias of the form "Table.Column". An outer SELECT VALUE then passes those aliases by
 * position to the store type's constructor. The methods share no state and can be called in any
 * order.
 */
namespace Edm_EntityMappingGeneratedViews
{
    using System.Collections.Generic;
    using System.Data.Mapping;

    public sealed partial class ViewsForBaseEntitySets9ABFE239A3B8FD0BDE56CADA17C5C9406153E6EF8326B34295E70BECBC320CAD : EntityViewContainer
    {
        /// <summary>
        /// Builds the view for the Factura_Medio_Pago table from FacturaMedioPagoSet. The store
        /// constructor takes 58 values, from ID_Factura_Medio_pago through
        /// Tarjeta_Credito_Doc_Dev_IVA, and they are matched only by position. Inserting, dropping
        /// or swapping an argument shifts every later value into the wrong column. If the types
        /// happen to be compatible, this causes no parse error.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView58()
        {
            // Reserves 7705 characters up front for the query text. This only sizes the first
            // allocation. If the appended text is longer, StringBuilder grows on its own, so the
            // number never changes the query that is produced.
            System.Text.StringBuilder builder2 = new System.Text.StringBuilder(7705);
            // The leading "--" comment runs to the end of its line, so the "\r\n" after
            // "Constructing Factura_Medio_Pago" keeps the constructor call out of the comment.
            // Most aliases contain a dot, as in [Factura_Medio_Pago.Monto], so they stay in
            // brackets both where they are defined and where T1 reads them; without brackets,
            // T1.Factura_Medio_Pago.Monto would parse as member access. Several entity properties
            // are renamed on the way: IDCotizacion feeds ID_Moneda_Cotizacion,
            // tTarjetaCreditoTipoTarjeta feeds Tarjeta_Credito_Tipo_Tarjeta, and
            // TarjetaCreditoIDDocDevIVAPromo feeds Tarjeta_Credito_Doc_Dev_IVA, the 58th and last
            // argument.
            builder2.Append("\r\n    SELECT VALUE -- Constructing Factura_Medio_Pago\r\n        [MileLioMod" +
                    "el.Store.Factura_Medio_Pago](T1.[Factura_Medio_Pago.ID_Factura_Medio_pago], T1.[" +
                    "Factura_Medio_Pago.Monto], T1.[Factura_Medio_Pago.ID_Factura], T1.[Factura_Medio" +
                    "_Pago.ID_Moneda_Cotizacion], T1.[Factura_Medio_Pago.ID_Moneda], T1.[Factura_Medi" +
                    "o_Pago.Usr_Creacion], T1.[Factura_Medio_Pago.Fecha_Creacion], T1.[Factura_Medio_" +
                    "Pago.Usr_Modificacion], T1.[Factura_Medio_Pago.Fecha_Modificacion], T1.[Factura_" +
                    "Medio_Pago.Row_Version], T1.[Factura_Medio_Pago.Dato1], T1.[Factura_Medio_Pago.D" +
                    "ato2], T1.[Factura_Medio_Pago.Dato3], T1.[Factura_Medio_Pago.Dato4], T1.[Factura" +
                    "_Medio_Pago.Dato5], T1.[Factura_Medio_Pago.Dato6], T1.[Factura_Medio_Pago.Valor_" +
                    "Cotizacion], T1.[Factura_Medio_Pago.ID_Tipo_Medio_Pago], T1.[Factura_Medio_Pago." +
                    "Descripcion], T1.[Factura_Medio_Pago.Cheque_Titular], T1.[Factura_Medio_Pago.Che" +
                    "que_Numero], T1.[Factura_Medio_Pago.Cheque_Serie], T1.[Factura_Medio_Pago.Cheque" +
                    "_ID_Banco], T1.[Factura_Medio_Pago.Cheque_Fecha], T1.[Factura_Medio_Pago.Cheque_" +
                    "Codigo_Autorizacion], T1.[Factura_Medio_Pago.Efectivo_Comentarios], T1.[Factura_" +
                    "Medio_Pago.Externo_Numero], T1.[Factura_Medio_Pago.Externo_Vencimiento], T1.[Fac" +
                    "tura_Medio_Pago.Externo_Comentarios], T1.[Factura_Medio_Pago.Tarjeta_Credito_ID_" +
                    "Plan_Pagos], T1.[Factura_Medio_Pago.Tarjeta_Credito_ID_Banco], T1.[Factura_Medio" +
                    "_Pago.Tarjeta_Credito_Autorizacion], T1.[Factura_Medio_Pago.Tarjeta_Credito_Auto" +
                    "rizacion_Externa], T1.[Factura_Medio_Pago.Tarjeta_Credito_Fecha_Cobro], T1.[Fact" +
                    "ura_Medio_Pago.Tarjeta_Credito_Numero], T1.[Factura_Medio_Pago.Tarjeta_Credito_B" +
                    "IN], T1.[Factura_Medio_Pago.Tarjeta_Credito_ID_Promocion], T1.[Factura_Medio_Pago" +
                    ".Tarjeta_Credito_Monto_Interes], T1.[Factura_Medio_Pago.Tarjeta_Credito_Monto_Ab" +
                    "s_Interes_Empresa], T1.[Factura_Medio_Pago.Tarjeta_Credito_Monto_Abs_Interes_Ban" +
                    "co], T1.[Factura_Medio_Pago.Tarjeta_Credito_Monto_Dto_Factura], T1.[Factura_Medi" +
                    "o_Pago.Tarjeta_Credito_Monto_Arancel], T1.[Factura_Medio_Pago.Tarjeta_Credito_Lo" +
                    "te], T1.[Factura_Medio_Pago.Tarjeta_Credito_Titular], T1.[Factura_Medio_Pago.Tarj" +
                    "eta_Credito_Doc_Identidad], T1.[Factura_Medio_Pago.Tarjeta_Credito_Nro_Ticket], " +
                    "T1.[Factura_Medio_Pago.Tarjeta_Credito_Fecha_Devuelto], T1.[Factura_Medio_Pago.T" +
                    "arjeta_Credito_Tipo_Tarjeta], T1.[Factura_Medio_Pago.Tarjeta_Credito_Autorizacion" +
                    "_Manual], T1.[Factura_Medio_Pago.Tarjeta_Credito_Lectura_Manual], T1.[Factura_Med" +
                    "io_Pago.Tarjeta_Credito_Vencimiento], T1.[Factura_Medio_Pago.Tarjeta_Credito_ID_T" +
                    "erminal], T1.[Factura_Medio_Pago.Tarjeta_Credito_Es_Devolucion], T1.[Factura_Medi" +
                    "o_Pago.Tarjeta_Credito_CodComercio], T1.[Factura_Medio_Pago.Tarjeta_Fid_ID_Fidel" +
                    "izacion_Cliente], T1.[Factura_Medio_Pago.Tarjeta_Credito_Doc_Transact], T1.[Factu" +
                    "ra_Medio_Pago.Vale_ID_Documento], T1.[Factura_Medio_Pago.Tarjeta_Credito_Doc_Dev" +
                    "_IVA])\r\n    FROM (\r\n        SELECT \r\n            T.IDFacturaMediopago AS [Factur" +
                    "a_Medio_Pago.ID_Factura_Medio_pago], \r\n            T.Monto AS [Factura_Medio_Pag" +
                    "o.Monto], \r\n            T.IDFactura AS [Factura_Medio_Pago.ID_Factura], \r\n      " +
                    "      T.IDCotizacion AS [Factura_Medio_Pago.ID_Moneda_Cotizacion], \r\n           " +
                    " T.IDMoneda AS [Factura_Medio_Pago.ID_Moneda], \r\n            T.UsrCreacion AS [F" +
                    "actura_Medio_Pago.Usr_Creacion], \r\n            T.FechaCreacion AS [Factura_Medio" +
                    "_Pago.Fecha_Creacion], \r\n            T.UsrModificacion AS [Factura_Medio_Pago.Us" +
                    "r_Modificacion], \r\n            T.FechaModificacion AS [Factura_Medio_Pago.Fecha_" +
                    "Modificacion], \r\n            T.RowVersion AS [Factura_Medio_Pago.Row_Version], \r" +
                    "\n            T.Dato1 AS [Factura_Medio_Pago.Dato1], \r\n            T.Dato2 AS [Fa" +
                    "ctura_Medio_Pago.Dato2], \r\n            T.Dato3 AS [Factura_Medio_Pago.Dato3], \r\n" +
                    "            T.Dato4 AS [Factura_Medio_Pago.Dato4], \r\n            T.Dato5 AS [Fac" +
                    "tura_Medio_Pago.Dato5], \r\n            T.Dato6 AS [Factura_Medio_Pago.Dato6], \r\n " +
                    "           T.ValorCotizacion AS [Factura_Medio_Pago.Valor_Cotizacion], \r\n       " +
                    "     T.IDTipoMedioPago AS [Factura_Medio_Pago.ID_Tipo_Medio_Pago], \r\n           " +
                    " T.Descripcion AS [Factura_Medio_Pago.Descripcion], \r\n            T.ChequeTitula" +
                    "r AS [Factura_Medio_Pago.Cheque_Titular], \r\n            T.ChequeNumero AS [Factu" +
                    "ra_Medio_Pago.Cheque_Numero], \r\n            T.ChequeSerie AS [Factura_Medio_Pago" +
                    ".Cheque_Serie], \r\n            T.ChequeIDBanco AS [Factura_Medio_Pago.Cheque_ID_B" +
                    "anco], \r\n            T.ChequeFecha AS [Factura_Medio_Pago.Cheque_Fecha], \r\n     " +
                    "       T.ChequeCodigoAutorizacion AS [Factura_Medio_Pago.Cheque_Codigo_Autorizac" +
                    "ion], \r\n            T.EfectivoComentarios AS [Factura_Medio_Pago.Efectivo_Coment" +
                    "arios], \r\n            T.ExternoNumero AS [Factura_Medio_Pago.Externo_Numero], \r\n" +
                    "            T.ExternoVencimiento AS [Factura_Medio_Pago.Externo_Vencimiento], \r\n" +
                    "            T.ExternoComentarios AS [Factura_Medio_Pago.Externo_Comentarios], \r\n" +
                    "            T.TarjetaCreditoIDPlanPagos AS [Factura_Medio_Pago.Tarjeta_Credito_I" +
                    "D_Plan_Pagos], \r\n            T.TarjetaCreditoIDBanco AS [Factura_Medio_Pago.Tarj" +
                    "eta_Credito_ID_Banco], \r\n            T.TarjetaCreditoAutorizacion AS [Factura_Me" +
                    "dio_Pago.Tarjeta_Credito_Autorizacion], \r\n            T.TarjetaCreditoAutorizaci" +
                    "onExterna AS [Factura_Medio_Pago.Tarjeta_Credito_Autorizacion_Externa], \r\n      " +
                    "      T.TarjetaCreditoFechaCobro AS [Factura_Medio_Pago.Tarjeta_Credito_Fecha_Co" +
                    "bro], \r\n            T.TarjetaCreditoNumero AS [Factura_Medio_Pago.Tarjeta_Credit" +
                    "o_Numero], \r\n            T.TarjetaCreditoBIN AS [Factura_Medio_Pago.Tarjeta_Cred" +
                    "ito_BIN], \r\n            T.TarjetaCreditoIDPromocion AS [Factura_Medio_Pago.Tarje" +
                    "ta_Credito_ID_Promocion], \r\n            T.TarjetaCreditoMontoInteres AS [Factura" +
                    "_Medio_Pago.Tarjeta_Credito_Monto_Interes], \r\n            T.TarjetaCreditoMontoA" +
                    "bsInteresEmpresa AS [Factura_Medio_Pago.Tarjeta_Credito_Monto_Abs_Interes_Empres" +
                    "a], \r\n            T.TarjetaCreditoMontoAbsInteresBanco AS [Factura_Medio_Pago.Ta" +
                    "rjeta_Credito_Monto_Abs_Interes_Banco], \r\n            T.TarjetaCreditoMontoDtoFa" +
                    "ctura AS [Factura_Medio_Pago.Tarjeta_Credito_Monto_Dto_Factura], \r\n            T" +
                    ".TarjetaCreditoMontoArancel AS [Factura_Medio_Pago.Tarjeta_Credito_Monto_Arancel" +
                    "], \r\n            T.TarjetaCreditoLote AS [Factura_Medio_Pago.Tarjeta_Credito_Lot" +
                    "e], \r\n            T.TarjetaCreditoTitular AS [Factura_Medio_Pago.Tarjeta_Credito" +
                    "_Titular], \r\n            T.TarjetaCreditoDocIdentidad AS [Factura_Medio_Pago.Tar" +
                    "jeta_Credito_Doc_Identidad], \r\n            T.TarjetaCreditoNroTicket AS [Factura" +
                    "_Medio_Pago.Tarjeta_Credito_Nro_Ticket], \r\n            T.TarjetaCreditoFechaDevu" +
                    "elto AS [Factura_Medio_Pago.Tarjeta_Credito_Fecha_Devuelto], \r\n            T.tTa" +
                    "rjetaCreditoTipoTarjeta AS [Factura_Medio_Pago.Tarjeta_Credito_Tipo_Tarjeta], \r\n" +
                    "            T.TarjetaCreditoAutorizacionManual AS [Factura_Medio_Pago.Tarjeta_Cr" +
                    "edito_Autorizacion_Manual], \r\n            T.TarjetaCreditoLecturaManual AS [Fact" +
                    "ura_Medio_Pago.Tarjeta_Credito_Lectura_Manual], \r\n            T.TarjetaCreditoVe" +
                    "ncimiento AS [Factura_Medio_Pago.Tarjeta_Credito_Vencimiento], \r\n            T.T" +
                    "arjetaCreditoIDTerminal AS [Factura_Medio_Pago.Tarjeta_Credito_ID_Terminal], \r\n " +
                    "           T.TarjetaCreditoEsDevolucion AS [Factura_Medio_Pago.Tarjeta_Credito_E" +
                    "s_Devolucion], \r\n            T.TarjetaCreditoCodComercio AS [Factura_Medio_Pago." +
                    "Tarjeta_Credito_CodComercio], \r\n            T.TarjetaFidIDFidelizacionCliente AS" +
                    " [Factura_Medio_Pago.Tarjeta_Fid_ID_Fidelizacion_Cliente], \r\n            T.Tarje" +
                    "taCreditoDocTransact AS [Factura_Medio_Pago.Tarjeta_Credito_Doc_Transact], \r\n   " +
                    "         T.ValeIDDocumento AS [Factura_Medio_Pago.Vale_ID_Documento], \r\n        " +
                    "    T.TarjetaCreditoIDDocDevIVAPromo AS [Factura_Medio_Pago.Tarjeta_Credito_Doc_" +
                    "Dev_IVA], \r\n            True AS _from0\r\n        FROM MileLioEntities.FacturaMedio" +
                    "PagoSet AS T\r\n    ) AS T1");
            // The key must name the same store set as the type built in the query,
            // MileLioModelStoreContainer.Factura_Medio_Pago. ToString joins the builder's content
            // here, once, and the result becomes the pair's value.
            System.Collections.Generic.KeyValuePair<string, string> pair2 = new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Factura_Medio_Pago", builder2.ToString());
            return pair2;
        }
        
        /// <summary>
        /// Builds the view for the Factura_Terceros table from FacturaTercerosSet. The constructor
        /// takes 20 values. The first nine are the key, ID_Proveedor, Fecha, Numero, Descuento,
        /// Monto_Total, Total_Impuestos, Comentarios and Redondeo. Then come the four audit
        /// columns, Row_Version at position 14, and Dato1 to Dato6 at positions 15 to 20.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView59()
        {
            // Initial capacity of 2101 characters. A longer query still builds correctly, only
            // with a reallocation.
            System.Text.StringBuilder builder2 = new System.Text.StringBuilder(2101);
            // Property names and store column names differ only by underscores here. For example,
            // MontoTotal is aliased [Factura_Terceros.Monto_Total] and passed sixth. Alias
            // spellings must match between the inner SELECT and the T1 references, because T1
            // exposes nothing else. The query has no WHERE clause, so every entity in
            // FacturaTercerosSet yields one row.
            builder2.Append("\r\n    SELECT VALUE -- Constructing Factura_Terceros\r\n        [MileLioMod" +
                    "el.Store.Factura_Terceros](T1.[Factura_Terceros.ID_Factura_Terceros], T1.[Factur" +
                    "a_Terceros.ID_Proveedor], T1.[Factura_Terceros.Fecha], T1.[Factura_Terceros.Nume" +
                    "ro], T1.[Factura_Terceros.Descuento], T1.[Factura_Terceros.Monto_Total], T1.[Fac" +
                    "tura_Terceros.Total_Impuestos], T1.[Factura_Terceros.Comentarios], T1.[Factura_T" +
                    "erceros.Redondeo], T1.[Factura_Terceros.Usr_Creacion], T1.[Factura_Terceros.Fech" +
                    "a_Creacion], T1.[Factura_Terceros.Usr_Modificacion], T1.[Factura_Terceros.Fecha_M" +
                    "odificacion], T1.[Factura_Terceros.Row_Version], T1.[Factura_Terceros.Dato1], T1." +
                    "[Factura_Terceros.Dato2], T1.[Factura_Terceros.Dato3], T1.[Factura_Terceros.Dato4" +
                    "], T1.[Factura_Terceros.Dato5], T1.[Factura_Terceros.Dato6])\r\n    FROM (\r\n       " +
                    " SELECT \r\n            T.IDFacturaTerceros AS [Factura_Terceros.ID_Factura_Terceros" +
                    "], \r\n            T.IDProveedor AS [Factura_Terceros.ID_Proveedor], \r\n            T." +
                    "Fecha AS [Factura_Terceros.Fecha], \r\n            T.Numero AS [Factura_Terceros.N" +
                    "umero], \r\n            T.Descuento AS [Factura_Terceros.Descuento], \r\n           " +
                    " T.MontoTotal AS [Factura_Terceros.Monto_Total], \r\n            T.TotalImpuestos " +
                    "AS [Factura_Terceros.Total_Impuestos], \r\n            T.Comentarios AS [Factura_T" +
                    "erceros.Comentarios], \r\n            T.Redondeo AS [Factura_Terceros.Redondeo], \r" +
                    "\n            T.UsrCreacion AS [Factura_Terceros.Usr_Creacion], \r\n            T.F" +
                    "echaCreacion AS [Factura_Terceros.Fecha_Creacion], \r\n            T.UsrModificaci" +
                    "on AS [Factura_Terceros.Usr_Modificacion], \r\n            T.FechaModificacion AS " +
                    "[Factura_Terceros.Fecha_Modificacion], \r\n            T.RowVersion AS [Factura_Te" +
                    "rceros.Row_Version], \r\n            T.Dato1 AS [Factura_Terceros.Dato1], \r\n      " +
                    "      T.Dato2 AS [Factura_Terceros.Dato2], \r\n            T.Dato3 AS [Factura_Ter" +
                    "ceros.Dato3], \r\n            T.Dato4 AS [Factura_Terceros.Dato4], \r\n            T" +
                    ".Dato5 AS [Factura_Terceros.Dato5], \r\n            T.Dato6 AS [Factura_Terceros.D" +
                    "ato6], \r\n            True AS _from0\r\n        FROM MileLioEntities.FacturaTerceros" +
                    "Set AS T\r\n    ) AS T1");
            // Pairs the query with MileLioModelStoreContainer.Factura_Terceros. The table named in
            // the key and the Store type constructed in the query must be the same.
            System.Collections.Generic.KeyValuePair<string, string> pair2 = new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Factura_Terceros", builder2.ToString());
            return pair2;
        }
        
        /// <summary>
        /// Builds the view for Factura_Terceros_Linea from FacturaTercerosLineaSet with 16
        /// constructor values. The order is the key, ID_Factura_Terceros, Cantidad, Precio_unitario
        /// and ID_SKU_Empresa, then the four audit columns, Row_Version at position 10, and Dato1
        /// to Dato6 at positions 11 to 16.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView60()
        {
            // No StringBuilder is used. The query is a set of string constants joined with +, so
            // the value is fixed text with no building step at run time. Two renames need care:
            // Preciounitario feeds Precio_unitario, keeping the store's lowercase "unitario", and
            // IDSKUEmpresa feeds ID_SKU_Empresa. The fragments split identifiers freely, so edits
            // should be checked against the joined text.
            System.Collections.Generic.KeyValuePair<string, string> pair2 = new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Factura_Terceros_Linea", "\r\n    SELECT VALUE -- Constructing Factura_Terceros_Linea\r\n        [MileLioMode" +
                    "l.Store.Factura_Terceros_Linea](T1.[Factura_Terceros_Linea.ID_Factura_Terceros_L" +
                    "inea], T1.[Factura_Terceros_Linea.ID_Factura_Terceros], T1.[Factura_Terceros_Line" +
                    "a.Cantidad], T1.[Factura_Terceros_Linea.Precio_unitario], T1.[Factura_Terceros_Li" +
                    "nea.ID_SKU_Empresa], T1.[Factura_Terceros_Linea.Usr_Creacion], T1.[Factura_Tercer" +
                    "os_Linea.Fecha_Creacion], T1.[Factura_Terceros_Linea.Usr_Modificacion], T1.[Factur" +
                    "a_Terceros_Linea.Fecha_Modificacion], T1.[Factura_Terceros_Linea.Row_Version], T1" +
                    ".[Factura_Terceros_Linea.Dato1], T1.[Factura_Terceros_Linea.Dato2], T1.[Factura_T" +
                    "erceros_Linea.Dato3], T1.[Factura_Terceros_Linea.Dato4], T1.[Factura_Terceros_Lin" +
                    "ea.Dato5], T1.[Factura_Terceros_Linea.Dato6])\r\n    FROM (\r\n        SELECT \r\n      " +
                    "      T.IDFacturaTercerosLinea AS [Factura_Terceros_Linea.ID_Factura_Terceros_Linea" +
                    "], \r\n            T.IDFacturaTerceros AS [Factura_Terceros_Linea.ID_Factura_Terce" +
                    "ros], \r\n            T.Cantidad AS [Factura_Terceros_Linea.Cantidad], \r\n           " +
                    " T.Preciounitario AS [Factura_Terceros_Linea.Precio_unitario], \r\n            T.IDS" +
                    "KUEmpresa AS [Factura_Terceros_Linea.ID_SKU_Empresa], \r\n            T.UsrCreacion " +
                    "AS [Factura_Terceros_Linea.Usr_Creacion], \r\n            T.FechaCreacion AS [Fact" +
                    "ura_Terceros_Linea.Fecha_Creacion], \r\n            T.UsrModificacion AS [Factura_" +
                    "Terceros_Linea.Usr_Modificacion], \r\n            T.FechaModificacion AS [Factura_Te" +
                    "rceros_Linea.Fecha_Modificacion], \r\n            T.RowVersion AS [Factura_Terceros" +
                    "_Linea.Row_Version], \r\n            T.Dato1 AS [Factura_Terceros_Linea.Dato1], \r\n" +
                    "            T.Dato2 AS [Factura_Terceros_Linea.Dato2], \r\n            T.Dato3 AS [F" +
                    "actura_Terceros_Linea.Dato3], \r\n            T.Dato4 AS [Factura_Terceros_Linea.Dat" +
                    "o4], \r\n            T.Dato5 AS [Factura_Terceros_Linea.Dato5], \r\n            T.Dato6" +
                    " AS [Factura_Terceros_Linea.Dato6], \r\n            True AS _from0\r\n        FROM " +
                    "MileLioEntities.FacturaTercerosLineaSet AS T\r\n    ) AS T1");
            return pair2;
        }
        
        /// <summary>
        /// Builds the view for Falla_Mercaderia from FallaMercaderiaSet, with 16 constructor values
        /// ending in Borrado. IDFallaSKU feeds the key ID_Falla_SKU, and IDTipoFalla feeds
        /// ID_TIPO_FALLA, whose store name is in upper case.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView61()
        {
            // Borrado is copied like any other property. The query has no filter on it, so
            // entities of every Borrado value map to rows. As in the other views, each bracketed
            // dotted alias defined in the inner SELECT must appear with the same spelling inside
            // T1.[...] in the outer list.
            System.Collections.Generic.KeyValuePair<string, string> pair2 = new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Falla_Mercaderia", "\r\n    SELECT VALUE -- Constructing Falla_Mercaderia\r\n        [MileLioModel." +
                    "Store.Falla_Mercaderia](T1.[Falla_Mercaderia.ID_Falla_SKU], T1.[Falla_Mercaderia." +
                    "Falla], T1.[Falla_Mercaderia.Descripcion], T1.[Falla_Mercaderia.ID_TIPO_FALLA], " +
                    "T1.[Falla_Mercaderia.Usr_Creacion], T1.[Falla_Mercaderia.Fecha_Creacion], T1.[Fal" +
                    "la_Mercaderia.Usr_Modificacion], T1.[Falla_Mercaderia.Fecha_Modificacion], T1.[Fa" +
                    "lla_Mercaderia.Row_Version], T1.[Falla_Mercaderia.Dato1], T1.[Falla_Mercaderia.Da" +
                    "to2], T1.[Falla_Mercaderia.Dato3], T1.[Falla_Mercaderia.Dato4], T1.[Falla_Mercade" +
                    "ria.Dato5], T1.[Falla_Mercaderia.Dato6], T1.[Falla_Mercaderia.Borrado])\r\n    FROM " +
                    "(\r\n        SELECT \r\n            T.IDFallaSKU AS [Falla_Mercaderia.ID_Falla_SKU], \r" +
                    "\n            T.Falla AS [Falla_Mercaderia.Falla], \r\n            T.Descripcion A" +
                    "S [Falla_Mercaderia.Descripcion], \r\n            T.IDTipoFalla AS [Falla_Mercaderi" +
                    "a.ID_TIPO_FALLA], \r\n            T.UsrCreacion AS [Falla_Mercaderia.Usr_Creacion], \r" +
                    "\n            T.FechaCreacion AS [Falla_Mercaderia.Fecha_Creacion], \r\n            T" +
                    ".UsrModificacion AS [Falla_Mercaderia.Usr_Modificacion], \r\n            T.FechaModif" +
                    "icacion AS [Falla_Mercaderia.Fecha_Modificacion], \r\n            T.RowVersion AS " +
                    "[Falla_Mercaderia.Row_Version], \r\n            T.Dato1 AS [Falla_Mercaderia.Dato1]," +
                    " \r\n            T.Dato2 AS [Falla_Mercaderia.Dato2], \r\n            T.Dato3 AS [Fa" +
                    "lla_Mercaderia.Dato3], \r\n            T.Dato4 AS [Falla_Mercaderia.Dato4], \r\n      " +
                    "      T.Dato5 AS [Falla_Mercaderia.Dato5], \r\n            T.Dato6 AS [Falla_Merca" +
                    "deria.Dato6], \r\n            T.Borrado AS [Falla_Mercaderia.Borrado], \r\n           " +
                    " True AS _from0\r\n        FROM MileLioEntities.FallaMercaderiaSet AS T\r\n    ) AS T1");
            return pair2;
        }
        
        /// <summary>
        /// Builds the view for Fidelizacion_Cliente from FidelizacionClienteSet, with 17
        /// constructor values. The key, Numero, Puntos, ID_Cliente and ID_Tarjeta_Fidelizacion come
        /// first, then the audit columns, Row_Version, Dato1 to Dato6, and Borrado last.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView62()
        {
            // The entity property IDClienteRetail feeds the store column ID_Cliente, the fourth
            // argument. This pairing is by position and alias only, so renaming either side
            // without the other leaves a reference the query cannot resolve. Puntos is passed
            // through as stored; the view computes nothing.
            System.Collections.Generic.KeyValuePair<string, string> pair2 = new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Fidelizacion_Cliente", "\r\n    SELECT VALUE -- Constructing Fidelizacion_Cliente\r\n        [MileLioMode" +
                    "l.Store.Fidelizacion_Cliente](T1.[Fidelizacion_Cliente.ID_Fidelizacion_Cliente], " +
                    "T1.[Fidelizacion_Cliente.Numero], T1.[Fidelizacion_Cliente.Puntos], T1.[Fidelizac" +
                    "ion_Cliente.ID_Cliente], T1.[Fidelizacion_Cliente.ID_Tarjeta_Fidelizacion], T1.[F" +
                    "idelizacion_Cliente.Usr_Creacion], T1.[Fidelizacion_Cliente.Fecha_Creacion], T1.[" +
                    "Fidelizacion_Cliente.Usr_Modificacion], T1.[Fidelizacion_Cliente.Fecha_Modificaci" +
                    "on], T1.[Fidelizacion_Cliente.Row_Version], T1.[Fidelizacion_Cliente.Dato1], T1.[" +
                    "Fidelizacion_Cliente.Dato2], T1.[Fidelizacion_Cliente.Dato3], T1.[Fidelizacion_Cl" +
                    "iente.Dato4], T1.[Fidelizacion_Cliente.Dato5], T1.[Fidelizacion_Cliente.Dato6], T" +
                    "1.[Fidelizacion_Cliente.Borrado])\r\n    FROM (\r\n        SELECT \r\n            T.ID" +
                    "FidelizacionCliente AS [Fidelizacion_Cliente.ID_Fidelizacion_Cliente], \r\n       " +
                    "     T.Numero AS [Fidelizacion_Cliente.Numero], \r\n            T.Puntos AS [Fideli" +
                    "zacion_Cliente.Puntos], \r\n            T.IDClienteRetail AS [Fidelizacion_Cliente." +
                    "ID_Cliente], \r\n            T.IDTarjetaFidelizacion AS [Fidelizacion_Cliente.ID_Ta" +
                    "rjeta_Fidelizacion], \r\n            T.UsrCreacion AS [Fidelizacion_Cliente.Usr_Creaci" +
                    "on], \r\n            T.FechaCreacion AS [Fidelizacion_Cliente.Fecha_Creacion], \r\n   " +
                    "         T.UsrModificacion AS [Fidelizacion_Cliente.Usr_Modificacion], \r\n         " +
                    "   T.FechaModificacion AS [Fidelizacion_Cliente.Fecha_Modificacion], \r\n            " +
                    "T.RowVersion AS [Fidelizacion_Cliente.Row_Version], \r\n            T.Dato1 AS [Fidel" +
                    "izacion_Cliente.Dato1], \r\n            T.Dato2 AS [Fidelizacion_Cliente.Dato2], \r\n" +
                    "            T.Dato3 AS [Fidelizacion_Cliente.Dato3], \r\n            T.Dato4 AS [Fid" +
                    "elizacion_Cliente.Dato4], \r\n            T.Dato5 AS [Fidelizacion_Cliente.Dato5], \r\n" +
                    "            T.Dato6 AS [Fidelizacion_Cliente.Dato6], \r\n            T.Borrado AS [Fid" +
                    "elizacion_Cliente.Borrado], \r\n            True AS _from0\r\n        FROM MileLioEnt" +
                    "ities.FidelizacionClienteSet AS T\r\n    ) AS T1");
            return pair2;
        }
        
        /// <summary>
        /// Builds the view for the Financiera table from FinancieraSet, with 14 constructor values.
        /// The key is followed by Codigo and Nombre, the four audit columns, Row_Version, and Dato1
        /// to Dato6.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView63()
        {
            // Two alias styles are mixed here. The key, audit and Row_Version values use bracketed
            // dotted names such as [Financiera.ID_Financiera]. Codigo, Nombre and the Dato fields
            // use plain names such as Financiera_Codigo, which need no brackets. Each alias must
            // keep the same style in both layers: writing T1.[Financiera_Codigo] is fine, but
            // T1.Financiera.Codigo would not resolve.
            System.Collections.Generic.KeyValuePair<string, string> pair2 = new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Financiera", "\r\n    SELECT VALUE -- Constructing Financiera\r\n        [MileLioModel.Stor" +
                    "e.Financiera](T1.[Financiera.ID_Financiera], T1.Financiera_Codigo, T1.Financiera" +
                    "_Nombre, T1.[Financiera.Usr_Creacion], T1.[Financiera.Fecha_Creacion], T1.[Financ" +
                    "iera.Usr_Modificacion], T1.[Financiera.Fecha_Modificacion], T1.[Financiera.Row_Ve" +
                    "rsion], T1.Financiera_Dato1, T1.Financiera_Dato2, T1.Financiera_Dato3, T1.Financi" +
                    "era_Dato4, T1.Financiera_Dato5, T1.Financiera_Dato6)\r\n    FROM (\r\n        SELECT" +
                    " \r\n            T.IDFinanciera AS [Financiera.ID_Financiera], \r\n            T.Codig" +
                    "o AS Financiera_Codigo, \r\n            T.Nombre AS Financiera_Nombre, \r\n           " +
                    " T.UsrCreacion AS [Financiera.Usr_Creacion], \r\n            T.FechaCreacion AS [Fin" +
                    "anciera.Fecha_Creacion], \r\n            T.UsrModificacion AS [Financiera.Usr_Modific" +
                    "acion], \r\n            T.FechaModificacion AS [Financiera.Fecha_Modificacion], \r\n " +
                    "           T.RowVersion AS [Financiera.Row_Version], \r\n            T.Dato1 AS F" +
                    "inanciera_Dato1, \r\n            T.Dato2 AS Financiera_Dato2, \r\n            T.Dato3 " +
                    "AS Financiera_Dato3, \r\n            T.Dato4 AS Financiera_Dato4, \r\n            T.Da" +
                    "to5 AS Financiera_Dato5, \r\n            T.Dato6 AS Financiera_Dato6, \r\n           " +
                    " True AS _from0\r\n        FROM MileLioEntities.FinancieraSet AS T\r\n    ) AS T1");
            return pair2;
        }
        
        /// <summary>
        /// Builds the view for the Funcion table from FuncionSet, with 16 constructor values. The
        /// order is the key, Nombre, Descripcion, Tipo_Funcion, ID_Funcion_Agrupador, the four
        /// audit columns, Row_Version, and Dato1 to Dato6.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView64()
        {
            // The entity property tTipoFuncion, with its "t" prefix, feeds the store column
            // Tipo_Funcion at position 4. As in the Financiera view, plain aliases
            // (Funcion_Nombre, Funcion_Dato1) and bracketed dotted aliases
            // ([Funcion.Tipo_Funcion]) are mixed, and each must match exactly between the inner
            // SELECT and T1.
            System.Collections.Generic.KeyValuePair<string, string> pair2 = new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Funcion", "\r\n    SELECT VALUE -- Constructing Funcion\r\n        [MileLioModel.Stor" +
                    "e.Funcion](T1.[Funcion.ID_Funcion], T1.Funcion_Nombre, T1.Funcion_Descripcion, T" +
                    "1.[Funcion.Tipo_Funcion], T1.[Funcion.ID_Funcion_Agrupador], T1.[Funcion.Usr_Crea" +
                    "cion], T1.[Funcion.Fecha_Creacion], T1.[Funcion.Usr_Modificacion], T1.[Funcion.Fe" +
                    "cha_Modificacion], T1.[Funcion.Row_Version], T1.Funcion_Dato1, T1.Funcion_Dato2, " +
                    "T1.Funcion_Dato3, T1.Funcion_Dato4, T1.Funcion_Dato5, T1.Funcion_Dato6)\r\n    FROM" +
                    " (\r\n        SELECT \r\n            T.IDFuncion AS [Funcion.ID_Funcion], \r\n        " +
                    "    T.Nombre AS Funcion_Nombre, \r\n            T.Descripcion AS Funcion_Descripcio" +
                    "n, \r\n            T.tTipoFuncion AS [Funcion.Tipo_Funcion], \r\n            T.IDFun" +
                    "cionAgrupador AS [Funcion.ID_Funcion_Agrupador], \r\n            T.UsrCreacion AS [" +
                    "Funcion.Usr_Creacion], \r\n            T.FechaCreacion AS [Funcion.Fecha_Creacion], \r" +
                    "\n            T.UsrModificacion AS [Funcion.Usr_Modificacion], \r\n            T.Fec" +
                    "haModificacion AS [Funcion.Fecha_Modificacion], \r\n            T.RowVersion AS [F" +
                    "uncion.Row_Version], \r\n            T.Dato1 AS Funcion_Dato1, \r\n            T.Da" +
                    "to2 AS Funcion_Dato2, \r\n            T.Dato3 AS Funcion_Dato3, \r\n            T.Dato" +
                    "4 AS Funcion_Dato4, \r\n            T.Dato5 AS Funcion_Dato5, \r\n            T.Dato6 AS" +
                    " Funcion_Dato6, \r\n            True AS _from0\r\n        FROM MileLioEntities.FuncionSe" +
                    "t AS T\r\n    ) AS T1");
            return pair2;
        }
        
        /// <summary>
        /// Builds the view for Funcion_Agrupador from FuncionAgrupadorSet. Unlike the other tables
        /// here, it passes only three values: the key, Nombre, and ID_Func_Agrup_Padre. It has no
        /// audit, Row_Version or Dato columns.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView65()
        {
            // IDFuncionAgrupadorPadre feeds the shortened store column ID_Func_Agrup_Padre. The
            // parent value is copied as a plain scalar, and no join back to the same set is made.
            // As in every view here, True AS _from0 is projected in the inner SELECT, but the
            // outer constructor does not read it.
            System.Collections.Generic.KeyValuePair<string, string> pair2 = new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Funcion_Agrupador", "\r\n    SELECT VALUE -- Constructing Funcion_Agrupador\r\n        [MileLioMode" +
                    "l.Store.Funcion_Agrupador](T1.[Funcion_Agrupador.ID_Funcion_Agrupador], T1.[Funci" +
                    "on_Agrupador.Nombre], T1.[Funcion_Agrupador.ID_Func_Agrup_Padre])\r\n    FROM (\r\n  " +
                    "      SELECT \r\n            T.IDFuncionAgrupador AS [Funcion_Agrupador.ID_Funcion_Ag" +
                    "rupador], \r\n            T.Nombre AS [Funcion_Agrupador.Nombre], \r\n            T.I" +
                    "DFuncionAgrupadorPadre AS [Funcion_Agrupador.ID_Func_Agrup_Padre], \r\n            Tr" +
                    "ue AS _from0\r\n        FROM MileLioEntities.FuncionAgrupadorSet AS T\r\n    ) AS T1");
            return pair2;
        }
    }
}
