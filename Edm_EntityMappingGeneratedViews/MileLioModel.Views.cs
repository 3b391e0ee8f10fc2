#pragma warning disable 1591

namespace Edm_EntityMappingGeneratedViews
{
    using System;
    using System.Data.Mapping;
    using System.Collections.Generic;
    
    public sealed partial class ViewsForBaseEntitySets9ABFE239A3B8FD0BDE56CADA17C5C9406153E6EF8326B34295E70BECBC320CAD : EntityViewContainer
    {
        /// <summary>
        /// Builds the store view for Tipo_Medio_Pago_Empresa by copying TipoMedioPagoEmpresaSet
        /// column for column, with no filter or join. Each conceptual entity therefore yields
        /// exactly one store row, and an empty set yields no rows.
        /// </summary>
        private KeyValuePair<String, String> GetView178()
        {
            // The eighteen constructor arguments are positional, so their order must match the
            // property order of MileLioModel.Store.Tipo_Medio_Pago_Empresa. Adding a column means
            // adding an alias in the inner SELECT and an argument at the same place in the
            // constructor. For example, an entity with IDEmpresa 3 and RemesaAutomatica true
            // becomes a store row with ID_Empresa 3 and Remesa_Automatica true.
            return new KeyValuePair<String, String>(@"MileLioModelStoreContainer.Tipo_Medio_Pago_Empresa", @"
    SELECT VALUE -- Constructing Tipo_Medio_Pago_Empresa
        [MileLioModel.Store.Tipo_Medio_Pago_Empresa](T1.[Tipo_Medio_Pago_Empresa.ID_Tipo_Medio_Pago_Empresa], T1.[Tipo_Medio_Pago_Empresa.ID_Tipo_Medio_Pago], T1.[Tipo_Medio_Pago_Empresa.ID_Empresa], T1.[Tipo_Medio_Pago_Empresa.ID_Moneda], T1.[Tipo_Medio_Pago_Empresa.ID_Cuenta_Contable], T1.[Tipo_Medio_Pago_Empresa.Mensaje_Cobranza], T1.[Tipo_Medio_Pago_Empresa.Usr_Creacion], T1.[Tipo_Medio_Pago_Empresa.Fecha_Creacion], T1.[Tipo_Medio_Pago_Empresa.Usr_Modificacion], T1.[Tipo_Medio_Pago_Empresa.Fecha_Modificacion], T1.[Tipo_Medio_Pago_Empresa.Row_Version], T1.[Tipo_Medio_Pago_Empresa.Dato1], T1.[Tipo_Medio_Pago_Empresa.Dato2], T1.[Tipo_Medio_Pago_Empresa.Dato3], T1.[Tipo_Medio_Pago_Empresa.Dato4], T1.[Tipo_Medio_Pago_Empresa.Dato5], T1.[Tipo_Medio_Pago_Empresa.Dato6], T1.[Tipo_Medio_Pago_Empresa.Remesa_Automatica])
    FROM (
        SELECT 
            T.IDTipoMedioPagoEmpresa AS [Tipo_Medio_Pago_Empresa.ID_Tipo_Medio_Pago_Empresa], 
            T.IDTipoMedioPago AS [Tipo_Medio_Pago_Empresa.ID_Tipo_Medio_Pago], 
            T.IDEmpresa AS [Tipo_Medio_Pago_Empresa.ID_Empresa], 
            T.IDMoneda AS [Tipo_Medio_Pago_Empresa.ID_Moneda], 
            T.IDCuentaContable AS [Tipo_Medio_Pago_Empresa.ID_Cuenta_Contable], 
            T.MensajeCobranza AS [Tipo_Medio_Pago_Empresa.Mensaje_Cobranza], 
            T.UsrCreacion AS [Tipo_Medio_Pago_Empresa.Usr_Creacion], 
            T.FechaCreacion AS [Tipo_Medio_Pago_Empresa.Fecha_Creacion], 
            T.UsrModificacion AS [Tipo_Medio_Pago_Empresa.Usr_Modificacion], 
            T.FechaModificacion AS [Tipo_Medio_Pago_Empresa.Fecha_Modificacion], 
            T.RowVersion AS [Tipo_Medio_Pago_Empresa.Row_Version], 
            T.Dato1 AS [Tipo_Medio_Pago_Empresa.Dato1], 
            T.Dato2 AS [Tipo_Medio_Pago_Empresa.Dato2], 
            T.Dato3 AS [Tipo_Medio_Pago_Empresa.Dato3], 
            T.Dato4 AS [Tipo_Medio_Pago_Empresa.Dato4], 
            T.Dato5 AS [Tipo_Medio_Pago_Empresa.Dato5], 
            T.Dato6 AS [Tipo_Medio_Pago_Empresa.Dato6], 
            T.RemesaAutomatica AS [Tipo_Medio_Pago_Empresa.Remesa_Automatica], 
            True AS _from0
        FROM MileLioEntities.TipoMedioPagoEmpresaSet AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Uses the same one-to-one copy as the payment-type view, but for
        /// TipoMovimientoCajaEmpresaSet, and has no Mensaje_Cobranza or Remesa_Automatica column.
        /// Its sixteen arguments end at Dato6, so any column added to the store type goes after it.
        /// </summary>
        private KeyValuePair<String, String> GetView179()
        {
            // Conceptual names drop the underscores of the store names, so IDTipoMovimientoCaja
            // feeds ID_Tipo_Movimiento_Caja. The aliases need brackets because the dotted store
            // names are not plain identifiers, and each bracketed alias must be spelled the same
            // in both SELECT lists or the constructor cannot resolve it.
            return new KeyValuePair<String, String>(@"MileLioModelStoreContainer.Tipo_Movimiento_Caja_Empresa", @"
    SELECT VALUE -- Constructing Tipo_Movimiento_Caja_Empresa
        [MileLioModel.Store.Tipo_Movimiento_Caja_Empresa](T1.[Tipo_Movimiento_Caja_Empresa.ID_Tipo_Movimiento_Caja_Empresa], T1.[Tipo_Movimiento_Caja_Empresa.ID_Tipo_Movimiento_Caja], T1.[Tipo_Movimiento_Caja_Empresa.ID_Empresa], T1.[Tipo_Movimiento_Caja_Empresa.ID_Moneda], T1.[Tipo_Movimiento_Caja_Empresa.ID_Cuenta_Contable], T1.[Tipo_Movimiento_Caja_Empresa.Usr_Creacion], T1.[Tipo_Movimiento_Caja_Empresa.Fecha_Creacion], T1.[Tipo_Movimiento_Caja_Empresa.Usr_Modificacion], T1.[Tipo_Movimiento_Caja_Empresa.Fecha_Modificacion], T1.[Tipo_Movimiento_Caja_Empresa.Row_Version], T1.[Tipo_Movimiento_Caja_Empresa.Dato1], T1.[Tipo_Movimiento_Caja_Empresa.Dato2], T1.[Tipo_Movimiento_Caja_Empresa.Dato3], T1.[Tipo_Movimiento_Caja_Empresa.Dato4], T1.[Tipo_Movimiento_Caja_Empresa.Dato5], T1.[Tipo_Movimiento_Caja_Empresa.Dato6])
    FROM (
        SELECT 
            T.IDTipoMovimientoCajaEmpresa AS [Tipo_Movimiento_Caja_Empresa.ID_Tipo_Movimiento_Caja_Empresa], 
            T.IDTipoMovimientoCaja AS [Tipo_Movimiento_Caja_Empresa.ID_Tipo_Movimiento_Caja], 
            T.IDEmpresa AS [Tipo_Movimiento_Caja_Empresa.ID_Empresa], 
            T.IDMoneda AS [Tipo_Movimiento_Caja_Empresa.ID_Moneda], 
            T.IDCuentaContable AS [Tipo_Movimiento_Caja_Empresa.ID_Cuenta_Contable], 
            T.UsrCreacion AS [Tipo_Movimiento_Caja_Empresa.Usr_Creacion], 
            T.FechaCreacion AS [Tipo_Movimiento_Caja_Empresa.Fecha_Creacion], 
            T.UsrModificacion AS [Tipo_Movimiento_Caja_Empresa.Usr_Modificacion], 
            T.FechaModificacion AS [Tipo_Movimiento_Caja_Empresa.Fecha_Modificacion], 
            T.RowVersion AS [Tipo_Movimiento_Caja_Empresa.Row_Version], 
            T.Dato1 AS [Tipo_Movimiento_Caja_Empresa.Dato1], 
            T.Dato2 AS [Tipo_Movimiento_Caja_Empresa.Dato2], 
            T.Dato3 AS [Tipo_Movimiento_Caja_Empresa.Dato3], 
            T.Dato4 AS [Tipo_Movimiento_Caja_Empresa.Dato4], 
            T.Dato5 AS [Tipo_Movimiento_Caja_Empresa.Dato5], 
            T.Dato6 AS [Tipo_Movimiento_Caja_Empresa.Dato6], 
            True AS _from0
        FROM MileLioEntities.TipoMovimientoCajaEmpresaSet AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Rebuilds the store Pais rows from PaisSet. Unlike the other views, Nombre and Dato1 to
        /// Dato6 use plain aliases such as Pais_Nombre, while the keys and audit columns keep
        /// bracketed dotted aliases. The outer constructor refers to each kind by its own spelling,
        /// so a rename has to change both lists in the same style.
        /// </summary>
        private KeyValuePair<String, String> GetView180()
        {
            // Thirteen arguments in store order. A country with IDPais 1 and Nombre set becomes a
            // store row with ID_Pais 1 and the same Nombre, and RowVersion passes through
            // unchanged into Row_Version.
            return new KeyValuePair<String, String>(@"MileLioModelStoreContainer.Pais", @"
    SELECT VALUE -- Constructing Pais
        [MileLioModel.Store.Pais](T1.[Pais.ID_Pais], T1.Pais_Nombre, T1.[Pais.Usr_Creacion], T1.[Pais.Fecha_Creacion], T1.[Pais.Usr_Modificacion], T1.[Pais.Fecha_Modificacion], T1.[Pais.Row_Version], T1.Pais_Dato1, T1.Pais_Dato2, T1.Pais_Dato3, T1.Pais_Dato4, T1.Pais_Dato5, T1.Pais_Dato6)
    FROM (
        SELECT 
            T.IDPais AS [Pais.ID_Pais], 
            T.Nombre AS Pais_Nombre, 
            T.UsrCreacion AS [Pais.Usr_Creacion], 
            T.FechaCreacion AS [Pais.Fecha_Creacion], 
            T.UsrModificacion AS [Pais.Usr_Modificacion], 
            T.FechaModificacion AS [Pais.Fecha_Modificacion], 
            T.RowVersion AS [Pais.Row_Version], 
            T.Dato1 AS Pais_Dato1, 
            T.Dato2 AS Pais_Dato2, 
            T.Dato3 AS Pais_Dato3, 
            T.Dato4 AS Pais_Dato4, 
            T.Dato5 AS Pais_Dato5, 
            T.Dato6 AS Pais_Dato6, 
            True AS _from0
        FROM MileLioEntities.PaisSet AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Rebuilds Identificacion_Tarjeta_Banco from IdentificacionTarjetaBancoSet. BINTarjeta and
        /// LargoNumero are copied unchanged, and the three referenced ids for card, bank and
        /// country are copied as plain values. The view joins to no other set, so it reads nothing
        /// from the card, bank or country sets themselves.
        /// </summary>
        private KeyValuePair<String, String> GetView181()
        {
            // Seventeen arguments. The three id columns sit together after Largo_Numero, and
            // moving any of them in the constructor would put each value into a neighbouring
            // column of the store row.
            return new KeyValuePair<String, String>(@"MileLioModelStoreContainer.Identificacion_Tarjeta_Banco", @"
    SELECT VALUE -- Constructing Identificacion_Tarjeta_Banco
        [MileLioModel.Store.Identificacion_Tarjeta_Banco](T1.[Identificacion_Tarjeta_Banco.ID_Identificacion_Tarjeta_Banco], T1.[Identificacion_Tarjeta_Banco.BIN_Tarjeta], T1.[Identificacion_Tarjeta_Banco.Largo_Numero], T1.[Identificacion_Tarjeta_Banco.ID_Tarjeta], T1.[Identificacion_Tarjeta_Banco.ID_Banco], T1.[Identificacion_Tarjeta_Banco.ID_Pais], T1.[Identificacion_Tarjeta_Banco.Usr_Creacion], T1.[Identificacion_Tarjeta_Banco.Fecha_Creacion], T1.[Identificacion_Tarjeta_Banco.Usr_Modificacion], T1.[Identificacion_Tarjeta_Banco.Fecha_Modificacion], T1.[Identificacion_Tarjeta_Banco.Row_Version], T1.[Identificacion_Tarjeta_Banco.Dato1], T1.[Identificacion_Tarjeta_Banco.Dato2], T1.[Identificacion_Tarjeta_Banco.Dato3], T1.[Identificacion_Tarjeta_Banco.Dato4], T1.[Identificacion_Tarjeta_Banco.Dato5], T1.[Identificacion_Tarjeta_Banco.Dato6])
    FROM (
        SELECT 
            T.IDIdentificacionTarjetaBanco AS [Identificacion_Tarjeta_Banco.ID_Identificacion_Tarjeta_Banco], 
            T.BINTarjeta AS [Identificacion_Tarjeta_Banco.BIN_Tarjeta], 
            T.LargoNumero AS [Identificacion_Tarjeta_Banco.Largo_Numero], 
            T.IDTarjeta AS [Identificacion_Tarjeta_Banco.ID_Tarjeta], 
            T.IDBanco AS [Identificacion_Tarjeta_Banco.ID_Banco], 
            T.IDPais AS [Identificacion_Tarjeta_Banco.ID_Pais], 
            T.UsrCreacion AS [Identificacion_Tarjeta_Banco.Usr_Creacion], 
            T.FechaCreacion AS [Identificacion_Tarjeta_Banco.Fecha_Creacion], 
            T.UsrModificacion AS [Identificacion_Tarjeta_Banco.Usr_Modificacion], 
            T.FechaModificacion AS [Identificacion_Tarjeta_Banco.Fecha_Modificacion], 
            T.RowVersion AS [Identificacion_Tarjeta_Banco.Row_Version], 
            T.Dato1 AS [Identificacion_Tarjeta_Banco.Dato1], 
            T.Dato2 AS [Identificacion_Tarjeta_Banco.Dato2], 
            T.Dato3 AS [Identificacion_Tarjeta_Banco.Dato3], 
            T.Dato4 AS [Identificacion_Tarjeta_Banco.Dato4], 
            T.Dato5 AS [Identificacion_Tarjeta_Banco.Dato5], 
            T.Dato6 AS [Identificacion_Tarjeta_Banco.Dato6], 
            True AS _from0
        FROM MileLioEntities.IdentificacionTarjetaBancoSet AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Rebuilds Anulacion_Formulario from AnulacionFormularioSet. Conceptual and store names
        /// differ in more than underscores in three places: IDMotivoReimpresionDocumento feeds
        /// ID_Motivo_Reimp_Doc, Comentario feeds the lower-case comentario, and IDFormulario feeds
        /// ID_Impresora. Searching for one name will not find its partner on the other side.
        /// </summary>
        private KeyValuePair<String, String> GetView182()
        {
            // Twenty arguments, with ID_ARQUEO_APERTURA and ID_Impresora after the Dato columns.
            // For example, an entity with IDFormulario 7 and IDArqueoApertura 12 produces a store
            // row with ID_Impresora 7 and ID_ARQUEO_APERTURA 12.
            return new KeyValuePair<String, String>(@"MileLioModelStoreContainer.Anulacion_Formulario", @"
    SELECT VALUE -- Constructing Anulacion_Formulario
        [MileLioModel.Store.Anulacion_Formulario](T1.[Anulacion_Formulario.ID_Anulacion_Formulario], T1.[Anulacion_Formulario.Fecha_Hora], T1.[Anulacion_Formulario.Serie_Pre_Imp_Original], T1.[Anulacion_Formulario.Numero_Pre_Imp_Original], T1.[Anulacion_Formulario.ID_Motivo_Reimp_Doc], T1.[Anulacion_Formulario.ID_POS], T1.[Anulacion_Formulario.comentario], T1.[Anulacion_Formulario.Usr_Creacion], T1.[Anulacion_Formulario.Fecha_Creacion], T1.[Anulacion_Formulario.Usr_Modificacion], T1.[Anulacion_Formulario.Fecha_Modificacion], T1.[Anulacion_Formulario.Row_Version], T1.[Anulacion_Formulario.Dato1], T1.[Anulacion_Formulario.Dato2], T1.[Anulacion_Formulario.Dato3], T1.[Anulacion_Formulario.Dato4], T1.[Anulacion_Formulario.Dato5], T1.[Anulacion_Formulario.Dato6], T1.[Anulacion_Formulario.ID_ARQUEO_APERTURA], T1.[Anulacion_Formulario.ID_Impresora])
    FROM (
        SELECT 
            T.IDAnulacionFormulario AS [Anulacion_Formulario.ID_Anulacion_Formulario], 
            T.FechaHora AS [Anulacion_Formulario.Fecha_Hora], 
            T.SeriePreImpOriginal AS [Anulacion_Formulario.Serie_Pre_Imp_Original], 
            T.NumeroPreImpOriginal AS [Anulacion_Formulario.Numero_Pre_Imp_Original], 
            T.IDMotivoReimpresionDocumento AS [Anulacion_Formulario.ID_Motivo_Reimp_Doc], 
            T.IDPOS AS [Anulacion_Formulario.ID_POS], 
            T.Comentario AS [Anulacion_Formulario.comentario], 
            T.UsrCreacion AS [Anulacion_Formulario.Usr_Creacion], 
            T.FechaCreacion AS [Anulacion_Formulario.Fecha_Creacion], 
            T.UsrModificacion AS [Anulacion_Formulario.Usr_Modificacion], 
            T.FechaModificacion AS [Anulacion_Formulario.Fecha_Modificacion], 
            T.RowVersion AS [Anulacion_Formulario.Row_Version], 
            T.Dato1 AS [Anulacion_Formulario.Dato1], 
            T.Dato2 AS [Anulacion_Formulario.Dato2], 
            T.Dato3 AS [Anulacion_Formulario.Dato3], 
            T.Dato4 AS [Anulacion_Formulario.Dato4], 
            T.Dato5 AS [Anulacion_Formulario.Dato5], 
            T.Dato6 AS [Anulacion_Formulario.Dato6], 
            T.IDArqueoApertura AS [Anulacion_Formulario.ID_ARQUEO_APERTURA], 
            T.IDFormulario AS [Anulacion_Formulario.ID_Impresora], 
            True AS _from0
        FROM MileLioEntities.AnulacionFormularioSet AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Rebuilds Caja_Fondo_Fijo from CajaFondoFijoSet. Monto, ID_Caja and ID_Moneda are copied
        /// unchanged. Because the view has no WHERE clause, rows whose Borrado value is set are
        /// included like any other row.
        /// </summary>
        private KeyValuePair<String, String> GetView183()
        {
            // Sixteen arguments with Borrado last. A fund with Monto 500 for IDCaja 4 becomes a
            // store row with Monto 500 and ID_Caja 4, and no amount is converted or rounded on the
            // way.
            return new KeyValuePair<String, String>(@"MileLioModelStoreContainer.Caja_Fondo_Fijo", @"
    SELECT VALUE -- Constructing Caja_Fondo_Fijo
        [MileLioModel.Store.Caja_Fondo_Fijo](T1.[Caja_Fondo_Fijo.ID_Caja_Fondo_Fijo], T1.[Caja_Fondo_Fijo.Monto], T1.[Caja_Fondo_Fijo.ID_Caja], T1.[Caja_Fondo_Fijo.ID_Moneda], T1.[Caja_Fondo_Fijo.Usr_Creacion], T1.[Caja_Fondo_Fijo.Fecha_Creacion], T1.[Caja_Fondo_Fijo.Usr_Modificacion], T1.[Caja_Fondo_Fijo.Fecha_Modificacion], T1.[Caja_Fondo_Fijo.Row_Version], T1.[Caja_Fondo_Fijo.Dato1], T1.[Caja_Fondo_Fijo.Dato2], T1.[Caja_Fondo_Fijo.Dato3], T1.[Caja_Fondo_Fijo.Dato4], T1.[Caja_Fondo_Fijo.Dato5], T1.[Caja_Fondo_Fijo.Dato6], T1.[Caja_Fondo_Fijo.Borrado])
    FROM (
        SELECT 
            T.IDCajaFondoFijo AS [Caja_Fondo_Fijo.ID_Caja_Fondo_Fijo], 
            T.Monto AS [Caja_Fondo_Fijo.Monto], 
            T.IDCaja AS [Caja_Fondo_Fijo.ID_Caja], 
            T.IDMoneda AS [Caja_Fondo_Fijo.ID_Moneda], 
            T.UsrCreacion AS [Caja_Fondo_Fijo.Usr_Creacion], 
            T.FechaCreacion AS [Caja_Fondo_Fijo.Fecha_Creacion], 
            T.UsrModificacion AS [Caja_Fondo_Fijo.Usr_Modificacion], 
            T.FechaModificacion AS [Caja_Fondo_Fijo.Fecha_Modificacion], 
            T.RowVersion AS [Caja_Fondo_Fijo.Row_Version], 
            T.Dato1 AS [Caja_Fondo_Fijo.Dato1], 
            T.Dato2 AS [Caja_Fondo_Fijo.Dato2], 
            T.Dato3 AS [Caja_Fondo_Fijo.Dato3], 
            T.Dato4 AS [Caja_Fondo_Fijo.Dato4], 
            T.Dato5 AS [Caja_Fondo_Fijo.Dato5], 
            T.Dato6 AS [Caja_Fondo_Fijo.Dato6], 
            T.Borrado AS [Caja_Fondo_Fijo.Borrado], 
            True AS _from0
        FROM MileLioEntities.CajaFondoFijoSet AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Rebuilds Conf_Contable_Vale from ConfiguracionContableValeSet, whose key
        /// IDConfiguracionContableVale feeds the shorter store key ID_Conf_Contable_Vale. Two
        /// separate account ids are carried: IDCuentaEmision feeds ID_Cuenta_Emision and
        /// IDCuentaCobro feeds ID_Cuenta_Cobro.
        /// </summary>
        private KeyValuePair<String, String> GetView184()
        {
            // The constructor is positional, so swapping the third and fourth arguments would
            // store each account id in the other's column. For example, emission account 10 and
            // collection account 20 must arrive in that order.
            return new KeyValuePair<String, String>(@"MileLioModelStoreContainer.Conf_Contable_Vale", @"
    SELECT VALUE -- Constructing Conf_Contable_Vale
        [MileLioModel.Store.Conf_Contable_Vale](T1.[Conf_Contable_Vale.ID_Conf_Contable_Vale], T1.[Conf_Contable_Vale.ID_Tipo_Documento], T1.[Conf_Contable_Vale.ID_Cuenta_Emision], T1.[Conf_Contable_Vale.ID_Cuenta_Cobro], T1.[Conf_Contable_Vale.ID_Empresa], T1.[Conf_Contable_Vale.ID_Moneda], T1.[Conf_Contable_Vale.Usr_Creacion], T1.[Conf_Contable_Vale.Fecha_Creacion], T1.[Conf_Contable_Vale.Usr_Modificacion], T1.[Conf_Contable_Vale.Fecha_Modificacion], T1.[Conf_Contable_Vale.Row_Version], T1.[Conf_Contable_Vale.Dato1], T1.[Conf_Contable_Vale.Dato2], T1.[Conf_Contable_Vale.Dato3], T1.[Conf_Contable_Vale.Dato4], T1.[Conf_Contable_Vale.Dato5], T1.[Conf_Contable_Vale.Dato6])
    FROM (
        SELECT 
            T.IDConfiguracionContableVale AS [Conf_Contable_Vale.ID_Conf_Contable_Vale], 
            T.IDTipoDocumento AS [Conf_Contable_Vale.ID_Tipo_Documento], 
            T.IDCuentaEmision AS [Conf_Contable_Vale.ID_Cuenta_Emision], 
            T.IDCuentaCobro AS [Conf_Contable_Vale.ID_Cuenta_Cobro], 
            T.IDEmpresa AS [Conf_Contable_Vale.ID_Empresa], 
            T.IDMoneda AS [Conf_Contable_Vale.ID_Moneda], 
            T.UsrCreacion AS [Conf_Contable_Vale.Usr_Creacion], 
            T.FechaCreacion AS [Conf_Contable_Vale.Fecha_Creacion], 
            T.UsrModificacion AS [Conf_Contable_Vale.Usr_Modificacion], 
            T.FechaModificacion AS [Conf_Contable_Vale.Fecha_Modificacion], 
            T.RowVersion AS [Conf_Contable_Vale.Row_Version], 
            T.Dato1 AS [Conf_Contable_Vale.Dato1], 
            T.Dato2 AS [Conf_Contable_Vale.Dato2], 
            T.Dato3 AS [Conf_Contable_Vale.Dato3], 
            T.Dato4 AS [Conf_Contable_Vale.Dato4], 
            T.Dato5 AS [Conf_Contable_Vale.Dato5], 
            T.Dato6 AS [Conf_Contable_Vale.Dato6], 
            True AS _from0
        FROM MileLioEntities.ConfiguracionContableValeSet AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Rebuilds Sucursal_Empleados_Var from SucursalEmpleadosVarSet. It is the only view here
        /// without Dato1 to Dato6, so it has twelve arguments ending at Row_Version. VigenciaDesde
        /// and VigenciaHasta are copied unchanged, and the view enforces no ordering between them.
        /// </summary>
        private KeyValuePair<String, String> GetView185()
        {
            // The employee, branch and employee-type ids are copied as plain values in that order.
            // An entity with IDEmpleado 5 and IDSucursal 2 gives a store row with ID_Empleado 5
            // and ID_Sucursal 2.
            return new KeyValuePair<String, String>(@"MileLioModelStoreContainer.Sucursal_Empleados_Var", @"
    SELECT VALUE -- Constructing Sucursal_Empleados_Var
        [MileLioModel.Store.Sucursal_Empleados_Var](T1.[Sucursal_Empleados_Var.ID_Sucursal_Empleados_Var], T1.[Sucursal_Empleados_Var.ID_Empleado], T1.[Sucursal_Empleados_Var.ID_Sucursal], T1.[Sucursal_Empleados_Var.ID_Tipo_Empleado], T1.[Sucursal_Empleados_Var.Comentarios], T1.[Sucursal_Empleados_Var.Vigencia_Desde], T1.[Sucursal_Empleados_Var.Vigencia_Hasta], T1.[Sucursal_Empleados_Var.Usr_Creacion], T1.[Sucursal_Empleados_Var.Fecha_Creacion], T1.[Sucursal_Empleados_Var.Usr_Modificacion], T1.[Sucursal_Empleados_Var.Fecha_Modificacion], T1.[Sucursal_Empleados_Var.Row_Version])
    FROM (
        SELECT 
            T.IDSucursalEmpleadosVar AS [Sucursal_Empleados_Var.ID_Sucursal_Empleados_Var], 
            T.IDEmpleado AS [Sucursal_Empleados_Var.ID_Empleado], 
            T.IDSucursal AS [Sucursal_Empleados_Var.ID_Sucursal], 
            T.IDTipoEmpleado AS [Sucursal_Empleados_Var.ID_Tipo_Empleado], 
            T.Comentarios AS [Sucursal_Empleados_Var.Comentarios], 
            T.VigenciaDesde AS [Sucursal_Empleados_Var.Vigencia_Desde], 
            T.VigenciaHasta AS [Sucursal_Empleados_Var.Vigencia_Hasta], 
            T.UsrCreacion AS [Sucursal_Empleados_Var.Usr_Creacion], 
            T.FechaCreacion AS [Sucursal_Empleados_Var.Fecha_Creacion], 
            T.UsrModificacion AS [Sucursal_Empleados_Var.Usr_Modificacion], 
            T.FechaModificacion AS [Sucursal_Empleados_Var.Fecha_Modificacion], 
            T.RowVersion AS [Sucursal_Empleados_Var.Row_Version], 
            True AS _from0
        FROM MileLioEntities.SucursalEmpleadosVarSet AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Rebuilds Consulta_SQL from ConsultaSQLSet. The Query text is copied as a value, and
        /// nothing in this view parses or runs it. After the usual audit and Dato columns come five
        /// extra columns: HabilitadaSales, Grupo, SubGrupo, EsPrincipal and EsReadonly.
        /// </summary>
        private KeyValuePair<String, String> GetView186()
        {
            // Twenty arguments in store order, ending with Es_Readonly. Inserting a column in the
            // store type before the Dato block means shifting every later argument here as well.
            // Otherwise each following value lands in the column after its own.
            return new KeyValuePair<String, String>(@"MileLioModelStoreContainer.Consulta_SQL", @"
    SELECT VALUE -- Constructing Consulta_SQL
        [MileLioModel.Store.Consulta_SQL](T1.[Consulta_SQL.ID_Consulta_SQL], T1.[Consulta_SQL.Nombre], T1.[Consulta_SQL.Descripcion], T1.[Consulta_SQL.Query], T1.[Consulta_SQL.Usr_Creacion], T1.[Consulta_SQL.Fecha_Creacion], T1.[Consulta_SQL.Usr_Modificacion], T1.[Consulta_SQL.Fecha_Modificacion], T1.[Consulta_SQL.Row_Version], T1.[Consulta_SQL.Dato1], T1.[Consulta_SQL.Dato2], T1.[Consulta_SQL.Dato3], T1.[Consulta_SQL.Dato4], T1.[Consulta_SQL.Dato5], T1.[Consulta_SQL.Dato6], T1.[Consulta_SQL.Habilitada_Sales], T1.[Consulta_SQL.Grupo], T1.[Consulta_SQL.Sub_Grupo], T1.[Consulta_SQL.Es_Principal], T1.[Consulta_SQL.Es_Readonly])
    FROM (
        SELECT 
            T.IDConsultaSQL AS [Consulta_SQL.ID_Consulta_SQL], 
            T.Nombre AS [Consulta_SQL.Nombre], 
            T.Descripcion AS [Consulta_SQL.Descripcion], 
            T.Query AS [Consulta_SQL.Query], 
            T.UsrCreacion AS [Consulta_SQL.Usr_Creacion], 
            T.FechaCreacion AS [Consulta_SQL.Fecha_Creacion], 
            T.UsrModificacion AS [Consulta_SQL.Usr_Modificacion], 
            T.FechaModificacion AS [Consulta_SQL.Fecha_Modificacion], 
            T.RowVersion AS [Consulta_SQL.Row_Version], 
            T.Dato1 AS [Consulta_SQL.Dato1], 
            T.Dato2 AS [Consulta_SQL.Dato2], 
            T.Dato3 AS [Consulta_SQL.Dato3], 
            T.Dato4 AS [Consulta_SQL.Dato4], 
            T.Dato5 AS [Consulta_SQL.Dato5], 
            T.Dato6 AS [Consulta_SQL.Dato6], 
            T.HabilitadaSales AS [Consulta_SQL.Habilitada_Sales], 
            T.Grupo AS [Consulta_SQL.Grupo], 
            T.SubGrupo AS [Consulta_SQL.Sub_Grupo], 
            T.EsPrincipal AS [Consulta_SQL.Es_Principal], 
            T.EsReadonly AS [Consulta_SQL.Es_Readonly], 
            True AS _from0
        FROM MileLioEntities.ConsultaSQLSet AS T
    ) AS T1");
        }
    }
}
#pragma warning restore 1591
