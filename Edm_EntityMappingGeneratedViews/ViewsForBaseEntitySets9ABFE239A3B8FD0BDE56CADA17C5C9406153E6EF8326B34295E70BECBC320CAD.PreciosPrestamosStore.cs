/*
 * Holds precomputed Entity SQL views that tell the Entity Framework mapping layer how to rebuild
 * each store-side row of the MileLioModel store schema from the conceptual entity sets in
 * MileLioEntities. Each private GetViewN method returns one pair. The key is the
 * container-qualified store entity set name, and the value is the query text. Every query has the
 * same shape: an inner SELECT reads one conceptual set and renames each property to a column
 * alias, and an outer SELECT VALUE passes those aliases by position into the store type's
 * constructor. The methods read no fields and share no state, so they can be called in any order
 * and any number of times.
 */
namespace Edm_EntityMappingGeneratedViews
{
    using System;
    using System.Collections.Generic;
    using System.Data.Mapping;

    public sealed partial class ViewsForBaseEntitySets9ABFE239A3B8FD0BDE56CADA17C5C9406153E6EF8326B34295E70BECBC320CAD : EntityViewContainer
    {
        /// <summary>
        /// Builds the view for the Plan_Pagos store set from PlanPagosSet. The fragments are cut at
        /// a fixed width rather than at token boundaries. For example, the first constructor
        /// fragment ends with T1.[P and the next one starts with lan_Pagos.Cuotas], and together
        /// they form T1.[Plan_Pagos.Cuotas]. Any edit must keep the joined text intact, because a
        /// break added or lost inside an identifier corrupts the query.
        /// </summary>
        private KeyValuePair<string, string> GetView108()
        {
            // 2474 is only the builder's starting capacity. If the appended text is longer, the
            // builder grows; if it is shorter, the spare room stays unused. A stale figure
            // therefore changes allocation only, never the query text.
            System.Text.StringBuilder builder = new System.Text.StringBuilder(2474);
            // The query text starts with a line break. To the Entity SQL parser this is only
            // whitespace.
            builder.Append("\r\n");
            // Everything after -- is an Entity SQL comment that runs to the end of the line. That
            // is why this fragment ends with \r\n: without it, the constructor call in the next
            // fragment would become part of the comment.
            builder.Append("    SELECT VALUE -- Constructing Plan_Pagos\r\n");
            // The constructor takes its arguments by position, so their order must follow the
            // member order of MileLioModel.Store.Plan_Pagos. Reordering them would hand values to
            // the wrong members even though every alias still resolves.
            builder.Append("        [MileLioModel.Store.Plan_Pagos](T1.[Plan_Pagos.ID_Plan_Pagos], T1.[P");
            builder.Append("lan_Pagos.Cuotas], T1.[Plan_Pagos.Importe_Desde], T1.[Plan_Pagos.Importe_H");
            builder.Append("asta], T1.[Plan_Pagos.Interes], T1.[Plan_Pagos.ID_Tarjeta_Credito], T1.[Pl");
            builder.Append("an_Pagos.ID_Empresa], T1.[Plan_Pagos.ID_IVA_INTERES], T1.[Plan_Pagos.Mostra");
            builder.Append("r_Como_Promo], T1.[Plan_Pagos.Ptaje_Interes_Abs_Banco], T1.[Plan_Pagos.Ptaj");
            builder.Append("e_Interes_Abs_Empresa], T1.[Plan_Pagos.Dias_Para_Cobro], T1.[Plan_Pagos.Ara");
            builder.Append("ncel], T1.[Plan_Pagos.Usr_Creacion], T1.[Plan_Pagos.Fecha_Creacion], T1.[Pl");
            builder.Append("an_Pagos.Usr_Modificacion], T1.[Plan_Pagos.Fecha_Modificacion], T1.[Plan_Pa");
            builder.Append("gos.Row_Version], T1.[Plan_Pagos.Dato1], T1.[Plan_Pagos.Dato2], T1.[Plan_Pa");
            builder.Append("gos.Dato3], T1.[Plan_Pagos.Dato4], T1.[Plan_Pagos.Dato5], T1.[Plan_Pagos.Da");
            builder.Append("to6], T1.[Plan_Pagos.Borrado], T1.[Plan_Pagos.Nombre])\r\n");
            // The inner SELECT's column order does not matter, because the outer query refers to
            // each alias by name. Only the order inside the constructor call is bound to the store
            // type. Renaming a conceptual property means changing only the T.Name side of the
            // matching AS line.
            builder.Append("    FROM (\r\n");
            builder.Append("        SELECT \r\n");
            // Aliases such as [Plan_Pagos.ID_Plan_Pagos] contain a dot, so the brackets make the
            // whole text one identifier rather than a member access. The outer reference
            // T1.[Plan_Pagos.ID_Plan_Pagos] must spell it exactly the same way.
            builder.Append("            T.IDPlanPagos AS [Plan_Pagos.ID_Plan_Pagos], \r\n");
            builder.Append("            T.Cuotas AS [Plan_Pagos.Cuotas], \r\n");
            builder.Append("            T.ImporteDesde AS [Plan_Pagos.Importe_Desde], \r\n");
            builder.Append("            T.ImporteHasta AS [Plan_Pagos.Importe_Hasta], \r\n");
            builder.Append("            T.Interes AS [Plan_Pagos.Interes], \r\n");
            builder.Append("            T.IDTarjetaCredito AS [Plan_Pagos.ID_Tarjeta_Credito], \r\n");
            builder.Append("            T.IDEmpresa AS [Plan_Pagos.ID_Empresa], \r\n");
            // Not every rename is mechanical. IDImpuestoIvaInteres becomes ID_IVA_INTERES, and the
            // two PorcentajeInteresAbsorcion properties become Ptaje_Interes_Abs_ columns. Store
            // names therefore cannot be derived from the conceptual ones just by inserting
            // underscores.
            builder.Append("            T.IDImpuestoIvaInteres AS [Plan_Pagos.ID_IVA_INTERES], \r\n");
            builder.Append("            T.MostrarComoPromo AS [Plan_Pagos.Mostrar_Como_Promo], \r\n");
            // The + joins two string constants, so the alias appears in the query unbroken, with
            // no gap at the split point.
            builder.Append("            T.PorcentajeInteresAbsorcionBanco AS [Plan_Pagos.Ptaje_Interes_Abs_" +
                    "Banco], \r\n");
            builder.Append("            T.PorcentajeInteresAbsorcionEmpresa AS [Plan_Pagos.Ptaje_Interes_Abs" +
                    "_Empresa], \r\n");
            builder.Append("            T.DiasParaCobro AS [Plan_Pagos.Dias_Para_Cobro], \r\n");
            builder.Append("            T.Arancel AS [Plan_Pagos.Arancel], \r\n");
            builder.Append("            T.UsrCreacion AS [Plan_Pagos.Usr_Creacion], \r\n");
            builder.Append("            T.FechaCreacion AS [Plan_Pagos.Fecha_Creacion], \r\n");
            builder.Append("            T.UsrModificacion AS [Plan_Pagos.Usr_Modificacion], \r\n");
            builder.Append("            T.FechaModificacion AS [Plan_Pagos.Fecha_Modificacion], \r\n");
            builder.Append("            T.RowVersion AS [Plan_Pagos.Row_Version], \r\n");
            builder.Append("            T.Dato1 AS [Plan_Pagos.Dato1], \r\n");
            builder.Append("            T.Dato2 AS [Plan_Pagos.Dato2], \r\n");
            builder.Append("            T.Dato3 AS [Plan_Pagos.Dato3], \r\n");
            builder.Append("            T.Dato4 AS [Plan_Pagos.Dato4], \r\n");
            builder.Append("            T.Dato5 AS [Plan_Pagos.Dato5], \r\n");
            builder.Append("            T.Dato6 AS [Plan_Pagos.Dato6], \r\n");
            // Borrado is mapped like any other column. There is no WHERE clause, so every entity
            // in PlanPagosSet yields a row whatever its Borrado value is.
            builder.Append("            T.Borrado AS [Plan_Pagos.Borrado], \r\n");
            builder.Append("            T.Nombre AS [Plan_Pagos.Nombre], \r\n");
            // _from0 is a constant True added to every inner row. The outer constructor never
            // references it, so it does not reach the constructed Plan_Pagos value.
            builder.Append("            True AS _from0\r\n");
            // PlanPagosSet is the only source, with no join, filter or grouping, so each
            // conceptual entity yields exactly one store row.
            builder.Append("        FROM MileLioEntities.PlanPagosSet AS T\r\n");
            builder.Append("    ) AS T1");
            // The key must exactly match the store set name inside MileLioModelStoreContainer,
            // because the text is returned as the view for that name. The builder runs on every
            // call, so each call allocates a new string.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Plan_Pagos", builder.ToString());
        }
        /// <summary>
        /// Builds the POS view from POSSet. It differs from its neighbours in two ways. Some
        /// aliases are plain identifiers such as POS_Numero instead of bracketed dotted names. Two
        /// store columns have no conceptual source and are filled with typed nulls.
        /// </summary>
        private KeyValuePair<string, string> GetView109()
        {
            System.Text.StringBuilder builder = new System.Text.StringBuilder(2517);
            builder.Append("\r\n");
            builder.Append("    SELECT VALUE -- Constructing POS\r\n");
            // Plain aliases like POS_Numero, POS_Descripcion and POS_Dato1 need no brackets
            // because they contain no dot. Whichever style an alias uses, the T1 reference here
            // and the AS clause in the inner query must match character for character.
            builder.Append("        [MileLioModel.Store.POS](T1.[POS.ID_POS], T1.POS_Numero, T1.[POS.Nume" +
                    "ro_Fiscal], T1.POS_Descripcion, T1.[POS.Es_Fijo], T1.[POS.ID_Sucursal], T1.[POS.ID_Ca" +
                    "ja_Acumula], T1.[POS.ID_Impresora_facturas], T1.[POS.ID_Impresora_remitos], T1.[POS." +
                    "ID_Imagen_Fondo], T1.[POS.Puede_Cerrar_Vta], T1.[POS.ID_Moneda_Fact_Default], T1.[POS." +
                    "ID_Tipo_Documento_Fact_Default], T1.[POS.Cod_Valid_TC], T1.[POS.Usr_Creacion], T1.[POS." +
                    "Fecha_Creacion], T1.[POS.Usr_Modificacion], T1.[POS.Fecha_Modificacion], T1.[POS.Row_Ver" +
                    "sion], T1.POS_Dato1, T1.POS_Dato2, T1.POS_Dato3, T1.POS_Dato4, T1.POS_Dato5, T1.POS_Dato6" +
                    ", T1.POS_Borrado, T1.[POS.Nombre_Imprsora_Boucher], T1.[POS.Nombre_Impresora_Ticket_Cam" +
                    "bio], T1.[POS.Intervalo_Sync], T1.[POS.Admite_Facturar_Empleados])\r\n");
            builder.Append("    FROM (\r\n");
            builder.Append("        SELECT \r\n");
            builder.Append("            T.IDPOS AS [POS.ID_POS], \r\n");
            // The inner query mixes the two alias styles, so when renaming check each line against
            // the constructor list above instead of assuming a pattern.
            builder.Append("            T.Numero AS POS_Numero, \r\n");
            builder.Append("            T.NumeroFiscal AS [POS.Numero_Fiscal], \r\n");
            builder.Append("            T.Descripcion AS POS_Descripcion, \r\n");
            builder.Append("            T.EsFijo AS [POS.Es_Fijo], \r\n");
            builder.Append("            T.IDSucursal AS [POS.ID_Sucursal], \r\n");
            builder.Append("            T.IDCajaAcumula AS [POS.ID_Caja_Acumula], \r\n");
            builder.Append("            T.IDImpresoraFacturas AS [POS.ID_Impresora_facturas], \r\n");
            builder.Append("            T.IDImpresoraRemitos AS [POS.ID_Impresora_remitos], \r\n");
            builder.Append("            T.IDImagenFondo AS [POS.ID_Imagen_Fondo], \r\n");
            builder.Append("            T.PuedeCerrarVta AS [POS.Puede_Cerrar_Vta], \r\n");
            builder.Append("            T.IDMonedaFacturacionDefault AS [POS.ID_Moneda_Fact_Default], \r\n");
            builder.Append("            T.IDTipoDocumentoFacturacionDefault AS [POS.ID_Tipo_Documento_Fact" +
                    "_Default], \r\n");
            builder.Append("            T.CodigoValidacionTC AS [POS.Cod_Valid_TC], \r\n");
            builder.Append("            T.UsrCreacion AS [POS.Usr_Creacion], \r\n");
            builder.Append("            T.FechaCreacion AS [POS.Fecha_Creacion], \r\n");
            builder.Append("            T.UsrModificacion AS [POS.Usr_Modificacion], \r\n");
            builder.Append("            T.FechaModificacion AS [POS.Fecha_Modificacion], \r\n");
            builder.Append("            T.RowVersion AS [POS.Row_Version], \r\n");
            builder.Append("            T.Dato1 AS POS_Dato1, \r\n");
            builder.Append("            T.Dato2 AS POS_Dato2, \r\n");
            builder.Append("            T.Dato3 AS POS_Dato3, \r\n");
            builder.Append("            T.Dato4 AS POS_Dato4, \r\n");
            builder.Append("            T.Dato5 AS POS_Dato5, \r\n");
            builder.Append("            T.Dato6 AS POS_Dato6, \r\n");
            builder.Append("            T.Borrado AS POS_Borrado, \r\n");
            // CAST(NULL AS [Edm.String]) gives the null a type so it can fill a string argument of
            // the constructor. No POSSet property feeds Nombre_Imprsora_Boucher, so it is null in
            // every row this view yields. The spelling Imprsora must stay as written, since the T1
            // reference uses the same text.
            builder.Append("            CAST(NULL AS [Edm.String]) AS [POS.Nombre_Imprsora_Boucher], \r\n");
            // Nombre_Impresora_Ticket_Cambio is likewise null in every row, whatever the POS
            // entity holds.
            builder.Append("            CAST(NULL AS [Edm.String]) AS [POS.Nombre_Impresora_Ticket_Cambio]" +
                    ", \r\n");
            // IntervaloSync and AdmiteFacturarEmpleados come after the two null columns, matching
            // their positions at the end of the constructor argument list.
            builder.Append("            T.IntervaloSync AS [POS.Intervalo_Sync], \r\n");
            builder.Append("            T.AdmiteFacturarEmpleados AS [POS.Admite_Facturar_Empleados], \r\n" +
                    "");
            builder.Append("            True AS _from0\r\n");
            builder.Append("        FROM MileLioEntities.POSSet AS T\r\n");
            builder.Append("    ) AS T1");
            // The view is returned under MileLioModelStoreContainer.POS. POSSet supplies one row
            // per entity with no filter, so POS_Borrado is passed through rather than used to
            // exclude rows.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.POS", builder.ToString());
        }
        /// <summary>
        /// Builds the Precio_Competencia_SKU view from PrecioCompetenciaSet. The key property
        /// IDPrecioCompetencia is renamed to ID_Precio_Competencia_SKU, so the SKU suffix exists
        /// only on the store side.
        /// </summary>
        private KeyValuePair<string, string> GetView110()
        {
            System.Text.StringBuilder builder = new System.Text.StringBuilder(2188);
            builder.Append("\r\n");
            builder.Append("    SELECT VALUE -- Constructing Precio_Competencia_SKU\r\n");
            // There are eighteen arguments: the type's own seven fields first, then Usr_Creacion,
            // Fecha_Creacion, Usr_Modificacion, Fecha_Modificacion, Row_Version and Dato1 to
            // Dato6. This trailing block is in the same order as in the other views of this class.
            builder.Append("        [MileLioModel.Store.Precio_Competencia_SKU](T1.[Precio_Competencia_S" +
                    "KU.ID_Precio_Competencia_SKU], T1.[Precio_Competencia_SKU.Empresa], T1.[Precio_Compet" +
                    "encia_SKU.Precio], T1.[Precio_Competencia_SKU.ID_Producto_Empresa], T1.[Precio_Competen" +
                    "cia_SKU.ID_SKU_Empresa], T1.[Precio_Competencia_SKU.Fecha_Relevado], T1.[Precio_Competen" +
                    "cia_SKU.ID_Moneda], T1.[Precio_Competencia_SKU.Usr_Creacion], T1.[Precio_Competencia_SKU.F" +
                    "echa_Creacion], T1.[Precio_Competencia_SKU.Usr_Modificacion], T1.[Precio_Competencia_SKU." +
                    "Fecha_Modificacion], T1.[Precio_Competencia_SKU.Row_Version], T1.[Precio_Competencia_SKU.D" +
                    "ato1], T1.[Precio_Competencia_SKU.Dato2], T1.[Precio_Competencia_SKU.Dato3], T1.[Precio_Com" +
                    "petencia_SKU.Dato4], T1.[Precio_Competencia_SKU.Dato5], T1.[Precio_Competencia_SKU.Dato6])" +
                    "\r\n");
            builder.Append("    FROM (\r\n");
            builder.Append("        SELECT \r\n");
            builder.Append("            T.IDPrecioCompetencia AS [Precio_Competencia_SKU.ID_Precio_Competenc" +
                    "ia_SKU], \r\n");
            builder.Append("            T.Empresa AS [Precio_Competencia_SKU.Empresa], \r\n");
            builder.Append("            T.Precio AS [Precio_Competencia_SKU.Precio], \r\n");
            builder.Append("            T.IDProductoEmpresa AS [Precio_Competencia_SKU.ID_Producto_Empresa]" +
                    ", \r\n");
            builder.Append("            T.IDSKUEmpresa AS [Precio_Competencia_SKU.ID_SKU_Empresa], \r\n");
            // FechaRelevado is copied straight into Fecha_Relevado. The view performs no date
            // conversion or check.
            builder.Append("            T.FechaRelevado AS [Precio_Competencia_SKU.Fecha_Relevado], \r\n");
            builder.Append("            T.IDMoneda AS [Precio_Competencia_SKU.ID_Moneda], \r\n");
            builder.Append("            T.UsrCreacion AS [Precio_Competencia_SKU.Usr_Creacion], \r\n");
            builder.Append("            T.FechaCreacion AS [Precio_Competencia_SKU.Fecha_Creacion], \r\n");
            builder.Append("            T.UsrModificacion AS [Precio_Competencia_SKU.Usr_Modificacion], \r" +
                    "\n");
            builder.Append("            T.FechaModificacion AS [Precio_Competencia_SKU.Fecha_Modificacion]" +
                    ", \r\n");
            builder.Append("            T.RowVersion AS [Precio_Competencia_SKU.Row_Version], \r\n");
            builder.Append("            T.Dato1 AS [Precio_Competencia_SKU.Dato1], \r\n");
            builder.Append("            T.Dato2 AS [Precio_Competencia_SKU.Dato2], \r\n");
            builder.Append("            T.Dato3 AS [Precio_Competencia_SKU.Dato3], \r\n");
            builder.Append("            T.Dato4 AS [Precio_Competencia_SKU.Dato4], \r\n");
            builder.Append("            T.Dato5 AS [Precio_Competencia_SKU.Dato5], \r\n");
            builder.Append("            T.Dato6 AS [Precio_Competencia_SKU.Dato6], \r\n");
            builder.Append("            True AS _from0\r\n");
            // With no join or filter, each PrecioCompetenciaSet entity becomes exactly one
            // Precio_Competencia_SKU row.
            builder.Append("        FROM MileLioEntities.PrecioCompetenciaSet AS T\r\n");
            builder.Append("    ) AS T1");
            // The key names the store set; the value is the text assembled above.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Precio_Competencia_SKU", builder.ToString());
        }
        /// <summary>
        /// Builds the Precio_Proveedor_SKU view from PrecioProveedorSet. Like the competitor-price
        /// view, it renames the key (IDPrecioProveedor becomes ID_Precio_Proveedor_SKU) and copies
        /// Costo, Fecha and the foreign identifiers unchanged.
        /// </summary>
        private KeyValuePair<string, string> GetView111()
        {
            System.Text.StringBuilder builder = new System.Text.StringBuilder(2089);
            builder.Append("\r\n");
            builder.Append("    SELECT VALUE -- Constructing Precio_Proveedor_SKU\r\n");
            // Unlike Precio_Competencia_SKU, this type has no Empresa column and carries
            // ID_Proveedor instead. The positional order Costo, Fecha, ID_Producto_Empresa,
            // ID_Proveedor, ID_SKU_Empresa, ID_Moneda must be kept.
            builder.Append("        [MileLioModel.Store.Precio_Proveedor_SKU](T1.[Precio_Proveedor_SKU.ID" +
                    "_Precio_Proveedor_SKU], T1.[Precio_Proveedor_SKU.Costo], T1.[Precio_Proveedor_SKU.Fecha]," +
                    " T1.[Precio_Proveedor_SKU.ID_Producto_Empresa], T1.[Precio_Proveedor_SKU.ID_Proveedor], T" +
                    "1.[Precio_Proveedor_SKU.ID_SKU_Empresa], T1.[Precio_Proveedor_SKU.ID_Moneda], T1.[Precio_P" +
                    "roveedor_SKU.Usr_Creacion], T1.[Precio_Proveedor_SKU.Fecha_Creacion], T1.[Precio_Proveedor_" +
                    "SKU.Usr_Modificacion], T1.[Precio_Proveedor_SKU.Fecha_Modificacion], T1.[Precio_Proveedor_" +
                    "SKU.Row_Version], T1.[Precio_Proveedor_SKU.Dato1], T1.[Precio_Proveedor_SKU.Dato2], T1.[Pr" +
                    "ecio_Proveedor_SKU.Dato3], T1.[Precio_Proveedor_SKU.Dato4], T1.[Precio_Proveedor_SKU.Dato5]" +
                    ", T1.[Precio_Proveedor_SKU.Dato6])\r\n");
            builder.Append("    FROM (\r\n");
            builder.Append("        SELECT \r\n");
            builder.Append("            T.IDPrecioProveedor AS [Precio_Proveedor_SKU.ID_Precio_Proveedor_S" +
                    "KU], \r\n");
            // Costo and Fecha keep their names on both sides, so the only change is the alias
            // prefix.
            builder.Append("            T.Costo AS [Precio_Proveedor_SKU.Costo], \r\n");
            builder.Append("            T.Fecha AS [Precio_Proveedor_SKU.Fecha], \r\n");
            builder.Append("            T.IDProductoEmpresa AS [Precio_Proveedor_SKU.ID_Producto_Empresa]" +
                    ", \r\n");
            builder.Append("            T.IDProveedor AS [Precio_Proveedor_SKU.ID_Proveedor], \r\n");
            builder.Append("            T.IDSKUEmpresa AS [Precio_Proveedor_SKU.ID_SKU_Empresa], \r\n");
            builder.Append("            T.IDMoneda AS [Precio_Proveedor_SKU.ID_Moneda], \r\n");
            builder.Append("            T.UsrCreacion AS [Precio_Proveedor_SKU.Usr_Creacion], \r\n");
            builder.Append("            T.FechaCreacion AS [Precio_Proveedor_SKU.Fecha_Creacion], \r\n");
            builder.Append("            T.UsrModificacion AS [Precio_Proveedor_SKU.Usr_Modificacion], \r\n");
            builder.Append("            T.FechaModificacion AS [Precio_Proveedor_SKU.Fecha_Modificacion], " +
                    "\r\n");
            builder.Append("            T.RowVersion AS [Precio_Proveedor_SKU.Row_Version], \r\n");
            builder.Append("            T.Dato1 AS [Precio_Proveedor_SKU.Dato1], \r\n");
            builder.Append("            T.Dato2 AS [Precio_Proveedor_SKU.Dato2], \r\n");
            builder.Append("            T.Dato3 AS [Precio_Proveedor_SKU.Dato3], \r\n");
            builder.Append("            T.Dato4 AS [Precio_Proveedor_SKU.Dato4], \r\n");
            builder.Append("            T.Dato5 AS [Precio_Proveedor_SKU.Dato5], \r\n");
            builder.Append("            T.Dato6 AS [Precio_Proveedor_SKU.Dato6], \r\n");
            builder.Append("            True AS _from0\r\n");
            // PrecioProveedorSet is read unfiltered, one store row per entity.
            builder.Append("        FROM MileLioEntities.PrecioProveedorSet AS T\r\n");
            builder.Append("    ) AS T1");
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Precio_Proveedor_SKU", builder.ToString());
        }
        /// <summary>
        /// Returns the Precio_SKU view without a StringBuilder. The + operators join only string
        /// literals, so the whole query is one constant string and nothing is assembled per call.
        /// The query has the same shape as its neighbours: it reads PrecioSKUSet and passes
        /// Porcentaje, Precio, ID_Lista_Precio and ID_SKU_Empresa before the audit and Dato
        /// columns.
        /// </summary>
        private KeyValuePair<string, string> GetView112()
        {
            // The literal is split at fixed widths, so breaks fall inside identifiers such as
            // ID_Precio_SKU and even inside the FROM keyword. When editing, check the joined text
            // rather than the individual pieces.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Precio_SKU", "\r\n    SELECT VALUE -- Constructing Precio_SKU\r\n        [MileLioModel.Store.Precio_SKU](T1.[Precio_SKU.I" +
                    "D_Precio_SKU], T1.[Precio_SKU.Porcentaje], T1.[Precio_SKU.Precio], T1.[Precio_SKU.ID_Lis" +
                    "ta_Precio], T1.[Precio_SKU.ID_SKU_Empresa], T1.[Precio_SKU.Usr_Creacion], T1.[Precio_SKU" +
                    ".Fecha_Creacion], T1.[Precio_SKU.Usr_Modificacion], T1.[Precio_SKU.Fecha_Modificacion], " +
                    "T1.[Precio_SKU.Row_Version], T1.[Precio_SKU.Dato1], T1.[Precio_SKU.Dato2], T1.[Precio_SK" +
                    "U.Dato3], T1.[Precio_SKU.Dato4], T1.[Precio_SKU.Dato5], T1.[Precio_SKU.Dato6])\r\n    FRO" +
                    "M (\r\n        SELECT \r\n            T.IDPrecioSKU AS [Precio_SKU.ID_Precio_SKU], \r\n      " +
                    "      T.Porcentaje AS [Precio_SKU.Porcentaje], \r\n            T.Precio AS [Precio_SKU" +
                    ".Precio], \r\n            T.IDListaPrecio AS [Precio_SKU.ID_Lista_Precio], \r\n            " +
                    "T.IDSKUEmpresa AS [Precio_SKU.ID_SKU_Empresa], \r\n            T.UsrCreacion AS [Precio" +
                    "_SKU.Usr_Creacion], \r\n            T.FechaCreacion AS [Precio_SKU.Fecha_Creacion], \r\n " +
                    "           T.UsrModificacion AS [Precio_SKU.Usr_Modificacion], \r\n            T.FechaMo" +
                    "dificacion AS [Precio_SKU.Fecha_Modificacion], \r\n            T.RowVersion AS [Precio" +
                    "_SKU.Row_Version], \r\n            T.Dato1 AS [Precio_SKU.Dato1], \r\n            T.Dato2" +
                    " AS [Precio_SKU.Dato2], \r\n            T.Dato3 AS [Precio_SKU.Dato3], \r\n            T.D" +
                    "ato4 AS [Precio_SKU.Dato4], \r\n            T.Dato5 AS [Precio_SKU.Dato5], \r\n            " +
                    "T.Dato6 AS [Precio_SKU.Dato6], \r\n            True AS _from0\r\n        FROM MileLioEntiti" +
                    "es.PrecioSKUSet AS T\r\n    ) AS T1");
        }
        /// <summary>
        /// Builds the Prestamo_Mercaderia view from PrestamoMercaderiaSet. Its key column name,
        /// ID_Prestamo_Mercaderia, also appears as a column of the Prestamo_Mercaderia_SKU view
        /// built next.
        /// </summary>
        private KeyValuePair<string, string> GetView113()
        {
            System.Text.StringBuilder builder = new System.Text.StringBuilder(2199);
            builder.Append("\r\n");
            builder.Append("    SELECT VALUE -- Constructing Prestamo_Mercaderia\r\n");
            // Nineteen arguments in store member order. Estado sits between ID_Usuario_Responsable
            // and the audit columns.
            builder.Append("        [MileLioModel.Store.Prestamo_Mercaderia](T1.[Prestamo_Mercaderia.ID_" +
                    "Prestamo_Mercaderia], T1.[Prestamo_Mercaderia.Comentarios], T1.[Prestamo_Mercaderia.Fecha" +
                    "], T1.[Prestamo_Mercaderia.Fecha_Devolucion], T1.[Prestamo_Mercaderia.ID_Cliente], T1.[P" +
                    "restamo_Mercaderia.ID_Deposito_Origen], T1.[Prestamo_Mercaderia.ID_Usuario_Responsable], " +
                    "T1.[Prestamo_Mercaderia.Estado], T1.[Prestamo_Mercaderia.Usr_Creacion], T1.[Prestamo_Merc" +
                    "aderia.Fecha_Creacion], T1.[Prestamo_Mercaderia.Usr_Modificacion], T1.[Prestamo_Mercaderia" +
                    ".Fecha_Modificacion], T1.[Prestamo_Mercaderia.Row_Version], T1.[Prestamo_Mercaderia.Dato1" +
                    "], T1.[Prestamo_Mercaderia.Dato2], T1.[Prestamo_Mercaderia.Dato3], T1.[Prestamo_Mercaderi" +
                    "a.Dato4], T1.[Prestamo_Mercaderia.Dato5], T1.[Prestamo_Mercaderia.Dato6])\r\n");
            builder.Append("    FROM (\r\n");
            builder.Append("        SELECT \r\n");
            builder.Append("            T.IDPrestamoMercaderia AS [Prestamo_Mercaderia.ID_Prestamo_Merca" +
                    "deria], \r\n");
            builder.Append("            T.Comentarios AS [Prestamo_Mercaderia.Comentarios], \r\n");
            builder.Append("            T.Fecha AS [Prestamo_Mercaderia.Fecha], \r\n");
            // FechaDevolucion is copied as is. Nothing in the view relates it to Fecha or checks
            // its value.
            builder.Append("            T.FechaDevolucion AS [Prestamo_Mercaderia.Fecha_Devolucion], \r\n");
            builder.Append("            T.IDCliente AS [Prestamo_Mercaderia.ID_Cliente], \r\n");
            builder.Append("            T.IDDepositoOrigen AS [Prestamo_Mercaderia.ID_Deposito_Origen], " +
                    "\r\n");
            builder.Append("            T.IDUsuarioResponsable AS [Prestamo_Mercaderia.ID_Usuario_Respons" +
                    "able], \r\n");
            // The conceptual property is tEstado, with a leading t, while the store column is
            // Estado. It is the only source in this view that is not simply the column name with
            // underscores removed.
            builder.Append("            T.tEstado AS [Prestamo_Mercaderia.Estado], \r\n");
            builder.Append("            T.UsrCreacion AS [Prestamo_Mercaderia.Usr_Creacion], \r\n");
            builder.Append("            T.FechaCreacion AS [Prestamo_Mercaderia.Fecha_Creacion], \r\n");
            builder.Append("            T.UsrModificacion AS [Prestamo_Mercaderia.Usr_Modificacion], \r\n");
            builder.Append("            T.FechaModificacion AS [Prestamo_Mercaderia.Fecha_Modificacion], \r" +
                    "\n");
            builder.Append("            T.RowVersion AS [Prestamo_Mercaderia.Row_Version], \r\n");
            builder.Append("            T.Dato1 AS [Prestamo_Mercaderia.Dato1], \r\n");
            builder.Append("            T.Dato2 AS [Prestamo_Mercaderia.Dato2], \r\n");
            builder.Append("            T.Dato3 AS [Prestamo_Mercaderia.Dato3], \r\n");
            builder.Append("            T.Dato4 AS [Prestamo_Mercaderia.Dato4], \r\n");
            builder.Append("            T.Dato5 AS [Prestamo_Mercaderia.Dato5], \r\n");
            builder.Append("            T.Dato6 AS [Prestamo_Mercaderia.Dato6], \r\n");
            builder.Append("            True AS _from0\r\n");
            // One row per PrestamoMercaderiaSet entity, with no filter on Estado or any other
            // column.
            builder.Append("        FROM MileLioEntities.PrestamoMercaderiaSet AS T\r\n");
            builder.Append("    ) AS T1");
            // The key is the Prestamo_Mercaderia store set; the value is the assembled query.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Prestamo_Mercaderia", builder.ToString());
        }
        /// <summary>
        /// Builds the Prestamo_Mercaderia_SKU view from PrestamoMercaderiaSKUSet, one row per line
        /// with its Cantidad, SKU and ID_Unidad_Fisica.
        /// </summary>
        private KeyValuePair<string, string> GetView114()
        {
            System.Text.StringBuilder builder = new System.Text.StringBuilder(2051);
            builder.Append("\r\n");
            builder.Append("    SELECT VALUE -- Constructing Prestamo_Mercaderia_SKU\r\n");
            // Cantidad comes directly after the key, ahead of the three identifier columns; this
            // argument order must be kept.
            builder.Append("        [MileLioModel.Store.Prestamo_Mercaderia_SKU](T1.[Prestamo_Mercaderia" +
                    "_SKU.ID_Prestamo_Mercaderia_SKU], T1.[Prestamo_Mercaderia_SKU.Cantidad], T1.[Prestamo" +
                    "_Mercaderia_SKU.ID_Prestamo_Mercaderia], T1.[Prestamo_Mercaderia_SKU.ID_SKU_Empresa], " +
                    "T1.[Prestamo_Mercaderia_SKU.ID_Unidad_Fisica], T1.[Prestamo_Mercaderia_SKU.Usr_Creacion" +
                    "], T1.[Prestamo_Mercaderia_SKU.Fecha_Creacion], T1.[Prestamo_Mercaderia_SKU.Usr_Modifi" +
                    "cacion], T1.[Prestamo_Mercaderia_SKU.Fecha_Modificacion], T1.[Prestamo_Mercaderia_SKU.Ro" +
                    "w_Version], T1.[Prestamo_Mercaderia_SKU.Dato1], T1.[Prestamo_Mercaderia_SKU.Dato2], T" +
                    "1.[Prestamo_Mercaderia_SKU.Dato3], T1.[Prestamo_Mercaderia_SKU.Dato4], T1.[Prestamo_Mer" +
                    "caderia_SKU.Dato5], T1.[Prestamo_Mercaderia_SKU.Dato6])\r\n");
            builder.Append("    FROM (\r\n");
            builder.Append("        SELECT \r\n");
            builder.Append("            T.IDPrestamoMercaderiaSKU AS [Prestamo_Mercaderia_SKU.ID_Prestamo_" +
                    "Mercaderia_SKU], \r\n");
            builder.Append("            T.Cantidad AS [Prestamo_Mercaderia_SKU.Cantidad], \r\n");
            // ID_Prestamo_Mercaderia has the same name as the key of the Prestamo_Mercaderia view.
            // The view copies the value and does not check that a matching header row exists.
            builder.Append("            T.IDPrestamoMercaderia AS [Prestamo_Mercaderia_SKU.ID_Prestamo_Mer" +
                    "caderia], \r\n");
            builder.Append("            T.IDSKUEmpresa AS [Prestamo_Mercaderia_SKU.ID_SKU_Empresa], \r\n");
            // ID_Unidad_Fisica is passed through as stored; the view neither requires nor supplies
            // a value.
            builder.Append("            T.IDUnidadFisica AS [Prestamo_Mercaderia_SKU.ID_Unidad_Fisica], \r" +
                    "\n");
            builder.Append("            T.UsrCreacion AS [Prestamo_Mercaderia_SKU.Usr_Creacion], \r\n");
            builder.Append("            T.FechaCreacion AS [Prestamo_Mercaderia_SKU.Fecha_Creacion], \r\n");
            builder.Append("            T.UsrModificacion AS [Prestamo_Mercaderia_SKU.Usr_Modificacion], \r" +
                    "\n");
            builder.Append("            T.FechaModificacion AS [Prestamo_Mercaderia_SKU.Fecha_Modificacion" +
                    "], \r\n");
            builder.Append("            T.RowVersion AS [Prestamo_Mercaderia_SKU.Row_Version], \r\n");
            builder.Append("            T.Dato1 AS [Prestamo_Mercaderia_SKU.Dato1], \r\n");
            builder.Append("            T.Dato2 AS [Prestamo_Mercaderia_SKU.Dato2], \r\n");
            builder.Append("            T.Dato3 AS [Prestamo_Mercaderia_SKU.Dato3], \r\n");
            builder.Append("            T.Dato4 AS [Prestamo_Mercaderia_SKU.Dato4], \r\n");
            builder.Append("            T.Dato5 AS [Prestamo_Mercaderia_SKU.Dato5], \r\n");
            builder.Append("            T.Dato6 AS [Prestamo_Mercaderia_SKU.Dato6], \r\n");
            builder.Append("            True AS _from0\r\n");
            // PrestamoMercaderiaSKUSet is read unfiltered, so every line entity yields one store
            // row.
            builder.Append("        FROM MileLioEntities.PrestamoMercaderiaSKUSet AS T\r\n");
            builder.Append("    ) AS T1");
            // The key is the Prestamo_Mercaderia_SKU store set; the value is the assembled query.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Prestamo_Mercaderia_SKU", builder.ToString());
        }
    }
}
