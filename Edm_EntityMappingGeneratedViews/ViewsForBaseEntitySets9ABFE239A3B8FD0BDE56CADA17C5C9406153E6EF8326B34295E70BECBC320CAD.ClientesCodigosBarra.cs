#pragma warning disable 1591

namespace Edm_EntityMappingGeneratedViews
{
    using System.Data.Mapping;
    using System.Collections.Generic;
    
    
    public sealed partial class ViewsForBaseEntitySets9ABFE239A3B8FD0BDE56CADA17C5C9406153E6EF8326B34295E70BECBC320CAD : System.Data.Mapping.EntityViewContainer
    {
        /// <summary>
        /// Builds the view for the client set, the only view here that maps an inheritance
        /// hierarchy. It reads the Cliente table and left-joins Cliente_Mayorista, Cliente_Retail,
        /// Cliente_Final_Retail and Empleado on the client ID. Each joined subquery adds a constant
        /// True flag column, and the outer CASE uses those flags to pick the concrete type for each
        /// row: Cliente, ClienteMayorista, ClienteRetail, Empleado or ClienteFinalRetail. Every
        /// client ID yields exactly one entity as long as each joined table holds at most one row
        /// per ID. With two rows for the same ID in a joined table, the same client would come out
        /// twice.
        /// </summary>
        private KeyValuePair<string, string> GetView246()
        {
            // "
            //     SELECT VALUE -- Constructing ClienteSet
            //         CASE
            //             WHEN (NOT(T7._from1) AND NOT(T7._from2)) THEN [MileLioModel.Cliente](T7.Cliente_IDCliente, T7.Cliente_Nombre, T7.Cliente_Email, T7.Cliente_Notas, T7.Cliente_NumeroRegistroImpositivo, T7.Cliente_EmpresaCliente, T7.Cliente_Suspendido, T7.Cliente_Telefono1, T7.Cliente_Telefono2, T7.Cliente_Fax, T7.Cliente_IDEmpresa, T7.Cliente_UsrCreacion, T7.Cliente_FechaCreacion, T7.Cliente_UsrModificacion, T7.Cliente_FechaModificacion, T7.Cliente_Dato1, T7.Cliente_Dato2, T7.Cliente_Dato3, T7.Cliente_Dato4, T7.Cliente_Dato5, T7.Cliente_Dato6, T7.Cliente_RowVersion, T7.Cliente_Borrado, T7.Cliente_IDCategoriaCliente, T7.Cliente_tCondicionIVA, T7.Cliente_IDSucursalCreacion)
            //             WHEN T7._from1 THEN [MileLioModel.ClienteMayorista](T7.Cliente_IDCliente, T7.Cliente_Nombre, T7.Cliente_Email, T7.Cliente_Notas, T7.Cliente_NumeroRegistroImpositivo, T7.Cliente_EmpresaCliente, T7.Cliente_Suspendido, T7.Cliente_Telefono1, T7.Cliente_Telefono2, T7.Cliente_Fax, T7.Cliente_IDEmpresa, T7.Cliente_UsrCreacion, T7.Cliente_FechaCreacion, T7.Cliente_UsrModificacion, T7.Cliente_FechaModificacion, T7.Cliente_Dato1, T7.Cliente_Dato2, T7.Cliente_Dato3, T7.Cliente_Dato4, T7.Cliente_Dato5, T7.Cliente_Dato6, T7.Cliente_RowVersion, T7.Cliente_Borrado, T7.Cliente_IDCategoriaCliente, T7.Cliente_tCondicionIVA, T7.Cliente_IDSucursalCreacion, T7.ClienteMayorista_NroClienteContabilidad, T7.ClienteMayorista_Codigo, T7.ClienteMayorista_CantMaxMostrarStock, T7.ClienteMayorista_NombreUsuario, T7.ClienteMayorista_Password, T7.ClienteMayorista_IDDatosEmpresa, T7.ClienteMayorista_PrioridadEntrega, T7.ClienteMayorista_IDVendedor, T7.ClienteMayorista_IDTerminoPagoDefault)
            //             WHEN (T7._from2 AND NOT(T7._from3) AND NOT(T7._from4)) THEN [MileLioModel.ClienteRetail](T7.Cliente_IDCliente, T7.Cliente_Nombre, T7.Cliente_Email, T7.Cliente_Notas, T7.Cliente_NumeroRegistroImpositivo, T7.Cliente_EmpresaCliente, T7.Cliente_Suspendido, T7.Cliente_Telefono1, T7.Cliente_Telefono2, T7.Cliente_Fax, T7.Cliente_IDEmpresa, T7.Cliente_UsrCreacion, T7.Cliente_FechaCreacion, T7.Cliente_UsrModificacion, T7.Cliente_FechaModificacion, T7.Cliente_Dato1, T7.Cliente_Dato2, T7.Cliente_Dato3, T7.Cliente_Dato4, T7.Cliente_Dato5, T7.Cliente_Dato6, T7.Cliente_RowVersion, T7.Cliente_Borrado, T7.Cliente_IDCategoriaCliente, T7.Cliente_tCondicionIVA, T7.Cliente_IDSucursalCreacion, T7.ClienteRetail_Apellido, T7.ClienteRetail_Celular, T7.ClienteRetail_Credito, T7.ClienteRetail_IDTipoDocIdentidad, T7.ClienteRetail_DocumentoIdentidad, T7.ClienteRetail_tEstadoCivil, T7.ClienteRetail_FechaNacimiento, T7.ClienteRetail_tSexo)
            //             WHEN T7._from3 THEN [MileLioModel.Empleado](T7.Cliente_IDCliente, T7.Cliente_Nombre, T7.Cliente_Email, T7.Cliente_Notas, T7.Cliente_NumeroRegistroImpositivo, T7.Cliente_EmpresaCliente, T7.Cliente_Suspendido, T7.Cliente_Telefono1, T7.Cliente_Telefono2, T7.Cliente_Fax, T7.Cliente_IDEmpresa, T7.Cliente_UsrCreacion, T7.Cliente_FechaCreacion, T7.Cliente_UsrModificacion, T7.Cliente_FechaModificacion, T7.Cliente_Dato1, T7.Cliente_Dato2, T7.Cliente_Dato3, T7.Cliente_Dato4, T7.Cliente_Dato5, T7.Cliente_Dato6, T7.Cliente_RowVersion, T7.Cliente_Borrado, T7.Cliente_IDCategoriaCliente, T7.Cliente_tCondicionIVA, T7.Cliente_IDSucursalCreacion, T7.ClienteRetail_Apellido, T7.ClienteRetail_Celular, T7.ClienteRetail_Credito, T7.ClienteRetail_IDTipoDocIdentidad, T7.ClienteRetail_DocumentoIdentidad, T7.ClienteRetail_tEstadoCivil, T7.ClienteRetail_FechaNacimiento, T7.ClienteRetail_tSexo, T7.Empleado_NumeroEmpleado, T7.Empleado_EmpleadoHabilitado, T7.Empleado_LimiteMesMonto, T7.Empleado_LimiteMesUnidades, T7.Empleado_MontoRestanteMes, T7.Empleado_UnidadesRestantesMes, T7.Empleado_IDTipoEmpleado)
            //             ELSE [MileLioModel.ClienteFinalRetail](T7.Cliente_IDCliente, T7.Cliente_Nombre, T7.Cliente_Email, T7.Cliente_Notas, T7.Cliente_NumeroRegistroImpositivo, T7.Cliente_EmpresaCliente, T7.Cliente_Suspendido, T7.Cliente_Telefono1, T7.Cliente_Telefono2, T7.Cliente_Fax, T7.Cliente_IDEmpresa, T7.Cliente_UsrCreacion, T7.Cliente_FechaCreacion, T7.Cliente_UsrModificacion, T7.Cliente_FechaModificacion, T7.Cliente_Dato1, T7.Cliente_Dato2, T7.Cliente_Dato3, T7.Cliente_Dato4, T7.Cliente_Dato5, T7.Cliente_Dato6, T7.Cliente_RowVersion, T7.Cliente_Borrado, T7.Cliente_IDCategoriaCliente, T7.Cliente_tCondicionIVA, T7.Cliente_IDSucursalCreacion, T7.ClienteRetail_Apellido, T7.ClienteRetail_Celular, T7.ClienteRetail_Credito, T7.ClienteRetail_IDTipoDocIdentidad, T7.ClienteRetail_DocumentoIdentidad, T7.ClienteRetail_tEstadoCivil, T7.ClienteRetail_FechaNacimiento, T7.ClienteRetail_tSexo)
            //         END
            //     FROM (
            //         SELECT T1.Cliente_IDCliente, T1.Cliente_Nombre, T1.Cliente_Email, T1.Cliente_Notas, T1.Cliente_NumeroRegistroImpositivo, T1.Cliente_EmpresaCliente, T1.Cliente_Suspendido, T1.Cliente_Telefono1, T1.Cliente_Telefono2, T1.Cliente_Fax, T1.Cliente_IDEmpresa, T1.Cliente_UsrCreacion, T1.Cliente_FechaCreacion, T1.Cliente_UsrModificacion, T1.Cliente_FechaModificacion, T1.Cliente_Dato1, T1.Cliente_Dato2, T1.Cliente_Dato3, T1.Cliente_Dato4, T1.Cliente_Dato5, T1.Cliente_Dato6, T1.Cliente_RowVersion, T1.Cliente_Borrado, T1.Cliente_IDCategoriaCliente, T1.Cliente_tCondicionIVA, T1.Cliente_IDSucursalCreacion, T2.ClienteMayorista_NroClienteContabilidad, T2.ClienteMayorista_Codigo, T2.ClienteMayorista_CantMaxMostrarStock, T2.ClienteMayorista_NombreUsuario, T2.ClienteMayorista_Password, T2.ClienteMayorista_IDDatosEmpresa, T2.ClienteMayorista_PrioridadEntrega, T2.ClienteMayorista_IDVendedor, T2.ClienteMayorista_IDTerminoPagoDefault, T6.ClienteRetail_Apellido, T6.ClienteRetail_Celular, T6.ClienteRetail_Credito, T6.ClienteRetail_IDTipoDocIdentidad, T6.ClienteRetail_DocumentoIdentidad, T6.ClienteRetail_tEstadoCivil, T6.ClienteRetail_FechaNacimiento, T6.ClienteRetail_tSexo, T6.Empleado_NumeroEmpleado, T6.Empleado_EmpleadoHabilitado, T6.Empleado_LimiteMesMonto, T6.Empleado_LimiteMesUnidades, T6.Empleado_MontoRestanteMes, T6.Empleado_UnidadesRestantesMes, T6.Empleado_IDTipoEmpleado, T1._from0, (T2._from1 AND T2._from1 IS NOT NULL) AS _from1, (T6._from2 AND T6._from2 IS NOT NULL) AS _from2, (T6._from3 AND T6._from3 IS NOT NULL) AS _from3, (T6._from4 AND T6._from4 IS NOT NULL) AS _from4
            //         FROM  (
            //             SELECT 
            //                 T.ID_Cliente AS Cliente_IDCliente, 
            //                 T.Nombre AS Cliente_Nombre, 
            //                 T.Email AS Cliente_Email, 
            //                 T.Notas AS Cliente_Notas, 
            //                 T.Numero_Registro_Impositivo AS Cliente_NumeroRegistroImpositivo, 
            //                 T.Cliente_Empresa AS Cliente_EmpresaCliente, 
            //                 T.Suspendido AS Cliente_Suspendido, 
            //                 T.Telefono1 AS Cliente_Telefono1, 
            //                 T.Telefono2 AS Cliente_Telefono2, 
            //                 T.Fax AS Cliente_Fax, 
            //                 T.ID_Empresa AS Cliente_IDEmpresa, 
            //                 T.Usr_Creacion AS Cliente_UsrCreacion, 
            //                 T.Fecha_Creacion AS Cliente_FechaCreacion, 
            //                 T.Usr_Modificacion AS Cliente_UsrModificacion, 
            //                 T.Fecha_Modificacion AS Cliente_FechaModificacion, 
            //                 T.Dato1 AS Cliente_Dato1, 
            //                 T.Dato2 AS Cliente_Dato2, 
            //                 T.Dato3 AS Cliente_Dato3, 
            //                 T.Dato4 AS Cliente_Dato4, 
            //                 T.Dato5 AS Cliente_Dato5, 
            //                 T.Dato6 AS Cliente_Dato6, 
            //                 T.Row_Version AS Cliente_RowVersion, 
            //                 T.Borrado AS Cliente_Borrado, 
            //                 T.ID_Categoria_Cliente AS Cliente_IDCategoriaCliente, 
            //                 T.Condicion_IVA AS Cliente_tCondicionIVA, 
            //                 T.ID_Sucursal_Creacion AS Cliente_IDSucursalCreacion, 
            //                 True AS _from0
            //             FROM MileLioModelStoreContainer.Cliente AS T) AS T1
            //             LEFT OUTER JOIN (
            //             SELECT 
            //                 T.ID_Cliente AS Cliente_IDCliente, 
            //                 T.Nro_Cliente_Contabilidad AS ClienteMayorista_NroClienteContabilidad, 
            //                 T.Codigo AS ClienteMayorista_Codigo, 
            //                 T.Cant_Max_Mostrar_Stock AS ClienteMayorista_CantMaxMostrarStock, 
            //                 T.Nombre_Usuario AS ClienteMayorista_NombreUsuario, 
            //                 T.Password AS ClienteMayorista_Password, 
            //                 T.ID_Datos_Empresa AS ClienteMayorista_IDDatosEmpresa, 
            //                 T.Prioridad_Entrega AS ClienteMayorista_PrioridadEntrega, 
            //                 T.ID_Vendedor AS ClienteMayorista_IDVendedor, 
            //                 T.ID_Termino_Pago_Default AS ClienteMayorista_IDTerminoPagoDefault, 
            //                 True AS _from1
            //             FROM MileLioModelStoreContainer.Cliente_Mayorista AS T) AS T2
            //             ON T1.Cliente_IDCliente = T2.Cliente_IDCliente
            //             LEFT OUTER JOIN (
            //             SELECT T3.Cliente_IDCliente, T3.ClienteRetail_Apellido, T3.ClienteRetail_Celular, T3.ClienteRetail_Credito, T3.ClienteRetail_IDTipoDocIdentidad, T3.ClienteRetail_DocumentoIdentidad, T3.ClienteRetail_tEstadoCivil, T3.ClienteRetail_FechaNacimiento, T3.ClienteRetail_tSexo, T5.Empleado_NumeroEmpleado, T5.Empleado_EmpleadoHabilitado, T5.Empleado_LimiteMesMonto, T5.Empleado_LimiteMesUnidades, T5.Empleado_MontoRestanteMes, T5.Empleado_UnidadesRestantesMes, T5.Empleado_IDTipoEmpleado, T3._from2, (T5._from3 AND T5._from3 IS NOT NULL) AS _from3, (T4._from4 AND T4._from4 IS NOT NULL) AS _from4
            //             FROM  (
            //                 SELECT 
            //                     T.ID_Cliente AS Cliente_IDCliente, 
            //                     T.Apellido AS ClienteRetail_Apellido, 
            //                     T.Celular AS ClienteRetail_Celular, 
            //                     T.Credito AS ClienteRetail_Credito, 
            //                     T.ID_Tipo_Doc_Identidad AS ClienteRetail_IDTipoDocIdentidad, 
            //                     T.Documento_Identidad AS ClienteRetail_DocumentoIdentidad, 
            //                     T.Estado_Civil AS ClienteRetail_tEstadoCivil, 
            //                     T.Fecha_Nacimiento AS ClienteRetail_FechaNacimiento, 
            //                     T.Sexo AS ClienteRetail_tSexo, 
            //                     True AS _from2
            //                 FROM MileLioModelStoreContainer.Cliente_Retail AS T) AS T3
            //                 LEFT OUTER JOIN (
            //                 SELECT 
            //                     T.ID_Cliente AS Cliente_IDCliente, 
            //                     True AS _from4
            //                 FROM MileLioModelStoreContainer.Cliente_Final_Retail AS T) AS T4
            //                 ON T3.Cliente_IDCliente = T4.Cliente_IDCliente
            //                 LEFT OUTER JOIN (
            //                 SELECT 
            //                     T.ID_Cliente AS Cliente_IDCliente, 
            //                     T.Numero_Empleado AS Empleado_NumeroEmpleado, 
            //                     T.Empleado_Habilitado AS Empleado_EmpleadoHabilitado, 
            //                     T.Limite_Mes_Monto AS Empleado_LimiteMesMonto, 
            //                     T.Limite_Mes_Unidades AS Empleado_LimiteMesUnidades, 
            //                     T.Monto_Restante_Mes AS Empleado_MontoRestanteMes, 
            //                     T.Unidades_Restantes_Mes AS Empleado_UnidadesRestantesMes, 
            //                     T.ID_Tipo_Empleado AS Empleado_IDTipoEmpleado, 
            //                     True AS _from3
            //                 FROM MileLioModelStoreContainer.Empleado AS T) AS T5
            //                 ON T3.Cliente_IDCliente = T5.Cliente_IDCliente) AS T6
            //             ON T1.Cliente_IDCliente = T6.Cliente_IDCliente
            //     ) AS T7
            // "
            var builder = new System.Text.StringBuilder(11287);
            // Starts the CASE that picks the entity type. The first branch builds a plain Cliente
            // only when both the wholesale flag and the retail flag are false, meaning the ID has
            // no row in Cliente_Mayorista and none in Cliente_Retail. The pieces are cut at fixed
            // widths, even in the middle of a keyword such as NOT, so any edit must keep the
            // joined text exact. Only the order and content of the concatenation matter, not where
            // the breaks fall.
            builder.Append("\r\n    SELECT VALUE -- Constructing ClienteSet\r\n        CASE\r\n            WHEN (N");
            // Arguments of a named type constructor in Entity SQL are matched by position to the
            // type's properties, so the order of the Cliente columns here must follow the declared
            // property order of MileLioModel.Cliente. Moving one column breaks the view, or
            // silently swaps two values that have the same type.
            builder.Append("OT(T7._from1) AND NOT(T7._from2)) THEN [MileLioModel.Cliente](T7.Cliente_IDClient");
            builder.Append("e, T7.Cliente_Nombre, T7.Cliente_Email, T7.Cliente_Notas, T7.Cliente_NumeroRegis");
            builder.Append("troImpositivo, T7.Cliente_EmpresaCliente, T7.Cliente_Suspendido, T7.Cliente_Tele");
            builder.Append("fono1, T7.Cliente_Telefono2, T7.Cliente_Fax, T7.Cliente_IDEmpresa, T7.Cliente_Us");
            builder.Append("rCreacion, T7.Cliente_FechaCreacion, T7.Cliente_UsrModificacion, T7.Cliente_Fech");
            builder.Append("aModificacion, T7.Cliente_Dato1, T7.Cliente_Dato2, T7.Cliente_Dato3, T7.Cliente_");
            builder.Append("Dato4, T7.Cliente_Dato5, T7.Cliente_Dato6, T7.Cliente_RowVersion, T7.Cliente_Bor");
            builder.Append("rado, T7.Cliente_IDCategoriaCliente, T7.Cliente_tCondicionIVA, T7.Cliente_IDSucu");
            // The wholesale branch is tested before any retail branch. A client whose ID has rows
            // in both Cliente_Mayorista and Cliente_Retail therefore comes out as
            // ClienteMayorista, and its retail columns are ignored. The constructor repeats the 26
            // Cliente columns first and then adds the nine ClienteMayorista columns from T2.
            builder.Append("rsalCreacion)\r\n            WHEN T7._from1 THEN [MileLioModel.ClienteMayorista](T7");
            builder.Append(".Cliente_IDCliente, T7.Cliente_Nombre, T7.Cliente_Email, T7.Cliente_Notas, T7.Cl");
            builder.Append("iente_NumeroRegistroImpositivo, T7.Cliente_EmpresaCliente, T7.Cliente_Suspendido");
            builder.Append(", T7.Cliente_Telefono1, T7.Cliente_Telefono2, T7.Cliente_Fax, T7.Cliente_IDEmpre");
            builder.Append("sa, T7.Cliente_UsrCreacion, T7.Cliente_FechaCreacion, T7.Cliente_UsrModificacion");
            builder.Append(", T7.Cliente_FechaModificacion, T7.Cliente_Dato1, T7.Cliente_Dato2, T7.Cliente_D");
            builder.Append("ato3, T7.Cliente_Dato4, T7.Cliente_Dato5, T7.Cliente_Dato6, T7.Cliente_RowVersio");
            builder.Append("n, T7.Cliente_Borrado, T7.Cliente_IDCategoriaCliente, T7.Cliente_tCondicionIVA, ");
            builder.Append("T7.Cliente_IDSucursalCreacion, T7.ClienteMayorista_NroClienteContabilidad, T7.Cl");
            builder.Append("ienteMayorista_Codigo, T7.ClienteMayorista_CantMaxMostrarStock, T7.ClienteMayori");
            builder.Append("sta_NombreUsuario, T7.ClienteMayorista_Password, T7.ClienteMayorista_IDDatosEmpr");
            builder.Append("esa, T7.ClienteMayorista_PrioridadEntrega, T7.ClienteMayorista_IDVendedor, T7.Cl");
            // The retail branch needs the retail flag and neither of the two flags for deeper
            // subtypes. Example: an ID with a Cliente_Retail row only gives _from2 true, _from3
            // false and _from4 false, so it becomes a ClienteRetail. If either Empleado or
            // Cliente_Final_Retail also has that ID, this branch is skipped and a later one takes
            // the row.
            builder.Append("ienteMayorista_IDTerminoPagoDefault)\r\n            WHEN (T7._from2 AND NOT(T7._fr");
            builder.Append("om3) AND NOT(T7._from4)) THEN [MileLioModel.ClienteRetail](T7.Cliente_IDCliente, ");
            builder.Append("T7.Cliente_Nombre, T7.Cliente_Email, T7.Cliente_Notas, T7.Cliente_NumeroRegistro");
            builder.Append("Impositivo, T7.Cliente_EmpresaCliente, T7.Cliente_Suspendido, T7.Cliente_Telefon");
            builder.Append("o1, T7.Cliente_Telefono2, T7.Cliente_Fax, T7.Cliente_IDEmpresa, T7.Cliente_UsrCr");
            builder.Append("eacion, T7.Cliente_FechaCreacion, T7.Cliente_UsrModificacion, T7.Cliente_FechaMo");
            builder.Append("dificacion, T7.Cliente_Dato1, T7.Cliente_Dato2, T7.Cliente_Dato3, T7.Cliente_Dat");
            builder.Append("o4, T7.Cliente_Dato5, T7.Cliente_Dato6, T7.Cliente_RowVersion, T7.Cliente_Borrad");
            builder.Append("o, T7.Cliente_IDCategoriaCliente, T7.Cliente_tCondicionIVA, T7.Cliente_IDSucursa");
            // The eight retail columns follow the base columns in the same order as in the T6
            // projection below. Empleado and ClienteFinalRetail repeat this block in their own
            // constructors, so a change to the retail columns has to be made in three constructors
            // and in both inner projections.
            builder.Append("lCreacion, T7.ClienteRetail_Apellido, T7.ClienteRetail_Celular, T7.ClienteRetail");
            builder.Append("_Credito, T7.ClienteRetail_IDTipoDocIdentidad, T7.ClienteRetail_DocumentoIdentid");
            builder.Append("ad, T7.ClienteRetail_tEstadoCivil, T7.ClienteRetail_FechaNacimiento, T7.ClienteR");
            // Empleado is chosen whenever the employee flag is true, and that flag can only be
            // true when a Cliente_Retail row exists, because Empleado is joined to the retail
            // subquery and not to Cliente. Example: a client with rows in Cliente_Retail and
            // Empleado has _from1 false, _from2 true and _from3 true. The first WHEN fails, the
            // second fails, the third fails on NOT(_from3), and this branch builds an Empleado.
            builder.Append("etail_tSexo)\r\n            WHEN T7._from3 THEN [MileLioModel.Empleado](T7.Cliente_");
            builder.Append("IDCliente, T7.Cliente_Nombre, T7.Cliente_Email, T7.Cliente_Notas, T7.Cliente_Num");
            builder.Append("eroRegistroImpositivo, T7.Cliente_EmpresaCliente, T7.Cliente_Suspendido, T7.Clie");
            builder.Append("nte_Telefono1, T7.Cliente_Telefono2, T7.Cliente_Fax, T7.Cliente_IDEmpresa, T7.Cl");
            builder.Append("iente_UsrCreacion, T7.Cliente_FechaCreacion, T7.Cliente_UsrModificacion, T7.Clie");
            builder.Append("nte_FechaModificacion, T7.Cliente_Dato1, T7.Cliente_Dato2, T7.Cliente_Dato3, T7.");
            builder.Append("Cliente_Dato4, T7.Cliente_Dato5, T7.Cliente_Dato6, T7.Cliente_RowVersion, T7.Cli");
            builder.Append("ente_Borrado, T7.Cliente_IDCategoriaCliente, T7.Cliente_tCondicionIVA, T7.Client");
            builder.Append("e_IDSucursalCreacion, T7.ClienteRetail_Apellido, T7.ClienteRetail_Celular, T7.Cl");
            builder.Append("ienteRetail_Credito, T7.ClienteRetail_IDTipoDocIdentidad, T7.ClienteRetail_Docum");
            builder.Append("entoIdentidad, T7.ClienteRetail_tEstadoCivil, T7.ClienteRetail_FechaNacimiento, ");
            // The seven Empleado columns come after the base and retail columns. The monthly limit
            // and remaining-balance columns are only read here; nothing in the view enforces a
            // relation between a limit and what remains of it.
            builder.Append("T7.ClienteRetail_tSexo, T7.Empleado_NumeroEmpleado, T7.Empleado_EmpleadoHabilita");
            builder.Append("do, T7.Empleado_LimiteMesMonto, T7.Empleado_LimiteMesUnidades, T7.Empleado_Monto");
            // The ELSE branch is reached only when _from1 is false, _from2 is true, _from3 is
            // false and _from4 is true, which is a retail client with a Cliente_Final_Retail row
            // and no Empleado row. Every other combination is caught by an earlier WHEN. If an ID
            // has both an Empleado row and a Cliente_Final_Retail row, Empleado wins because it is
            // tested first.
            builder.Append("RestanteMes, T7.Empleado_UnidadesRestantesMes, T7.Empleado_IDTipoEmpleado)\r\n    ");
            // ClienteFinalRetail takes the same columns as ClienteRetail. Its table contributes
            // only the ID and the flag, so being a final retail client adds no stored values; the
            // subtype is known only from the row being present.
            builder.Append("        ELSE [MileLioModel.ClienteFinalRetail](T7.Cliente_IDCliente, T7.Cliente_N");
            builder.Append("ombre, T7.Cliente_Email, T7.Cliente_Notas, T7.Cliente_NumeroRegistroImpositivo, ");
            builder.Append("T7.Cliente_EmpresaCliente, T7.Cliente_Suspendido, T7.Cliente_Telefono1, T7.Clien");
            builder.Append("te_Telefono2, T7.Cliente_Fax, T7.Cliente_IDEmpresa, T7.Cliente_UsrCreacion, T7.C");
            builder.Append("liente_FechaCreacion, T7.Cliente_UsrModificacion, T7.Cliente_FechaModificacion, ");
            builder.Append("T7.Cliente_Dato1, T7.Cliente_Dato2, T7.Cliente_Dato3, T7.Cliente_Dato4, T7.Clien");
            builder.Append("te_Dato5, T7.Cliente_Dato6, T7.Cliente_RowVersion, T7.Cliente_Borrado, T7.Client");
            builder.Append("e_IDCategoriaCliente, T7.Cliente_tCondicionIVA, T7.Cliente_IDSucursalCreacion, T");
            builder.Append("7.ClienteRetail_Apellido, T7.ClienteRetail_Celular, T7.ClienteRetail_Credito, T7");
            builder.Append(".ClienteRetail_IDTipoDocIdentidad, T7.ClienteRetail_DocumentoIdentidad, T7.Clien");
            builder.Append("teRetail_tEstadoCivil, T7.ClienteRetail_FechaNacimiento, T7.ClienteRetail_tSexo)");
            // The outer FROM flattens every joined column into T7 so that the CASE can read base,
            // wholesale, retail and employee values through one alias. For clients that lack a
            // subtype row, the subtype columns are NULL. They are harmless because the chosen
            // constructor never reads them.
            builder.Append("\r\n        END\r\n    FROM (\r\n        SELECT T1.Cliente_IDCliente, T1.Cliente_Nombr");
            builder.Append("e, T1.Cliente_Email, T1.Cliente_Notas, T1.Cliente_NumeroRegistroImpositivo, T1.C");
            builder.Append("liente_EmpresaCliente, T1.Cliente_Suspendido, T1.Cliente_Telefono1, T1.Cliente_T");
            builder.Append("elefono2, T1.Cliente_Fax, T1.Cliente_IDEmpresa, T1.Cliente_UsrCreacion, T1.Clien");
            builder.Append("te_FechaCreacion, T1.Cliente_UsrModificacion, T1.Cliente_FechaModificacion, T1.C");
            builder.Append("liente_Dato1, T1.Cliente_Dato2, T1.Cliente_Dato3, T1.Cliente_Dato4, T1.Cliente_D");
            builder.Append("ato5, T1.Cliente_Dato6, T1.Cliente_RowVersion, T1.Cliente_Borrado, T1.Cliente_ID");
            builder.Append("CategoriaCliente, T1.Cliente_tCondicionIVA, T1.Cliente_IDSucursalCreacion, T2.Cl");
            builder.Append("ienteMayorista_NroClienteContabilidad, T2.ClienteMayorista_Codigo, T2.ClienteMay");
            builder.Append("orista_CantMaxMostrarStock, T2.ClienteMayorista_NombreUsuario, T2.ClienteMayoris");
            builder.Append("ta_Password, T2.ClienteMayorista_IDDatosEmpresa, T2.ClienteMayorista_PrioridadEn");
            builder.Append("trega, T2.ClienteMayorista_IDVendedor, T2.ClienteMayorista_IDTerminoPagoDefault,");
            builder.Append(" T6.ClienteRetail_Apellido, T6.ClienteRetail_Celular, T6.ClienteRetail_Credito, ");
            builder.Append("T6.ClienteRetail_IDTipoDocIdentidad, T6.ClienteRetail_DocumentoIdentidad, T6.Cli");
            builder.Append("enteRetail_tEstadoCivil, T6.ClienteRetail_FechaNacimiento, T6.ClienteRetail_tSex");
            builder.Append("o, T6.Empleado_NumeroEmpleado, T6.Empleado_EmpleadoHabilitado, T6.Empleado_Limit");
            builder.Append("eMesMonto, T6.Empleado_LimiteMesUnidades, T6.Empleado_MontoRestanteMes, T6.Emple");
            // Each flag is rewritten as (flag AND flag IS NOT NULL). After a LEFT OUTER JOIN with
            // no match the flag is NULL, and this expression turns that NULL into false, so the
            // NOT(...) tests in the CASE receive a real boolean and not an unknown value. _from0
            // comes from the Cliente table itself, so it is always true, and the CASE never reads
            // it.
            builder.Append("ado_UnidadesRestantesMes, T6.Empleado_IDTipoEmpleado, T1._from0, (T2._from1 AND ");
            builder.Append("T2._from1 IS NOT NULL) AS _from1, (T6._from2 AND T6._from2 IS NOT NULL) AS _from");
            builder.Append("2, (T6._from3 AND T6._from3 IS NOT NULL) AS _from3, (T6._from4 AND T6._from4 IS ");
            // T1 projects the Cliente store table and renames every store column, which uses
            // underscores, to the model-side name prefixed with Cliente_. The names on the left
            // must match the store model and the aliases must match the names used above. Renaming
            // either side without the other makes the view fail to compile when it is loaded.
            builder.Append("NOT NULL) AS _from4\r\n        FROM  (\r\n            SELECT \r\n                T.ID_");
            builder.Append("Cliente AS Cliente_IDCliente, \r\n                T.Nombre AS Cliente_Nombre, \r\n  ");
            builder.Append("              T.Email AS Cliente_Email, \r\n                T.Notas AS Cliente_Not");
            builder.Append("as, \r\n                T.Numero_Registro_Impositivo AS Cliente_NumeroRegistroImpo");
            builder.Append("sitivo, \r\n                T.Cliente_Empresa AS Cliente_EmpresaCliente, \r\n       ");
            builder.Append("         T.Suspendido AS Cliente_Suspendido, \r\n                T.Telefono1 AS Cl");
            builder.Append("iente_Telefono1, \r\n                T.Telefono2 AS Cliente_Telefono2, \r\n         ");
            builder.Append("       T.Fax AS Cliente_Fax, \r\n                T.ID_Empresa AS Cliente_IDEmpresa");
            builder.Append(", \r\n                T.Usr_Creacion AS Cliente_UsrCreacion, \r\n                T.F");
            builder.Append("echa_Creacion AS Cliente_FechaCreacion, \r\n                T.Usr_Modificacion AS ");
            builder.Append("Cliente_UsrModificacion, \r\n                T.Fecha_Modificacion AS Cliente_Fecha");
            builder.Append("Modificacion, \r\n                T.Dato1 AS Cliente_Dato1, \r\n                T.Da");
            builder.Append("to2 AS Cliente_Dato2, \r\n                T.Dato3 AS Cliente_Dato3, \r\n            ");
            builder.Append("    T.Dato4 AS Cliente_Dato4, \r\n                T.Dato5 AS Cliente_Dato5, \r\n    ");
            builder.Append("            T.Dato6 AS Cliente_Dato6, \r\n                T.Row_Version AS Cliente");
            builder.Append("_RowVersion, \r\n                T.Borrado AS Cliente_Borrado, \r\n                T");
            // The Condicion_IVA store column becomes a property with a leading t, as do
            // Estado_Civil and Sexo in the retail subquery. That prefix follows the model's
            // property names, so the alias has to keep it.
            builder.Append(".ID_Categoria_Cliente AS Cliente_IDCategoriaCliente, \r\n                T.Condici");
            builder.Append("on_IVA AS Cliente_tCondicionIVA, \r\n                T.ID_Sucursal_Creacion AS Cli");
            builder.Append("ente_IDSucursalCreacion, \r\n                True AS _from0\r\n            FROM ");
            // T2 is joined on the client ID with a LEFT OUTER JOIN, so clients without a
            // Cliente_Mayorista row are kept, with NULL wholesale columns and a NULL _from1. An
            // inner join here would drop every non-wholesale client from the set.
            builder.Append("MileLioModelStoreContainer.Cliente AS T) AS T1\r\n            LEFT OUTER JOIN (\r\n      ");
            builder.Append("      SELECT \r\n                T.ID_Cliente AS Cliente_IDCliente, \r\n            ");
            builder.Append("    T.Nro_Cliente_Contabilidad AS ClienteMayorista_NroClienteContabilidad, \r\n   ");
            builder.Append("             T.Codigo AS ClienteMayorista_Codigo, \r\n                T.Cant_Max_M");
            builder.Append("ostrar_Stock AS ClienteMayorista_CantMaxMostrarStock, \r\n                T.Nombre");
            builder.Append("_Usuario AS ClienteMayorista_NombreUsuario, \r\n                T.Password AS Clie");
            builder.Append("nteMayorista_Password, \r\n                T.ID_Datos_Empresa AS ClienteMayorista_");
            builder.Append("IDDatosEmpresa, \r\n                T.Prioridad_Entrega AS ClienteMayorista_Priori");
            builder.Append("dadEntrega, \r\n                T.ID_Vendedor AS ClienteMayorista_IDVendedor, \r\n  ");
            builder.Append("              T.ID_Termino_Pago_Default AS ClienteMayorista_IDTerminoPagoDefault");
            // The constant True becomes _from1, the only evidence that a Cliente_Mayorista row
            // matched. No wholesale data column is tested for this, so the flag still works when
            // every value in the matching row is NULL.
            builder.Append(", \r\n                True AS _from1\r\n            FROM MileLioModelStoreContainer.C");
            builder.Append("liente_Mayorista AS T) AS T2\r\n            ON T1.Cliente_IDCliente = T2.Cliente_I");
            // T6 is itself a join built around Cliente_Retail (T3). Cliente_Final_Retail (T4) and
            // Empleado (T5) are left-joined to T3 and not to Cliente. As a result, an ID present
            // in Empleado or Cliente_Final_Retail but missing from Cliente_Retail never reaches
            // T7, and such a client is typed by the earlier branches as Cliente or
            // ClienteMayorista.
            builder.Append("DCliente\r\n            LEFT OUTER JOIN (\r\n            SELECT T3.Cliente_IDCliente");
            builder.Append(", T3.ClienteRetail_Apellido, T3.ClienteRetail_Celular, T3.ClienteRetail_Credito,");
            builder.Append(" T3.ClienteRetail_IDTipoDocIdentidad, T3.ClienteRetail_DocumentoIdentidad, T3.Cl");
            builder.Append("ienteRetail_tEstadoCivil, T3.ClienteRetail_FechaNacimiento, T3.ClienteRetail_tSe");
            builder.Append("xo, T5.Empleado_NumeroEmpleado, T5.Empleado_EmpleadoHabilitado, T5.Empleado_Limi");
            builder.Append("teMesMonto, T5.Empleado_LimiteMesUnidades, T5.Empleado_MontoRestanteMes, T5.Empl");
            // Inside T6, _from2 is passed through unchanged because T3 is the driving table, so it
            // is always true there. The other two flags get the NULL-to-false rewrite because
            // their joins may not match. At the outer level _from2 is rewritten again for clients
            // with no retail row.
            builder.Append("eado_UnidadesRestantesMes, T5.Empleado_IDTipoEmpleado, T3._from2, (T5._from3 AND");
            builder.Append(" T5._from3 IS NOT NULL) AS _from3, (T4._from4 AND T4._from4 IS NOT NULL) AS _fro");
            builder.Append("m4\r\n            FROM  (\r\n                SELECT \r\n                    T.ID_Clien");
            builder.Append("te AS Cliente_IDCliente, \r\n                    T.Apellido AS ClienteRetail_Apell");
            builder.Append("ido, \r\n                    T.Celular AS ClienteRetail_Celular, \r\n               ");
            builder.Append("     T.Credito AS ClienteRetail_Credito, \r\n                    T.ID_Tipo_Doc_Ide");
            builder.Append("ntidad AS ClienteRetail_IDTipoDocIdentidad, \r\n                    T.Documento_Id");
            builder.Append("entidad AS ClienteRetail_DocumentoIdentidad, \r\n                    T.Estado_Civi");
            builder.Append("l AS ClienteRetail_tEstadoCivil, \r\n                    T.Fecha_Nacimiento AS Cli");
            builder.Append("enteRetail_FechaNacimiento, \r\n                    T.Sexo AS ClienteRetail_tSexo,");
            builder.Append(" \r\n                    True AS _from2\r\n                FROM MileLioModelStoreCont");
            // T4 selects only the ID and its flag. Its sole job is to show that a
            // Cliente_Final_Retail row exists, which the CASE then uses to choose
            // ClienteFinalRetail over ClienteRetail.
            builder.Append("ainer.Cliente_Retail AS T) AS T3\r\n                LEFT OUTER JOIN (\r\n           ");
            builder.Append("     SELECT \r\n                    T.ID_Cliente AS Cliente_IDCliente, \r\n         ");
            builder.Append("           True AS _from4\r\n                FROM MileLioModelStoreContainer.Client");
            builder.Append("e_Final_Retail AS T) AS T4\r\n                ON T3.Cliente_IDCliente = T4.Cliente");
            // T5 supplies the employee columns and _from3 for retail clients that have an Empleado
            // row. All three inner subqueries join on the same Cliente_IDCliente alias, so that
            // alias has to stay identical in each of them.
            builder.Append("_IDCliente\r\n                LEFT OUTER JOIN (\r\n                SELECT \r\n        ");
            builder.Append("            T.ID_Cliente AS Cliente_IDCliente, \r\n                    T.Numero_Em");
            builder.Append("pleado AS Empleado_NumeroEmpleado, \r\n                    T.Empleado_Habilitado A");
            builder.Append("S Empleado_EmpleadoHabilitado, \r\n                    T.Limite_Mes_Monto AS Emple");
            builder.Append("ado_LimiteMesMonto, \r\n                    T.Limite_Mes_Unidades AS Empleado_Limi");
            builder.Append("teMesUnidades, \r\n                    T.Monto_Restante_Mes AS Empleado_MontoResta");
            builder.Append("nteMes, \r\n                    T.Unidades_Restantes_Mes AS Empleado_UnidadesResta");
            builder.Append("ntesMes, \r\n                    T.ID_Tipo_Empleado AS Empleado_IDTipoEmpleado, \r\n");
            builder.Append("                    True AS _from3\r\n                FROM MileLioModelStoreContain");
            builder.Append("er.Empleado AS T) AS T5\r\n                ON T3.Cliente_IDCliente = T5.Cliente_ID");
            // This outer join keeps clients with no Cliente_Retail row, whose retail and employee
            // columns and flags arrive as NULL. The closing alias T7 is the name the CASE refers
            // to, so it must match.
            builder.Append("Cliente) AS T6\r\n            ON T1.Cliente_IDCliente = T6.Cliente_IDCliente\r\n    ");
            builder.Append(") AS T7");
            // The key joins the entity container name and the set name with a dot, and it has to
            // name the set whose entities the CASE builds. The value is the full Entity SQL text
            // from the builder, without a trailing newline.
            return new KeyValuePair<string, string>("MileLioEntities.ClienteSet", builder.ToString());
        }

