/*
 * Supplies the Entity SQL query that rebuilds each of nine store-side tables from its matching
 * conceptual entity set. Each private method returns one pair. The key is the store extent's full
 * name in MileLioModelStoreContainer. The value is a SELECT VALUE query over an MileLioEntities set:
 * it renames conceptual properties to store column names and passes them, in order, to the store
 * type's constructor. The methods share no state, can be called in any order and build their
 * result fresh on every call. Some fill a presized StringBuilder and others return a constant
 * literal; both produce the same kind of pair.
 */
namespace Edm_EntityMappingGeneratedViews
{
    
    public sealed partial class ViewsForBaseEntitySets9ABFE239A3B8FD0BDE56CADA17C5C9406153E6EF8326B34295E70BECBC320CAD : System.Data.Mapping.EntityViewContainer
    {

        /// <summary>
        /// This is Edm View for extent: MileLioModelStoreContainer.Config_Cod_Barras_Item
        /// </summary>
        private global::System.Collections.Generic.KeyValuePair<string, string> GetView23() 
        {
            // The capacity 2483 is a starting size, so the single Append below fits without the
            // buffer regrowing. A longer text would still be appended correctly because
            // StringBuilder grows as needed. The number only affects allocation, never the
            // returned query.
            System.Text.StringBuilder builder = new System.Text.StringBuilder(2483);
            // The inner SELECT reads each ConfiguracionCodBarrasItemSet entity T and aliases its
            // properties to dotted store names: T.IDConfigCodBarrasItem becomes
            // [Config_Cod_Barras_Item.ID_Config_Cod_Barras_Item] and T.tTipoItemCodigo becomes
            // Tipo_Item_Codigo. The outer SELECT VALUE passes those columns positionally to the
            // MileLioModel.Store.Config_Cod_Barras_Item constructor, so their order must match the
            // store type's property order. The \r\n right after the -- text ends that Entity SQL
            // line comment; without it the rest of the query would be commented out.
            builder.Append("\r\n    SELECT VALUE -- Constructing Config_Cod_Barras_Item\r\n        [MileLioModel." +
                    "Store.Config_Cod_Barras_Item](T1.[Config_Cod_Barras_Item.ID_Config_Cod_Barras_It" +
                    "em], T1.[Config_Cod_Barras_Item.ID_Config_Cod_Barras], T1.[Config_Cod_Barras_Ite" +
                    "m.Posicion], T1.[Config_Cod_Barras_Item.Digitos_Desde], T1.[Config_Cod_Barras_It" +
                    "em.Digitos], T1.[Config_Cod_Barras_Item.Tipo_Item_Codigo], T1.[Config_Cod_Barras" +
                    "_Item.ID_Categoria_Producto], T1.[Config_Cod_Barras_Item.Caracter_Relleno], T1.[" +
                    "Config_Cod_Barras_Item.Tipo_Relleno], T1.[Config_Cod_Barras_Item.Usr_Creacion], " +
                    "T1.[Config_Cod_Barras_Item.Fecha_Creacion], T1.[Config_Cod_Barras_Item.Usr_Modif" +
                    "icacion], T1.[Config_Cod_Barras_Item.Fecha_Modificacion], T1.[Config_Cod_Barras_" +
                    "Item.Row_Version], T1.[Config_Cod_Barras_Item.Dato1], T1.[Config_Cod_Barras_Item" +
                    ".Dato2], T1.[Config_Cod_Barras_Item.Dato3], T1.[Config_Cod_Barras_Item.Dato4], T" +
                    "1.[Config_Cod_Barras_Item.Dato5], T1.[Config_Cod_Barras_Item.Dato6])\r\n    FROM (" +
                    "\r\n        SELECT \r\n            T.IDConfigCodBarrasItem AS [Config_Cod_Barras_Ite" +
                    "m.ID_Config_Cod_Barras_Item], \r\n            T.IDConfigCodBarras AS [Config_Cod_B" +
                    "arras_Item.ID_Config_Cod_Barras], \r\n            T.Posicion AS [Config_Cod_Barras" +
                    "_Item.Posicion], \r\n            T.DigitosDesde AS [Config_Cod_Barras_Item.Digitos" +
                    "_Desde], \r\n            T.Digitos AS [Config_Cod_Barras_Item.Digitos], \r\n        " +
                    "    T.tTipoItemCodigo AS [Config_Cod_Barras_Item.Tipo_Item_Codigo], \r\n          " +
                    "  T.IDCategoriaProducto AS [Config_Cod_Barras_Item.ID_Categoria_Producto], \r\n   " +
                    "         T.CaracterRelleno AS [Config_Cod_Barras_Item.Caracter_Relleno], \r\n     " +
                    "       T.tTipoRelleno AS [Config_Cod_Barras_Item.Tipo_Relleno], \r\n            T." +
                    "UsrCreacion AS [Config_Cod_Barras_Item.Usr_Creacion], \r\n            T.FechaCreac" +
                    "ion AS [Config_Cod_Barras_Item.Fecha_Creacion], \r\n            T.UsrModificacion " +
                    "AS [Config_Cod_Barras_Item.Usr_Modificacion], \r\n            T.FechaModificacion " +
                    "AS [Config_Cod_Barras_Item.Fecha_Modificacion], \r\n            T.RowVersion AS [C" +
                    "onfig_Cod_Barras_Item.Row_Version], \r\n            T.Dato1 AS [Config_Cod_Barras_" +
                    "Item.Dato1], \r\n            T.Dato2 AS [Config_Cod_Barras_Item.Dato2], \r\n        " +
                    "    T.Dato3 AS [Config_Cod_Barras_Item.Dato3], \r\n            T.Dato4 AS [Config_" +
                    "Cod_Barras_Item.Dato4], \r\n            T.Dato5 AS [Config_Cod_Barras_Item.Dato5]," +
                    " \r\n            T.Dato6 AS [Config_Cod_Barras_Item.Dato6], \r\n            True AS " +
                    "_from0\r\n        FROM MileLioEntities.ConfiguracionCodBarrasItemSet AS T\r\n    ) AS" +
                    " T1");
            // The key must be exactly the store extent name this view belongs to, and the value is
            // the finished query text. ToString copies the builder content into a new string, so
            // the returned pair does not depend on the builder after the method ends.
            return new global::System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Config_Cod_Barras_Item", builder.ToString());
        }
        
