/*
 * Maps nine retail entity sets to their store tables. Each method pairs a set's qualified name
 * with an Entity SQL query that reads that set's table. Every query has the same two layers. An
 * inner SELECT reads all columns of one table in MileLioModelStoreContainer and renames each column
 * to an alias made of the entity name, an underscore and the property name. An outer SELECT VALUE
 * then passes those aliases, in order, to the entity's type constructor. The methods share no
 * state and can be called in any order; each returns a new KeyValuePair whose key is the set name
 * under MileLioEntities and whose value is the query text.
 */
namespace Edm_EntityMappingGeneratedViews
{
    using System.Collections.Generic;
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Linq;
    using System.Text;
    using System.Data.Mapping;
    using System.Data.Metadata.Edm;
    
    
    public sealed partial class ViewsForBaseEntitySets9ABFE239A3B8FD0BDE56CADA17C5C9406153E6EF8326B34295E70BECBC320CAD : System.Data.Mapping.EntityViewContainer
    {
        /// <summary>
        /// Gets the view corresponding to 
        /// the EDM type CategoriaClienteRetailSucursal which belongs
        /// to the entity set CategoriaClienteRetailSucursalSet.
        /// </summary>
        /// <returns>View for the base type.</returns>
        private System.Collections.Generic.KeyValuePair<string, string> GetView411()
        {
            // Reserves an initial capacity of 2794 characters. If the appended text is longer,
            // StringBuilder grows on its own, so this number affects only allocation and never the
            // query produced.
            StringBuilder builder = new StringBuilder(2794);
            // The "--" starts an Entity SQL comment that runs to the end of the line, so the
            // "\r\n" right after "Constructing CategoriaClienteRetailSucursalSet" is required;
            // without it the rest of the query would be commented out. Fragments split words
            // freely: "[" here and "MileLioModel..." on the next line join into
            // "[MileLioModel.CategoriaClienteRetailSucursal]".
            builder.Append("\r\n    SELECT VALUE -- Constructing CategoriaClienteRetailSucursalSet\r\n        [");
            // The type constructor takes its arguments by position, not by name, so this list must
            // follow the property order of CategoriaClienteRetailSucursal. Here that is 20 values,
            // ending with RowVersion and Borrado. A swapped pair of compatible types would put
            // values into the wrong properties without any error.
            builder.Append("MileLioModel.CategoriaClienteRetailSucursal](T1.CategoriaClienteRetailSucursal_IDC");
            builder.Append("ategoriaClienteRetailSucursal, T1.CategoriaClienteRetailSucursal_IDCategoriaClie");
            builder.Append("nteRetail, T1.CategoriaClienteRetailSucursal_IDSucursal, T1.CategoriaClienteReta");
            builder.Append("ilSucursal_CreditoMaximo, T1.CategoriaClienteRetailSucursal_Descuento, T1.Catego");
            builder.Append("riaClienteRetailSucursal_LimiteCompraMonto, T1.CategoriaClienteRetailSucursal_Li");
            // IDListaPrecio is the eighth argument, and the audit fields UsrCreacion through
            // FechaModificacion take positions 9 to 12. A property added to the entity must be
            // inserted at the matching position here and also aliased in the inner SELECT.
            builder.Append("miteCompraUnidades, T1.CategoriaClienteRetailSucursal_IDListaPrecio, T1.Categori");
            builder.Append("aClienteRetailSucursal_UsrCreacion, T1.CategoriaClienteRetailSucursal_FechaCreac");
            builder.Append("ion, T1.CategoriaClienteRetailSucursal_UsrModificacion, T1.CategoriaClienteRetai");
            // Dato1 through Dato6 occupy positions 13 to 18. Each must match an alias of the same
            // spelling in the inner SELECT, since T1 exposes only those aliases.
            builder.Append("lSucursal_FechaModificacion, T1.CategoriaClienteRetailSucursal_Dato1, T1.Categor");
            builder.Append("iaClienteRetailSucursal_Dato2, T1.CategoriaClienteRetailSucursal_Dato3, T1.Categ");
            builder.Append("oriaClienteRetailSucursal_Dato4, T1.CategoriaClienteRetailSucursal_Dato5, T1.Cat");
            builder.Append("egoriaClienteRetailSucursal_Dato6, T1.CategoriaClienteRetailSucursal_RowVersion,");
            // The ")" closes the constructor call. The inner query opened here is named T1, and
            // the outer SELECT reads every value through that alias.
            builder.Append(" T1.CategoriaClienteRetailSucursal_Borrado)\r\n    FROM (\r\n        SELECT \r\n      ");
            // Each store column is renamed to the exact alias the outer layer reads. For example,
            // ID_Categoria_Cliente_Retail_Sucursal becomes
            // CategoriaClienteRetailSucursal_IDCategoriaClienteRetailSucursal, which is then the
            // first constructor argument.
            builder.Append("      T.ID_Categoria_Cliente_Retail_Sucursal AS CategoriaClienteRetailSucursal_I");
            builder.Append("DCategoriaClienteRetailSucursal, \r\n            T.ID_Categoria_Cliente_Retail AS ");
            builder.Append("CategoriaClienteRetailSucursal_IDCategoriaClienteRetail, \r\n            T.ID_Sucu");
            // Column names and property names differ in form: Credito_Maximo becomes
            // ..._CreditoMaximo and Limite_Compra_Unidades becomes ..._LimiteCompraUnidades. Only
            // the alias must match the outer reference; the column name must match the store
            // table.
            builder.Append("rsal AS CategoriaClienteRetailSucursal_IDSucursal, \r\n            T.Credito_Maxim");
            builder.Append("o AS CategoriaClienteRetailSucursal_CreditoMaximo, \r\n            T.Descuento AS ");
            builder.Append("CategoriaClienteRetailSucursal_Descuento, \r\n            T.Limite_Compra_Monto AS");
            builder.Append(" CategoriaClienteRetailSucursal_LimiteCompraMonto, \r\n            T.Limite_Compra");
            builder.Append("_Unidades AS CategoriaClienteRetailSucursal_LimiteCompraUnidades, \r\n            ");
            builder.Append("T.ID_Lista_Precio AS CategoriaClienteRetailSucursal_IDListaPrecio, \r\n           ");
            builder.Append(" T.Usr_Creacion AS CategoriaClienteRetailSucursal_UsrCreacion, \r\n            T.F");
            // Because aliases are split across appends ("T.F" + "echa_Creacion"), a change should
            // be checked against the joined text, not each fragment. A stray space or a dropped
            // character breaks the identifier.
            builder.Append("echa_Creacion AS CategoriaClienteRetailSucursal_FechaCreacion, \r\n            T.U");
            builder.Append("sr_Modificacion AS CategoriaClienteRetailSucursal_UsrModificacion, \r\n           ");
            builder.Append(" T.Fecha_Modificacion AS CategoriaClienteRetailSucursal_FechaModificacion, \r\n   ");
            builder.Append("         T.Dato1 AS CategoriaClienteRetailSucursal_Dato1, \r\n            T.Dato2 ");
            builder.Append("AS CategoriaClienteRetailSucursal_Dato2, \r\n            T.Dato3 AS CategoriaClien");
            builder.Append("teRetailSucursal_Dato3, \r\n            T.Dato4 AS CategoriaClienteRetailSucursal_");
            builder.Append("Dato4, \r\n            T.Dato5 AS CategoriaClienteRetailSucursal_Dato5, \r\n        ");
            builder.Append("    T.Dato6 AS CategoriaClienteRetailSucursal_Dato6, \r\n            T.Row_Version");
            // Row_Version and Borrado are read like any other column. The query has no WHERE
            // clause, so every row of the table becomes an entity, whatever its Borrado value.
            builder.Append(" AS CategoriaClienteRetailSucursal_RowVersion, \r\n            T.Borrado AS Catego");
            builder.Append("riaClienteRetailSucursal_Borrado, \r\n            True AS _from0\r\n        FROM ");
            // The view reads a single table with no joins, so each row maps to exactly one
            // CategoriaClienteRetailSucursal entity.
            builder.Append("MileLioModelStoreContainer.Categoria_Cliente_Retail_Sucursal AS T\r\n    ) AS T1");
            // ToString joins the fragments only once, here. The key names the container
            // MileLioEntities and the set CategoriaClienteRetailSucursalSet, and it must refer to
            // the same set that the query builds.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.CategoriaClienteRetailSucursalSet", builder.ToString());
        }
        