        /// <summary>
        /// Builds the view for the client suspension set, which maps one store table,
        /// Cliente_Suspenciones, to one entity type with no inheritance, so there is no CASE and
        /// every row gives one ClienteSuspenciones. Its ID_Cliente column is only copied into the
        /// IDCliente property; the view itself does not join to Cliente. The text is short enough
        /// to return as a single literal. _from0 is a constant True that the constructor does not
        /// read. As in the client view, constructor arguments are matched by position, so their
        /// order must follow the entity's property order, including the trailing Borrado flag.
        /// </summary>
        private KeyValuePair<string, string> GetView247()
        {
            // "
            //     SELECT VALUE -- Constructing ClienteSuspencionesSet
            //         [MileLioModel.ClienteSuspenciones](T1.ClienteSuspenciones_IDClienteSuspenciones, T1.ClienteSuspenciones_Suspendido, T1.ClienteSuspenciones_Motivo, T1.ClienteSuspenciones_Responsable, T1.ClienteSuspenciones_IDCliente, T1.ClienteSuspenciones_VigenciaHasta, T1.ClienteSuspenciones_UsrCreacion, T1.ClienteSuspenciones_FechaCreacion, T1.ClienteSuspenciones_UsrModificacion, T1.ClienteSuspenciones_FechaModificacion, T1.ClienteSuspenciones_Dato1, T1.ClienteSuspenciones_Dato2, T1.ClienteSuspenciones_Dato3, T1.ClienteSuspenciones_Dato4, T1.ClienteSuspenciones_Dato5, T1.ClienteSuspenciones_Dato6, T1.ClienteSuspenciones_RowVersion, T1.ClienteSuspenciones_Borrado)
            //     FROM (
            //         SELECT 
            //             T.ID_Cliente_Suspenciones AS ClienteSuspenciones_IDClienteSuspenciones, 
            //             T.Suspendido AS ClienteSuspenciones_Suspendido, 
            //             T.Motivo AS ClienteSuspenciones_Motivo, 
            //             T.Responsable AS ClienteSuspenciones_Responsable, 
            //             T.ID_Cliente AS ClienteSuspenciones_IDCliente, 
            //             T.Vigencia_Hasta AS ClienteSuspenciones_VigenciaHasta, 
            //             T.Usr_Creacion AS ClienteSuspenciones_UsrCreacion, 
            //             T.Fecha_Creacion AS ClienteSuspenciones_FechaCreacion, 
            //             T.Usr_Modificacion AS ClienteSuspenciones_UsrModificacion, 
            //             T.Fecha_Modificacion AS ClienteSuspenciones_FechaModificacion, 
            //             T.Dato1 AS ClienteSuspenciones_Dato1, 
            //             T.Dato2 AS ClienteSuspenciones_Dato2, 
            //             T.Dato3 AS ClienteSuspenciones_Dato3, 
            //             T.Dato4 AS ClienteSuspenciones_Dato4, 
            //             T.Dato5 AS ClienteSuspenciones_Dato5, 
            //             T.Dato6 AS ClienteSuspenciones_Dato6, 
            //             T.Row_Version AS ClienteSuspenciones_RowVersion, 
            //             T.Borrado AS ClienteSuspenciones_Borrado, 
            //             True AS _from0
            //         FROM MileLioModelStoreContainer.Cliente_Suspenciones AS T
            //     ) AS T1
            // "
            return new KeyValuePair<string, string>("MileLioEntities.ClienteSuspencionesSet", "\r\n    SELECT VALUE -- Constructing ClienteSuspencionesSet\r\n        [MileLioModel.ClienteSuspenciones](T1.ClienteSuspenciones_IDClienteSuspenciones, T1.ClienteSuspenciones_Suspendido, T1.ClienteSuspenciones_Motivo, T1.ClienteSuspenciones_Responsable, T1.ClienteSuspenciones_IDCliente, T1.ClienteSuspenciones_VigenciaHasta, T1.ClienteSuspenciones_UsrCreacion, T1.ClienteSuspenciones_FechaCreacion, T1.ClienteSuspenciones_UsrModificacion, T1.ClienteSuspenciones_FechaModificacion, T1.ClienteSuspenciones_Dato1, T1.ClienteSuspenciones_Dato2, T1.ClienteSuspenciones_Dato3, T1.ClienteSuspenciones_Dato4, T1.ClienteSuspenciones_Dato5, T1.ClienteSuspenciones_Dato6, T1.ClienteSuspenciones_RowVersion, T1.ClienteSuspenciones_Borrado)\r\n    FROM (\r\n        SELECT \r\n            T.ID_Cliente_Suspenciones AS ClienteSuspenciones_IDClienteSuspenciones, \r\n            T.Suspendido AS ClienteSuspenciones_Suspendido, \r\n            T.Motivo AS ClienteSuspenciones_Motivo, \r\n            T.Responsable AS ClienteSuspenciones_Responsable, \r\n            T.ID_Cliente AS ClienteSuspenciones_IDCliente, \r\n            T.Vigencia_Hasta AS ClienteSuspenciones_VigenciaHasta, \r\n            T.Usr_Creacion AS ClienteSuspenciones_UsrCreacion, \r\n            T.Fecha_Creacion AS ClienteSuspenciones_FechaCreacion, \r\n            T.Usr_Modificacion AS ClienteSuspenciones_UsrModificacion, \r\n            T.Fecha_Modificacion AS ClienteSuspenciones_FechaModificacion, \r\n            T.Dato1 AS ClienteSuspenciones_Dato1, \r\n            T.Dato2 AS ClienteSuspenciones_Dato2, \r\n            T.Dato3 AS ClienteSuspenciones_Dato3, \r\n            T.Dato4 AS ClienteSuspenciones_Dato4, \r\n            T.Dato5 AS ClienteSuspenciones_Dato5, \r\n            T.Dato6 AS ClienteSuspenciones_Dato6, \r\n            T.Row_Version AS ClienteSuspenciones_RowVersion, \r\n            T.Borrado AS ClienteSuspenciones_Borrado, \r\n            True AS _from0\r\n        FROM MileLioModelStoreContainer.Cliente_Suspenciones AS T\r\n    ) AS T1");
        }