        /// <summary>
        /// This is Edm View for extent: MileLioModelStoreContainer.Conversion_Unidad
        /// </summary>
        private global::System.Collections.Generic.KeyValuePair<string, string> GetView24() 
        {
            // Returned as one literal: every + here joins string constants, which C# folds into a
            // single constant, so no concatenation runs at call time. Conversion_Unidad rows map
            // one-to-one from ConversionUnidadSet, for example IDUnidadOrigen to ID_Unidad_Origen
            // and IDUnidadDestino to ID_Unidad_Destino. The Conversion value passes through under
            // the same name. The constant True AS _from0 column is projected by the inner query
            // but is not an argument of the outer constructor.
            return new global::System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Conversion_Unidad", "\r\n    SELECT VALUE -- Constructing Conversion_Unidad\r\n        [MileLioModel.Store" +
                    ".Conversion_Unidad](T1.[Conversion_Unidad.ID_Conversion_Unidad], T1.[Conversion" +
                    "_Unidad.ID_Unidad_Origen], T1.[Conversion_Unidad.ID_Unidad_Destino], T1.[Convers" +
                    "ion_Unidad.Conversion], T1.[Conversion_Unidad.Usr_Creacion], T1.[Conversion_Unid" +
                    "ad.Fecha_Creacion], T1.[Conversion_Unidad.Usr_Modificacion], T1.[Conversion_Unid" +
                    "ad.Fecha_Modificacion], T1.[Conversion_Unidad.Row_Version], T1.[Conversion_Unida" +
                    "d.Dato1], T1.[Conversion_Unidad.Dato2], T1.[Conversion_Unidad.Dato3], T1.[Conver" +
                    "sion_Unidad.Dato4], T1.[Conversion_Unidad.Dato5], T1.[Conversion_Unidad.Dato6])" +
                    "\r\n    FROM (\r\n        SELECT \r\n            T.IDConversionUnidad AS [Conversion_" +
                    "Unidad.ID_Conversion_Unidad], \r\n            T.IDUnidadOrigen AS [Conversion_Unida" +
                    "d.ID_Unidad_Origen], \r\n            T.IDUnidadDestino AS [Conversion_Unidad.ID_Unid" +
                    "ad_Destino], \r\n            T.Conversion AS [Conversion_Unidad.Conversion], \r\n    " +
                    "        T.UsrCreacion AS [Conversion_Unidad.Usr_Creacion], \r\n            T.Fecha" +
                    "Creacion AS [Conversion_Unidad.Fecha_Creacion], \r\n            T.UsrModificacion AS" +
                    " [Conversion_Unidad.Usr_Modificacion], \r\n            T.FechaModificacion AS [Conv" +
                    "ersion_Unidad.Fecha_Modificacion], \r\n            T.RowVersion AS [Conversion_Unida" +
                    "d.Row_Version], \r\n            T.Dato1 AS [Conversion_Unidad.Dato1], \r\n            T" +
                    ".Dato2 AS [Conversion_Unidad.Dato2], \r\n            T.Dato3 AS [Conversion_Unidad.Da" +
                    "to3], \r\n            T.Dato4 AS [Conversion_Unidad.Dato4], \r\n            T.Dato5 AS" +
                    " [Conversion_Unidad.Dato5], \r\n            T.Dato6 AS [Conversion_Unidad.Dato6], \r\n " +
                    "           True AS _from0\r\n        FROM MileLioEntities.ConversionUnidadSet AS T\r\n" +
                    "    ) AS T1");
        }
        
