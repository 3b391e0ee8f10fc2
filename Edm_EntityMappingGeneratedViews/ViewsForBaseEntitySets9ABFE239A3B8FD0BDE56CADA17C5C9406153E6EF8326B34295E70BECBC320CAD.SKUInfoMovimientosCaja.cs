/*
 * Builds Entity SQL mapping views as text, each pairing an entity-set name with the query that
 * fills that set from the other side of the mapping. Every method fills a StringBuilder with an
 * outer SELECT VALUE type constructor over an inner SELECT that renames source columns to
 * bracketed aliases, then returns the pair. GetView464 and GetView466 read store extents from
 * MileLioModelStoreContainer to fill conceptual sets in MileLioEntities. GetView465 goes the other
 * way, from the conceptual VW_Movimientos_Caja set to its store set. GetView465 and GetView466 are
 * inverses, so a column renamed in one must be renamed to match in the other.
 */
namespace Edm_EntityMappingGeneratedViews
{
    using System.Data.Mapping;

    /// <summary>
    /// Implementation of view container 'ViewsForBaseEntitySets9ABFE239A3B8FD0BDE56CADA17C5C9406153E6EF8326B34295E70BECBC320CAD'.
    /// </summary>
    public sealed partial class ViewsForBaseEntitySets9ABFE239A3B8FD0BDE56CADA17C5C9406153E6EF8326B34295E70BECBC320CAD : EntityViewContainer
    {
        /// <summary>
        /// Returns the view for the conceptual set MileLioEntities.ALL_SKU_INFO_CON_CATEGORIAS,
        /// built from the store extent of the same name. Every store column passes through under a
        /// prefixed alias and is then fed into the entity constructor, so the method filters
        /// nothing and computes nothing; each store row gives exactly one entity.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView464()
        {
            // The capacity is only a starting size for the buffer, so most of the appends do not
            // have to reallocate it. If the query text grows past 7666 characters, StringBuilder
            // simply enlarges itself, so this number does not have to match the final length.
            System.Text.StringBuilder builder = new System.Text.StringBuilder(7666);
            // The leading line break and the indentation in every fragment only lay out the query
            // text; Entity SQL ignores this whitespace, so none of it changes what the view
            // returns.
            builder.Append("\r\n");
            // SELECT VALUE makes each result an instance of the constructed type rather than a
            // one-column row. The text after the double dash is an Entity SQL comment, so the
            // parser ignores it.
            builder.Append("    SELECT VALUE -- Constructing ALL_SKU_INFO_CON_CATEGORIAS\r\n");
            // The type constructor takes its arguments by position, so their order must match the
            // member order declared for MileLioModel.ALL_SKU_INFO_CON_CATEGORIAS; swapping two
            // arguments of compatible types would silently put values into the wrong properties.
            // Each bracketed name such as [ALL_SKU_INFO_CON_CATEGORIAS.ID_SKU] is a single column
            // name of T1, not a member path.
            builder.Append("        [MileLioModel.ALL_SKU_INFO_CON_CATEGORIAS](T1.[ALL_SKU_INFO_CON_CATEG" +
                    "ORIAS.ID_SKU_Empresa], T1.[ALL_SKU_INFO_CON_CATEGORIAS.ID_SKU], T1.[ALL_SKU_INFO" +
                    "_CON_CATEGORIAS.Es_Saldo], T1.[ALL_SKU_INFO_CON_CATEGORIAS.Estado], T1.[ALL_SKU_I" +
                    "NFO_CON_CATEGORIAS.ID_Producto_Empresa], T1.[ALL_SKU_INFO_CON_CATEGORIAS.ID_Empre" +
                    "sa], T1.[ALL_SKU_INFO_CON_CATEGORIAS.ID_Unidad_Stock], T1.[ALL_SKU_INFO_CON_CATEGO" +
                    "RIAS.ID_Unidad_Venta], T1.[ALL_SKU_INFO_CON_CATEGORIAS.ID_Calidad], T1.[ALL_SKU_IN" +
                    "FO_CON_CATEGORIAS.ID_Lote], T1.[ALL_SKU_INFO_CON_CATEGORIAS.Borrado_SKU_EMPRESA]," +
                    " T1.[ALL_SKU_INFO_CON_CATEGORIAS.ID_Producto], T1.[ALL_SKU_INFO_CON_CATEGORIAS.Cod" +
                    "igo_Interno], T1.[ALL_SKU_INFO_CON_CATEGORIAS.Codigo_Origen], T1.[ALL_SKU_INFO_CON" +
                    "_CATEGORIAS.Descripcion], T1.[ALL_SKU_INFO_CON_CATEGORIAS.Descripcion_Origen], T1." +
                    "[ALL_SKU_INFO_CON_CATEGORIAS.Descripcion_Completa], T1.[ALL_SKU_INFO_CON_CATEGORIA" +
                    "S.Nombre_Producto], T1.[ALL_SKU_INFO_CON_CATEGORIAS.Requiere_Talle], T1.[ALL_SKU_I" +
                    "NFO_CON_CATEGORIAS.ID_Talleria_Producto], T1.[ALL_SKU_INFO_CON_CATEGORIAS.ID_Tempo" +
                    "rada], T1.[ALL_SKU_INFO_CON_CATEGORIAS.ID_Tipo_Producto], T1.[ALL_SKU_INFO_CON_CATE" +
                    "GORIAS.ID_Unidad_Gestion], T1.[ALL_SKU_INFO_CON_CATEGORIAS.ID_Imagen_Principal], T" +
                    "1.[ALL_SKU_INFO_CON_CATEGORIAS.Borrado_Producto], T1.[ALL_SKU_INFO_CON_CATEGORIAS." +
                    "Val_Cat_PRD_COD], T1.[ALL_SKU_INFO_CON_CATEGORIAS.Val_Cat_PRD_COL_RGB], T1.[ALL_SKU" +
                    "_INFO_CON_CATEGORIAS.Val_Cat_PRD_ID_CAT_PROD], T1.[ALL_SKU_INFO_CON_CATEGORIAS.Val" +
                    "_Cat_PRD_ID_VAL_CAT], T1.[ALL_SKU_INFO_CON_CATEGORIAS.Val_Cat_PRD_VALOR], T1.[ALL_S" +
                    "KU_INFO_CON_CATEGORIAS.Val_Cat_SKU_COD], T1.[ALL_SKU_INFO_CON_CATEGORIAS.Val_Cat_SK" +
                    "U_COL_RGB], T1.[ALL_SKU_INFO_CON_CATEGORIAS.Val_Cat_SKU_ID_CAT_PROD], T1.[ALL_SKU_I" +
                    "NFO_CON_CATEGORIAS.Val_Cat_SKU_ID_VAL_CAT], T1.[ALL_SKU_INFO_CON_CATEGORIAS.Val_Cat" +
                    "_SKU_VALOR], T1.[ALL_SKU_INFO_CON_CATEGORIAS.CALIDAD_COD], T1.[ALL_SKU_INFO_CON_CAT" +
                    "EGORIAS.TALLE_COD], T1.[ALL_SKU_INFO_CON_CATEGORIAS.TALLE_VAL1], T1.[ALL_SKU_INFO_C" +
                    "ON_CATEGORIAS.TALLE_VAL2], T1.[ALL_SKU_INFO_CON_CATEGORIAS.TALLE_VAL3], T1.[ALL_SKU" +
                    "_INFO_CON_CATEGORIAS.ID_Talle], T1.[ALL_SKU_INFO_CON_CATEGORIAS.Codigo_Barras], T1." +
                    "[ALL_SKU_INFO_CON_CATEGORIAS.COD_BARRA_ES_INTERNO], T1.[ALL_SKU_INFO_CON_CATEGORIAS" +
                    ".TEMPORADA_COD], T1.[ALL_SKU_INFO_CON_CATEGORIAS.TEMPORADA_NOMBRE], T1.[ALL_SKU_INF" +
                    "O_CON_CATEGORIAS.Calidad_Nombre], T1.[ALL_SKU_INFO_CON_CATEGORIAS.ID_Impuesto], T1." +
                    "[ALL_SKU_INFO_CON_CATEGORIAS.Impuesto_Tasa], T1.[ALL_SKU_INFO_CON_CATEGORIAS.Impues" +
                    "to_Nombre], T1.[ALL_SKU_INFO_CON_CATEGORIAS.Activo], T1.[ALL_SKU_INFO_CON_CATEGORIA" +
                    "S.ID_Codigo_Barra], T1.[ALL_SKU_INFO_CON_CATEGORIAS.A_Liquidar], T1.[ALL_SKU_INFO_C" +
                    "ON_CATEGORIAS.Saldo_Nivel_Producto], T1.[ALL_SKU_INFO_CON_CATEGORIAS.Unidad_Gesion_" +
                    "Codigo], T1.[ALL_SKU_INFO_CON_CATEGORIAS.Descripcion_Abreviada], T1.[ALL_SKU_INFO_CO" +
                    "N_CATEGORIAS.TAG_ON], T1.[ALL_SKU_INFO_CON_CATEGORIAS.Importado])\r\n");
            // The derived table opened here is aliased T1 when it closes, and only its renamed
            // columns are visible to the outer constructor above.
            builder.Append("    FROM (\r\n");
            // Each line of this inner projection reads one column of the store row T and gives it
            // the prefixed alias that the outer constructor refers to. A column that is added,
            // dropped or renamed must therefore be changed both here and in the constructor list.
            builder.Append("        SELECT \r\n");
            // Example of one column's path through the query: store column T.ID_SKU_Empresa
            // becomes T1.[ALL_SKU_INFO_CON_CATEGORIAS.ID_SKU_Empresa], which is the first
            // constructor argument and so fills the first declared member of the entity.
            builder.Append("            T.ID_SKU_Empresa AS [ALL_SKU_INFO_CON_CATEGORIAS.ID_SKU_Empresa], " +
                    "\r\n");
            builder.Append("            T.ID_SKU AS [ALL_SKU_INFO_CON_CATEGORIAS.ID_SKU], \r\n");
            builder.Append("            T.Es_Saldo AS [ALL_SKU_INFO_CON_CATEGORIAS.Es_Saldo], \r\n");
            builder.Append("            T.Estado AS [ALL_SKU_INFO_CON_CATEGORIAS.Estado], \r\n");
            builder.Append("            T.ID_Producto_Empresa AS [ALL_SKU_INFO_CON_CATEGORIAS.ID_Producto" +
                    "_Empresa], \r\n");
            builder.Append("            T.ID_Empresa AS [ALL_SKU_INFO_CON_CATEGORIAS.ID_Empresa], \r\n");
            builder.Append("            T.ID_Unidad_Stock AS [ALL_SKU_INFO_CON_CATEGORIAS.ID_Unidad_Stock" +
                    "], \r\n");
            builder.Append("            T.ID_Unidad_Venta AS [ALL_SKU_INFO_CON_CATEGORIAS.ID_Unidad_Venta" +
                    "], \r\n");
            builder.Append("            T.ID_Calidad AS [ALL_SKU_INFO_CON_CATEGORIAS.ID_Calidad], \r\n");
            builder.Append("            T.ID_Lote AS [ALL_SKU_INFO_CON_CATEGORIAS.ID_Lote], \r\n");
            builder.Append("            T.Borrado_SKU_EMPRESA AS [ALL_SKU_INFO_CON_CATEGORIAS.Borrado_SKU" +
                    "_EMPRESA], \r\n");
            builder.Append("            T.ID_Producto AS [ALL_SKU_INFO_CON_CATEGORIAS.ID_Producto], \r\n");
            builder.Append("            T.Codigo_Interno AS [ALL_SKU_INFO_CON_CATEGORIAS.Codigo_Interno]," +
                    " \r\n");
            builder.Append("            T.Codigo_Origen AS [ALL_SKU_INFO_CON_CATEGORIAS.Codigo_Origen], \r" +
                    "\n");
            builder.Append("            T.Descripcion AS [ALL_SKU_INFO_CON_CATEGORIAS.Descripcion], \r\n");
            builder.Append("            T.Descripcion_Origen AS [ALL_SKU_INFO_CON_CATEGORIAS.Descripcion_O" +
                    "rigen], \r\n");
            builder.Append("            T.Descripcion_Completa AS [ALL_SKU_INFO_CON_CATEGORIAS.Descripcio" +
                    "n_Completa], \r\n");
            builder.Append("            T.Nombre_Producto AS [ALL_SKU_INFO_CON_CATEGORIAS.Nombre_Producto" +
                    "], \r\n");
            builder.Append("            T.Requiere_Talle AS [ALL_SKU_INFO_CON_CATEGORIAS.Requiere_Talle], " +
                    "\r\n");
            builder.Append("            T.ID_Talleria_Producto AS [ALL_SKU_INFO_CON_CATEGORIAS.ID_Talleri" +
                    "a_Producto], \r\n");
            builder.Append("            T.ID_Temporada AS [ALL_SKU_INFO_CON_CATEGORIAS.ID_Temporada], \r\n" +
                    "");
            builder.Append("            T.ID_Tipo_Producto AS [ALL_SKU_INFO_CON_CATEGORIAS.ID_Tipo_Product" +
                    "o], \r\n");
            builder.Append("            T.ID_Unidad_Gestion AS [ALL_SKU_INFO_CON_CATEGORIAS.ID_Unidad_Gest" +
                    "ion], \r\n");
            builder.Append("            T.ID_Imagen_Principal AS [ALL_SKU_INFO_CON_CATEGORIAS.ID_Imagen_Pr" +
                    "incipal], \r\n");
            // The trailing comma and line break on every fragment but the last item keep the
            // projection list valid; a new column placed before True AS _from0 needs both.
            builder.Append("            T.Borrado_Producto AS [ALL_SKU_INFO_CON_CATEGORIAS.Borrado_Producto" +
                    "], \r\n");
            builder.Append("            T.Val_Cat_PRD_COD AS [ALL_SKU_INFO_CON_CATEGORIAS.Val_Cat_PRD_COD], " +
                    "\r\n");
            builder.Append("            T.Val_Cat_PRD_COL_RGB AS [ALL_SKU_INFO_CON_CATEGORIAS.Val_Cat_PRD_C" +
                    "OL_RGB], \r\n");
            builder.Append("            T.Val_Cat_PRD_ID_CAT_PROD AS [ALL_SKU_INFO_CON_CATEGORIAS.Val_Cat_P" +
                    "RD_ID_CAT_PROD], \r\n");
            builder.Append("            T.Val_Cat_PRD_ID_VAL_CAT AS [ALL_SKU_INFO_CON_CATEGORIAS.Val_Cat_PR" +
                    "D_ID_VAL_CAT], \r\n");
            builder.Append("            T.Val_Cat_PRD_VALOR AS [ALL_SKU_INFO_CON_CATEGORIAS.Val_Cat_PRD_VAL" +
                    "OR], \r\n");
            builder.Append("            T.Val_Cat_SKU_COD AS [ALL_SKU_INFO_CON_CATEGORIAS.Val_Cat_SKU_COD]," +
                    " \r\n");
            builder.Append("            T.Val_Cat_SKU_COL_RGB AS [ALL_SKU_INFO_CON_CATEGORIAS.Val_Cat_SKU_C" +
                    "OL_RGB], \r\n");
            builder.Append("            T.Val_Cat_SKU_ID_CAT_PROD AS [ALL_SKU_INFO_CON_CATEGORIAS.Val_Cat_S" +
                    "KU_ID_CAT_PROD], \r\n");
            builder.Append("            T.Val_Cat_SKU_ID_VAL_CAT AS [ALL_SKU_INFO_CON_CATEGORIAS.Val_Cat_SK" +
                    "U_ID_VAL_CAT], \r\n");
            builder.Append("            T.Val_Cat_SKU_VALOR AS [ALL_SKU_INFO_CON_CATEGORIAS.Val_Cat_SKU_VALO" +
                    "R], \r\n");
            builder.Append("            T.CALIDAD_COD AS [ALL_SKU_INFO_CON_CATEGORIAS.CALIDAD_COD], \r\n");
            builder.Append("            T.TALLE_COD AS [ALL_SKU_INFO_CON_CATEGORIAS.TALLE_COD], \r\n" +
                    "");
            builder.Append("            T.TALLE_VAL1 AS [ALL_SKU_INFO_CON_CATEGORIAS.TALLE_VAL1], \r\n");
            builder.Append("            T.TALLE_VAL2 AS [ALL_SKU_INFO_CON_CATEGORIAS.TALLE_VAL2], \r\n");
            builder.Append("            T.TALLE_VAL3 AS [ALL_SKU_INFO_CON_CATEGORIAS.TALLE_VAL3], \r\n");
            builder.Append("            T.ID_Talle AS [ALL_SKU_INFO_CON_CATEGORIAS.ID_Talle], \r\n");
            builder.Append("            T.Codigo_Barras AS [ALL_SKU_INFO_CON_CATEGORIAS.Codigo_Barras], \r" +
                    "\n");
            builder.Append("            T.COD_BARRA_ES_INTERNO AS [ALL_SKU_INFO_CON_CATEGORIAS.COD_BARRA_E" +
                    "S_INTERNO], \r\n");
            builder.Append("            T.TEMPORADA_COD AS [ALL_SKU_INFO_CON_CATEGORIAS.TEMPORADA_COD], \r" +
                    "\n");
            builder.Append("            T.TEMPORADA_NOMBRE AS [ALL_SKU_INFO_CON_CATEGORIAS.TEMPORADA_NOMBRE" +
                    "], \r\n");
            builder.Append("            T.Calidad_Nombre AS [ALL_SKU_INFO_CON_CATEGORIAS.Calidad_Nombre], " +
                    "\r\n");
            builder.Append("            T.ID_Impuesto AS [ALL_SKU_INFO_CON_CATEGORIAS.ID_Impuesto], \r\n");
            builder.Append("            T.Impuesto_Tasa AS [ALL_SKU_INFO_CON_CATEGORIAS.Impuesto_Tasa], \r" +
                    "\n");
            builder.Append("            T.Impuesto_Nombre AS [ALL_SKU_INFO_CON_CATEGORIAS.Impuesto_Nombre" +
                    "], \r\n");
            builder.Append("            T.Activo AS [ALL_SKU_INFO_CON_CATEGORIAS.Activo], \r\n");
            builder.Append("            T.ID_Codigo_Barra AS [ALL_SKU_INFO_CON_CATEGORIAS.ID_Codigo_Barra]" +
                    ", \r\n");
            builder.Append("            T.A_Liquidar AS [ALL_SKU_INFO_CON_CATEGORIAS.A_Liquidar], \r\n");
            builder.Append("            T.Saldo_Nivel_Producto AS [ALL_SKU_INFO_CON_CATEGORIAS.Saldo_Nivel" +
                    "_Producto], \r\n");
            builder.Append("            T.Unidad_Gesion_Codigo AS [ALL_SKU_INFO_CON_CATEGORIAS.Unidad_Gesi" +
                    "on_Codigo], \r\n");
            builder.Append("            T.Descripcion_Abreviada AS [ALL_SKU_INFO_CON_CATEGORIAS.Descripcio" +
                    "n_Abreviada], \r\n");
            builder.Append("            T.TAG_ON AS [ALL_SKU_INFO_CON_CATEGORIAS.TAG_ON], \r\n");
            builder.Append("            T.Importado AS [ALL_SKU_INFO_CON_CATEGORIAS.Importado], \r\n");
            builder.Append("            True AS _from0\r\n");
            // The source is the store-side extent in MileLioModelStoreContainer, which is why the
            // key returned below names the conceptual container instead.
            builder.Append("        FROM MileLioModelStoreContainer.ALL_SKU_INFO_CON_CATEGORIAS AS T\r\n");
            // No line break follows the alias, so the view text ends exactly at T1.
            builder.Append("    ) AS T1");
            // The key names the extent this query fills,
            // MileLioEntities.ALL_SKU_INFO_CON_CATEGORIAS, and the value is the finished query
            // text. The pair is built fresh on each call, and the builder is not reused.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.ALL_SKU_INFO_CON_CATEGORIAS", builder.ToString());
        }
        /// <summary>
        /// Returns the view for the store set MileLioModelStoreContainer.VW_Movimientos_Caja, built
        /// from the conceptual set MileLioEntities.VW_Movimientos_Caja. This is the reverse of
        /// GetView466, so the two must agree column for column; a name changed in only one of them
        /// leaves that column with no matching source on one side of the mapping.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView465()
        {
            // Starting buffer size only; the builder grows if the text becomes longer.
            System.Text.StringBuilder builder = new System.Text.StringBuilder(4193);
            builder.Append("\r\n");
            // The constructed type lives in the MileLioModel.Store namespace, so each result is a
            // store-side row shape rather than a conceptual entity.
            builder.Append("    SELECT VALUE -- Constructing VW_Movimientos_Caja\r\n");
            // Arguments are positional and follow the member order of
            // MileLioModel.Store.VW_Movimientos_Caja, which starts with ID_Movimiento_Caja.
            // GetView466 lists the same data in a different order because it constructs the
            // conceptual type. The names here use the store spellings Timpo_Mov_Caja_* and
            // Bach_ID.
            builder.Append("        [MileLioModel.Store.VW_Movimientos_Caja](T1.[VW_Movimientos_Caja.ID" +
                    "_Movimiento_Caja], T1.[VW_Movimientos_Caja.ID_Caja], T1.[VW_Movimientos_Caja.ID_Ti" +
                    "po_Movimiento_Caja], T1.[VW_Movimientos_Caja.Descripcion], T1.[VW_Movimientos_Caja" +
                    ".Fecha_Hora], T1.[VW_Movimientos_Caja.Monto], T1.[VW_Movimientos_Caja.Cotizacion], " +
                    "T1.[VW_Movimientos_Caja.Extornado], T1.[VW_Movimientos_Caja.ID_Tipo_Medio_Pago], T" +
                    "1.[VW_Movimientos_Caja.ID_Moneda], T1.[VW_Movimientos_Caja.ID_Documento], T1.[VW_Mo" +
                    "vimientos_Caja.ID_Arqueo_Apertura], T1.[VW_Movimientos_Caja.ID_Plan_Pagos], T1.[VW" +
                    "_Movimientos_Caja.Nro_Comprobante], T1.[VW_Movimientos_Caja.ID_Factura_Medio_Pago]" +
                    ", T1.[VW_Movimientos_Caja.Timpo_Mov_Caja_Codigo], T1.[VW_Movimientos_Caja.Timpo_Mov" +
                    "_Caja_Nombre], T1.[VW_Movimientos_Caja.Timpo_Mov_Caja_Signo], T1.[VW_Movimientos_Ca" +
                    "ja.Documento_Serie], T1.[VW_Movimientos_Caja.Documento_Numero], T1.[VW_Movimientos_" +
                    "Caja.Serie_Pre_Imp], T1.[VW_Movimientos_Caja.Numero_Pre_Imp], T1.[VW_Movimientos_Ca" +
                    "ja.Manual], T1.[VW_Movimientos_Caja.Tipo_Medio_Pago_Medio_Pago], T1.[VW_Movimientos" +
                    "_Caja.Tipo_Medio_Pago_Nombre], T1.[VW_Movimientos_Caja.Moneda], T1.[VW_Movimientos_" +
                    "Caja.Moneda_Simbolo], T1.[VW_Movimientos_Caja.Tipo_Documento_Nombre], T1.[VW_Movimie" +
                    "ntos_Caja.Tipo_Documento_Prefijo], T1.[VW_Movimientos_Caja.Tipo_Documento_Manual], " +
                    "T1.[VW_Movimientos_Caja.ID_Tipo_Documento_Vale], T1.[VW_Movimientos_Caja.Plan_Pagos" +
                    "_Nombre], T1.[VW_Movimientos_Caja.Bach_ID], T1.[VW_Movimientos_Caja.Tarjeta_Credito" +
                    "])\r\n");
            // The inner query is again aliased T1, and its column names are the only link between
            // the rows being read and the constructor arguments.
            builder.Append("    FROM (\r\n");
            builder.Append("        SELECT \r\n");
            builder.Append("            T.ID_Movimiento_Caja AS [VW_Movimientos_Caja.ID_Movimiento_Caja]" +
                    ", \r\n");
            builder.Append("            T.ID_Caja AS [VW_Movimientos_Caja.ID_Caja], \r\n");
            builder.Append("            T.ID_Tipo_Movimiento_Caja AS [VW_Movimientos_Caja.ID_Tipo_Movimient" +
                    "o_Caja], \r\n");
            builder.Append("            T.Descripcion AS [VW_Movimientos_Caja.Descripcion], \r\n");
            builder.Append("            T.Fecha_Hora AS [VW_Movimientos_Caja.Fecha_Hora], \r\n");
            builder.Append("            T.Monto AS [VW_Movimientos_Caja.Monto], \r\n");
            builder.Append("            T.Cotizacion AS [VW_Movimientos_Caja.Cotizacion], \r\n");
            builder.Append("            T.Extornado AS [VW_Movimientos_Caja.Extornado], \r\n");
            builder.Append("            T.ID_Tipo_Medio_Pago AS [VW_Movimientos_Caja.ID_Tipo_Medio_Pago], " +
                    "\r\n");
            builder.Append("            T.ID_Moneda AS [VW_Movimientos_Caja.ID_Moneda], \r\n");
            builder.Append("            T.ID_Documento AS [VW_Movimientos_Caja.ID_Documento], \r\n");
            builder.Append("            T.ID_Arqueo_Apertura AS [VW_Movimientos_Caja.ID_Arqueo_Apertura], " +
                    "\r\n");
            builder.Append("            T.ID_Plan_Pagos AS [VW_Movimientos_Caja.ID_Plan_Pagos], \r\n");
            builder.Append("            T.Nro_Comprobante AS [VW_Movimientos_Caja.Nro_Comprobante], \r\n");
            builder.Append("            T.ID_Factura_Medio_Pago AS [VW_Movimientos_Caja.ID_Factura_Medio_P" +
                    "ago], \r\n");
            // The conceptual property Tipo_Mov_Caja_Codigo is written into the store column alias
            // Timpo_Mov_Caja_Codigo. For example, a code held in entity property
            // Tipo_Mov_Caja_Codigo reaches the store member Timpo_Mov_Caja_Codigo. The same
            // Tipo-to-Timpo renaming applies to the Nombre and Signo columns on the next lines.
            builder.Append("            T.Tipo_Mov_Caja_Codigo AS [VW_Movimientos_Caja.Timpo_Mov_Caja_Codig" +
                    "o], \r\n");
            builder.Append("            T.Tipo_Mov_Caja_Nombre AS [VW_Movimientos_Caja.Timpo_Mov_Caja_Nombr" +
                    "e], \r\n");
            builder.Append("            T.Tipo_Mov_Caja_Signo AS [VW_Movimientos_Caja.Timpo_Mov_Caja_Signo" +
                    "], \r\n");
            builder.Append("            T.Documento_Serie AS [VW_Movimientos_Caja.Documento_Serie], \r\n");
            builder.Append("            T.Documento_Numero AS [VW_Movimientos_Caja.Documento_Numero], \r\n");
            builder.Append("            T.Serie_Pre_Imp AS [VW_Movimientos_Caja.Serie_Pre_Imp], \r\n");
            builder.Append("            T.Numero_Pre_Imp AS [VW_Movimientos_Caja.Numero_Pre_Imp], \r\n");
            builder.Append("            T.Manual AS [VW_Movimientos_Caja.Manual], \r\n");
            builder.Append("            T.Tipo_Medio_Pago_Medio_Pago AS [VW_Movimientos_Caja.Tipo_Medio_Pa" +
                    "go_Medio_Pago], \r\n");
            builder.Append("            T.Tipo_Medio_Pago_Nombre AS [VW_Movimientos_Caja.Tipo_Medio_Pago_N" +
                    "ombre], \r\n");
            builder.Append("            T.Moneda AS [VW_Movimientos_Caja.Moneda], \r\n");
            builder.Append("            T.Moneda_Simbolo AS [VW_Movimientos_Caja.Moneda_Simbolo], \r\n");
            builder.Append("            T.Tipo_Documento_Nombre AS [VW_Movimientos_Caja.Tipo_Documento_Nom" +
                    "bre], \r\n");
            builder.Append("            T.Tipo_Documento_Prefijo AS [VW_Movimientos_Caja.Tipo_Documento_Pre" +
                    "fijo], \r\n");
            builder.Append("            T.Tipo_Documento_Manual AS [VW_Movimientos_Caja.Tipo_Documento_Manu" +
                    "al], \r\n");
            builder.Append("            T.ID_Tipo_Documento_Vale AS [VW_Movimientos_Caja.ID_Tipo_Documento_" +
                    "Vale], \r\n");
            builder.Append("            T.Plan_Pagos_Nombre AS [VW_Movimientos_Caja.Plan_Pagos_Nombre], \r" +
                    "\n");
            // The conceptual property Batch_ID feeds the store member Bach_ID. GetView466 maps
            // Bach_ID back to Batch_ID, so the two names must change together.
            builder.Append("            T.Batch_ID AS [VW_Movimientos_Caja.Bach_ID], \r\n");
            builder.Append("            T.Tarjeta_Credito AS [VW_Movimientos_Caja.Tarjeta_Credito], \r\n");
            // This constant column is part of the inner projection in each of the three views and
            // is projected after all the data columns.
            builder.Append("            True AS _from0\r\n");
            // Reading from MileLioEntities, the conceptual container, is what makes this an
            // update-direction view. Its key names the store extent, and its query reads entity
            // data.
            builder.Append("        FROM MileLioEntities.VW_Movimientos_Caja AS T\r\n");
            builder.Append("    ) AS T1");
            // The key is the store extent name, so this text is the view for the store set, fed by
            // the conceptual entities.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.VW_Movimientos_Caja", builder.ToString());
        }
        /// <summary>
        /// Returns the view for the conceptual set MileLioEntities.VW_Movimientos_Caja, read from
        /// the store extent. It undoes the renamings in GetView465: store Timpo_* columns become
        /// Tipo_* properties, and store Bach_ID becomes Batch_ID.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView466()
        {
            // Starting buffer size only; the text may be longer and the builder grows to fit it.
            System.Text.StringBuilder builder = new System.Text.StringBuilder(4196);
            builder.Append("\r\n");
            builder.Append("    SELECT VALUE -- Constructing VW_Movimientos_Caja\r\n");
            // Arguments follow the member order of the conceptual type
            // MileLioModel.VW_Movimientos_Caja, which begins with ID_Caja and puts
            // ID_Movimiento_Caja in the middle of the list. This list uses the conceptual
            // spellings Tipo_Mov_Caja_* and Batch_ID, so it cannot be copied from GetView465's
            // list.
            builder.Append("        [MileLioModel.VW_Movimientos_Caja](T1.[VW_Movimientos_Caja.ID_Caja]" +
                    ", T1.[VW_Movimientos_Caja.ID_Tipo_Movimiento_Caja], T1.[VW_Movimientos_Caja.Descri" +
                    "pcion], T1.[VW_Movimientos_Caja.Fecha_Hora], T1.[VW_Movimientos_Caja.Monto], T1.[V" +
                    "W_Movimientos_Caja.ID_Tipo_Medio_Pago], T1.[VW_Movimientos_Caja.ID_Moneda], T1.[VW" +
                    "_Movimientos_Caja.ID_Documento], T1.[VW_Movimientos_Caja.Tipo_Mov_Caja_Codigo], T1." +
                    "[VW_Movimientos_Caja.Tipo_Mov_Caja_Nombre], T1.[VW_Movimientos_Caja.Tipo_Mov_Caja_S" +
                    "igno], T1.[VW_Movimientos_Caja.Documento_Serie], T1.[VW_Movimientos_Caja.Documento_N" +
                    "umero], T1.[VW_Movimientos_Caja.Manual], T1.[VW_Movimientos_Caja.Tipo_Medio_Pago_Med" +
                    "io_Pago], T1.[VW_Movimientos_Caja.Tipo_Medio_Pago_Nombre], T1.[VW_Movimientos_Caja.M" +
                    "oneda], T1.[VW_Movimientos_Caja.Moneda_Simbolo], T1.[VW_Movimientos_Caja.Tipo_Docume" +
                    "nto_Nombre], T1.[VW_Movimientos_Caja.Tipo_Documento_Prefijo], T1.[VW_Movimientos_Caj" +
                    "a.ID_Movimiento_Caja], T1.[VW_Movimientos_Caja.Cotizacion], T1.[VW_Movimientos_Caja." +
                    "Extornado], T1.[VW_Movimientos_Caja.Serie_Pre_Imp], T1.[VW_Movimientos_Caja.Numero_P" +
                    "re_Imp], T1.[VW_Movimientos_Caja.Tipo_Documento_Manual], T1.[VW_Movimientos_Caja.ID_" +
                    "Arqueo_Apertura], T1.[VW_Movimientos_Caja.ID_Plan_Pagos], T1.[VW_Movimientos_Caja.ID" +
                    "_Tipo_Documento_Vale], T1.[VW_Movimientos_Caja.Plan_Pagos_Nombre], T1.[VW_Movimient" +
                    "os_Caja.Batch_ID], T1.[VW_Movimientos_Caja.Nro_Comprobante], T1.[VW_Movimientos_Caja" +
                    ".ID_Factura_Medio_Pago], T1.[VW_Movimientos_Caja.Tarjeta_Credito])\r\n");
            builder.Append("    FROM (\r\n");
            builder.Append("        SELECT \r\n");
            // The inner projection lists columns in the same order as the constructor, which makes
            // it easy to compare one list against the other; correctness, though, depends only on
            // the alias names matching.
            builder.Append("            T.ID_Caja AS [VW_Movimientos_Caja.ID_Caja], \r\n");
            builder.Append("            T.ID_Tipo_Movimiento_Caja AS [VW_Movimientos_Caja.ID_Tipo_Movimien" +
                    "to_Caja], \r\n");
            builder.Append("            T.Descripcion AS [VW_Movimientos_Caja.Descripcion], \r\n");
            builder.Append("            T.Fecha_Hora AS [VW_Movimientos_Caja.Fecha_Hora], \r\n");
            builder.Append("            T.Monto AS [VW_Movimientos_Caja.Monto], \r\n");
            builder.Append("            T.ID_Tipo_Medio_Pago AS [VW_Movimientos_Caja.ID_Tipo_Medio_Pago], " +
                    "\r\n");
            builder.Append("            T.ID_Moneda AS [VW_Movimientos_Caja.ID_Moneda], \r\n");
            builder.Append("            T.ID_Documento AS [VW_Movimientos_Caja.ID_Documento], \r\n");
            // Store column Timpo_Mov_Caja_Codigo is read here and exposed as the conceptual
            // Tipo_Mov_Caja_Codigo, reversing the renaming in GetView465. The next two lines do
            // the same for Nombre and Signo.
            builder.Append("            T.Timpo_Mov_Caja_Codigo AS [VW_Movimientos_Caja.Tipo_Mov_Caja_Codi" +
                    "go], \r\n");
            builder.Append("            T.Timpo_Mov_Caja_Nombre AS [VW_Movimientos_Caja.Tipo_Mov_Caja_Nomb" +
                    "re], \r\n");
            builder.Append("            T.Timpo_Mov_Caja_Signo AS [VW_Movimientos_Caja.Tipo_Mov_Caja_Signo]" +
                    ", \r\n");
            builder.Append("            T.Documento_Serie AS [VW_Movimientos_Caja.Documento_Serie], \r\n");
            builder.Append("            T.Documento_Numero AS [VW_Movimientos_Caja.Documento_Numero], \r\n" +
                    "");
            builder.Append("            T.Manual AS [VW_Movimientos_Caja.Manual], \r\n");
            builder.Append("            T.Tipo_Medio_Pago_Medio_Pago AS [VW_Movimientos_Caja.Tipo_Medio_Pa" +
                    "go_Medio_Pago], \r\n");
            builder.Append("            T.Tipo_Medio_Pago_Nombre AS [VW_Movimientos_Caja.Tipo_Medio_Pago_N" +
                    "ombre], \r\n");
            builder.Append("            T.Moneda AS [VW_Movimientos_Caja.Moneda], \r\n");
            builder.Append("            T.Moneda_Simbolo AS [VW_Movimientos_Caja.Moneda_Simbolo], \r\n");
            builder.Append("            T.Tipo_Documento_Nombre AS [VW_Movimientos_Caja.Tipo_Documento_Nom" +
                    "bre], \r\n");
            builder.Append("            T.Tipo_Documento_Prefijo AS [VW_Movimientos_Caja.Tipo_Documento_Pre" +
                    "fijo], \r\n");
            // The key column ID_Movimiento_Caja passes through under its own name. Its position in
            // the constructor, not its place in this list, decides which entity member it fills.
            builder.Append("            T.ID_Movimiento_Caja AS [VW_Movimientos_Caja.ID_Movimiento_Caja], " +
                    "\r\n");
            builder.Append("            T.Cotizacion AS [VW_Movimientos_Caja.Cotizacion], \r\n");
            builder.Append("            T.Extornado AS [VW_Movimientos_Caja.Extornado], \r\n");
            builder.Append("            T.Serie_Pre_Imp AS [VW_Movimientos_Caja.Serie_Pre_Imp], \r\n");
            builder.Append("            T.Numero_Pre_Imp AS [VW_Movimientos_Caja.Numero_Pre_Imp], \r\n");
            builder.Append("            T.Tipo_Documento_Manual AS [VW_Movimientos_Caja.Tipo_Documento_Manu" +
                    "al], \r\n");
            builder.Append("            T.ID_Arqueo_Apertura AS [VW_Movimientos_Caja.ID_Arqueo_Apertura], " +
                    "\r\n");
            builder.Append("            T.ID_Plan_Pagos AS [VW_Movimientos_Caja.ID_Plan_Pagos], \r\n");
            builder.Append("            T.ID_Tipo_Documento_Vale AS [VW_Movimientos_Caja.ID_Tipo_Documento_" +
                    "Vale], \r\n");
            builder.Append("            T.Plan_Pagos_Nombre AS [VW_Movimientos_Caja.Plan_Pagos_Nombre], \r" +
                    "\n");
            // Store column Bach_ID becomes the conceptual property Batch_ID. Example round trip:
            // entity Batch_ID is written to the store member Bach_ID by GetView465, and this line
            // reads it back into Batch_ID.
            builder.Append("            T.Bach_ID AS [VW_Movimientos_Caja.Batch_ID], \r\n");
            builder.Append("            T.Nro_Comprobante AS [VW_Movimientos_Caja.Nro_Comprobante], \r\n");
            builder.Append("            T.ID_Factura_Medio_Pago AS [VW_Movimientos_Caja.ID_Factura_Medio_Pa" +
                    "go], \r\n");
            builder.Append("            T.Tarjeta_Credito AS [VW_Movimientos_Caja.Tarjeta_Credito], \r\n");
            builder.Append("            True AS _from0\r\n");
            // The source is the store extent in MileLioModelStoreContainer, the reverse of the
            // source used in GetView465.
            builder.Append("        FROM MileLioModelStoreContainer.VW_Movimientos_Caja AS T\r\n");
            builder.Append("    ) AS T1");
            // The key names the conceptual set MileLioEntities.VW_Movimientos_Caja. This is the
            // extent that queries against the entity set read through this text.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.VW_Movimientos_Caja", builder.ToString());
        }
    }
}