        /// <summary>
        /// Gets the view corresponding to 
        /// the EDM type Promocion which belongs
        /// to the entity set PromocionSet.
        /// </summary>
        /// <returns>View for the base type.</returns>
        private System.Collections.Generic.KeyValuePair<string, string> GetView412()
        {
            // Uses one string literal instead of a builder; the query has the same two-layer form.
            // The constructor takes 23 arguments. Names are not carried over unchanged: column
            // Tipo is aliased Promocion_tTipo and passed ninth, and ID_EMPRESA becomes
            // Promocion_IDEmpresa at position 21, after RowVersion. Color and
            // tTipoPromocionComision follow it, so a reordering in the entity type must be matched
            // in this list.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.PromocionSet", "\r\n    SELECT VALUE -- Constructing PromocionSet\r\n        [MileLioModel.Promocion](T1.Promocion_IDPromocion, T1.Promocion_Nombre, T1.Promocion_Descripcion, T1.Promocion_Habilitada, T1.Promocion_MensajePantalla, T1.Promocion_TextoAccion, T1.Promocion_TextoCADA, T1.Promocion_TextoCondicion, T1.Promocion_tTipo, T1.Promocion_UsrCreacion, T1.Promocion_FechaCreacion, T1.Promocion_UsrModificacion, T1.Promocion_FechaModificacion, T1.Promocion_Dato1, T1.Promocion_Dato2, T1.Promocion_Dato3, T1.Promocion_Dato4, T1.Promocion_Dato5, T1.Promocion_Dato6, T1.Promocion_RowVersion, T1.Promocion_IDEmpresa, T1.Promocion_Color, T1.Promocion_tTipoPromocionComision)\r\n    FROM (\r\n        SELECT \r\n            T.ID_Promocion AS Promocion_IDPromocion, \r\n            T.Nombre AS Promocion_Nombre, \r\n            T.Descripcion AS Promocion_Descripcion, \r\n            T.Habilitada AS Promocion_Habilitada, \r\n            T.Mensaje_Pantalla AS Promocion_MensajePantalla, \r\n            T.Texto_Accion AS Promocion_TextoAccion, \r\n            T.Texto_CADA AS Promocion_TextoCADA, \r\n            T.Texto_Condicion AS Promocion_TextoCondicion, \r\n            T.Tipo AS Promocion_tTipo, \r\n            T.Usr_Creacion AS Promocion_UsrCreacion, \r\n            T.Fecha_Creacion AS Promocion_FechaCreacion, \r\n            T.Usr_Modificacion AS Promocion_UsrModificacion, \r\n            T.Fecha_Modificacion AS Promocion_FechaModificacion, \r\n            T.Dato1 AS Promocion_Dato1, \r\n            T.Dato2 AS Promocion_Dato2, \r\n            T.Dato3 AS Promocion_Dato3, \r\n            T.Dato4 AS Promocion_Dato4, \r\n            T.Dato5 AS Promocion_Dato5, \r\n            T.Dato6 AS Promocion_Dato6, \r\n            T.Row_Version AS Promocion_RowVersion, \r\n            T.ID_EMPRESA AS Promocion_IDEmpresa, \r\n            T.Color AS Promocion_Color, \r\n            T.Tipo_Promocion_Comision AS Promocion_tTipoPromocionComision, \r\n            True AS _from0\r\n        FROM MileLioModelStoreContainer.Promocion AS T\r\n    ) AS T1");
        }
        