        /// <summary>
        /// This is Edm View for extent: MileLioModelStoreContainer.Costo_SKU
        /// </summary>
        private global::System.Collections.Generic.KeyValuePair<string, string> GetView25() 
        {
            // Costo_SKU is filled from CostoSet, where several names differ: IDCosto feeds
            // ID_Costo_SKU, CostoValor feeds Costo, PorcetajeCostoSegunda feeds
            // Prtje_Costo_Segunda and PorcentajePrevisionObs feeds Prtje_Prevision_Obs. The outer
            // constructor is positional, so adding or reordering a store column means editing the
            // alias list and the argument list together, keeping the arguments in the store type's
            // declared order. A mismatch would put one column's value into another property.
            return new global::System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Costo_SKU", "\r\n    SELECT VALUE -- Constructing Costo_SKU\r\n        [MileLioModel.Stor" +
                    "e.Costo_SKU](T1.[Costo_SKU.ID_Costo_SKU], T1.[Costo_SKU.Costo], T1.[Costo_SKU.C" +
                    "osto_Financiero], T1.[Costo_SKU.Prtje_Costo_Segunda], T1.[Costo_SKU.Prtje_Previs" +
                    "ion_Obs], T1.[Costo_SKU.ID_EMPRESA], T1.[Costo_SKU.Vigencia], T1.[Costo_SKU.ID_M" +
                    "oneda], T1.[Costo_SKU.Usr_Creacion], T1.[Costo_SKU.Fecha_Creacion], T1.[Costo_SK" +
                    "U.Usr_Modificacion], T1.[Costo_SKU.Fecha_Modificacion], T1.[Costo_SKU.Row_Versio" +
                    "n], T1.[Costo_SKU.Dato1], T1.[Costo_SKU.Dato2], T1.[Costo_SKU.Dato3], T1.[Costo_S" +
                    "KU.Dato4], T1.[Costo_SKU.Dato5], T1.[Costo_SKU.Dato6])\r\n    FROM (\r\n        SELEC" +
                    "T \r\n            T.IDCosto AS [Costo_SKU.ID_Costo_SKU], \r\n            T.CostoVa" +
                    "lor AS [Costo_SKU.Costo], \r\n            T.CostoFinanciero AS [Costo_SKU.Costo_Fina" +
                    "nciero], \r\n            T.PorcetajeCostoSegunda AS [Costo_SKU.Prtje_Costo_Segunda]" +
                    ", \r\n            T.PorcentajePrevisionObs AS [Costo_SKU.Prtje_Prevision_Obs], \r\n  " +
                    "          T.IDEmpresa AS [Costo_SKU.ID_EMPRESA], \r\n            T.Vigencia AS [Cos" +
                    "to_SKU.Vigencia], \r\n            T.IDMoneda AS [Costo_SKU.ID_Moneda], \r\n            T" +
                    ".UsrCreacion AS [Costo_SKU.Usr_Creacion], \r\n            T.FechaCreacion AS [Costo" +
                    "_SKU.Fecha_Creacion], \r\n            T.UsrModificacion AS [Costo_SKU.Usr_Modificacio" +
                    "n], \r\n            T.FechaModificacion AS [Costo_SKU.Fecha_Modificacion], \r\n        " +
                    "    T.RowVersion AS [Costo_SKU.Row_Version], \r\n            T.Dato1 AS [Costo_SKU." +
                    "Dato1], \r\n            T.Dato2 AS [Costo_SKU.Dato2], \r\n            T.Dato3 AS [Cos" +
                    "to_SKU.Dato3], \r\n            T.Dato4 AS [Costo_SKU.Dato4], \r\n            T.Dato5 A" +
                    "S [Costo_SKU.Dato5], \r\n            T.Dato6 AS [Costo_SKU.Dato6], \r\n            Tru" +
                    "e AS _from0\r\n        FROM MileLioEntities.CostoSet AS T\r\n    ) AS T1");
        }
        