        /// <summary>
        /// Builds the view for the barcode set by copying the Codigo_Barra table one to one into
        /// CodigoBarra entities. Unlike the client and suspension views, it maps no Borrado column,
        /// so any deletion flag on this table is not visible through the entity. Es_Interno,
        /// ID_SKU_Empresa and ID_Proveedor are read as plain values; the view applies no join or
        /// filter, so barcodes linked to any SKU or supplier, or to none, are all returned.
        /// Constructor arguments stay positional, so the sixteen columns must keep the entity's
        /// property order.
        /// </summary>
        private KeyValuePair<string, string> GetView248()
        {
            // "
            //     SELECT VALUE -- Constructing CodigoBarraSet
            //         [MileLioModel.CodigoBarra](T1.CodigoBarra_IDCodigoBarra, T1.CodigoBarra_CodigoBarras, T1.CodigoBarra_EsInterno, T1.CodigoBarra_IDSKUEmpresa, T1.CodigoBarra_IDProveedor, T1.CodigoBarra_UsrCreacion, T1.CodigoBarra_FechaCreacion, T1.CodigoBarra_UsrModificacion, T1.CodigoBarra_FechaModificacion, T1.CodigoBarra_Dato1, T1.CodigoBarra_Dato2, T1.CodigoBarra_Dato3, T1.CodigoBarra_Dato4, T1.CodigoBarra_Dato5, T1.CodigoBarra_Dato6, T1.CodigoBarra_RowVersion)
            //     FROM (
            //         SELECT 
            //             T.ID_Codigo_Barra AS CodigoBarra_IDCodigoBarra, 
            //             T.Codigo_Barras AS CodigoBarra_CodigoBarras, 
            //             T.Es_Interno AS CodigoBarra_EsInterno, 
            //             T.ID_SKU_Empresa AS CodigoBarra_IDSKUEmpresa, 
            //             T.ID_Proveedor AS CodigoBarra_IDProveedor, 
            //             T.Usr_Creacion AS CodigoBarra_UsrCreacion, 
            //             T.Fecha_Creacion AS CodigoBarra_FechaCreacion, 
            //             T.Usr_Modificacion AS CodigoBarra_UsrModificacion, 
            //             T.Fecha_Modificacion AS CodigoBarra_FechaModificacion, 
            //             T.Dato1 AS CodigoBarra_Dato1, 
            //             T.Dato2 AS CodigoBarra_Dato2, 
            //             T.Dato3 AS CodigoBarra_Dato3, 
            //             T.Dato4 AS CodigoBarra_Dato4, 
            //             T.Dato5 AS CodigoBarra_Dato5, 
            //             T.Dato6 AS CodigoBarra_Dato6, 
            //             T.Row_Version AS CodigoBarra_RowVersion, 
            //             True AS _from0
            //         FROM MileLioModelStoreContainer.Codigo_Barra AS T
            //     ) AS T1
            // "
            return new KeyValuePair<string, string>("MileLioEntities.CodigoBarraSet", "\r\n    SELECT VALUE -- Constructing CodigoBarraSet\r\n        [MileLioModel.CodigoBarra](T1.CodigoBarra_IDCodigoBarra, T1.CodigoBarra_CodigoBarras, T1.CodigoBarra_EsInterno, T1.CodigoBarra_IDSKUEmpresa, T1.CodigoBarra_IDProveedor, T1.CodigoBarra_UsrCreacion, T1.CodigoBarra_FechaCreacion, T1.CodigoBarra_UsrModificacion, T1.CodigoBarra_FechaModificacion, T1.CodigoBarra_Dato1, T1.CodigoBarra_Dato2, T1.CodigoBarra_Dato3, T1.CodigoBarra_Dato4, T1.CodigoBarra_Dato5, T1.CodigoBarra_Dato6, T1.CodigoBarra_RowVersion)\r\n    FROM (\r\n        SELECT \r\n            T.ID_Codigo_Barra AS CodigoBarra_IDCodigoBarra, \r\n            T.Codigo_Barras AS CodigoBarra_CodigoBarras, \r\n            T.Es_Interno AS CodigoBarra_EsInterno, \r\n            T.ID_SKU_Empresa AS CodigoBarra_IDSKUEmpresa, \r\n            T.ID_Proveedor AS CodigoBarra_IDProveedor, \r\n            T.Usr_Creacion AS CodigoBarra_UsrCreacion, \r\n            T.Fecha_Creacion AS CodigoBarra_FechaCreacion, \r\n            T.Usr_Modificacion AS CodigoBarra_UsrModificacion, \r\n            T.Fecha_Modificacion AS CodigoBarra_FechaModificacion, \r\n            T.Dato1 AS CodigoBarra_Dato1, \r\n            T.Dato2 AS CodigoBarra_Dato2, \r\n            T.Dato3 AS CodigoBarra_Dato3, \r\n            T.Dato4 AS CodigoBarra_Dato4, \r\n            T.Dato5 AS CodigoBarra_Dato5, \r\n            T.Dato6 AS CodigoBarra_Dato6, \r\n            T.Row_Version AS CodigoBarra_RowVersion, \r\n            True AS _from0\r\n        FROM MileLioModelStoreContainer.Codigo_Barra AS T\r\n    ) AS T1");
        }