        /// <summary>
        /// Gets the view corresponding to 
        /// the EDM type PromocionAplicada which belongs
        /// to the entity set PromocionAplicadaSet.
        /// </summary>
        /// <returns>View for the base type.</returns>
        private System.Collections.Generic.KeyValuePair<string, string> GetView413()
        {
            // Initial capacity only; a longer query still builds correctly.
            StringBuilder builder = new StringBuilder(2215);
            // Like the other views, this one starts with a comment line that "\r\n" must end, so
            // the constructor call on the following text is not swallowed by the "--" comment.
            builder.Append("\r\n    SELECT VALUE -- Constructing PromocionAplicadaSet\r\n        [MileLioModel.Pr");
            builder.Append("omocionAplicada](T1.PromocionAplicada_IDPromocionAplicada, T1.PromocionAplicada_");
            // The constructor list for PromocionAplicada has 20 positions. The first six are the
            // key, DescuentoAplicado, IDPromocionesGrupo, IDPromocion, IDFactura and
            // IDFacturaLinea, in that order.
            builder.Append("DescuentoAplicado, T1.PromocionAplicada_IDPromocionesGrupo, T1.PromocionAplicada");
            builder.Append("_IDPromocion, T1.PromocionAplicada_IDFactura, T1.PromocionAplicada_IDFacturaLine");
            builder.Append("a, T1.PromocionAplicada_UsrCreacion, T1.PromocionAplicada_FechaCreacion, T1.Prom");
            builder.Append("ocionAplicada_UsrModificacion, T1.PromocionAplicada_FechaModificacion, T1.Promoc");
            builder.Append("ionAplicada_Dato1, T1.PromocionAplicada_Dato2, T1.PromocionAplicada_Dato3, T1.Pr");
            builder.Append("omocionAplicada_Dato4, T1.PromocionAplicada_Dato5, T1.PromocionAplicada_Dato6, T");
            // FactorPuntosGenerados, PtajePagaTercero and IDTipoEmpleado come after RowVersion, at
            // positions 18 to 20. The inner SELECT lists them in the same place.
            builder.Append("1.PromocionAplicada_RowVersion, T1.PromocionAplicada_FactorPuntosGenerados, T1.P");
            // The keyword FROM is split as "FRO" and "M (". The two pieces must stay adjacent, or
            // the query text will not parse.
            builder.Append("romocionAplicada_PtajePagaTercero, T1.PromocionAplicada_IDTipoEmpleado)\r\n    FRO");
            // Inner layer for PromocionAplicada. ID_Promocion_Aplicada is renamed to
            // PromocionAplicada_IDPromocionAplicada, the first value the constructor receives.
            builder.Append("M (\r\n        SELECT \r\n            T.ID_Promocion_Aplicada AS PromocionAplicada_I");
            builder.Append("DPromocionAplicada, \r\n            T.Descuento_Aplicado AS PromocionAplicada_Desc");
            builder.Append("uentoAplicado, \r\n            T.ID_Promociones_Grupo AS PromocionAplicada_IDPromo");
            builder.Append("cionesGrupo, \r\n            T.ID_Promocion AS PromocionAplicada_IDPromocion, \r\n  ");
            // ID_Factura and ID_Factura_Linea are read as plain scalar values. No join to another
            // table is made in this view.
            builder.Append("          T.ID_Factura AS PromocionAplicada_IDFactura, \r\n            T.ID_Factur");
            builder.Append("a_Linea AS PromocionAplicada_IDFacturaLinea, \r\n            T.Usr_Creacion AS Pro");
            builder.Append("mocionAplicada_UsrCreacion, \r\n            T.Fecha_Creacion AS PromocionAplicada_");
            builder.Append("FechaCreacion, \r\n            T.Usr_Modificacion AS PromocionAplicada_UsrModifica");
            builder.Append("cion, \r\n            T.Fecha_Modificacion AS PromocionAplicada_FechaModificacion,");
            builder.Append(" \r\n            T.Dato1 AS PromocionAplicada_Dato1, \r\n            T.Dato2 AS Prom");
            builder.Append("ocionAplicada_Dato2, \r\n            T.Dato3 AS PromocionAplicada_Dato3, \r\n       ");
            builder.Append("     T.Dato4 AS PromocionAplicada_Dato4, \r\n            T.Dato5 AS PromocionAplic");
            builder.Append("ada_Dato5, \r\n            T.Dato6 AS PromocionAplicada_Dato6, \r\n            T.Row");
            builder.Append("_Version AS PromocionAplicada_RowVersion, \r\n            T.Factor_Puntos_Generado");
            // Ptaje_Paga_Tercero becomes PromocionAplicada_PtajePagaTercero. The alias keeps the
            // property's spelling, not the column's.
            builder.Append("s AS PromocionAplicada_FactorPuntosGenerados, \r\n            T.Ptaje_Paga_Tercero");
            builder.Append(" AS PromocionAplicada_PtajePagaTercero, \r\n            T.ID_Tipo_Empleado AS Prom");
            builder.Append("ocionAplicada_IDTipoEmpleado, \r\n            True AS _from0\r\n        FROM MileLioM");
            // Reads table Promocion_Aplicada. Each row yields one PromocionAplicada entity, with
            // no filter.
            builder.Append("odelStoreContainer.Promocion_Aplicada AS T\r\n    ) AS T1");
            // The key pairs the query with MileLioEntities.PromocionAplicadaSet. The set named here
            // and the type constructed above must belong together.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.PromocionAplicadaSet", builder.ToString());
        }
        