        /// <summary>
        /// This is Edm View for extent: MileLioModelStoreContainer.Credito_Generado
        /// </summary>
        private global::System.Collections.Generic.KeyValuePair<string, string> GetView26() 
        {
            // 2127 presizes the buffer for the Credito_Generado query. StringBuilder rejects a
            // negative capacity; any non-negative value only changes how the buffer is allocated,
            // not the text produced.
            System.Text.StringBuilder builder = new System.Text.StringBuilder(2127);
            // Reads CreditoGeneradoSet and maps each property to the same name with underscores,
            // for example CreditoActual to Credito_Actual, CreditoOriginal to Credito_Original and
            // IDClienteRetail to ID_Cliente_Retail. Unlike the cost and conversion views, this one
            // also carries Borrado, which comes last in both the alias list and the constructor,
            // after Dato6. The query has no WHERE clause, so every entity yields one row whatever
            // its Borrado, Usado or Vencimiento values.
            builder.Append("\r\n    SELECT VALUE -- Constructing Credito_Generado\r\n        [MileLioModel.Store." +
                    "Credito_Generado](T1.[Credito_Generado.ID_Credito_Generado], T1.[Credito_Generad" +
                    "o.Credito_Actual], T1.[Credito_Generado.Credito_Original], T1.[Credito_Generado." +
                    "Descripcion], T1.[Credito_Generado.Fecha], T1.[Credito_Generado.Usado], T1.[Cred" +
                    "ito_Generado.Vencimiento], T1.[Credito_Generado.ID_Cliente_Retail], T1.[Credito_" +
                    "Generado.Usr_Creacion], T1.[Credito_Generado.Fecha_Creacion], T1.[Credito_Genera" +
                    "do.Usr_Modificacion], T1.[Credito_Generado.Fecha_Modificacion], T1.[Credito_Gene" +
                    "rado.Row_Version], T1.[Credito_Generado.Dato1], T1.[Credito_Generado.Dato2], T1." +
                    "[Credito_Generado.Dato3], T1.[Credito_Generado.Dato4], T1.[Credito_Generado.Dato" +
                    "5], T1.[Credito_Generado.Dato6], T1.[Credito_Generado.Borrado])\r\n    FROM (\r\n   " +
                    "     SELECT \r\n            T.IDCreditoGenerado AS [Credito_Generado.ID_Credito_Ge" +
                    "nerado], \r\n            T.CreditoActual AS [Credito_Generado.Credito_Actual], \r\n " +
                    "           T.CreditoOriginal AS [Credito_Generado.Credito_Original], \r\n         " +
                    "   T.Descripcion AS [Credito_Generado.Descripcion], \r\n            T.Fecha AS [Cr" +
                    "edito_Generado.Fecha], \r\n            T.Usado AS [Credito_Generado.Usado], \r\n    " +
                    "        T.Vencimiento AS [Credito_Generado.Vencimiento], \r\n            T.IDClien" +
                    "teRetail AS [Credito_Generado.ID_Cliente_Retail], \r\n            T.UsrCreacion AS" +
                    " [Credito_Generado.Usr_Creacion], \r\n            T.FechaCreacion AS [Credito_Gene" +
                    "rado.Fecha_Creacion], \r\n            T.UsrModificacion AS [Credito_Generado.Usr_M" +
                    "odificacion], \r\n            T.FechaModificacion AS [Credito_Generado.Fecha_Modif" +
                    "icacion], \r\n            T.RowVersion AS [Credito_Generado.Row_Version], \r\n      " +
                    "      T.Dato1 AS [Credito_Generado.Dato1], \r\n            T.Dato2 AS [Credito_Gen" +
                    "erado.Dato2], \r\n            T.Dato3 AS [Credito_Generado.Dato3], \r\n            T" +
                    ".Dato4 AS [Credito_Generado.Dato4], \r\n            T.Dato5 AS [Credito_Generado.D" +
                    "ato5], \r\n            T.Dato6 AS [Credito_Generado.Dato6], \r\n            T.Borrad" +
                    "o AS [Credito_Generado.Borrado], \r\n            True AS _from0\r\n        FROM MileLio" +
                    "Entities.CreditoGeneradoSet AS T\r\n    ) AS T1");
            // Pairs the finished text with the Credito_Generado extent name. A new pair and string
            // are created on each call, so callers share no mutable state.
            return new global::System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Credito_Generado", builder.ToString());
        }
        
