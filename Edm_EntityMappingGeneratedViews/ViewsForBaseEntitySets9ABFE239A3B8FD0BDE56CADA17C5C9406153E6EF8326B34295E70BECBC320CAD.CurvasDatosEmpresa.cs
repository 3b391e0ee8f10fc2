/*
 * Supplies pre-built Entity SQL mapping views for twelve entity sets of the MileLioEntities
 * container. Each view is a key/value pair: the key is the entity set name, and the value is the
 * query text that builds that set's entities from a single MileLioModelStoreContainer table. Every
 * query has the same shape. An inner SELECT reads the table and renames each column to an
 * EntityType_Property alias, and an outer SELECT VALUE passes those aliases to the MileLioModel
 * entity type constructor. The methods share no state and need no call order. Because they are
 * private members of a partial class deriving from EntityViewContainer, only code inside that
 * class can call them.
 */
namespace Edm_EntityMappingGeneratedViews
{
    using System.Collections.Generic;
    using System.Data.Mapping;
    
    public sealed partial class ViewsForBaseEntitySets9ABFE239A3B8FD0BDE56CADA17C5C9406153E6EF8326B34295E70BECBC320CAD : EntityViewContainer
    {
        /// <summary>
        /// Returns the view for ConversionUnidadSet, mapping each Conversion_Unidad row to one
        /// ConversionUnidad entity. The query has no WHERE clause, so every row in the table
        /// becomes an entity. The key string names the set this query belongs to, so it must match
        /// the container's entity set name exactly.
        /// </summary>
        private KeyValuePair<string, string> GetView251()
        {
            // Entity SQL type constructor arguments are positional, so their order must follow the
            // property order of MileLioModel.ConversionUnidad. For example, T.ID_Unidad_Origen is
            // aliased ConversionUnidad_IDUnidadOrigen and fills the second slot, right after the
            // identifier. Swapping two arguments of the same type would silently put values in the
            // wrong properties.
            return new KeyValuePair<string, string>("MileLioEntities.ConversionUnidadSet", @"
    SELECT VALUE -- Constructing ConversionUnidadSet
        [MileLioModel.ConversionUnidad](T1.ConversionUnidad_IDConversionUnidad, T1.ConversionUnidad_IDUnidadOrigen, T1.ConversionUnidad_IDUnidadDestino, T1.ConversionUnidad_Conversion, T1.ConversionUnidad_UsrCreacion, T1.ConversionUnidad_FechaCreacion, T1.ConversionUnidad_UsrModificacion, T1.ConversionUnidad_FechaModificacion, T1.ConversionUnidad_Dato1, T1.ConversionUnidad_Dato2, T1.ConversionUnidad_Dato3, T1.ConversionUnidad_Dato4, T1.ConversionUnidad_Dato5, T1.ConversionUnidad_Dato6, T1.ConversionUnidad_RowVersion)
    FROM (
        SELECT 
            T.ID_Conversion_Unidad AS ConversionUnidad_IDConversionUnidad, 
            T.ID_Unidad_Origen AS ConversionUnidad_IDUnidadOrigen, 
            T.ID_Unidad_Destino AS ConversionUnidad_IDUnidadDestino, 
            T.Conversion AS ConversionUnidad_Conversion, 
            T.Usr_Creacion AS ConversionUnidad_UsrCreacion, 
            T.Fecha_Creacion AS ConversionUnidad_FechaCreacion, 
            T.Usr_Modificacion AS ConversionUnidad_UsrModificacion, 
            T.Fecha_Modificacion AS ConversionUnidad_FechaModificacion, 
            T.Dato1 AS ConversionUnidad_Dato1, 
            T.Dato2 AS ConversionUnidad_Dato2, 
            T.Dato3 AS ConversionUnidad_Dato3, 
            T.Dato4 AS ConversionUnidad_Dato4, 
            T.Dato5 AS ConversionUnidad_Dato5, 
            T.Dato6 AS ConversionUnidad_Dato6, 
            T.Row_Version AS ConversionUnidad_RowVersion, 
            True AS _from0
        FROM MileLioModelStoreContainer.Conversion_Unidad AS T
    ) AS T1");
        }
    
        /// <summary>
        /// Returns the view for CostoSet, read from the Costo_SKU table. Here entity and store
        /// names differ: ID_Costo_SKU feeds IDCosto, Costo feeds CostoValor, and the Prtje_ columns
        /// feed the Porcentaje/Porcetaje properties. Renaming either side means editing only the
        /// alias line, not the outer reference.
        /// </summary>
        private KeyValuePair<string, string> GetView252()
        {
            // IDEmpresa is the last constructor argument, placed after RowVersion. Since arguments
            // are matched by position, that slot mirrors the entity type's property order. A new
            // column must be added both to the inner SELECT and at the matching position in the
            // constructor call.
            return new KeyValuePair<string, string>("MileLioEntities.CostoSet", @"
    SELECT VALUE -- Constructing CostoSet
        [MileLioModel.Costo](T1.Costo_IDCosto, T1.Costo_CostoValor, T1.Costo_CostoFinanciero, T1.Costo_PorcetajeCostoSegunda, T1.Costo_PorcentajePrevisionObs, T1.Costo_Vigencia, T1.Costo_IDMoneda, T1.Costo_UsrCreacion, T1.Costo_FechaCreacion, T1.Costo_UsrModificacion, T1.Costo_FechaModificacion, T1.Costo_Dato1, T1.Costo_Dato2, T1.Costo_Dato3, T1.Costo_Dato4, T1.Costo_Dato5, T1.Costo_Dato6, T1.Costo_RowVersion, T1.Costo_IDEmpresa)
    FROM (
        SELECT 
            T.ID_Costo_SKU AS Costo_IDCosto, 
            T.Costo AS Costo_CostoValor, 
            T.Costo_Financiero AS Costo_CostoFinanciero, 
            T.Prtje_Costo_Segunda AS Costo_PorcetajeCostoSegunda, 
            T.Prtje_Prevision_Obs AS Costo_PorcentajePrevisionObs, 
            T.Vigencia AS Costo_Vigencia, 
            T.ID_Moneda AS Costo_IDMoneda, 
            T.Usr_Creacion AS Costo_UsrCreacion, 
            T.Fecha_Creacion AS Costo_FechaCreacion, 
            T.Usr_Modificacion AS Costo_UsrModificacion, 
            T.Fecha_Modificacion AS Costo_FechaModificacion, 
            T.Dato1 AS Costo_Dato1, 
            T.Dato2 AS Costo_Dato2, 
            T.Dato3 AS Costo_Dato3, 
            T.Dato4 AS Costo_Dato4, 
            T.Dato5 AS Costo_Dato5, 
            T.Dato6 AS Costo_Dato6, 
            T.Row_Version AS Costo_RowVersion, 
            T.ID_EMPRESA AS Costo_IDEmpresa, 
            True AS _from0
        FROM MileLioModelStoreContainer.Costo_SKU AS T
    ) AS T1");
        }
    
        /// <summary>
        /// Returns the view for CreditoGeneradoSet from Credito_Generado. The Borrado column is
        /// mapped as an ordinary property and no WHERE clause filters on it. Rows are therefore
        /// returned whatever their Borrado value.
        /// </summary>
        private KeyValuePair<string, string> GetView253()
        {
            // Twenty constructor arguments consume twenty aliased columns: the identifier, seven
            // business fields, four audit fields, Dato1 to Dato6, RowVersion and Borrado. If the
            // counts differ, the constructor call no longer matches the entity type.
            return new KeyValuePair<string, string>("MileLioEntities.CreditoGeneradoSet", @"
    SELECT VALUE -- Constructing CreditoGeneradoSet
        [MileLioModel.CreditoGenerado](T1.CreditoGenerado_IDCreditoGenerado, T1.CreditoGenerado_CreditoActual, T1.CreditoGenerado_CreditoOriginal, T1.CreditoGenerado_Descripcion, T1.CreditoGenerado_Fecha, T1.CreditoGenerado_Usado, T1.CreditoGenerado_Vencimiento, T1.CreditoGenerado_IDClienteRetail, T1.CreditoGenerado_UsrCreacion, T1.CreditoGenerado_FechaCreacion, T1.CreditoGenerado_UsrModificacion, T1.CreditoGenerado_FechaModificacion, T1.CreditoGenerado_Dato1, T1.CreditoGenerado_Dato2, T1.CreditoGenerado_Dato3, T1.CreditoGenerado_Dato4, T1.CreditoGenerado_Dato5, T1.CreditoGenerado_Dato6, T1.CreditoGenerado_RowVersion, T1.CreditoGenerado_Borrado)
    FROM (
        SELECT 
            T.ID_Credito_Generado AS CreditoGenerado_IDCreditoGenerado, 
            T.Credito_Actual AS CreditoGenerado_CreditoActual, 
            T.Credito_Original AS CreditoGenerado_CreditoOriginal, 
            T.Descripcion AS CreditoGenerado_Descripcion, 
            T.Fecha AS CreditoGenerado_Fecha, 
            T.Usado AS CreditoGenerado_Usado, 
            T.Vencimiento AS CreditoGenerado_Vencimiento, 
            T.ID_Cliente_Retail AS CreditoGenerado_IDClienteRetail, 
            T.Usr_Creacion AS CreditoGenerado_UsrCreacion, 
            T.Fecha_Creacion AS CreditoGenerado_FechaCreacion, 
            T.Usr_Modificacion AS CreditoGenerado_UsrModificacion, 
            T.Fecha_Modificacion AS CreditoGenerado_FechaModificacion, 
            T.Dato1 AS CreditoGenerado_Dato1, 
            T.Dato2 AS CreditoGenerado_Dato2, 
            T.Dato3 AS CreditoGenerado_Dato3, 
            T.Dato4 AS CreditoGenerado_Dato4, 
            T.Dato5 AS CreditoGenerado_Dato5, 
            T.Dato6 AS CreditoGenerado_Dato6, 
            T.Row_Version AS CreditoGenerado_RowVersion, 
            T.Borrado AS CreditoGenerado_Borrado, 
            True AS _from0
        FROM MileLioModelStoreContainer.Credito_Generado AS T
    ) AS T1");
        }
    
        /// <summary>
        /// Returns the view for CuentaContableSet. Unlike its neighbours, it assembles the query in
        /// a StringBuilder before pairing it with the key. The resulting value string is identical
        /// to the text of the single appended literal.
        /// </summary>
        private KeyValuePair<string, string> GetView254()
        {
            // The capacity is reserved up front so the single Append below fits without growing
            // the buffer. If the text were longer than 2272 characters, the builder would simply
            // grow and the result would not change.
            System.Text.StringBuilder builder = new System.Text.StringBuilder(2272);
            // The outer query refers to inner columns by alias name, so the order of the inner
            // SELECT lines does not matter; the order of the twenty-three constructor arguments
            // does. Note the renames: Nro_Auxiliar becomes NumeroAuxiliar, Nro_CC becomes
            // NumeroCentroCostos, and the lowercase descripcion column feeds Descripcion.
            builder.Append(@"
    SELECT VALUE -- Constructing CuentaContableSet
        [MileLioModel.CuentaContable](T1.CuentaContable_IDCuentaContable, T1.CuentaContable_Codigo, T1.CuentaContable_Nombre, T1.CuentaContable_Descripcion, T1.CuentaContable_UsrCreacion, T1.CuentaContable_FechaCreacion, T1.CuentaContable_UsrModificacion, T1.CuentaContable_FechaModificacion, T1.CuentaContable_Dato1, T1.CuentaContable_Dato2, T1.CuentaContable_Dato3, T1.CuentaContable_Dato4, T1.CuentaContable_Dato5, T1.CuentaContable_Dato6, T1.CuentaContable_RowVersion, T1.CuentaContable_Borrado, T1.CuentaContable_NumeroAuxiliar, T1.CuentaContable_NumeroCentroCostos, T1.CuentaContable_NombreAuxiliar, T1.CuentaContable_MuevePorAuxSucursal, T1.CuentaContable_MuevePorCCSucursal, T1.CuentaContable_IDEmpresa, T1.CuentaContable_NetearCuenta)
    FROM (
        SELECT 
            T.ID_Cuenta_Contable AS CuentaContable_IDCuentaContable, 
            T.Codigo AS CuentaContable_Codigo, 
            T.Nombre AS CuentaContable_Nombre, 
            T.descripcion AS CuentaContable_Descripcion, 
            T.Usr_Creacion AS CuentaContable_UsrCreacion, 
            T.Fecha_Creacion AS CuentaContable_FechaCreacion, 
            T.Usr_Modificacion AS CuentaContable_UsrModificacion, 
            T.Fecha_Modificacion AS CuentaContable_FechaModificacion, 
            T.Dato1 AS CuentaContable_Dato1, 
            T.Dato2 AS CuentaContable_Dato2, 
            T.Dato3 AS CuentaContable_Dato3, 
            T.Dato4 AS CuentaContable_Dato4, 
            T.Dato5 AS CuentaContable_Dato5, 
            T.Dato6 AS CuentaContable_Dato6, 
            T.Row_Version AS CuentaContable_RowVersion, 
            T.Borrado AS CuentaContable_Borrado, 
            T.Nro_Auxiliar AS CuentaContable_NumeroAuxiliar, 
            T.Nro_CC AS CuentaContable_NumeroCentroCostos, 
            T.Nombre_Auxiliar AS CuentaContable_NombreAuxiliar, 
            T.Mueve_por_Aux_Sucursal AS CuentaContable_MuevePorAuxSucursal, 
            T.Mueve_por_CC_Sucursal AS CuentaContable_MuevePorCCSucursal, 
            T.ID_Empresa AS CuentaContable_IDEmpresa, 
            T.Netear_Cuenta AS CuentaContable_NetearCuenta, 
            True AS _from0
        FROM MileLioModelStoreContainer.Cuenta_Contable AS T
    ) AS T1");
            // The pair is created only after the builder holds the full text. ToString produces
            // the string stored as the pair's value, so later use of the builder could not affect
            // it.
            return new KeyValuePair<string, string>("MileLioEntities.CuentaContableSet", builder.ToString());
        }
    
        /// <summary>
        /// Returns the view for CuotaVendedorMayoristaSet from Cuota_Vendedor_Mayorista. The
        /// IDVendedorMayorista property is read from the ID_Cliente_Mayorista column, and
        /// ID_SKU_Empresa feeds IDSKUEmpresa.
        /// </summary>
        private KeyValuePair<string, string> GetView255()
        {
            // Every alias is prefixed with the entity type name; for example, T.Ano_Mes becomes
            // CuotaVendedorMayorista_AnoMes. The outer query reaches the data only through these
            // prefixed names on T1, so raw store column names appear only in the inner SELECT.
            return new KeyValuePair<string, string>("MileLioEntities.CuotaVendedorMayoristaSet", @"
    SELECT VALUE -- Constructing CuotaVendedorMayoristaSet
        [MileLioModel.CuotaVendedorMayorista](T1.CuotaVendedorMayorista_IDCuotaVendedorMayorista, T1.CuotaVendedorMayorista_AnoMes, T1.CuotaVendedorMayorista_Cantidad, T1.CuotaVendedorMayorista_IDVendedorMayorista, T1.CuotaVendedorMayorista_IDSKUEmpresa, T1.CuotaVendedorMayorista_UsrCreacion, T1.CuotaVendedorMayorista_FechaCreacion, T1.CuotaVendedorMayorista_UsrModificacion, T1.CuotaVendedorMayorista_FechaModificacion, T1.CuotaVendedorMayorista_Dato1, T1.CuotaVendedorMayorista_Dato2, T1.CuotaVendedorMayorista_Dato3, T1.CuotaVendedorMayorista_Dato4, T1.CuotaVendedorMayorista_Dato5, T1.CuotaVendedorMayorista_Dato6, T1.CuotaVendedorMayorista_RowVersion)
    FROM (
        SELECT 
            T.ID_Cuota_Vendedor_Mayorista AS CuotaVendedorMayorista_IDCuotaVendedorMayorista, 
            T.Ano_Mes AS CuotaVendedorMayorista_AnoMes, 
            T.Cantidad AS CuotaVendedorMayorista_Cantidad, 
            T.ID_Cliente_Mayorista AS CuotaVendedorMayorista_IDVendedorMayorista, 
            T.ID_SKU_Empresa AS CuotaVendedorMayorista_IDSKUEmpresa, 
            T.Usr_Creacion AS CuotaVendedorMayorista_UsrCreacion, 
            T.Fecha_Creacion AS CuotaVendedorMayorista_FechaCreacion, 
            T.Usr_Modificacion AS CuotaVendedorMayorista_UsrModificacion, 
            T.Fecha_Modificacion AS CuotaVendedorMayorista_FechaModificacion, 
            T.Dato1 AS CuotaVendedorMayorista_Dato1, 
            T.Dato2 AS CuotaVendedorMayorista_Dato2, 
            T.Dato3 AS CuotaVendedorMayorista_Dato3, 
            T.Dato4 AS CuotaVendedorMayorista_Dato4, 
            T.Dato5 AS CuotaVendedorMayorista_Dato5, 
            T.Dato6 AS CuotaVendedorMayorista_Dato6, 
            T.Row_Version AS CuotaVendedorMayorista_RowVersion, 
            True AS _from0
        FROM MileLioModelStoreContainer.Cuota_Vendedor_Mayorista AS T
    ) AS T1");
        }
    
        /// <summary>
        /// Returns the view for CurvaTallesSet. Besides ID_Curva_Talles, its twelve columns are
        /// only the audit fields, Dato1 to Dato6 and Row_Version. Each Curva_Talles row yields one
        /// CurvaTalles entity.
        /// </summary>
        private KeyValuePair<string, string> GetView256()
        {
            // Dropping a column here would shift every later constructor argument into the wrong
            // slot, because the twelve arguments are positional. Any change must remove the alias
            // line and its constructor argument together.
            return new KeyValuePair<string, string>("MileLioEntities.CurvaTallesSet", @"
    SELECT VALUE -- Constructing CurvaTallesSet
        [MileLioModel.CurvaTalles](T1.CurvaTalles_IDCurvaTalles, T1.CurvaTalles_UsrCreacion, T1.CurvaTalles_FechaCreacion, T1.CurvaTalles_UsrModificacion, T1.CurvaTalles_FechaModificacion, T1.CurvaTalles_Dato1, T1.CurvaTalles_Dato2, T1.CurvaTalles_Dato3, T1.CurvaTalles_Dato4, T1.CurvaTalles_Dato5, T1.CurvaTalles_Dato6, T1.CurvaTalles_RowVersion)
    FROM (
        SELECT 
            T.ID_Curva_Talles AS CurvaTalles_IDCurvaTalles, 
            T.Usr_Creacion AS CurvaTalles_UsrCreacion, 
            T.Fecha_Creacion AS CurvaTalles_FechaCreacion, 
            T.Usr_Modificacion AS CurvaTalles_UsrModificacion, 
            T.Fecha_Modificacion AS CurvaTalles_FechaModificacion, 
            T.Dato1 AS CurvaTalles_Dato1, 
            T.Dato2 AS CurvaTalles_Dato2, 
            T.Dato3 AS CurvaTalles_Dato3, 
            T.Dato4 AS CurvaTalles_Dato4, 
            T.Dato5 AS CurvaTalles_Dato5, 
            T.Dato6 AS CurvaTalles_Dato6, 
            T.Row_Version AS CurvaTalles_RowVersion, 
            True AS _from0
        FROM MileLioModelStoreContainer.Curva_Talles AS T
    ) AS T1");
        }
    
        /// <summary>
        /// Returns the view for CurvaTallesItemSet from Curva_Talles_Item. This table has no
        /// identifier column of its own; its first two columns are ID_Curva_Talles, the same column
        /// name the CurvaTallesSet view reads, and ID_Talle.
        /// </summary>
        private KeyValuePair<string, string> GetView257()
        {
            // The two identifier columns fill the first two constructor slots and Cantidad fills
            // the third, ahead of the shared audit and Dato properties. The whole set has fourteen
            // arguments.
            return new KeyValuePair<string, string>("MileLioEntities.CurvaTallesItemSet", @"
    SELECT VALUE -- Constructing CurvaTallesItemSet
        [MileLioModel.CurvaTallesItem](T1.CurvaTallesItem_IDCurvaTalles, T1.CurvaTallesItem_IDTalle, T1.CurvaTallesItem_Cantidad, T1.CurvaTallesItem_UsrCreacion, T1.CurvaTallesItem_FechaCreacion, T1.CurvaTallesItem_UsrModificacion, T1.CurvaTallesItem_FechaModificacion, T1.CurvaTallesItem_Dato1, T1.CurvaTallesItem_Dato2, T1.CurvaTallesItem_Dato3, T1.CurvaTallesItem_Dato4, T1.CurvaTallesItem_Dato5, T1.CurvaTallesItem_Dato6, T1.CurvaTallesItem_RowVersion)
    FROM (
        SELECT 
            T.ID_Curva_Talles AS CurvaTallesItem_IDCurvaTalles, 
            T.ID_Talle AS CurvaTallesItem_IDTalle, 
            T.Cantidad AS CurvaTallesItem_Cantidad, 
            T.Usr_Creacion AS CurvaTallesItem_UsrCreacion, 
            T.Fecha_Creacion AS CurvaTallesItem_FechaCreacion, 
            T.Usr_Modificacion AS CurvaTallesItem_UsrModificacion, 
            T.Fecha_Modificacion AS CurvaTallesItem_FechaModificacion, 
            T.Dato1 AS CurvaTallesItem_Dato1, 
            T.Dato2 AS CurvaTallesItem_Dato2, 
            T.Dato3 AS CurvaTallesItem_Dato3, 
            T.Dato4 AS CurvaTallesItem_Dato4, 
            T.Dato5 AS CurvaTallesItem_Dato5, 
            T.Dato6 AS CurvaTallesItem_Dato6, 
            T.Row_Version AS CurvaTallesItem_RowVersion, 
            True AS _from0
        FROM MileLioModelStoreContainer.Curva_Talles_Item AS T
    ) AS T1");
        }
    
        /// <summary>
        /// Returns the view for DatosEmpresaSet from Datos_Empresa. The table holds only an
        /// identifier, ID_Contacto and the common audit and Dato columns, thirteen in all.
        /// </summary>
        private KeyValuePair<string, string> GetView258()
        {
            // ID_Contacto fills the second argument, IDContacto. The same column name is the first
            // column read by the DatosEmpresaContactoSet view that follows.
            return new KeyValuePair<string, string>("MileLioEntities.DatosEmpresaSet", @"
    SELECT VALUE -- Constructing DatosEmpresaSet
        [MileLioModel.DatosEmpresa](T1.DatosEmpresa_IDDatosEmpresa, T1.DatosEmpresa_IDContacto, T1.DatosEmpresa_UsrCreacion, T1.DatosEmpresa_FechaCreacion, T1.DatosEmpresa_UsrModificacion, T1.DatosEmpresa_FechaModificacion, T1.DatosEmpresa_Dato1, T1.DatosEmpresa_Dato2, T1.DatosEmpresa_Dato3, T1.DatosEmpresa_Dato4, T1.DatosEmpresa_Dato5, T1.DatosEmpresa_Dato6, T1.DatosEmpresa_RowVersion)
    FROM (
        SELECT 
            T.ID_Datos_Empresa AS DatosEmpresa_IDDatosEmpresa, 
            T.ID_Contacto AS DatosEmpresa_IDContacto, 
            T.Usr_Creacion AS DatosEmpresa_UsrCreacion, 
            T.Fecha_Creacion AS DatosEmpresa_FechaCreacion, 
            T.Usr_Modificacion AS DatosEmpresa_UsrModificacion, 
            T.Fecha_Modificacion AS DatosEmpresa_FechaModificacion, 
            T.Dato1 AS DatosEmpresa_Dato1, 
            T.Dato2 AS DatosEmpresa_Dato2, 
            T.Dato3 AS DatosEmpresa_Dato3, 
            T.Dato4 AS DatosEmpresa_Dato4, 
            T.Dato5 AS DatosEmpresa_Dato5, 
            T.Dato6 AS DatosEmpresa_Dato6, 
            T.Row_Version AS DatosEmpresa_RowVersion, 
            True AS _from0
        FROM MileLioModelStoreContainer.Datos_Empresa AS T
    ) AS T1");
        }
    
        /// <summary>
        /// Returns the view for DatosEmpresaContactoSet from Datos_Empresa_Contacto. Its contact
        /// fields Nombre, Apellido, Cargo, EMail, Telefono and Celular fill argument positions two
        /// through seven, after IDContacto.
        /// </summary>
        private KeyValuePair<string, string> GetView259()
        {
            // All eighteen aliases share the DatosEmpresaContacto_ prefix. Adding a property to
            // the entity type means inserting both an alias line and a constructor argument at
            // that property's position.
            return new KeyValuePair<string, string>("MileLioEntities.DatosEmpresaContactoSet", @"
    SELECT VALUE -- Constructing DatosEmpresaContactoSet
        [MileLioModel.DatosEmpresaContacto](T1.DatosEmpresaContacto_IDContacto, T1.DatosEmpresaContacto_Nombre, T1.DatosEmpresaContacto_Apellido, T1.DatosEmpresaContacto_Cargo, T1.DatosEmpresaContacto_EMail, T1.DatosEmpresaContacto_Telefono, T1.DatosEmpresaContacto_Celular, T1.DatosEmpresaContacto_UsrCreacion, T1.DatosEmpresaContacto_FechaCreacion, T1.DatosEmpresaContacto_UsrModificacion, T1.DatosEmpresaContacto_FechaModificacion, T1.DatosEmpresaContacto_Dato1, T1.DatosEmpresaContacto_Dato2, T1.DatosEmpresaContacto_Dato3, T1.DatosEmpresaContacto_Dato4, T1.DatosEmpresaContacto_Dato5, T1.DatosEmpresaContacto_Dato6, T1.DatosEmpresaContacto_RowVersion)
    FROM (
        SELECT 
            T.ID_Contacto AS DatosEmpresaContacto_IDContacto, 
            T.Nombre AS DatosEmpresaContacto_Nombre, 
            T.Apellido AS DatosEmpresaContacto_Apellido, 
            T.Cargo AS DatosEmpresaContacto_Cargo, 
            T.EMail AS DatosEmpresaContacto_EMail, 
            T.Telefono AS DatosEmpresaContacto_Telefono, 
            T.Celular AS DatosEmpresaContacto_Celular, 
            T.Usr_Creacion AS DatosEmpresaContacto_UsrCreacion, 
            T.Fecha_Creacion AS DatosEmpresaContacto_FechaCreacion, 
            T.Usr_Modificacion AS DatosEmpresaContacto_UsrModificacion, 
            T.Fecha_Modificacion AS DatosEmpresaContacto_FechaModificacion, 
            T.Dato1 AS DatosEmpresaContacto_Dato1, 
            T.Dato2 AS DatosEmpresaContacto_Dato2, 
            T.Dato3 AS DatosEmpresaContacto_Dato3, 
            T.Dato4 AS DatosEmpresaContacto_Dato4, 
            T.Dato5 AS DatosEmpresaContacto_Dato5, 
            T.Dato6 AS DatosEmpresaContacto_Dato6, 
            T.Row_Version AS DatosEmpresaContacto_RowVersion, 
            True AS _from0
        FROM MileLioModelStoreContainer.Datos_Empresa_Contacto AS T
    ) AS T1");
        }
    
        /// <summary>
        /// Returns the view for DatosEmpresaDireccionSet from Datos_Empresa_Direccion. Each address
        /// row carries ID_Datos_Empresa, the identifier column name also read by the
        /// DatosEmpresaSet view.
        /// </summary>
        private KeyValuePair<string, string> GetView260()
        {
            // The Tipo column is aliased DatosEmpresaDireccion_tTipo and fills the property tTipo
            // in third position. Renaming that property means changing both the alias and the T1
            // reference in the constructor.
            return new KeyValuePair<string, string>("MileLioEntities.DatosEmpresaDireccionSet", @"
    SELECT VALUE -- Constructing DatosEmpresaDireccionSet
        [MileLioModel.DatosEmpresaDireccion](T1.DatosEmpresaDireccion_IDDireccion, T1.DatosEmpresaDireccion_IDDatosEmpresa, T1.DatosEmpresaDireccion_tTipo, T1.DatosEmpresaDireccion_NombreSucursal, T1.DatosEmpresaDireccion_UsrCreacion, T1.DatosEmpresaDireccion_FechaCreacion, T1.DatosEmpresaDireccion_UsrModificacion, T1.DatosEmpresaDireccion_FechaModificacion, T1.DatosEmpresaDireccion_Dato1, T1.DatosEmpresaDireccion_Dato2, T1.DatosEmpresaDireccion_Dato3, T1.DatosEmpresaDireccion_Dato4, T1.DatosEmpresaDireccion_Dato5, T1.DatosEmpresaDireccion_Dato6, T1.DatosEmpresaDireccion_RowVersion)
    FROM (
        SELECT 
            T.ID_Direccion AS DatosEmpresaDireccion_IDDireccion, 
            T.ID_Datos_Empresa AS DatosEmpresaDireccion_IDDatosEmpresa, 
            T.Tipo AS DatosEmpresaDireccion_tTipo, 
            T.Nombre_Sucursal AS DatosEmpresaDireccion_NombreSucursal, 
            T.Usr_Creacion AS DatosEmpresaDireccion_UsrCreacion, 
            T.Fecha_Creacion AS DatosEmpresaDireccion_FechaCreacion, 
            T.Usr_Modificacion AS DatosEmpresaDireccion_UsrModificacion, 
            T.Fecha_Modificacion AS DatosEmpresaDireccion_FechaModificacion, 
            T.Dato1 AS DatosEmpresaDireccion_Dato1, 
            T.Dato2 AS DatosEmpresaDireccion_Dato2, 
            T.Dato3 AS DatosEmpresaDireccion_Dato3, 
            T.Dato4 AS DatosEmpresaDireccion_Dato4, 
            T.Dato5 AS DatosEmpresaDireccion_Dato5, 
            T.Dato6 AS DatosEmpresaDireccion_Dato6, 
            T.Row_Version AS DatosEmpresaDireccion_RowVersion, 
            True AS _from0
        FROM MileLioModelStoreContainer.Datos_Empresa_Direccion AS T
    ) AS T1");
        }
    
        /// <summary>
        /// Returns the view for DepositoSet from the Deposito table. It maps a code, a name, the
        /// Es_Logico flag and three foreign-key columns ahead of the audit fields. Borrado is the
        /// last argument and, with no WHERE clause, does not filter rows.
        /// </summary>
        private KeyValuePair<string, string> GetView261()
        {
            // ID_Direccion, ID_Sucursal and ID_Unicacion_Default feed IDDireccion, IDSucursal and
            // IDUbicacionDefault in positions five to seven. Searching by property name alone will
            // not find the third column's store name.
            return new KeyValuePair<string, string>("MileLioEntities.DepositoSet", @"
    SELECT VALUE -- Constructing DepositoSet
        [MileLioModel.Deposito](T1.Deposito_IDDeposito, T1.Deposito_Codigo, T1.Deposito_Nombre, T1.Deposito_EsLogico, T1.Deposito_IDDireccion, T1.Deposito_IDSucursal, T1.Deposito_IDUbicacionDefault, T1.Deposito_UsrCreacion, T1.Deposito_FechaCreacion, T1.Deposito_UsrModificacion, T1.Deposito_FechaModificacion, T1.Deposito_Dato1, T1.Deposito_Dato2, T1.Deposito_Dato3, T1.Deposito_Dato4, T1.Deposito_Dato5, T1.Deposito_Dato6, T1.Deposito_RowVersion, T1.Deposito_Borrado)
    FROM (
        SELECT 
            T.ID_Deposito AS Deposito_IDDeposito, 
            T.Codigo AS Deposito_Codigo, 
            T.Nombre AS Deposito_Nombre, 
            T.Es_Logico AS Deposito_EsLogico, 
            T.ID_Direccion AS Deposito_IDDireccion, 
            T.ID_Sucursal AS Deposito_IDSucursal, 
            T.ID_Unicacion_Default AS Deposito_IDUbicacionDefault, 
            T.Usr_Creacion AS Deposito_UsrCreacion, 
            T.Fecha_Creacion AS Deposito_FechaCreacion, 
            T.Usr_Modificacion AS Deposito_UsrModificacion, 
            T.Fecha_Modificacion AS Deposito_FechaModificacion, 
            T.Dato1 AS Deposito_Dato1, 
            T.Dato2 AS Deposito_Dato2, 
            T.Dato3 AS Deposito_Dato3, 
            T.Dato4 AS Deposito_Dato4, 
            T.Dato5 AS Deposito_Dato5, 
            T.Dato6 AS Deposito_Dato6, 
            T.Row_Version AS Deposito_RowVersion, 
            T.Borrado AS Deposito_Borrado, 
            True AS _from0
        FROM MileLioModelStoreContainer.Deposito AS T
    ) AS T1");
        }
    
        /// <summary>
        /// Returns the view for DepositoEstanteSet from Deposito_Estante. The shelf's Nombre and
        /// Orden come before its parent reference, and Borrado again closes the argument list
        /// without filtering anything.
        /// </summary>
        private KeyValuePair<string, string> GetView262()
        {
            // The store column ID_Deposito_Estanteria is exposed as the shorter property
            // IDEstanteria in the fourth slot. The query has sixteen constructor arguments, each
            // matched by alias to one inner column.
            return new KeyValuePair<string, string>("MileLioEntities.DepositoEstanteSet", @"
    SELECT VALUE -- Constructing DepositoEstanteSet
        [MileLioModel.DepositoEstante](T1.DepositoEstante_IDDepositoEstante, T1.DepositoEstante_Nombre, T1.DepositoEstante_Orden, T1.DepositoEstante_IDEstanteria, T1.DepositoEstante_UsrCreacion, T1.DepositoEstante_FechaCreacion, T1.DepositoEstante_UsrModificacion, T1.DepositoEstante_FechaModificacion, T1.DepositoEstante_Dato1, T1.DepositoEstante_Dato2, T1.DepositoEstante_Dato3, T1.DepositoEstante_Dato4, T1.DepositoEstante_Dato5, T1.DepositoEstante_Dato6, T1.DepositoEstante_RowVersion, T1.DepositoEstante_Borrado)
    FROM (
        SELECT 
            T.ID_Deposito_Estante AS DepositoEstante_IDDepositoEstante, 
            T.Nombre AS DepositoEstante_Nombre, 
            T.Orden AS DepositoEstante_Orden, 
            T.ID_Deposito_Estanteria AS DepositoEstante_IDEstanteria, 
            T.Usr_Creacion AS DepositoEstante_UsrCreacion, 
            T.Fecha_Creacion AS DepositoEstante_FechaCreacion, 
            T.Usr_Modificacion AS DepositoEstante_UsrModificacion, 
            T.Fecha_Modificacion AS DepositoEstante_FechaModificacion, 
            T.Dato1 AS DepositoEstante_Dato1, 
            T.Dato2 AS DepositoEstante_Dato2, 
            T.Dato3 AS DepositoEstante_Dato3, 
            T.Dato4 AS DepositoEstante_Dato4, 
            T.Dato5 AS DepositoEstante_Dato5, 
            T.Dato6 AS DepositoEstante_Dato6, 
            T.Row_Version AS DepositoEstante_RowVersion, 
            T.Borrado AS DepositoEstante_Borrado, 
            True AS _from0
        FROM MileLioModelStoreContainer.Deposito_Estante AS T
    ) AS T1");
        }
    }
}