        /// <summary>
        /// Gets the view corresponding to 
        /// the EDM type PromocionEnGrupo which belongs
        /// to the entity set PromocionEnGrupoSet.
        /// </summary>
        /// <returns>View for the base type.</returns>
        private System.Collections.Generic.KeyValuePair<string, string> GetView414()
        {
            // Initial capacity for the PromocionEnGrupo query; it does not limit the final length.
            StringBuilder builder = new StringBuilder(2228);
            builder.Append("\r\n    SELECT VALUE -- Constructing PromocionEnGrupoSet\r\n        [MileLioModel.Pro");
            // The constructor takes 20 values in property order: the key, Orden, the two
            // Deshabilitar flags, IDPromocion and IDPromocionesGrupo, then the audit and Dato
            // fields, RowVersion, PtajeComision, PtajePagaTercero and IDTipoEmpleado.
            builder.Append("mocionEnGrupo](T1.PromocionEnGrupo_IDPromocionEnGrupo, T1.PromocionEnGrupo_Orden");
            // "PromocionEnGrupo_Desh" and "abilitarPlanPagosConDtoFactura" on the next line join
            // into one argument name. Both halves must change together.
            builder.Append(", T1.PromocionEnGrupo_DeshabilitarPlanPagosCuotasMayor, T1.PromocionEnGrupo_Desh");
            builder.Append("abilitarPlanPagosConDtoFactura, T1.PromocionEnGrupo_IDPromocion, T1.PromocionEnG");
            builder.Append("rupo_IDPromocionesGrupo, T1.PromocionEnGrupo_UsrCreacion, T1.PromocionEnGrupo_Fe");
            builder.Append("chaCreacion, T1.PromocionEnGrupo_UsrModificacion, T1.PromocionEnGrupo_FechaModif");
            builder.Append("icacion, T1.PromocionEnGrupo_Dato1, T1.PromocionEnGrupo_Dato2, T1.PromocionEnGru");
            builder.Append("po_Dato3, T1.PromocionEnGrupo_Dato4, T1.PromocionEnGrupo_Dato5, T1.PromocionEnGr");
            builder.Append("upo_Dato6, T1.PromocionEnGrupo_RowVersion, T1.PromocionEnGrupo_PtajeComision, T1");
            builder.Append(".PromocionEnGrupo_PtajePagaTercero, T1.PromocionEnGrupo_IDTipoEmpleado)\r\n    FRO");
            builder.Append("M (\r\n        SELECT \r\n            T.ID_Promocion_En_Grupo AS PromocionEnGrupo_ID");
            builder.Append("PromocionEnGrupo, \r\n            T.Orden AS PromocionEnGrupo_Orden, \r\n           ");
            // Short store names are expanded in the alias: Deshabilitar_PP_Cuotas_Mayor becomes
            // PromocionEnGrupo_DeshabilitarPlanPagosCuotasMayor. The outer list reads the long
            // form, so renaming either side alone leaves a reference the query cannot resolve.
            builder.Append(" T.Deshabilitar_PP_Cuotas_Mayor AS PromocionEnGrupo_DeshabilitarPlanPagosCuotasM");
            builder.Append("ayor, \r\n            T.Deshabilitar_PP_Con_Dto_Factura AS PromocionEnGrupo_Deshab");
            builder.Append("ilitarPlanPagosConDtoFactura, \r\n            T.ID_Promocion AS PromocionEnGrupo_I");
            // ID_Promocion and ID_Promociones_Grupo are both read as scalar values. They are
            // passed fifth and sixth, matching their place in the constructor list.
            builder.Append("DPromocion, \r\n            T.ID_Promociones_Grupo AS PromocionEnGrupo_IDPromocion");
            builder.Append("esGrupo, \r\n            T.Usr_Creacion AS PromocionEnGrupo_UsrCreacion, \r\n       ");
            builder.Append("     T.Fecha_Creacion AS PromocionEnGrupo_FechaCreacion, \r\n            T.Usr_Mod");
            builder.Append("ificacion AS PromocionEnGrupo_UsrModificacion, \r\n            T.Fecha_Modificacio");
            builder.Append("n AS PromocionEnGrupo_FechaModificacion, \r\n            T.Dato1 AS PromocionEnGru");
            builder.Append("po_Dato1, \r\n            T.Dato2 AS PromocionEnGrupo_Dato2, \r\n            T.Dato3");
            builder.Append(" AS PromocionEnGrupo_Dato3, \r\n            T.Dato4 AS PromocionEnGrupo_Dato4, \r\n ");
            builder.Append("           T.Dato5 AS PromocionEnGrupo_Dato5, \r\n            T.Dato6 AS Promocion");
            builder.Append("EnGrupo_Dato6, \r\n            T.Row_Version AS PromocionEnGrupo_RowVersion, \r\n   ");
            // Ptaje_Comision appears only in this view among the promotion tables shown. It is
            // placed after RowVersion, as the constructor expects.
            builder.Append("         T.Ptaje_Comision AS PromocionEnGrupo_PtajeComision, \r\n            T.Pta");
            builder.Append("je_Paga_Tercero AS PromocionEnGrupo_PtajePagaTercero, \r\n            T.ID_Tipo_Em");
            builder.Append("pleado AS PromocionEnGrupo_IDTipoEmpleado, \r\n            True AS _from0\r\n       ");
            // Reads table Promocion_En_Grupo in full. One row yields one PromocionEnGrupo.
            builder.Append(" FROM MileLioModelStoreContainer.Promocion_En_Grupo AS T\r\n    ) AS T1");
            // Returns the joined query under MileLioEntities.PromocionEnGrupoSet.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.PromocionEnGrupoSet", builder.ToString());
        }
        