        /// <summary>
        /// Builds the view for the barcode layout configuration set from the Config_Cod_Barras
        /// table, with a direct column-to-property mapping and no filter. The store column
        /// IGNORAR_COD_CALIDAD_INICIAL is written in upper case while the other store columns use
        /// mixed case. The name on the left must match the store model exactly as written, and the
        /// alias must match the entity property. That property is the last constructor argument, so
        /// a new column added after it has to go at the matching position in the entity's property
        /// order.
        /// </summary>
        private KeyValuePair<string, string> GetView249()
        {
            // "
            //     SELECT VALUE -- Constructing ConfiguracionCodBarrasSet
            //         [MileLioModel.ConfiguracionCodBarras](T1.ConfiguracionCodBarras_IDConfigCodBarras, T1.ConfiguracionCodBarras_IDUnidadGestion, T1.ConfiguracionCodBarras_IDEmpresa, T1.ConfiguracionCodBarras_UsrCreacion, T1.ConfiguracionCodBarras_FechaCreacion, T1.ConfiguracionCodBarras_UsrModificacion, T1.ConfiguracionCodBarras_FechaModificacion, T1.ConfiguracionCodBarras_Dato1, T1.ConfiguracionCodBarras_Dato2, T1.ConfiguracionCodBarras_Dato3, T1.ConfiguracionCodBarras_Dato4, T1.ConfiguracionCodBarras_Dato5, T1.ConfiguracionCodBarras_Dato6, T1.ConfiguracionCodBarras_RowVersion, T1.ConfiguracionCodBarras_IgnorarCodCalidadInicial)
            //     FROM (
            //         SELECT 
            //             T.ID_Config_Cod_Barras AS ConfiguracionCodBarras_IDConfigCodBarras, 
            //             T.ID_Unidad_Gestion AS ConfiguracionCodBarras_IDUnidadGestion, 
            //             T.ID_Empresa AS ConfiguracionCodBarras_IDEmpresa, 
            //             T.Usr_Creacion AS ConfiguracionCodBarras_UsrCreacion, 
            //             T.Fecha_Creacion AS ConfiguracionCodBarras_FechaCreacion, 
            //             T.Usr_Modificacion AS ConfiguracionCodBarras_UsrModificacion, 
            //             T.Fecha_Modificacion AS ConfiguracionCodBarras_FechaModificacion, 
            //             T.Dato1 AS ConfiguracionCodBarras_Dato1, 
            //             T.Dato2 AS ConfiguracionCodBarras_Dato2, 
            //             T.Dato3 AS ConfiguracionCodBarras_Dato3, 
            //             T.Dato4 AS ConfiguracionCodBarras_Dato4, 
            //             T.Dato5 AS ConfiguracionCodBarras_Dato5, 
            //             T.Dato6 AS ConfiguracionCodBarras_Dato6, 
            //             T.Row_Version AS ConfiguracionCodBarras_RowVersion, 
            //             T.IGNORAR_COD_CALIDAD_INICIAL AS ConfiguracionCodBarras_IgnorarCodCalidadInicial, 
            //             True AS _from0
            //         FROM MileLioModelStoreContainer.Config_Cod_Barras AS T
            //     ) AS T1
            // "
            return new KeyValuePair<string, string>("MileLioEntities.ConfiguracionCodBarrasSet", "\r\n    SELECT VALUE -- Constructing ConfiguracionCodBarrasSet\r\n        [MileLioModel.ConfiguracionCodBarras](T1.ConfiguracionCodBarras_IDConfigCodBarras, T1.ConfiguracionCodBarras_IDUnidadGestion, T1.ConfiguracionCodBarras_IDEmpresa, T1.ConfiguracionCodBarras_UsrCreacion, T1.ConfiguracionCodBarras_FechaCreacion, T1.ConfiguracionCodBarras_UsrModificacion, T1.ConfiguracionCodBarras_FechaModificacion, T1.ConfiguracionCodBarras_Dato1, T1.ConfiguracionCodBarras_Dato2, T1.ConfiguracionCodBarras_Dato3, T1.ConfiguracionCodBarras_Dato4, T1.ConfiguracionCodBarras_Dato5, T1.ConfiguracionCodBarras_Dato6, T1.ConfiguracionCodBarras_RowVersion, T1.ConfiguracionCodBarras_IgnorarCodCalidadInicial)\r\n    FROM (\r\n        SELECT \r\n            T.ID_Config_Cod_Barras AS ConfiguracionCodBarras_IDConfigCodBarras, \r\n            T.ID_Unidad_Gestion AS ConfiguracionCodBarras_IDUnidadGestion, \r\n            T.ID_Empresa AS ConfiguracionCodBarras_IDEmpresa, \r\n            T.Usr_Creacion AS ConfiguracionCodBarras_UsrCreacion, \r\n            T.Fecha_Creacion AS ConfiguracionCodBarras_FechaCreacion, \r\n            T.Usr_Modificacion AS ConfiguracionCodBarras_UsrModificacion, \r\n            T.Fecha_Modificacion AS ConfiguracionCodBarras_FechaModificacion, \r\n            T.Dato1 AS ConfiguracionCodBarras_Dato1, \r\n            T.Dato2 AS ConfiguracionCodBarras_Dato2, \r\n            T.Dato3 AS ConfiguracionCodBarras_Dato3, \r\n            T.Dato4 AS ConfiguracionCodBarras_Dato4, \r\n            T.Dato5 AS ConfiguracionCodBarras_Dato5, \r\n            T.Dato6 AS ConfiguracionCodBarras_Dato6, \r\n            T.Row_Version AS ConfiguracionCodBarras_RowVersion, \r\n            T.IGNORAR_COD_CALIDAD_INICIAL AS ConfiguracionCodBarras_IgnorarCodCalidadInicial, \r\n            True AS _from0\r\n        FROM MileLioModelStoreContainer.Config_Cod_Barras AS T\r\n    ) AS T1");
        }