        /// <summary>
        /// This is Edm View for extent: MileLioModelStoreContainer.Cuenta_Contable
        /// </summary>
        private global::System.Collections.Generic.KeyValuePair<string, string> GetView27() 
        {
            // 2408 presizes the buffer for the Cuenta_Contable query. As in the other
            // builder-based methods, only allocation depends on this number.
            System.Text.StringBuilder builder = new System.Text.StringBuilder(2408);
            // Cuenta_Contable takes its columns from CuentaContableSet, with some renames that are
            // easy to miss: NumeroAuxiliar feeds Nro_Auxiliar, NumeroCentroCostos feeds Nro_CC,
            // and Descripcion feeds the lowercase descripcion. Nombre_Auxiliar,
            // Mueve_por_Aux_Sucursal, Mueve_por_CC_Sucursal, ID_Empresa and Netear_Cuenta come
            // after Borrado in both lists. A new column must therefore go into the same relative
            // slot in the aliases and in the constructor.
            builder.Append("\r\n    SELECT VALUE -- Constructing Cuenta_Contable\r\n        [MileLioModel.Store.C" +
                    "uenta_Contable](T1.[Cuenta_Contable.ID_Cuenta_Contable], T1.[Cuenta_Contable.Cod" +
                    "igo], T1.[Cuenta_Contable.Nro_Auxiliar], T1.[Cuenta_Contable.Nro_CC], T1.[Cuenta" +
                    "_Contable.Nombre], T1.[Cuenta_Contable.descripcion], T1.[Cuenta_Contable.Usr_Cre" +
                    "acion], T1.[Cuenta_Contable.Fecha_Creacion], T1.[Cuenta_Contable.Usr_Modificacio" +
                    "n], T1.[Cuenta_Contable.Fecha_Modificacion], T1.[Cuenta_Contable.Row_Version], T" +
                    "1.[Cuenta_Contable.Dato1], T1.[Cuenta_Contable.Dato2], T1.[Cuenta_Contable.Dato3" +
                    "], T1.[Cuenta_Contable.Dato4], T1.[Cuenta_Contable.Dato5], T1.[Cuenta_Contable.D" +
                    "ato6], T1.[Cuenta_Contable.Borrado], T1.[Cuenta_Contable.Nombre_Auxiliar], T1.[C" +
                    "uenta_Contable.Mueve_por_Aux_Sucursal], T1.[Cuenta_Contable.Mueve_por_CC_Sucursa" +
                    "l], T1.[Cuenta_Contable.ID_Empresa], T1.[Cuenta_Contable.Netear_Cuenta])\r\n    FR" +
                    "OM (\r\n        SELECT \r\n            T.IDCuentaContable AS [Cuenta_Contable.ID_Cue" +
                    "nta_Contable], \r\n            T.Codigo AS [Cuenta_Contable.Codigo], \r\n           " +
                    " T.NumeroAuxiliar AS [Cuenta_Contable.Nro_Auxiliar], \r\n            T.NumeroCentr" +
                    "oCostos AS [Cuenta_Contable.Nro_CC], \r\n            T.Nombre AS [Cuenta_Contable." +
                    "Nombre], \r\n            T.Descripcion AS [Cuenta_Contable.descripcion], \r\n       " +
                    "     T.UsrCreacion AS [Cuenta_Contable.Usr_Creacion], \r\n            T.FechaCreac" +
                    "ion AS [Cuenta_Contable.Fecha_Creacion], \r\n            T.UsrModificacion AS [Cue" +
                    "nta_Contable.Usr_Modificacion], \r\n            T.FechaModificacion AS [Cuenta_Con" +
                    "table.Fecha_Modificacion], \r\n            T.RowVersion AS [Cuenta_Contable.Row_Ve" +
                    "rsion], \r\n            T.Dato1 AS [Cuenta_Contable.Dato1], \r\n            T.Dato2 " +
                    "AS [Cuenta_Contable.Dato2], \r\n            T.Dato3 AS [Cuenta_Contable.Dato3], \r\n" +
                    "            T.Dato4 AS [Cuenta_Contable.Dato4], \r\n            T.Dato5 AS [Cuenta" +
                    "_Contable.Dato5], \r\n            T.Dato6 AS [Cuenta_Contable.Dato6], \r\n          " +
                    "  T.Borrado AS [Cuenta_Contable.Borrado], \r\n            T.NombreAuxiliar AS [Cue" +
                    "nta_Contable.Nombre_Auxiliar], \r\n            T.MuevePorAuxSucursal AS [Cuenta_Co" +
                    "ntable.Mueve_por_Aux_Sucursal], \r\n            T.MuevePorCCSucursal AS [Cuenta_Co" +
                    "ntable.Mueve_por_CC_Sucursal], \r\n            T.IDEmpresa AS [Cuenta_Contable.ID_" +
                    "Empresa], \r\n            T.NetearCuenta AS [Cuenta_Contable.Netear_Cuenta], \r\n   " +
                    "         True AS _from0\r\n        FROM MileLioEntities.CuentaContableSet AS T\r\n   " +
                    " ) AS T1");
            // The key ties this query to the Cuenta_Contable store extent; the value is the text
            // collected in the builder above.
            return new global::System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Cuenta_Contable", builder.ToString());
        }
        