        /// <summary>
        /// Gets the view corresponding to 
        /// the EDM type PromocionesGrupo which belongs
        /// to the entity set PromocionesGrupoSet.
        /// </summary>
        /// <returns>View for the base type.</returns>
        private System.Collections.Generic.KeyValuePair<string, string> GetView415()
        {
            // A single literal with 18 constructor arguments. VigenciaDesde and VigenciaHasta come
            // from Vigencia_Desde and Vigencia_Hasta at positions 4 and 5. IDEmpresa and
            // tTipoPromocionComision follow RowVersion at the end. Every row of Promociones_Grupo
            // is returned, because the view has no filter on the Vigencia dates.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.PromocionesGrupoSet", "\r\n    SELECT VALUE -- Constructing PromocionesGrupoSet\r\n        [MileLioModel.PromocionesGrupo](T1.PromocionesGrupo_IDPromocionesGrupo, T1.PromocionesGrupo_Nombre, T1.PromocionesGrupo_Descripcion, T1.PromocionesGrupo_VigenciaDesde, T1.PromocionesGrupo_VigenciaHasta, T1.PromocionesGrupo_UsrCreacion, T1.PromocionesGrupo_FechaCreacion, T1.PromocionesGrupo_UsrModificacion, T1.PromocionesGrupo_FechaModificacion, T1.PromocionesGrupo_Dato1, T1.PromocionesGrupo_Dato2, T1.PromocionesGrupo_Dato3, T1.PromocionesGrupo_Dato4, T1.PromocionesGrupo_Dato5, T1.PromocionesGrupo_Dato6, T1.PromocionesGrupo_RowVersion, T1.PromocionesGrupo_IDEmpresa, T1.PromocionesGrupo_tTipoPromocionComision)\r\n    FROM (\r\n        SELECT \r\n            T.ID_Promociones_Grupo AS PromocionesGrupo_IDPromocionesGrupo, \r\n            T.Nombre AS PromocionesGrupo_Nombre, \r\n            T.Descripcion AS PromocionesGrupo_Descripcion, \r\n            T.Vigencia_Desde AS PromocionesGrupo_VigenciaDesde, \r\n            T.Vigencia_Hasta AS PromocionesGrupo_VigenciaHasta, \r\n            T.Usr_Creacion AS PromocionesGrupo_UsrCreacion, \r\n            T.Fecha_Creacion AS PromocionesGrupo_FechaCreacion, \r\n            T.Usr_Modificacion AS PromocionesGrupo_UsrModificacion, \r\n            T.Fecha_Modificacion AS PromocionesGrupo_FechaModificacion, \r\n            T.Dato1 AS PromocionesGrupo_Dato1, \r\n            T.Dato2 AS PromocionesGrupo_Dato2, \r\n            T.Dato3 AS PromocionesGrupo_Dato3, \r\n            T.Dato4 AS PromocionesGrupo_Dato4, \r\n            T.Dato5 AS PromocionesGrupo_Dato5, \r\n            T.Dato6 AS PromocionesGrupo_Dato6, \r\n            T.Row_Version AS PromocionesGrupo_RowVersion, \r\n            T.ID_EMPRESA AS PromocionesGrupo_IDEmpresa, \r\n            T.Tipo_Promocion_Comision AS PromocionesGrupo_tTipoPromocionComision, \r\n            True AS _from0\r\n        FROM MileLioModelStoreContainer.Promociones_Grupo AS T\r\n    ) AS T1");
        }
        