        /// <summary>
        /// Builds the view for the barcode layout item set from Config_Cod_Barras_Item. Each row
        /// carries the same ID_Config_Cod_Barras column that keys the configuration view above,
        /// along with a position, a digit count, a start digit, a fill character and a fill type.
        /// The view only copies these values. It checks no ranges and does not relate position,
        /// digit count and start digit to one another, so any such rule has to be kept wherever the
        /// items are used. The text is longer than the other single-table views, so it is assembled
        /// in a StringBuilder like the client view.
        /// </summary>
        private KeyValuePair<string, string> GetView250()
        {
            // "
            //     SELECT VALUE -- Constructing ConfiguracionCodBarrasItemSet
            //         [MileLioModel.ConfiguracionCodBarrasItem](T1.ConfiguracionCodBarrasItem_IDConfigCodBarrasItem, T1.ConfiguracionCodBarrasItem_IDConfigCodBarras, T1.ConfiguracionCodBarrasItem_Posicion, T1.ConfiguracionCodBarrasItem_Digitos, T1.ConfiguracionCodBarrasItem_tTipoItemCodigo, T1.ConfiguracionCodBarrasItem_IDCategoriaProducto, T1.ConfiguracionCodBarrasItem_UsrCreacion, T1.ConfiguracionCodBarrasItem_FechaCreacion, T1.ConfiguracionCodBarrasItem_UsrModificacion, T1.ConfiguracionCodBarrasItem_FechaModificacion, T1.ConfiguracionCodBarrasItem_Dato1, T1.ConfiguracionCodBarrasItem_Dato2, T1.ConfiguracionCodBarrasItem_Dato3, T1.ConfiguracionCodBarrasItem_Dato4, T1.ConfiguracionCodBarrasItem_Dato5, T1.ConfiguracionCodBarrasItem_Dato6, T1.ConfiguracionCodBarrasItem_RowVersion, T1.ConfiguracionCodBarrasItem_CaracterRelleno, T1.ConfiguracionCodBarrasItem_tTipoRelleno, T1.ConfiguracionCodBarrasItem_DigitosDesde)
            //     FROM (
            //         SELECT 
            //             T.ID_Config_Cod_Barras_Item AS ConfiguracionCodBarrasItem_IDConfigCodBarrasItem, 
            //             T.ID_Config_Cod_Barras AS ConfiguracionCodBarrasItem_IDConfigCodBarras, 
            //             T.Posicion AS ConfiguracionCodBarrasItem_Posicion, 
            //             T.Digitos AS ConfiguracionCodBarrasItem_Digitos, 
            //             T.Tipo_Item_Codigo AS ConfiguracionCodBarrasItem_tTipoItemCodigo, 
            //             T.ID_Categoria_Producto AS ConfiguracionCodBarrasItem_IDCategoriaProducto, 
            //             T.Usr_Creacion AS ConfiguracionCodBarrasItem_UsrCreacion, 
            //             T.Fecha_Creacion AS ConfiguracionCodBarrasItem_FechaCreacion, 
            //             T.Usr_Modificacion AS ConfiguracionCodBarrasItem_UsrModificacion, 
            //             T.Fecha_Modificacion AS ConfiguracionCodBarrasItem_FechaModificacion, 
            //             T.Dato1 AS ConfiguracionCodBarrasItem_Dato1, 
            //             T.Dato2 AS ConfiguracionCodBarrasItem_Dato2, 
            //             T.Dato3 AS ConfiguracionCodBarrasItem_Dato3, 
            //             T.Dato4 AS ConfiguracionCodBarrasItem_Dato4, 
            //             T.Dato5 AS ConfiguracionCodBarrasItem_Dato5, 
            //             T.Dato6 AS ConfiguracionCodBarrasItem_Dato6, 
            //             T.Row_Version AS ConfiguracionCodBarrasItem_RowVersion, 
            //             T.Caracter_Relleno AS ConfiguracionCodBarrasItem_CaracterRelleno, 
            //             T.Tipo_Relleno AS ConfiguracionCodBarrasItem_tTipoRelleno, 
            //             T.Digitos_Desde AS ConfiguracionCodBarrasItem_DigitosDesde, 
            //             True AS _from0
            //         FROM MileLioModelStoreContainer.Config_Cod_Barras_Item AS T
            //     ) AS T1
            // "
            var builder = new System.Text.StringBuilder(2555);
            // The builder's capacity is only its starting size; if the appended text is longer,
            // the builder grows, so editing the text needs no change to that number. The pieces
            // break in the middle of identifiers such as MileLioModel and
            // ConfiguracionCodBarrasItem, so what must stay correct is the concatenated text, not
            // the individual pieces.
            builder.Append("\r\n    SELECT VALUE -- Constructing ConfiguracionCodBarrasItemSet\r\n        [");
            // The constructor lists twenty arguments in the item entity's property order.
            // CaracterRelleno, tTipoRelleno and DigitosDesde come after RowVersion, so they sit
            // after the audit and Dato columns and not next to Digitos and Posicion.
            builder.Append("MileLioModel.ConfiguracionCodBarrasItem](T1.ConfiguracionCodBarrasItem_IDConfigCodBarr");
            builder.Append("asItem, T1.ConfiguracionCodBarrasItem_IDConfigCodBarras, T1.ConfiguracionCodBarr");
            builder.Append("asItem_Posicion, T1.ConfiguracionCodBarrasItem_Digitos, T1.ConfiguracionCodBarra");
            builder.Append("sItem_tTipoItemCodigo, T1.ConfiguracionCodBarrasItem_IDCategoriaProducto, T1.Con");
            builder.Append("figuracionCodBarrasItem_UsrCreacion, T1.ConfiguracionCodBarrasItem_FechaCreacion");
            builder.Append(", T1.ConfiguracionCodBarrasItem_UsrModificacion, T1.ConfiguracionCodBarrasItem_F");
            builder.Append("echaModificacion, T1.ConfiguracionCodBarrasItem_Dato1, T1.ConfiguracionCodBarras");
            builder.Append("Item_Dato2, T1.ConfiguracionCodBarrasItem_Dato3, T1.ConfiguracionCodBarrasItem_D");
            builder.Append("ato4, T1.ConfiguracionCodBarrasItem_Dato5, T1.ConfiguracionCodBarrasItem_Dato6, ");
            builder.Append("T1.ConfiguracionCodBarrasItem_RowVersion, T1.ConfiguracionCodBarrasItem_Caracter");
            builder.Append("Relleno, T1.ConfiguracionCodBarrasItem_tTipoRelleno, T1.ConfiguracionCodBarrasIt");
            // The inner SELECT renames each store column, which uses underscores, to an alias
            // prefixed with the entity name. The aliases here and the T1 references in the
            // constructor must match character for character, or the view fails to compile when
            // the Entity Framework loads it.
            builder.Append("em_DigitosDesde)\r\n    FROM (\r\n        SELECT \r\n            T.ID_Config_Cod_Barra");
            builder.Append("s_Item AS ConfiguracionCodBarrasItem_IDConfigCodBarrasItem, \r\n            T.ID_C");
            builder.Append("onfig_Cod_Barras AS ConfiguracionCodBarrasItem_IDConfigCodBarras, \r\n            ");
            builder.Append("T.Posicion AS ConfiguracionCodBarrasItem_Posicion, \r\n            T.Digitos AS Co");
            builder.Append("nfiguracionCodBarrasItem_Digitos, \r\n            T.Tipo_Item_Codigo AS Configurac");
            builder.Append("ionCodBarrasItem_tTipoItemCodigo, \r\n            T.ID_Categoria_Producto AS Confi");
            builder.Append("guracionCodBarrasItem_IDCategoriaProducto, \r\n            T.Usr_Creacion AS Confi");
            builder.Append("guracionCodBarrasItem_UsrCreacion, \r\n            T.Fecha_Creacion AS Configuraci");
            builder.Append("onCodBarrasItem_FechaCreacion, \r\n            T.Usr_Modificacion AS Configuracion");
            builder.Append("CodBarrasItem_UsrModificacion, \r\n            T.Fecha_Modificacion AS Configuraci");
            builder.Append("onCodBarrasItem_FechaModificacion, \r\n            T.Dato1 AS ConfiguracionCodBarr");
            builder.Append("asItem_Dato1, \r\n            T.Dato2 AS ConfiguracionCodBarrasItem_Dato2, \r\n     ");
            builder.Append("       T.Dato3 AS ConfiguracionCodBarrasItem_Dato3, \r\n            T.Dato4 AS Con");
            builder.Append("figuracionCodBarrasItem_Dato4, \r\n            T.Dato5 AS ConfiguracionCodBarrasIt");
            builder.Append("em_Dato5, \r\n            T.Dato6 AS ConfiguracionCodBarrasItem_Dato6, \r\n         ");
            // Caracter_Relleno, Tipo_Relleno and Digitos_Desde are mapped after Row_Version in the
            // projection too. Projection order does not affect the result, because the constructor
            // reads these values by alias and not by position.
            builder.Append("   T.Row_Version AS ConfiguracionCodBarrasItem_RowVersion, \r\n            T.Carac");
            builder.Append("ter_Relleno AS ConfiguracionCodBarrasItem_CaracterRelleno, \r\n            T.Tipo_");
            builder.Append("Relleno AS ConfiguracionCodBarrasItem_tTipoRelleno, \r\n            T.Digitos_Desd");
            // The constant True aliased _from0 follows the same pattern as the other views and is
            // not read by the constructor, so removing it or keeping it does not change which
            // entities come out. The closing alias T1 is the name the constructor uses.
            builder.Append("e AS ConfiguracionCodBarrasItem_DigitosDesde, \r\n            True AS _from0\r\n    ");
            builder.Append("    FROM MileLioModelStoreContainer.Config_Cod_Barras_Item AS T\r\n    ) AS T1");
            // Returns the item view keyed by its set name inside the same entity container as the
            // other views. Each key must be unique among the views the container supplies, because
            // it identifies which entity set the query text defines.
            return new KeyValuePair<string, string>("MileLioEntities.ConfiguracionCodBarrasItemSet", builder.ToString());
        }
    }
}