        /// <summary>
        /// This is Edm View for extent: MileLioModelStoreContainer.Cuota_Vendedor_Mayorista
        /// </summary>
        private global::System.Collections.Generic.KeyValuePair<string, string> GetView28() 
        {
            // 2058 presizes the buffer for the Cuota_Vendedor_Mayorista query; the single Append
            // below writes all of it.
            System.Text.StringBuilder builder = new System.Text.StringBuilder(2058);
            // Quota rows come from CuotaVendedorMayoristaSet: AnoMes feeds Ano_Mes, Cantidad feeds
            // Cantidad and IDSKUEmpresa feeds ID_SKU_Empresa. IDVendedorMayorista, however, feeds
            // the store column ID_Cliente_Mayorista, so the conceptual and store names of that
            // value differ in more than spelling. Anyone tracing it between layers must follow
            // this alias rather than match names.
            builder.Append("\r\n    SELECT VALUE -- Constructing Cuota_Vendedor_Mayorista\r\n        [MileLioMode" +
                    "l.Store.Cuota_Vendedor_Mayorista](T1.[Cuota_Vendedor_Mayorista.ID_Cuota_Vendedor" +
                    "_Mayorista], T1.[Cuota_Vendedor_Mayorista.Ano_Mes], T1.[Cuota_Vendedor_Mayorista" +
                    ".Cantidad], T1.[Cuota_Vendedor_Mayorista.ID_Cliente_Mayorista], T1.[Cuota_Vended" +
                    "or_Mayorista.ID_SKU_Empresa], T1.[Cuota_Vendedor_Mayorista.Usr_Creacion], T1.[Cu" +
                    "ota_Vendedor_Mayorista.Fecha_Creacion], T1.[Cuota_Vendedor_Mayorista.Usr_Modific" +
                    "acion], T1.[Cuota_Vendedor_Mayorista.Fecha_Modificacion], T1.[Cuota_Vendedor_May" +
                    "orista.Row_Version], T1.[Cuota_Vendedor_Mayorista.Dato1], T1.[Cuota_Vendedor_May" +
                    "orista.Dato2], T1.[Cuota_Vendedor_Mayorista.Dato3], T1.[Cuota_Vendedor_Mayorista" +
                    ".Dato4], T1.[Cuota_Vendedor_Mayorista.Dato5], T1.[Cuota_Vendedor_Mayorista.Dato6" +
                    "])\r\n    FROM (\r\n        SELECT \r\n            T.IDCuotaVendedorMayorista AS [Cuot" +
                    "a_Vendedor_Mayorista.ID_Cuota_Vendedor_Mayorista], \r\n            T.AnoMes AS [Cu" +
                    "ota_Vendedor_Mayorista.Ano_Mes], \r\n            T.Cantidad AS [Cuota_Vendedor_May" +
                    "orista.Cantidad], \r\n            T.IDVendedorMayorista AS [Cuota_Vendedor_Mayoris" +
                    "ta.ID_Cliente_Mayorista], \r\n            T.IDSKUEmpresa AS [Cuota_Vendedor_Mayori" +
                    "sta.ID_SKU_Empresa], \r\n            T.UsrCreacion AS [Cuota_Vendedor_Mayorista.Us" +
                    "r_Creacion], \r\n            T.FechaCreacion AS [Cuota_Vendedor_Mayorista.Fecha_Cr" +
                    "eacion], \r\n            T.UsrModificacion AS [Cuota_Vendedor_Mayorista.Usr_Modifi" +
                    "cacion], \r\n            T.FechaModificacion AS [Cuota_Vendedor_Mayorista.Fecha_Mo" +
                    "dificacion], \r\n            T.RowVersion AS [Cuota_Vendedor_Mayorista.Row_Version" +
                    "], \r\n            T.Dato1 AS [Cuota_Vendedor_Mayorista.Dato1], \r\n            T.Da" +
                    "to2 AS [Cuota_Vendedor_Mayorista.Dato2], \r\n            T.Dato3 AS [Cuota_Vendedo" +
                    "r_Mayorista.Dato3], \r\n            T.Dato4 AS [Cuota_Vendedor_Mayorista.Dato4], \r" +
                    "\n            T.Dato5 AS [Cuota_Vendedor_Mayorista.Dato5], \r\n            T.Dato6 " +
                    "AS [Cuota_Vendedor_Mayorista.Dato6], \r\n            True AS _from0\r\n        FROM " +
                    "MileLioEntities.CuotaVendedorMayoristaSet AS T\r\n    ) AS T1");
            // Returns the Cuota_Vendedor_Mayorista extent name with the built query, in the same
            // shape as every other method here.
            return new global::System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Cuota_Vendedor_Mayorista", builder.ToString());
        }
        