        /// <summary>
        /// Gets the view corresponding to 
        /// the EDM type FacturaTerminoPago which belongs
        /// to the entity set FacturaTerminoPagoSet.
        /// </summary>
        /// <returns>View for the base type.</returns>
        private System.Collections.Generic.KeyValuePair<string, string> GetView416()
        {
            // 18 constructor arguments. The seven business fields come first: key, IDFactura,
            // IDTerminoPago, Monto, IDMoneda, Descripcion and ValorCotizacion. They are followed
            // by the four audit fields, Dato1 to Dato6 and RowVersion. Monto and Valor_Cotizacion
            // are passed through unchanged; no conversion between currencies happens in this view.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.FacturaTerminoPagoSet", "\r\n    SELECT VALUE -- Constructing FacturaTerminoPagoSet\r\n        [MileLioModel.FacturaTerminoPago](T1.FacturaTerminoPago_IDFacturaTerminoPago, T1.FacturaTerminoPago_IDFactura, T1.FacturaTerminoPago_IDTerminoPago, T1.FacturaTerminoPago_Monto, T1.FacturaTerminoPago_IDMoneda, T1.FacturaTerminoPago_Descripcion, T1.FacturaTerminoPago_ValorCotizacion, T1.FacturaTerminoPago_UsrCreacion, T1.FacturaTerminoPago_FechaCreacion, T1.FacturaTerminoPago_UsrModificacion, T1.FacturaTerminoPago_FechaModificacion, T1.FacturaTerminoPago_Dato1, T1.FacturaTerminoPago_Dato2, T1.FacturaTerminoPago_Dato3, T1.FacturaTerminoPago_Dato4, T1.FacturaTerminoPago_Dato5, T1.FacturaTerminoPago_Dato6, T1.FacturaTerminoPago_RowVersion)\r\n    FROM (\r\n        SELECT \r\n            T.ID_Factura_Termino_Pago AS FacturaTerminoPago_IDFacturaTerminoPago, \r\n            T.ID_Factura AS FacturaTerminoPago_IDFactura, \r\n            T.ID_Termino_Pago AS FacturaTerminoPago_IDTerminoPago, \r\n            T.Monto AS FacturaTerminoPago_Monto, \r\n            T.ID_Moneda AS FacturaTerminoPago_IDMoneda, \r\n            T.Descripcion AS FacturaTerminoPago_Descripcion, \r\n            T.Valor_Cotizacion AS FacturaTerminoPago_ValorCotizacion, \r\n            T.Usr_Creacion AS FacturaTerminoPago_UsrCreacion, \r\n            T.Fecha_Creacion AS FacturaTerminoPago_FechaCreacion, \r\n            T.Usr_Modificacion AS FacturaTerminoPago_UsrModificacion, \r\n            T.Fecha_Modificacion AS FacturaTerminoPago_FechaModificacion, \r\n            T.Dato1 AS FacturaTerminoPago_Dato1, \r\n            T.Dato2 AS FacturaTerminoPago_Dato2, \r\n            T.Dato3 AS FacturaTerminoPago_Dato3, \r\n            T.Dato4 AS FacturaTerminoPago_Dato4, \r\n            T.Dato5 AS FacturaTerminoPago_Dato5, \r\n            T.Dato6 AS FacturaTerminoPago_Dato6, \r\n            T.Row_Version AS FacturaTerminoPago_RowVersion, \r\n            True AS _from0\r\n        FROM MileLioModelStoreContainer.Factura_Termino_Pago AS T\r\n    ) AS T1");
        }
        
