/*
 * Supplies Entity Framework with Entity SQL queries that describe the rows of each listed store
 * table in terms of the conceptual entity sets in the MileLioEntities container. Each private
 * method returns one key/value pair: the key names a store extent under MileLioModelStoreContainer,
 * and the value is a query that reads the matching entity set, renames every property to a column
 * alias in an inner SELECT, and then builds the store row type in an outer SELECT VALUE. The
 * methods share no state and can run in any order. Each query depends only on its own text
 * matching the store and conceptual models.
 */
namespace Edm_EntityMappingGeneratedViews
{
    using System;
    using System.Data.Common;
    using System.Data.Metadata.Edm;
    using System.Data.Entity;
    using System.Data.Mapping;
    using System.Collections.Generic;
    
    
    /// <summary>
    /// Metadata artifact representing a generated view over a particular extent. For the given collection of extents against which the query is executed and the rewritten query itself, the object provides equivalent semantics to the original query but operates over the underlying store's extents. As such, the object must surface the projection represented by the underlying original query as an actual row type.
    /// </summary>
    public sealed partial class ViewsForBaseEntitySets9ABFE239A3B8FD0BDE56CADA17C5C9406153E6EF8326B34295E70BECBC320CAD : System.Data.Mapping.EntityViewContainer
    {
        /// <summary>
        /// Builds the query for the Remito_Linea store extent. The query text is too long for one
        /// literal, so it is appended piece by piece to a StringBuilder. The result is a single
        /// string whose shape matches the queries that the other methods return as plain literals.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView123()
        {
            // The capacity only presizes the buffer. If the appended text is longer, the
            // StringBuilder grows, and the resulting string does not change.
            System.Text.StringBuilder builder = new System.Text.StringBuilder(2640);
            // The text is split at fixed widths, not at word boundaries, so identifiers run across
            // appends; for example, "[MileLioModel.Store.Remi" and "to_Linea]" join to form the
            // store type name. Any edit must keep the joined text exact, or Entity SQL parsing
            // fails.
            builder.Append("\r\n    SELECT VALUE -- Constructing Remito_Linea\r\n        [MileLioModel.Store.Remi");
            // The store type constructor takes its arguments by position. These 26 aliases must
            // therefore stay in the same order as the Remito_Linea store type's properties.
            // Swapping two arguments of the same type would put values in the wrong columns
            // without raising any error.
            builder.Append("to_Linea](T1.[Remito_Linea.ID_REMITO_LINEA], T1.[Remito_Linea.ID_Documento], T1.");
            builder.Append("[Remito_Linea.ID_SKU_Empresa], T1.[Remito_Linea.Cantidad_Enviar], T1.[Remito_Lin");
            builder.Append("ea.Cantidad_Recibida], T1.[Remito_Linea.Cantidad_No_Encontrada], T1.[Remito_Line");
            builder.Append("a.ID_usuario_confirmacion], T1.[Remito_Linea.ID_Pedido_SKU_Abastece], T1.[Remito");
            builder.Append("_Linea.Precio_Unitario], T1.[Remito_Linea.Impuestos], T1.[Remito_Linea.Comentari");
            builder.Append("o], T1.[Remito_Linea.Precio_Manual], T1.[Remito_Linea.Precio_Unitario_Lista], T1");
            builder.Append(".[Remito_Linea.Es_Saldo], T1.[Remito_Linea.Costo_SKU], T1.[Remito_Linea.Usr_Crea");
            builder.Append("cion], T1.[Remito_Linea.Fecha_Creacion], T1.[Remito_Linea.Usr_Modificacion], T1.");
            builder.Append("[Remito_Linea.Fecha_Modificacion], T1.[Remito_Linea.Row_Version], T1.[Remito_Lin");
            builder.Append("ea.Dato1], T1.[Remito_Linea.Dato2], T1.[Remito_Linea.Dato3], T1.[Remito_Linea.Da");
            // The inner SELECT is the only place where conceptual property names meet store column
            // aliases. The outer constructor refers only to the bracketed aliases it defines.
            builder.Append("to4], T1.[Remito_Linea.Dato5], T1.[Remito_Linea.Dato6])\r\n    FROM (\r\n        SEL");
            builder.Append("ECT \r\n            T.IDRemitoLinea AS [Remito_Linea.ID_REMITO_LINEA], \r\n         ");
            // This is the one column in this view whose name changes meaning: the conceptual
            // property IDRemito fills the store column ID_Documento. Trace it this way: T.IDRemito
            // becomes [Remito_Linea.ID_Documento], which is the second constructor argument, so it
            // lands in ID_Documento.
            builder.Append("   T.IDRemito AS [Remito_Linea.ID_Documento], \r\n            T.IDSKUEmpresa AS [R");
            builder.Append("emito_Linea.ID_SKU_Empresa], \r\n            T.CantidadEnviar AS [Remito_Linea.Can");
            builder.Append("tidad_Enviar], \r\n            T.CantidadRecibida AS [Remito_Linea.Cantidad_Recibi");
            builder.Append("da], \r\n            T.CantidadNoEncontrada AS [Remito_Linea.Cantidad_No_Encontrad");
            // Note the lowercase "usuario" in ID_usuario_confirmacion. The alias and the
            // constructor argument use this exact spelling, so it must be kept in both places.
            builder.Append("a], \r\n            T.IDUsuarioConfirmacion AS [Remito_Linea.ID_usuario_confirmaci");
            builder.Append("on], \r\n            T.IDPedidoSKUAbastece AS [Remito_Linea.ID_Pedido_SKU_Abastece");
            builder.Append("], \r\n            T.PrecioUnitario AS [Remito_Linea.Precio_Unitario], \r\n         ");
            builder.Append("   T.Impuestos AS [Remito_Linea.Impuestos], \r\n            T.Comentario AS [Remit");
            builder.Append("o_Linea.Comentario], \r\n            T.PrecioManual AS [Remito_Linea.Precio_Manual");
            builder.Append("], \r\n            T.PrecioUnitarioLista AS [Remito_Linea.Precio_Unitario_Lista], ");
            builder.Append("\r\n            T.EsSaldo AS [Remito_Linea.Es_Saldo], \r\n            T.CostoSKU AS ");
            builder.Append("[Remito_Linea.Costo_SKU], \r\n            T.UsrCreacion AS [Remito_Linea.Usr_Creac");
            builder.Append("ion], \r\n            T.FechaCreacion AS [Remito_Linea.Fecha_Creacion], \r\n        ");
            builder.Append("    T.UsrModificacion AS [Remito_Linea.Usr_Modificacion], \r\n            T.FechaM");
            builder.Append("odificacion AS [Remito_Linea.Fecha_Modificacion], \r\n            T.RowVersion AS ");
            builder.Append("[Remito_Linea.Row_Version], \r\n            T.Dato1 AS [Remito_Linea.Dato1], \r\n   ");
            builder.Append("         T.Dato2 AS [Remito_Linea.Dato2], \r\n            T.Dato3 AS [Remito_Linea");
            builder.Append(".Dato3], \r\n            T.Dato4 AS [Remito_Linea.Dato4], \r\n            T.Dato5 AS");
            builder.Append(" [Remito_Linea.Dato5], \r\n            T.Dato6 AS [Remito_Linea.Dato6], \r\n        ");
            // The constant _from0 column is projected but never passed to the outer constructor.
            // Every row of RemitoLineaSet therefore becomes exactly one store row, with no filter
            // or join.
            builder.Append("    True AS _from0\r\n        FROM MileLioEntities.RemitoLineaSet AS T\r\n    ) AS T1");
            // Appending an empty string leaves the buffer unchanged.
            builder.Append("");
            // The key is the qualified store extent name, and it must match the extent's name in
            // the store container. The value is the finished query text.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Remito_Linea", builder.ToString());
        }
        /// <summary>
        /// Maps RemitoLineaUFSet to the Remito_Linea_UF extent. The query is short enough to be
        /// written as one concatenated literal.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView124()
        {
            // The + operator between string literals yields one constant string in C#, so nothing
            // is joined at run time. The nine constructor arguments start with the two reference
            // columns ID_Remito_Linea and ID_Unidad_Fisica; this view projects no separate ID
            // column of its own. The breaks between literals again fall inside identifiers, such
            // as "[Re" + "mito_Linea_UF...".
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Remito_Linea_UF", "\r\n    SELECT VALUE -- Constructing Remito_Linea_UF\r\n        [MileLioModel.Store.Remito_Linea_UF](T1.[Re" +
                    "mito_Linea_UF.ID_Remito_Linea], T1.[Remito_Linea_UF.ID_Unidad_Fisica], T1.[Remito_" +
                    "Linea_UF.Enviada], T1.[Remito_Linea_UF.Recibida], T1.[Remito_Linea_UF.Usr_Creacion" +
                    "], T1.[Remito_Linea_UF.Fecha_Creacion], T1.[Remito_Linea_UF.Usr_Modificacion], T1.[" +
                    "Remito_Linea_UF.Fecha_Modificacion], T1.[Remito_Linea_UF.Row_Version])\r\n    FROM (" +
                    "\r\n        SELECT \r\n            T.IDRemitoLinea AS [Remito_Linea_UF.ID_Remito_Linea], " +
                    "\r\n            T.IDUnidadFisica AS [Remito_Linea_UF.ID_Unidad_Fisica], \r\n      " +
                    "      T.Enviada AS [Remito_Linea_UF.Enviada], \r\n            T.Recibida AS [Remit" +
                    "o_Linea_UF.Recibida], \r\n            T.UsrCreacion AS [Remito_Linea_UF.Usr_Creacion" +
                    "], \r\n            T.FechaCreacion AS [Remito_Linea_UF.Fecha_Creacion], \r\n         " +
                    "   T.UsrModificacion AS [Remito_Linea_UF.Usr_Modificacion], \r\n            T.Fecha" +
                    "Modificacion AS [Remito_Linea_UF.Fecha_Modificacion], \r\n            T.RowVersion AS" +
                    " [Remito_Linea_UF.Row_Version], \r\n            True AS _from0\r\n        FROM MileLioE" +
                    "ntities.RemitoLineaUFSet AS T\r\n    ) AS T1");
        }
        /// <summary>
        /// Maps ReporteLayoutSet to the Reporte_Layout extent, which has 16 columns: the ID, name,
        /// type, layout, user, audit fields, Row_Version and Dato1 to Dato6.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView125()
        {
            // The conceptual property is spelled tTipo, but the store column is Tipo. The rename
            // happens in "T.tTipo AS [Reporte_Layout.Tipo]", so a change to either name needs an
            // edit only in the inner SELECT.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Reporte_Layout", "\r\n    SELECT VALUE -- Constructing Reporte_Layout\r\n        [MileLioModel.Store.Reporte_Layout](T1.[Re" +
                    "porte_Layout.ID_Reporte_Layout], T1.[Reporte_Layout.Nombre], T1.[Reporte_Layout.T" +
                    "ipo], T1.[Reporte_Layout.Layout], T1.[Reporte_Layout.ID_Usuario], T1.[Reporte_Layo" +
                    "ut.Usr_Creacion], T1.[Reporte_Layout.Fecha_Creacion], T1.[Reporte_Layout.Usr_Modif" +
                    "icacion], T1.[Reporte_Layout.Fecha_Modificacion], T1.[Reporte_Layout.Row_Version], " +
                    "T1.[Reporte_Layout.Dato1], T1.[Reporte_Layout.Dato2], T1.[Reporte_Layout.Dato3], T" +
                    "1.[Reporte_Layout.Dato4], T1.[Reporte_Layout.Dato5], T1.[Reporte_Layout.Dato6])\r\n  " +
                    "  FROM (\r\n        SELECT \r\n            T.IDReporteLayout AS [Reporte_Layout.I" +
                    "D_Reporte_Layout], \r\n            T.Nombre AS [Reporte_Layout.Nombre], \r\n         " +
                    "   T.tTipo AS [Reporte_Layout.Tipo], \r\n            T.Layout AS [Reporte_Layout.Lay" +
                    "out], \r\n            T.IDUsuario AS [Reporte_Layout.ID_Usuario], \r\n            T.U" +
                    "srCreacion AS [Reporte_Layout.Usr_Creacion], \r\n            T.FechaCreacion AS [Repo" +
                    "rte_Layout.Fecha_Creacion], \r\n            T.UsrModificacion AS [Reporte_Layout.Usr_" +
                    "Modificacion], \r\n            T.FechaModificacion AS [Reporte_Layout.Fecha_Modifica" +
                    "cion], \r\n            T.RowVersion AS [Reporte_Layout.Row_Version], \r\n            T" +
                    ".Dato1 AS [Reporte_Layout.Dato1], \r\n            T.Dato2 AS [Reporte_Layout.Dato2], \r\n" +
                    "            T.Dato3 AS [Reporte_Layout.Dato3], \r\n            T.Dato4 AS [Reporte_L" +
                    "ayout.Dato4], \r\n            T.Dato5 AS [Reporte_Layout.Dato5], \r\n            T.Dat" +
                    "o6 AS [Reporte_Layout.Dato6], \r\n            True AS _from0\r\n        FROM MileLioEnti" +
                    "ties.ReporteLayoutSet AS T\r\n    ) AS T1");
        }
        /// <summary>
        /// Maps ReservaMercaderiaSet to the Reserva_Mercaderia extent. It uses the same
        /// StringBuilder approach as the Remito_Linea view because the text is long.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView126()
        {
            // This capacity is also only an initial buffer size; longer text makes the buffer grow
            // and does not affect the result.
            System.Text.StringBuilder builder = new System.Text.StringBuilder(2127);
            builder.Append("\r\n    SELECT VALUE -- Constructing Reserva_Mercaderia\r\n        [MileLioModel.Stor");
            builder.Append("e.Reserva_Mercaderia](T1.[Reserva_Mercaderia.ID_Reserva_Mercaderia], T1.[Reserva");
            builder.Append("_Mercaderia.Fecha], T1.[Reserva_Mercaderia.Comentarios], T1.[Reserva_Mercaderia.");
            // Both ID_Sucursal_Destino and ID_Sucursal_Origen are passed by position. Destino
            // comes before Origen here and in the inner SELECT, and this order must match the
            // store type, because the two values share a type and would swap without any error.
            builder.Append("Vigente], T1.[Reserva_Mercaderia.ID_Cliente], T1.[Reserva_Mercaderia.ID_Sucursal");
            builder.Append("_Destino], T1.[Reserva_Mercaderia.ID_Sucursal_Origen], T1.[Reserva_Mercaderia.ID");
            builder.Append("_Remito], T1.[Reserva_Mercaderia.Usr_Creacion], T1.[Reserva_Mercaderia.Fecha_Cre");
            builder.Append("acion], T1.[Reserva_Mercaderia.Usr_Modificacion], T1.[Reserva_Mercaderia.Fecha_M");
            builder.Append("odificacion], T1.[Reserva_Mercaderia.Row_Version], T1.[Reserva_Mercaderia.Dato1]");
            builder.Append(", T1.[Reserva_Mercaderia.Dato2], T1.[Reserva_Mercaderia.Dato3], T1.[Reserva_Merc");
            builder.Append("aderia.Dato4], T1.[Reserva_Mercaderia.Dato5], T1.[Reserva_Mercaderia.Dato6])\r\n  ");
            builder.Append("  FROM (\r\n        SELECT \r\n            T.IDReservaMercaderia AS [Reserva_Mercade");
            builder.Append("ria.ID_Reserva_Mercaderia], \r\n            T.Fecha AS [Reserva_Mercaderia.Fecha],");
            builder.Append(" \r\n            T.Comentarios AS [Reserva_Mercaderia.Comentarios], \r\n            ");
            builder.Append("T.Vigente AS [Reserva_Mercaderia.Vigente], \r\n            T.IDCliente AS [Reserva");
            builder.Append("_Mercaderia.ID_Cliente], \r\n            T.IDSucursalDestino AS [Reserva_Mercaderi");
            builder.Append("a.ID_Sucursal_Destino], \r\n            T.IDSucursalOrigen AS [Reserva_Mercaderia.");
            // IDRemito keeps the column name ID_Remito in this view. In the Remito_Linea view, the
            // same conceptual name feeds ID_Documento, so renames are specific to each view.
            builder.Append("ID_Sucursal_Origen], \r\n            T.IDRemito AS [Reserva_Mercaderia.ID_Remito],");
            builder.Append(" \r\n            T.UsrCreacion AS [Reserva_Mercaderia.Usr_Creacion], \r\n           ");
            builder.Append(" T.FechaCreacion AS [Reserva_Mercaderia.Fecha_Creacion], \r\n            T.UsrModi");
            builder.Append("ficacion AS [Reserva_Mercaderia.Usr_Modificacion], \r\n            T.FechaModifica");
            builder.Append("cion AS [Reserva_Mercaderia.Fecha_Modificacion], \r\n            T.RowVersion AS [");
            builder.Append("Reserva_Mercaderia.Row_Version], \r\n            T.Dato1 AS [Reserva_Mercaderia.Da");
            builder.Append("to1], \r\n            T.Dato2 AS [Reserva_Mercaderia.Dato2], \r\n            T.Dato3");
            builder.Append(" AS [Reserva_Mercaderia.Dato3], \r\n            T.Dato4 AS [Reserva_Mercaderia.Dat");
            builder.Append("o4], \r\n            T.Dato5 AS [Reserva_Mercaderia.Dato5], \r\n            T.Dato6 ");
            builder.Append("AS [Reserva_Mercaderia.Dato6], \r\n            True AS _from0\r\n        FROM MileLio");
            builder.Append("Entities.ReservaMercaderiaSet AS T\r\n    ) AS T1");
            // The key must match the store container's extent name exactly; here it is the
            // underscored form Reserva_Mercaderia, not the entity set's name.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Reserva_Mercaderia", builder.ToString());
        }
        /// <summary>
        /// Maps ReservaMercaderiaSKUSet to the Reserva_Mercaderia_SKU extent. Each row carries its
        /// own ID, the parent ID_Reserva_Mercaderia, Cantidad, and optional links to an
        /// ID_SKU_Empresa, an ID_Unidad_Fisica and an ID_Remito_Linea.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView127()
        {
            // Presizes the buffer; appending past this capacity makes the buffer grow and leaves
            // the resulting text unchanged.
            System.Text.StringBuilder builder = new System.Text.StringBuilder(2130);
            builder.Append("\r\n    SELECT VALUE -- Constructing Reserva_Mercaderia_SKU\r\n        [MileLioModel.");
            builder.Append("Store.Reserva_Mercaderia_SKU](T1.[Reserva_Mercaderia_SKU.ID_Reserva_Mercaderia_S");
            // The first two arguments are both IDs: the row's own ID, then the parent
            // reservation's ID. Their order must match the store type, or each row would point at
            // the wrong parent.
            builder.Append("KU], T1.[Reserva_Mercaderia_SKU.ID_Reserva_Mercaderia], T1.[Reserva_Mercaderia_S");
            builder.Append("KU.Cantidad], T1.[Reserva_Mercaderia_SKU.ID_SKU_Empresa], T1.[Reserva_Mercaderia");
            builder.Append("_SKU.ID_Unidad_Fisica], T1.[Reserva_Mercaderia_SKU.ID_Remito_Linea], T1.[Reserva");
            builder.Append("_Mercaderia_SKU.Usr_Creacion], T1.[Reserva_Mercaderia_SKU.Fecha_Creacion], T1.[R");
            builder.Append("eserva_Mercaderia_SKU.Usr_Modificacion], T1.[Reserva_Mercaderia_SKU.Fecha_Modifi");
            builder.Append("cacion], T1.[Reserva_Mercaderia_SKU.Row_Version], T1.[Reserva_Mercaderia_SKU.Dat");
            builder.Append("o1], T1.[Reserva_Mercaderia_SKU.Dato2], T1.[Reserva_Mercaderia_SKU.Dato3], T1.[R");
            builder.Append("eserva_Mercaderia_SKU.Dato4], T1.[Reserva_Mercaderia_SKU.Dato5], T1.[Reserva_Mer");
            builder.Append("caderia_SKU.Dato6])\r\n    FROM (\r\n        SELECT \r\n            T.IDReservaMercade");
            builder.Append("riaSKU AS [Reserva_Mercaderia_SKU.ID_Reserva_Mercaderia_SKU], \r\n            T.ID");
            builder.Append("ReservaMercaderia AS [Reserva_Mercaderia_SKU.ID_Reserva_Mercaderia], \r\n         ");
            // These references are copied straight through with no conversion. Any nullability
            // rules come from the models, not from this query.
            builder.Append("   T.Cantidad AS [Reserva_Mercaderia_SKU.Cantidad], \r\n            T.IDSKUEmpresa");
            builder.Append(" AS [Reserva_Mercaderia_SKU.ID_SKU_Empresa], \r\n            T.IDUnidadFisica AS [");
            builder.Append("Reserva_Mercaderia_SKU.ID_Unidad_Fisica], \r\n            T.IDRemitoLinea AS [Rese");
            builder.Append("rva_Mercaderia_SKU.ID_Remito_Linea], \r\n            T.UsrCreacion AS [Reserva_Mer");
            builder.Append("caderia_SKU.Usr_Creacion], \r\n            T.FechaCreacion AS [Reserva_Mercaderia_");
            builder.Append("SKU.Fecha_Creacion], \r\n            T.UsrModificacion AS [Reserva_Mercaderia_SKU.");
            builder.Append("Usr_Modificacion], \r\n            T.FechaModificacion AS [Reserva_Mercaderia_SKU.");
            builder.Append("Fecha_Modificacion], \r\n            T.RowVersion AS [Reserva_Mercaderia_SKU.Row_V");
            builder.Append("ersion], \r\n            T.Dato1 AS [Reserva_Mercaderia_SKU.Dato1], \r\n            ");
            builder.Append("T.Dato2 AS [Reserva_Mercaderia_SKU.Dato2], \r\n            T.Dato3 AS [Reserva_Mer");
            builder.Append("caderia_SKU.Dato3], \r\n            T.Dato4 AS [Reserva_Mercaderia_SKU.Dato4], \r\n ");
            builder.Append("           T.Dato5 AS [Reserva_Mercaderia_SKU.Dato5], \r\n            T.Dato6 AS [");
            builder.Append("Reserva_Mercaderia_SKU.Dato6], \r\n            True AS _from0\r\n        FROM MileLio");
            builder.Append("Entities.ReservaMercaderiaSKUSet AS T\r\n    ) AS T1");
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Reserva_Mercaderia_SKU", builder.ToString());
        }
        /// <summary>
        /// Maps RestriccionAccesoUsuarioSet to the Restriccion_Acceso_Usuario extent. Each row
        /// holds a day, an enabled flag, an entry hour, an exit hour and the user they apply to,
        /// followed by the usual audit and Dato columns.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView128()
        {
            // Presizes the buffer only; the text is appended in fixed-width pieces, as in the
            // other long views.
            System.Text.StringBuilder builder = new System.Text.StringBuilder(2212);
            builder.Append("\r\n    SELECT VALUE -- Constructing Restriccion_Acceso_Usuario\r\n        [MileLioMo");
            builder.Append("del.Store.Restriccion_Acceso_Usuario](T1.[Restriccion_Acceso_Usuario.ID_Restricc");
            builder.Append("ion_Acceso_Usuario], T1.[Restriccion_Acceso_Usuario.Dia], T1.[Restriccion_Acceso");
            // Hora_Entrada comes before Hora_Salida in both the constructor and the inner SELECT.
            // If the order of these two same-typed arguments is reversed, the entry and exit times
            // are swapped silently.
            builder.Append("_Usuario.Habilitado], T1.[Restriccion_Acceso_Usuario.Hora_Entrada], T1.[Restricc");
            builder.Append("ion_Acceso_Usuario.Hora_Salida], T1.[Restriccion_Acceso_Usuario.ID_Usuario], T1.");
            builder.Append("[Restriccion_Acceso_Usuario.Usr_Creacion], T1.[Restriccion_Acceso_Usuario.Fecha_");
            builder.Append("Creacion], T1.[Restriccion_Acceso_Usuario.Usr_Modificacion], T1.[Restriccion_Acc");
            builder.Append("eso_Usuario.Fecha_Modificacion], T1.[Restriccion_Acceso_Usuario.Row_Version], T1");
            builder.Append(".[Restriccion_Acceso_Usuario.Dato1], T1.[Restriccion_Acceso_Usuario.Dato2], T1.[");
            builder.Append("Restriccion_Acceso_Usuario.Dato3], T1.[Restriccion_Acceso_Usuario.Dato4], T1.[Re");
            builder.Append("striccion_Acceso_Usuario.Dato5], T1.[Restriccion_Acceso_Usuario.Dato6])\r\n    FRO");
            builder.Append("M (\r\n        SELECT \r\n            T.IDRestriccionAccesoUsuario AS [Restriccion_A");
            // The conceptual property tDia feeds the store column Dia. This rename lives only in
            // the inner SELECT alias, in the same way as tTipo in the Reporte_Layout view.
            builder.Append("cceso_Usuario.ID_Restriccion_Acceso_Usuario], \r\n            T.tDia AS [Restricci");
            builder.Append("on_Acceso_Usuario.Dia], \r\n            T.Habilitado AS [Restriccion_Acceso_Usuari");
            builder.Append("o.Habilitado], \r\n            T.HoraEntrada AS [Restriccion_Acceso_Usuario.Hora_E");
            builder.Append("ntrada], \r\n            T.HoraSalida AS [Restriccion_Acceso_Usuario.Hora_Salida],");
            builder.Append(" \r\n            T.IDUsuario AS [Restriccion_Acceso_Usuario.ID_Usuario], \r\n       ");
            builder.Append("     T.UsrCreacion AS [Restriccion_Acceso_Usuario.Usr_Creacion], \r\n            T");
            builder.Append(".FechaCreacion AS [Restriccion_Acceso_Usuario.Fecha_Creacion], \r\n            T.U");
            builder.Append("srModificacion AS [Restriccion_Acceso_Usuario.Usr_Modificacion], \r\n            T");
            builder.Append(".FechaModificacion AS [Restriccion_Acceso_Usuario.Fecha_Modificacion], \r\n       ");
            builder.Append("     T.RowVersion AS [Restriccion_Acceso_Usuario.Row_Version], \r\n            T.D");
            builder.Append("ato1 AS [Restriccion_Acceso_Usuario.Dato1], \r\n            T.Dato2 AS [Restriccio");
            builder.Append("n_Acceso_Usuario.Dato2], \r\n            T.Dato3 AS [Restriccion_Acceso_Usuario.Da");
            builder.Append("to3], \r\n            T.Dato4 AS [Restriccion_Acceso_Usuario.Dato4], \r\n           ");
            builder.Append(" T.Dato5 AS [Restriccion_Acceso_Usuario.Dato5], \r\n            T.Dato6 AS [Restri");
            builder.Append("ccion_Acceso_Usuario.Dato6], \r\n            True AS _from0\r\n        FROM MileLioEn");
            builder.Append("tities.RestriccionAccesoUsuarioSet AS T\r\n    ) AS T1");
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Restriccion_Acceso_Usuario", builder.ToString());
        }
        /// <summary>
        /// Maps ResumenStockActualSet to the three-column Resumen_Stock_Actual extent. Unlike the
        /// other views, it has no audit columns, no Row_Version and no Dato columns.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView129()
        {
            // The constructor takes ID_SKU_Empresa, Cant_Actual and ID_Sucursal in that order. For
            // example, an entity with IDSKUEmpresa 7, CantActual 12 and IDSucursal 3 becomes a
            // store row built from the arguments (7, 12, 3).
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Resumen_Stock_Actual", "\r\n    SELECT VALUE -- Constructing Resumen_Stock_Actual\r\n        [MileLioModel.Store.Resumen" +
                    "_Stock_Actual](T1.[Resumen_Stock_Actual.ID_SKU_Empresa], T1.[Resumen_Stock_Actual.C" +
                    "ant_Actual], T1.[Resumen_Stock_Actual.ID_Sucursal])\r\n    FROM (\r\n        SELECT \r\n " +
                    "           T.IDSKUEmpresa AS [Resumen_Stock_Actual.ID_SKU_Empresa], \r\n            T" +
                    ".CantActual AS [Resumen_Stock_Actual.Cant_Actual], \r\n            T.IDSucursal AS [Re" +
                    "sumen_Stock_Actual.ID_Sucursal], \r\n            True AS _from0\r\n        FROM MileLioE" +
                    "ntities.ResumenStockActualSet AS T\r\n    ) AS T1");
        }
        /// <summary>
        /// Maps RolSet to the Rol extent. It has the same column set as the other audited views,
        /// but some aliases are written without brackets.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView130()
        {
            // Aliases such as Rol_Nombre and Rol_Dato1 contain no dot, so they are plain
            // identifiers and need no brackets. Aliases with a dot, such as [Rol.ID_Rol], must
            // stay bracketed. Both forms are referenced in the constructor exactly as they are
            // declared, so any alias change must be made in both places.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Rol", "\r\n    SELECT VALUE -- Constructing Rol\r\n        [MileLioModel.Store.Rol](T1.[Rol.ID_Rol]" +
                    ", T1.Rol_Nombre, T1.Rol_Descripcion, T1.[Rol.Usr_Creacion], T1.[Rol.Fecha_Creacion" +
                    "], T1.[Rol.Usr_Modificacion], T1.[Rol.Fecha_Modificacion], T1.[Rol.Row_Version], T1" +
                    ".Rol_Dato1, T1.Rol_Dato2, T1.Rol_Dato3, T1.Rol_Dato4, T1.Rol_Dato5, T1.Rol_Dato6)\r\n " +
                    "   FROM (\r\n        SELECT \r\n            T.IDRol AS [Rol.ID_Rol], \r\n            T" +
                    ".Nombre AS Rol_Nombre, \r\n            T.Descripcion AS Rol_Descripcion, \r\n            T" +
                    ".UsrCreacion AS [Rol.Usr_Creacion], \r\n            T.FechaCreacion AS [Rol.Fecha_Cre" +
                    "acion], \r\n            T.UsrModificacion AS [Rol.Usr_Modificacion], \r\n            T.Fe" +
                    "chaModificacion AS [Rol.Fecha_Modificacion], \r\n            T.RowVersion AS [Rol.Row_" +
                    "Version], \r\n            T.Dato1 AS Rol_Dato1, \r\n            T.Dato2 AS Rol_Dato2, \r\n " +
                    "           T.Dato3 AS Rol_Dato3, \r\n            T.Dato4 AS Rol_Dato4, \r\n            T.Dat" +
                    "o5 AS Rol_Dato5, \r\n            T.Dato6 AS Rol_Dato6, \r\n            True AS _from0\r\n  " +
                    "      FROM MileLioEntities.RolSet AS T\r\n    ) AS T1");
        }
        /// <summary>
        /// Maps SKUSet to the SKU extent. The 17 constructor arguments do not follow the usual
        /// layout, because Borrado and ID_Temporada come after Dato6 instead of before the audit
        /// columns.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView131()
        {
            // The argument order must match the SKU store type's property order. Here, SKU_Borrado
            // is the 16th argument and [SKU.ID_Temporada] is the 17th. Moving them next to the
            // other IDs would be wrong unless the store type changed in the same way.
            // Contabiliza_Stock, ID_Talle and ID_Producto follow ID_SKU directly.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.SKU", "\r\n    SELECT VALUE -- Constructing SKU\r\n        [MileLioModel.Store.SKU](T1.[SKU.ID_SKU]" +
                    ", T1.[SKU.Contabiliza_Stock], T1.[SKU.ID_Talle], T1.[SKU.ID_Producto], T1.[SKU.Usr_" +
                    "Creacion], T1.[SKU.Fecha_Creacion], T1.[SKU.Usr_Modificacion], T1.[SKU.Fecha_Modifi" +
                    "cacion], T1.[SKU.Row_Version], T1.SKU_Dato1, T1.SKU_Dato2, T1.SKU_Dato3, T1.SKU_Dat" +
                    "o4, T1.SKU_Dato5, T1.SKU_Dato6, T1.SKU_Borrado, T1.[SKU.ID_Temporada])\r\n    FROM (\r\n " +
                    "       SELECT \r\n            T.IDSKU AS [SKU.ID_SKU], \r\n            T.ContabilizaStoc" +
                    "k AS [SKU.Contabiliza_Stock], \r\n            T.IDTalle AS [SKU.ID_Talle], \r\n            T" +
                    ".IDProducto AS [SKU.ID_Producto], \r\n            T.UsrCreacion AS [SKU.Usr_Creacion]" +
                    ", \r\n            T.FechaCreacion AS [SKU.Fecha_Creacion], \r\n            T.UsrModifica" +
                    "cion AS [SKU.Usr_Modificacion], \r\n            T.FechaModificacion AS [SKU.Fecha_Modif" +
                    "icacion], \r\n            T.RowVersion AS [SKU.Row_Version], \r\n            T.Dato1 A" +
                    "S SKU_Dato1, \r\n            T.Dato2 AS SKU_Dato2, \r\n            T.Dato3 AS SKU_Dato3, \r\n" +
                    "            T.Dato4 AS SKU_Dato4, \r\n            T.Dato5 AS SKU_Dato5, \r\n            T" +
                    ".Dato6 AS SKU_Dato6, \r\n            T.Borrado AS SKU_Borrado, \r\n            T.IDTemporad" +
                    "a AS [SKU.ID_Temporada], \r\n            True AS _from0\r\n        FROM MileLioEntities.S" +
                    "KUSet AS T\r\n    ) AS T1");
        }
        /// <summary>
        /// Maps SKUComponenteSet to the SKU_Componente extent. Each row links a compound item
        /// (ID_Compuesto) to one component (ID_Componente) with a Cantidad, under its own
        /// ID_SKU_Empresa_Componente key column.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView132()
        {
            // ID_Compuesto and ID_Componente are adjacent arguments of the same kind. Their order
            // in the inner SELECT and in the constructor must match the store type, or each pair
            // would be stored reversed, with the component recorded as the compound. As in every
            // view, the unused _from0 column means each entity maps to exactly one row.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.SKU_Componente", "\r\n    SELECT VALUE -- Constructing SKU_Componente\r\n        [MileLioModel.Store.SKU_Componente](T1.[S" +
                    "KU_Componente.ID_SKU_Empresa_Componente], T1.[SKU_Componente.ID_Compuesto], T1.[S" +
                    "KU_Componente.ID_Componente], T1.[SKU_Componente.Cantidad], T1.[SKU_Componente.Usr_" +
                    "Creacion], T1.[SKU_Componente.Fecha_Creacion], T1.[SKU_Componente.Usr_Modificacion" +
                    "], T1.[SKU_Componente.Fecha_Modificacion], T1.[SKU_Componente.Row_Version], T1.[SKU" +
                    "_Componente.Dato1], T1.[SKU_Componente.Dato2], T1.[SKU_Componente.Dato3], T1.[SKU_" +
                    "Componente.Dato4], T1.[SKU_Componente.Dato5], T1.[SKU_Componente.Dato6])\r\n    FROM (" +
                    "\r\n        SELECT \r\n            T.IDSKUEmpresaComponente AS [SKU_Componente.ID_SKU_Emp" +
                    "resa_Componente], \r\n            T.IDCompuesto AS [SKU_Componente.ID_Compuesto], \r\n       " +
                    "     T.IDComponente AS [SKU_Componente.ID_Componente], \r\n            T.Cantidad AS" +
                    " [SKU_Componente.Cantidad], \r\n            T.UsrCreacion AS [SKU_Componente.Usr_Crea" +
                    "cion], \r\n            T.FechaCreacion AS [SKU_Componente.Fecha_Creacion], \r\n        " +
                    "    T.UsrModificacion AS [SKU_Componente.Usr_Modificacion], \r\n            T.Fecha" +
                    "Modificacion AS [SKU_Componente.Fecha_Modificacion], \r\n            T.RowVersion AS " +
                    "[SKU_Componente.Row_Version], \r\n            T.Dato1 AS [SKU_Componente.Dato1], \r\n   " +
                    "         T.Dato2 AS [SKU_Componente.Dato2], \r\n            T.Dato3 AS [SKU_Componen" +
                    "te.Dato3], \r\n            T.Dato4 AS [SKU_Componente.Dato4], \r\n            T.Dato5 A" +
                    "S [SKU_Componente.Dato5], \r\n            T.Dato6 AS [SKU_Componente.Dato6], \r\n        " +
                    "    True AS _from0\r\n        FROM MileLioEntities.SKUComponenteSet AS T\r\n    ) AS T1");
        }
    }
}