        /// <summary>
        /// This is Edm View for extent: MileLioModelStoreContainer.Curva_Talles
        /// </summary>
        private global::System.Collections.Generic.KeyValuePair<string, string> GetView29() 
        {
            // Curva_Talles carries only its ID, the audit fields, Row_Version and Dato1 to Dato6.
            // All are taken straight from CurvaTallesSet with underscores added, for example
            // IDCurvaTalles to ID_Curva_Talles and UsrModificacion to Usr_Modificacion. Like the
            // other views, it reads the whole set with no filter, so every entity yields exactly
            // one store row.
            return new global::System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Curva_Talles", "\r\n    SELECT VALUE -- Constructing Curva_Talles\r\n        [MileLioModel.Stor" +
                    "e.Curva_Talles](T1.[Curva_Talles.ID_Curva_Talles], T1.[Curva_Talles.Usr_Creacio" +
                    "n], T1.[Curva_Talles.Fecha_Creacion], T1.[Curva_Talles.Usr_Modificacion], T1.[Cu" +
                    "rva_Talles.Fecha_Modificacion], T1.[Curva_Talles.Row_Version], T1.[Curva_Talles." +
                    "Dato1], T1.[Curva_Talles.Dato2], T1.[Curva_Talles.Dato3], T1.[Curva_Talles.Dato4" +
                    "], T1.[Curva_Talles.Dato5], T1.[Curva_Talles.Dato6])\r\n    FROM (\r\n        SELECT" +
                    " \r\n            T.IDCurvaTalles AS [Curva_Talles.ID_Curva_Talles], \r\n            T." +
                    "UsrCreacion AS [Curva_Talles.Usr_Creacion], \r\n            T.FechaCreacion AS [Cur" +
                    "va_Talles.Fecha_Creacion], \r\n            T.UsrModificacion AS [Curva_Talles.Usr_Mod" +
                    "ificacion], \r\n            T.FechaModificacion AS [Curva_Talles.Fecha_Modificacio" +
                    "n], \r\n            T.RowVersion AS [Curva_Talles.Row_Version], \r\n            T.Da" +
                    "to1 AS [Curva_Talles.Dato1], \r\n            T.Dato2 AS [Curva_Talles.Dato2], \r\n    " +
                    "        T.Dato3 AS [Curva_Talles.Dato3], \r\n            T.Dato4 AS [Curva_Talles.D" +
                    "ato4], \r\n            T.Dato5 AS [Curva_Talles.Dato5], \r\n            T.Dato6 AS [Cu" +
                    "rva_Talles.Dato6], \r\n            True AS _from0\r\n        FROM MileLioEntities.Cur" +
                    "vaTallesSet AS T\r\n    ) AS T1");
        }
        