        /// <summary>
        /// Gets the view corresponding to 
        /// the EDM type TerminoPago which belongs
        /// to the entity set TerminoPagoSet.
        /// </summary>
        /// <returns>View for the base type.</returns>
        private System.Collections.Generic.KeyValuePair<string, string> GetView417()
        {
            // 16 constructor arguments. Cant_Vencimientos is expanded to
            // TerminoPago_CantidadVencimientos (position 4), and Dias_Vencimiento_Factura becomes
            // TerminoPago_DiasVencimientoFactura (position 5). The query reads table Termino_Pago
            // with no joins.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.TerminoPagoSet", "\r\n    SELECT VALUE -- Constructing TerminoPagoSet\r\n        [MileLioModel.TerminoPago](T1.TerminoPago_IDTerminoPago, T1.TerminoPago_Codigo, T1.TerminoPago_Nombre, T1.TerminoPago_CantidadVencimientos, T1.TerminoPago_DiasVencimientoFactura, T1.TerminoPago_UsrCreacion, T1.TerminoPago_FechaCreacion, T1.TerminoPago_UsrModificacion, T1.TerminoPago_FechaModificacion, T1.TerminoPago_Dato1, T1.TerminoPago_Dato2, T1.TerminoPago_Dato3, T1.TerminoPago_Dato4, T1.TerminoPago_Dato5, T1.TerminoPago_Dato6, T1.TerminoPago_RowVersion)\r\n    FROM (\r\n        SELECT \r\n            T.ID_Termino_Pago AS TerminoPago_IDTerminoPago, \r\n            T.Codigo AS TerminoPago_Codigo, \r\n            T.Nombre AS TerminoPago_Nombre, \r\n            T.Cant_Vencimientos AS TerminoPago_CantidadVencimientos, \r\n            T.Dias_Vencimiento_Factura AS TerminoPago_DiasVencimientoFactura, \r\n            T.Usr_Creacion AS TerminoPago_UsrCreacion, \r\n            T.Fecha_Creacion AS TerminoPago_FechaCreacion, \r\n            T.Usr_Modificacion AS TerminoPago_UsrModificacion, \r\n            T.Fecha_Modificacion AS TerminoPago_FechaModificacion, \r\n            T.Dato1 AS TerminoPago_Dato1, \r\n            T.Dato2 AS TerminoPago_Dato2, \r\n            T.Dato3 AS TerminoPago_Dato3, \r\n            T.Dato4 AS TerminoPago_Dato4, \r\n            T.Dato5 AS TerminoPago_Dato5, \r\n            T.Dato6 AS TerminoPago_Dato6, \r\n            T.Row_Version AS TerminoPago_RowVersion, \r\n            True AS _from0\r\n        FROM MileLioModelStoreContainer.Termino_Pago AS T\r\n    ) AS T1");
        }
        
        /// <summary>
        /// Gets the view corresponding to 
        /// the EDM type TerminoPagoEmpresa which belongs
        /// to the entity set TerminoPagoEmpresaSet.
        /// </summary>
        /// <returns>View for the base type.</returns>
        private System.Collections.Generic.KeyValuePair<string, string> GetView418()
        {
            // Only three columns are read. The first alias contains a dot, so it is wrapped in
            // brackets both where it is defined and where T1 reads it. Without the brackets,
            // T1.TerminoPagoEmpresa.ID_Termino_Pago_Empresa would be parsed as member access on a
            // TerminoPagoEmpresa member. IDTerminoPago and IDEmpresa are passed second and third.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.TerminoPagoEmpresaSet", "\r\n    SELECT VALUE -- Constructing TerminoPagoEmpresaSet\r\n        [MileLioModel.TerminoPagoEmpresa](T1.[TerminoPagoEmpresa.ID_Termino_Pago_Empresa], T1.TerminoPagoEmpresa_IDTerminoPago, T1.TerminoPagoEmpresa_IDEmpresa)\r\n    FROM (\r\n        SELECT \r\n            T.ID_Termino_Pago_Empresa AS [TerminoPagoEmpresa.ID_Termino_Pago_Empresa], \r\n            T.ID_Termino_Pago AS TerminoPagoEmpresa_IDTerminoPago, \r\n            T.ID_Empresa AS TerminoPagoEmpresa_IDEmpresa, \r\n            True AS _from0\r\n        FROM MileLioModelStoreContainer.Termino_Pago_Empresa AS T\r\n    ) AS T1");
        }
        
        /// <summary>
        /// Gets the view corresponding to 
        /// the EDM type CuponesConciliacion which belongs
        /// to the entity set CuponesConciliacionSet.
        /// </summary>
        /// <returns>View for the base type.</returns>
        private System.Collections.Generic.KeyValuePair<string, string> GetView419()
        {
            // Reserves 2962 characters initially, the largest of these builders. A longer result
            // still builds, only with a reallocation.
            StringBuilder builder = new StringBuilder(2962);
            builder.Append("\r\n    SELECT VALUE -- Constructing CuponesConciliacionSet\r\n        [MileLioModel.");
            // The CuponesConciliacion constructor takes 27 values. The first 11 are the key,
            // Fecha, IDTarjetaCredito, Cuotas, NroCupon, Autorizacion, NroTarjeta, Monto,
            // IDMoneda, IDFacturaMedioPago and tTipoConciliacion.
            builder.Append("CuponesConciliacion](T1.CuponesConciliacion_IDCuponesConciliacion, T1.CuponesCon");
            builder.Append("ciliacion_Fecha, T1.CuponesConciliacion_IDTarjetaCredito, T1.CuponesConciliacion");
            builder.Append("_Cuotas, T1.CuponesConciliacion_NroCupon, T1.CuponesConciliacion_Autorizacion, T");
            builder.Append("1.CuponesConciliacion_NroTarjeta, T1.CuponesConciliacion_Monto, T1.CuponesConcil");
            builder.Append("iacion_IDMoneda, T1.CuponesConciliacion_IDFacturaMedioPago, T1.CuponesConciliaci");
            builder.Append("on_tTipoConciliacion, T1.CuponesConciliacion_UsrCreacion, T1.CuponesConciliacion");
            builder.Append("_FechaCreacion, T1.CuponesConciliacion_UsrModificacion, T1.CuponesConciliacion_F");
            builder.Append("echaModificacion, T1.CuponesConciliacion_Dato1, T1.CuponesConciliacion_Dato2, T1");
            builder.Append(".CuponesConciliacion_Dato3, T1.CuponesConciliacion_Dato4, T1.CuponesConciliacion");
            // After RowVersion (position 22) come Comentarios, IDUsuarioConciliacion, tTipoCupon,
            // ArchivoImportacion and TarjetaCreditoBIN, at positions 23 to 27. The inner SELECT
            // lists them in the same order.
            builder.Append("_Dato5, T1.CuponesConciliacion_Dato6, T1.CuponesConciliacion_RowVersion, T1.Cupo");
            builder.Append("nesConciliacion_Comentarios, T1.CuponesConciliacion_IDUsuarioConciliacion, T1.Cu");
            builder.Append("ponesConciliacion_tTipoCupon, T1.CuponesConciliacion_ArchivoImportacion, T1.Cupo");
            builder.Append("nesConciliacion_TarjetaCreditoBIN)\r\n    FROM (\r\n        SELECT \r\n            T.I");
            // Inner layer. ID_Cupones_Conciliacion becomes
            // CuponesConciliacion_IDCuponesConciliacion. The "T.I" at the end of the previous
            // fragment supplies the start of this column name.
            builder.Append("D_Cupones_Conciliacion AS CuponesConciliacion_IDCuponesConciliacion, \r\n         ");
            builder.Append("   T.Fecha AS CuponesConciliacion_Fecha, \r\n            T.ID_Tarjeta_Credito AS C");
            builder.Append("uponesConciliacion_IDTarjetaCredito, \r\n            T.Cuotas AS CuponesConciliaci");
            builder.Append("on_Cuotas, \r\n            T.Nro_Cupon AS CuponesConciliacion_NroCupon, \r\n        ");
            // Nro_Cupon, Autorizacion and Nro_Tarjeta are copied as stored. The view does not
            // parse or mask them.
            builder.Append("    T.Autorizacion AS CuponesConciliacion_Autorizacion, \r\n            T.Nro_Tarj");
            builder.Append("eta AS CuponesConciliacion_NroTarjeta, \r\n            T.Monto AS CuponesConciliac");
            builder.Append("ion_Monto, \r\n            T.ID_Moneda AS CuponesConciliacion_IDMoneda, \r\n        ");
            builder.Append("    T.ID_Factura_Medio_Pago AS CuponesConciliacion_IDFacturaMedioPago, \r\n       ");
            // Tipo_Conciliacion is aliased with a "t" prefix
            // (CuponesConciliacion_tTipoConciliacion), as Tipo_Cupon is below. The outer list uses
            // the same prefixed names.
            builder.Append("     T.Tipo_Conciliacion AS CuponesConciliacion_tTipoConciliacion, \r\n           ");
            builder.Append(" T.Usr_Creacion AS CuponesConciliacion_UsrCreacion, \r\n            T.Fecha_Creaci");
            builder.Append("on AS CuponesConciliacion_FechaCreacion, \r\n            T.Usr_Modificacion AS Cup");
            builder.Append("onesConciliacion_UsrModificacion, \r\n            T.Fecha_Modificacion AS CuponesC");
            builder.Append("onciliacion_FechaModificacion, \r\n            T.Dato1 AS CuponesConciliacion_Dato");
            builder.Append("1, \r\n            T.Dato2 AS CuponesConciliacion_Dato2, \r\n            T.Dato3 AS ");
            // This fragment ends with "\r" and the next begins with "\n". Together they form one
            // line break, and both are only whitespace to the query.
            builder.Append("CuponesConciliacion_Dato3, \r\n            T.Dato4 AS CuponesConciliacion_Dato4, \r");
            builder.Append("\n            T.Dato5 AS CuponesConciliacion_Dato5, \r\n            T.Dato6 AS Cupo");
            builder.Append("nesConciliacion_Dato6, \r\n            T.Row_Version AS CuponesConciliacion_RowVer");
            builder.Append("sion, \r\n            T.Comentarios AS CuponesConciliacion_Comentarios, \r\n        ");
            builder.Append("    T.ID_Usuario_Conciliacion AS CuponesConciliacion_IDUsuarioConciliacion, \r\n  ");
            builder.Append("          T.Tipo_Cupon AS CuponesConciliacion_tTipoCupon, \r\n            T.Archiv");
            // Tarjeta_Credito_BIN becomes CuponesConciliacion_TarjetaCreditoBIN, the last
            // constructor argument.
            builder.Append("o_Importacion AS CuponesConciliacion_ArchivoImportacion, \r\n            T.Tarjeta");
            builder.Append("_Credito_BIN AS CuponesConciliacion_TarjetaCreditoBIN, \r\n            True AS _fr");
            // The subquery alias is split: "AS " here and "T1" in the next append. T1 must stay
            // spelled exactly as in the outer references.
            builder.Append("om0\r\n        FROM MileLioModelStoreContainer.Cupones_Conciliacion AS T\r\n    ) AS ");
            builder.Append("T1");
            // Returns the joined query keyed by MileLioEntities.CuponesConciliacionSet. Each row of
            // Cupones_Conciliacion yields one entity.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.CuponesConciliacionSet", builder.ToString());
        }
    }
}