        /// <summary>
        /// This is Edm View for extent: MileLioModelStoreContainer.Curva_Talles_Item
        /// </summary>
        private global::System.Collections.Generic.KeyValuePair<string, string> GetView30() 
        {
            // Curva_Talles_Item begins with ID_Curva_Talles and ID_Talle rather than a single own
            // ID, followed by Cantidad. These come from IDCurvaTalles, IDTalle and Cantidad in
            // CurvaTallesItemSet. The audit, Row_Version and Dato columns then follow in the same
            // order as in every other view. Keeping that shared tail aligned in both lists
            // matters, because the constructor matches arguments by position, not by name.
            return new global::System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Curva_Talles_Item", "\r\n    SELECT VALUE -- Constructing Curva_Talles_Item\r\n        [MileLioModel.S" +
                    "tore.Curva_Talles_Item](T1.[Curva_Talles_Item.ID_Curva_Talles], T1.[Curva_Talle" +
                    "s_Item.ID_Talle], T1.[Curva_Talles_Item.Cantidad], T1.[Curva_Talles_Item.Usr_Cre" +
                    "acion], T1.[Curva_Talles_Item.Fecha_Creacion], T1.[Curva_Talles_Item.Usr_Modific" +
                    "acion], T1.[Curva_Talles_Item.Fecha_Modificacion], T1.[Curva_Talles_Item.Row_Ver" +
                    "sion], T1.[Curva_Talles_Item.Dato1], T1.[Curva_Talles_Item.Dato2], T1.[Curva_Tall" +
                    "es_Item.Dato3], T1.[Curva_Talles_Item.Dato4], T1.[Curva_Talles_Item.Dato5], T1.[" +
                    "Curva_Talles_Item.Dato6])\r\n    FROM (\r\n        SELECT \r\n            T.IDCurvaTal" +
                    "les AS [Curva_Talles_Item.ID_Curva_Talles], \r\n            T.IDTalle AS [Curva_Ta" +
                    "lles_Item.ID_Talle], \r\n            T.Cantidad AS [Curva_Talles_Item.Cantidad], \r\n" +
                    "            T.UsrCreacion AS [Curva_Talles_Item.Usr_Creacion], \r\n            T.Fecha" +
                    "Creacion AS [Curva_Talles_Item.Fecha_Creacion], \r\n            T.UsrModificacion AS" +
                    " [Curva_Talles_Item.Usr_Modificacion], \r\n            T.FechaModificacion AS [Curva" +
                    "_Talles_Item.Fecha_Modificacion], \r\n            T.RowVersion AS [Curva_Talles_Item" +
                    ".Row_Version], \r\n            T.Dato1 AS [Curva_Talles_Item.Dato1], \r\n            T.D" +
                    "ato2 AS [Curva_Talles_Item.Dato2], \r\n            T.Dato3 AS [Curva_Talles_Item.Dato3" +
                    "], \r\n            T.Dato4 AS [Curva_Talles_Item.Dato4], \r\n            T.Dato5 AS [Cu" +
                    "rva_Talles_Item.Dato5], \r\n            T.Dato6 AS [Curva_Talles_Item.Dato6], \r\n      " +
                    "      True AS _from0\r\n        FROM MileLioEntities.CurvaTallesItemSet AS T\r\n    ) A" +
                    "S T1");
        }
        
        /// <summary>
        /// This is Edm View for extent: MileLioModelStoreContainer.Datos_Empresa
        /// </summary>
        private global::System.Collections.Generic.KeyValuePair<string, string> GetView31() 
        {
            // Besides the common audit, Row_Version and Dato columns, Datos_Empresa has only
            // ID_Datos_Empresa and ID_Contacto, which come from IDDatosEmpresa and IDContacto in
            // DatosEmpresaSet. Like the other literal-based methods, it returns a constant string
            // inside a new pair on each call, so repeated calls always give equal results.
            return new global::System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Datos_Empresa", "\r\n    SELECT VALUE -- Constructing Datos_Empresa\r\n        [MileLioModel.Stor" +
                    "e.Datos_Empresa](T1.[Datos_Empresa.ID_Datos_Empresa], T1.[Datos_Empresa.ID_Conta" +
                    "cto], T1.[Datos_Empresa.Usr_Creacion], T1.[Datos_Empresa.Fecha_Creacion], T1.[Da" +
                    "tos_Empresa.Usr_Modificacion], T1.[Datos_Empresa.Fecha_Modificacion], T1.[Datos_" +
                    "Empresa.Row_Version], T1.[Datos_Empresa.Dato1], T1.[Datos_Empresa.Dato2], T1.[Da" +
                    "tos_Empresa.Dato3], T1.[Datos_Empresa.Dato4], T1.[Datos_Empresa.Dato5], T1.[Dato" +
                    "s_Empresa.Dato6])\r\n    FROM (\r\n        SELECT \r\n            T.IDDatosEmpresa AS" +
                    " [Datos_Empresa.ID_Datos_Empresa], \r\n            T.IDContacto AS [Datos_Empresa.I" +
                    "D_Contacto], \r\n            T.UsrCreacion AS [Datos_Empresa.Usr_Creacion], \r\n       " +
                    "     T.FechaCreacion AS [Datos_Empresa.Fecha_Creacion], \r\n            T.UsrModific" +
                    "acion AS [Datos_Empresa.Usr_Modificacion], \r\n            T.FechaModificacion AS " +
                    "[Datos_Empresa.Fecha_Modificacion], \r\n            T.RowVersion AS [Datos_Empresa." +
                    "Row_Version], \r\n            T.Dato1 AS [Datos_Empresa.Dato1], \r\n            T.Dato" +
                    "2 AS [Datos_Empresa.Dato2], \r\n            T.Dato3 AS [Datos_Empresa.Dato3], \r\n      " +
                    "      T.Dato4 AS [Datos_Empresa.Dato4], \r\n            T.Dato5 AS [Datos_Empresa.Da" +
                    "to5], \r\n            T.Dato6 AS [Datos_Empresa.Dato6], \r\n            True AS _from" +
                    "0\r\n        FROM MileLioEntities.DatosEmpresaSet AS T\r\n    ) AS T1");
        }
    }
}
