/*
 * Holds pre-built query views for the Entity Framework mapping layer, one for each entity set in
 * the MileLioEntities container. Each private method returns a pair. The key names an entity set,
 * and the value is an Entity SQL query that builds that set's entities from one table in
 * MileLioModelStoreContainer. Every query has the same shape: an inner SELECT renames the store
 * columns to aliases with a per-set prefix, and an outer SELECT VALUE passes those aliases to the
 * entity type's constructor. The methods share no state, so they can be called in any order, and
 * each call only allocates and returns a new pair.
 */
namespace Edm_EntityMappingGeneratedViews
{
    using System;
    using System.Collections.Generic;
    using System.Data.Mapping;
   
    public sealed partial class ViewsForBaseEntitySets9ABFE239A3B8FD0BDE56CADA17C5C9406153E6EF8326B34295E70BECBC320CAD : EntityViewContainer
    {
        /// <summary>
        /// Returns the view for TarjetaCreditoSet, built from every row of the Tarjeta_Credito
        /// table. The query has no WHERE clause, so rows whose Borrado column is set still produce
        /// entities; any exclusion of those rows has to happen in queries written against the set.
        /// </summary>
        private KeyValuePair<String, String> GetView371()
        {
            // The key must be the container-qualified entity set name. The C# compiler sees the
            // value only as a verbatim string, so mistakes in it surface only when the framework
            // parses the Entity SQL. The type constructor takes its arguments by position in the
            // entity type's property order. For example, the twentieth argument,
            // TarjetaCredito_IDCliente, fills the twentieth property. Store column Tipo becomes
            // property tTipo.
            return new KeyValuePair<String, String>(
                @"MileLioEntities.TarjetaCreditoSet", @"
    SELECT VALUE -- Constructing TarjetaCreditoSet
        [MileLioModel.TarjetaCredito](T1.TarjetaCredito_IDTarjetaCredito, T1.TarjetaCredito_Nombre, T1.TarjetaCredito_Codigo, T1.TarjetaCredito_IDFinanciera, T1.TarjetaCredito_IDImagen, T1.TarjetaCredito_tTipo, T1.TarjetaCredito_CostoTransaccion, T1.TarjetaCredito_UsrCreacion, T1.TarjetaCredito_FechaCreacion, T1.TarjetaCredito_UsrModificacion, T1.TarjetaCredito_FechaModificacion, T1.TarjetaCredito_Dato1, T1.TarjetaCredito_Dato2, T1.TarjetaCredito_Dato3, T1.TarjetaCredito_Dato4, T1.TarjetaCredito_Dato5, T1.TarjetaCredito_Dato6, T1.TarjetaCredito_RowVersion, T1.TarjetaCredito_Borrado, T1.TarjetaCredito_IDCliente)
    FROM (
        SELECT 
            T.ID_Tarjeta_Credito AS TarjetaCredito_IDTarjetaCredito, 
            T.Nombre AS TarjetaCredito_Nombre, 
            T.Codigo AS TarjetaCredito_Codigo, 
            T.ID_Financiera AS TarjetaCredito_IDFinanciera, 
            T.ID_Imagen AS TarjetaCredito_IDImagen, 
            T.Tipo AS TarjetaCredito_tTipo, 
            T.Costo_Transaccion AS TarjetaCredito_CostoTransaccion, 
            T.Usr_Creacion AS TarjetaCredito_UsrCreacion, 
            T.Fecha_Creacion AS TarjetaCredito_FechaCreacion, 
            T.Usr_Modificacion AS TarjetaCredito_UsrModificacion, 
            T.Fecha_Modificacion AS TarjetaCredito_FechaModificacion, 
            T.Dato1 AS TarjetaCredito_Dato1, 
            T.Dato2 AS TarjetaCredito_Dato2, 
            T.Dato3 AS TarjetaCredito_Dato3, 
            T.Dato4 AS TarjetaCredito_Dato4, 
            T.Dato5 AS TarjetaCredito_Dato5, 
            T.Dato6 AS TarjetaCredito_Dato6, 
            T.Row_Version AS TarjetaCredito_RowVersion, 
            T.Borrado AS TarjetaCredito_Borrado, 
            T.ID_CLIENTE AS TarjetaCredito_IDCliente, 
            True AS _from0
        FROM MileLioModelStoreContainer.Tarjeta_Credito AS T
    ) AS T1");
        }

        /// <summary>
        /// Returns the view for TarjetaFidelizacionSet. It reads all rows of Tarjeta_Fidelizacion
        /// without a filter and builds MileLioModel.TarjetaFidelizacion from seventeen columns,
        /// counting the key through Borrado.
        /// </summary>
        private KeyValuePair<String, String> GetView372()
        {
            // The two conversion-rate columns run in opposite directions, ML to points and points
            // to ML, and are passed fourth and fifth. The constructor matches arguments by
            // position, not by name. If these two arguments were swapped, the two properties'
            // values would be exchanged, and nothing in the query text would flag it.
            return new KeyValuePair<String, String>(
                @"MileLioEntities.TarjetaFidelizacionSet", @"
    SELECT VALUE -- Constructing TarjetaFidelizacionSet
        [MileLioModel.TarjetaFidelizacion](T1.TarjetaFidelizacion_IDTarjetaFidelizacion, T1.TarjetaFidelizacion_Nombre, T1.TarjetaFidelizacion_IDEmpresa, T1.TarjetaFidelizacion_TasaConversionMLPuntos, T1.TarjetaFidelizacion_TasaConversionPuntosML, T1.TarjetaFidelizacion_UsrCreacion, T1.TarjetaFidelizacion_FechaCreacion, T1.TarjetaFidelizacion_UsrModificacion, T1.TarjetaFidelizacion_FechaModificacion, T1.TarjetaFidelizacion_Dato1, T1.TarjetaFidelizacion_Dato2, T1.TarjetaFidelizacion_Dato3, T1.TarjetaFidelizacion_Dato4, T1.TarjetaFidelizacion_Dato5, T1.TarjetaFidelizacion_Dato6, T1.TarjetaFidelizacion_RowVersion, T1.TarjetaFidelizacion_Borrado)
    FROM (
        SELECT 
            T.ID_Tarjeta_Fidelizacion AS TarjetaFidelizacion_IDTarjetaFidelizacion, 
            T.Nombre AS TarjetaFidelizacion_Nombre, 
            T.ID_Empresa AS TarjetaFidelizacion_IDEmpresa, 
            T.Tasa_Conversion_ML_Puntos AS TarjetaFidelizacion_TasaConversionMLPuntos, 
            T.Tasa_Conversion_Puntos_ML AS TarjetaFidelizacion_TasaConversionPuntosML, 
            T.Usr_Creacion AS TarjetaFidelizacion_UsrCreacion, 
            T.Fecha_Creacion AS TarjetaFidelizacion_FechaCreacion, 
            T.Usr_Modificacion AS TarjetaFidelizacion_UsrModificacion, 
            T.Fecha_Modificacion AS TarjetaFidelizacion_FechaModificacion, 
            T.Dato1 AS TarjetaFidelizacion_Dato1, 
            T.Dato2 AS TarjetaFidelizacion_Dato2, 
            T.Dato3 AS TarjetaFidelizacion_Dato3, 
            T.Dato4 AS TarjetaFidelizacion_Dato4, 
            T.Dato5 AS TarjetaFidelizacion_Dato5, 
            T.Dato6 AS TarjetaFidelizacion_Dato6, 
            T.Row_Version AS TarjetaFidelizacion_RowVersion, 
            T.Borrado AS TarjetaFidelizacion_Borrado, 
            True AS _from0
        FROM MileLioModelStoreContainer.Tarjeta_Fidelizacion AS T
    ) AS T1");
        }

        /// <summary>
        /// Returns the view for TemporadaSet. It builds one Temporada entity per row of the
        /// Temporada table, with no filter applied.
        /// </summary>
        private KeyValuePair<String, String> GetView373()
        {
            // Unlike most sets here, this one ends with Activo instead of Borrado. Activo is the
            // fifteenth constructor argument, and it must stay last unless the Temporada type's
            // property order changes along with it.
            return new KeyValuePair<String, String>(
                @"MileLioEntities.TemporadaSet", @"
    SELECT VALUE -- Constructing TemporadaSet
        [MileLioModel.Temporada](T1.Temporada_IDTemporada, T1.Temporada_Nombre, T1.Temporada_Codigo, T1.Temporada_UsrCreacion, T1.Temporada_FechaCreacion, T1.Temporada_UsrModificacion, T1.Temporada_FechaModificacion, T1.Temporada_Dato1, T1.Temporada_Dato2, T1.Temporada_Dato3, T1.Temporada_Dato4, T1.Temporada_Dato5, T1.Temporada_Dato6, T1.Temporada_RowVersion, T1.Temporada_Activo)
    FROM (
        SELECT 
            T.ID_Temporada AS Temporada_IDTemporada, 
            T.Nombre AS Temporada_Nombre, 
            T.Codigo AS Temporada_Codigo, 
            T.Usr_Creacion AS Temporada_UsrCreacion, 
            T.Fecha_Creacion AS Temporada_FechaCreacion, 
            T.Usr_Modificacion AS Temporada_UsrModificacion, 
            T.Fecha_Modificacion AS Temporada_FechaModificacion, 
            T.Dato1 AS Temporada_Dato1, 
            T.Dato2 AS Temporada_Dato2, 
            T.Dato3 AS Temporada_Dato3, 
            T.Dato4 AS Temporada_Dato4, 
            T.Dato5 AS Temporada_Dato5, 
            T.Dato6 AS Temporada_Dato6, 
            T.Row_Version AS Temporada_RowVersion, 
            T.Activo AS Temporada_Activo, 
            True AS _from0
        FROM MileLioModelStoreContainer.Temporada AS T
    ) AS T1");
        }

        /// <summary>
        /// Returns the view for TipoAsuntoClienteSet. It builds one entity per row of the
        /// Tipo_Asunto_Cliente table, with no filter.
        /// </summary>
        private KeyValuePair<String, String> GetView374()
        {
            // The inner query aliases store names with underscores, such as
            // ID_Tipo_Asunto_Cliente, to the set's prefixed names. The outer constructor refers
            // only to those aliases. So if a store column is renamed, only its line in the inner
            // SELECT needs to change, while a change to the entity's properties affects the
            // constructor list.
            return new KeyValuePair<String, String>(
                @"MileLioEntities.TipoAsuntoClienteSet", @"
    SELECT VALUE -- Constructing TipoAsuntoClienteSet
        [MileLioModel.TipoAsuntoCliente](T1.TipoAsuntoCliente_IDTipoAsuntoCliente, T1.TipoAsuntoCliente_Nombre, T1.TipoAsuntoCliente_Descripcion, T1.TipoAsuntoCliente_UsrCreacion, T1.TipoAsuntoCliente_FechaCreacion, T1.TipoAsuntoCliente_UsrModificacion, T1.TipoAsuntoCliente_FechaModificacion, T1.TipoAsuntoCliente_Dato1, T1.TipoAsuntoCliente_Dato2, T1.TipoAsuntoCliente_Dato3, T1.TipoAsuntoCliente_Dato4, T1.TipoAsuntoCliente_Dato5, T1.TipoAsuntoCliente_Dato6, T1.TipoAsuntoCliente_RowVersion, T1.TipoAsuntoCliente_Borrado)
    FROM (
        SELECT 
            T.ID_Tipo_Asunto_Cliente AS TipoAsuntoCliente_IDTipoAsuntoCliente, 
            T.Nombre AS TipoAsuntoCliente_Nombre, 
            T.Descripcion AS TipoAsuntoCliente_Descripcion, 
            T.Usr_Creacion AS TipoAsuntoCliente_UsrCreacion, 
            T.Fecha_Creacion AS TipoAsuntoCliente_FechaCreacion, 
            T.Usr_Modificacion AS TipoAsuntoCliente_UsrModificacion, 
            T.Fecha_Modificacion AS TipoAsuntoCliente_FechaModificacion, 
            T.Dato1 AS TipoAsuntoCliente_Dato1, 
            T.Dato2 AS TipoAsuntoCliente_Dato2, 
            T.Dato3 AS TipoAsuntoCliente_Dato3, 
            T.Dato4 AS TipoAsuntoCliente_Dato4, 
            T.Dato5 AS TipoAsuntoCliente_Dato5, 
            T.Dato6 AS TipoAsuntoCliente_Dato6, 
            T.Row_Version AS TipoAsuntoCliente_RowVersion, 
            T.Borrado AS TipoAsuntoCliente_Borrado, 
            True AS _from0
        FROM MileLioModelStoreContainer.Tipo_Asunto_Cliente AS T
    ) AS T1");
        }

        /// <summary>
        /// Returns the view for TipoCartonSet. It reads the Tipo_Carton table with no filter.
        /// </summary>
        private KeyValuePair<String, String> GetView375()
        {
            // The dimension columns Largo, Ancho and Altura, and the empty-carton weight
            // Peso_Carton_Vacio, are passed fourth to seventh, right after Descripcion. Like every
            // other argument, their order must follow the TipoCarton property order. If the types
            // of two adjacent arguments match, a reordering would not be caught.
            return new KeyValuePair<String, String>(
                @"MileLioEntities.TipoCartonSet", @"
    SELECT VALUE -- Constructing TipoCartonSet
        [MileLioModel.TipoCarton](T1.TipoCarton_IDTipoCarton, T1.TipoCarton_Nombre, T1.TipoCarton_Descripcion, T1.TipoCarton_Largo, T1.TipoCarton_Ancho, T1.TipoCarton_Altura, T1.TipoCarton_PesoCartonVacio, T1.TipoCarton_UsrCreacion, T1.TipoCarton_FechaCreacion, T1.TipoCarton_UsrModificacion, T1.TipoCarton_FechaModificacion, T1.TipoCarton_Dato1, T1.TipoCarton_Dato2, T1.TipoCarton_Dato3, T1.TipoCarton_Dato4, T1.TipoCarton_Dato5, T1.TipoCarton_Dato6, T1.TipoCarton_RowVersion, T1.TipoCarton_Borrado)
    FROM (
        SELECT 
            T.ID_Tipo_Carton AS TipoCarton_IDTipoCarton, 
            T.Nombre AS TipoCarton_Nombre, 
            T.Descripcion AS TipoCarton_Descripcion, 
            T.Largo AS TipoCarton_Largo, 
            T.Ancho AS TipoCarton_Ancho, 
            T.Altura AS TipoCarton_Altura, 
            T.Peso_Carton_Vacio AS TipoCarton_PesoCartonVacio, 
            T.Usr_Creacion AS TipoCarton_UsrCreacion, 
            T.Fecha_Creacion AS TipoCarton_FechaCreacion, 
            T.Usr_Modificacion AS TipoCarton_UsrModificacion, 
            T.Fecha_Modificacion AS TipoCarton_FechaModificacion, 
            T.Dato1 AS TipoCarton_Dato1, 
            T.Dato2 AS TipoCarton_Dato2, 
            T.Dato3 AS TipoCarton_Dato3, 
            T.Dato4 AS TipoCarton_Dato4, 
            T.Dato5 AS TipoCarton_Dato5, 
            T.Dato6 AS TipoCarton_Dato6, 
            T.Row_Version AS TipoCarton_RowVersion, 
            T.Borrado AS TipoCarton_Borrado, 
            True AS _from0
        FROM MileLioModelStoreContainer.Tipo_Carton AS T
    ) AS T1");
        }

        /// <summary>
        /// Returns the view for TipoDocumentoSet, the widest view here. It passes forty-one columns
        /// of Tipo_Documento, unfiltered, to the MileLioModel.TipoDocumento constructor. These are
        /// the key and type fields, the document flags, the print settings and three stock and cash
        /// movement-type references, then the audit block, and finally further flags and the report
        /// layout reference.
        /// </summary>
        private KeyValuePair<String, String> GetView376()
        {
            // Store column ID_Tipo_Movimiento_Stock fills IDTipoMovimientoStockSalida, and
            // ID_Tipo_Movimiento_Stock1 fills IDTipoMovimientoStockEntrada. The store names alone
            // do not show which is which. The last alias, TipoDocumento.ID_Reporte_Layout,
            // contains a dot, so it must be bracket-escaped both where it is defined and where the
            // constructor reads it as T1.[...]. Store columns Tipo, Modo_Impresion, Modo and
            // Condicion_IVA become the t-prefixed properties.
            return new KeyValuePair<String, String>(
                @"MileLioEntities.TipoDocumentoSet", @"
    SELECT VALUE -- Constructing TipoDocumentoSet
        [MileLioModel.TipoDocumento](T1.TipoDocumento_IDTipoDocumento, T1.TipoDocumento_tTipo, T1.TipoDocumento_Codigo, T1.TipoDocumento_Nombre, T1.TipoDocumento_InternoSistema, T1.TipoDocumento_AdmiteCancelacion, T1.TipoDocumento_CalculaImpuestos, T1.TipoDocumento_GeneraAsiento, T1.TipoDocumento_MueveStock, T1.TipoDocumento_Ventas, T1.TipoDocumento_Prefijo, T1.TipoDocumento_EsContado, T1.TipoDocumento_CantViasImprimir, T1.TipoDocumento_CantLineasFormulario, T1.TipoDocumento_DiasVencimiento, T1.TipoDocumento_IDTipoMovimientoStockSalida, T1.TipoDocumento_IDTipoMovimientoStockEntrada, T1.TipoDocumento_IDTipoMovimientoCaja, T1.TipoDocumento_IDImagenMenu, T1.TipoDocumento_UsrCreacion, T1.TipoDocumento_FechaCreacion, T1.TipoDocumento_UsrModificacion, T1.TipoDocumento_FechaModificacion, T1.TipoDocumento_Dato1, T1.TipoDocumento_Dato2, T1.TipoDocumento_Dato3, T1.TipoDocumento_Dato4, T1.TipoDocumento_Dato5, T1.TipoDocumento_Dato6, T1.TipoDocumento_RowVersion, T1.TipoDocumento_Borrado, T1.TipoDocumento_PreImpresoCorrelativo, T1.TipoDocumento_RequiereFactura, T1.TipoDocumento_EsDevolucion, T1.TipoDocumento_IDTipoDocContraDoc, T1.TipoDocumento_IDTipoDocGeneracionVale, T1.TipoDocumento_TextoVias, T1.TipoDocumento_tModoImpresion, T1.TipoDocumento_tModo, T1.TipoDocumento_tCondicionIVA, T1.[TipoDocumento.ID_Reporte_Layout])
    FROM (
        SELECT 
            T.ID_Tipo_Documento AS TipoDocumento_IDTipoDocumento, 
            T.Tipo AS TipoDocumento_tTipo, 
            T.Codigo AS TipoDocumento_Codigo, 
            T.Nombre AS TipoDocumento_Nombre, 
            T.Interno_Sistema AS TipoDocumento_InternoSistema, 
            T.Admite_Cancelacion AS TipoDocumento_AdmiteCancelacion, 
            T.Calcula_Impuestos AS TipoDocumento_CalculaImpuestos, 
            T.Genera_Asiento AS TipoDocumento_GeneraAsiento, 
            T.Mueve_Stock AS TipoDocumento_MueveStock, 
            T.Ventas AS TipoDocumento_Ventas, 
            T.Prefijo AS TipoDocumento_Prefijo, 
            T.Es_Contado AS TipoDocumento_EsContado, 
            T.Cant_Vias_Imprimir AS TipoDocumento_CantViasImprimir, 
            T.Cant_Lineas_Formulario AS TipoDocumento_CantLineasFormulario, 
            T.Dias_Vencimiento AS TipoDocumento_DiasVencimiento, 
            T.ID_Tipo_Movimiento_Stock AS TipoDocumento_IDTipoMovimientoStockSalida, 
            T.ID_Tipo_Movimiento_Stock1 AS TipoDocumento_IDTipoMovimientoStockEntrada, 
            T.ID_Tipo_Movimiento_Caja AS TipoDocumento_IDTipoMovimientoCaja, 
            T.ID_Imagen_Menu AS TipoDocumento_IDImagenMenu, 
            T.Usr_Creacion AS TipoDocumento_UsrCreacion, 
            T.Fecha_Creacion AS TipoDocumento_FechaCreacion, 
            T.Usr_Modificacion AS TipoDocumento_UsrModificacion, 
            T.Fecha_Modificacion AS TipoDocumento_FechaModificacion, 
            T.Dato1 AS TipoDocumento_Dato1, 
            T.Dato2 AS TipoDocumento_Dato2, 
            T.Dato3 AS TipoDocumento_Dato3, 
            T.Dato4 AS TipoDocumento_Dato4, 
            T.Dato5 AS TipoDocumento_Dato5, 
            T.Dato6 AS TipoDocumento_Dato6, 
            T.Row_Version AS TipoDocumento_RowVersion, 
            T.Borrado AS TipoDocumento_Borrado, 
            T.PreImpreso_Correlativo AS TipoDocumento_PreImpresoCorrelativo, 
            T.Requiere_Factura AS TipoDocumento_RequiereFactura, 
            T.Es_Devolucion AS TipoDocumento_EsDevolucion, 
            T.ID_Tipo_Doc_Contra_Doc AS TipoDocumento_IDTipoDocContraDoc, 
            T.ID_Tipo_Doc_Generacion_Vale AS TipoDocumento_IDTipoDocGeneracionVale, 
            T.Texto_Vias AS TipoDocumento_TextoVias, 
            T.Modo_Impresion AS TipoDocumento_tModoImpresion, 
            T.Modo AS TipoDocumento_tModo, 
            T.Condicion_IVA AS TipoDocumento_tCondicionIVA, 
            T.ID_Reporte_Layout AS [TipoDocumento.ID_Reporte_Layout], 
            True AS _from0
        FROM MileLioModelStoreContainer.Tipo_Documento AS T
    ) AS T1");
        }

        /// <summary>
        /// Returns the view for TipoDocumentoIdentidadSet. It reads Tipo_Documento_Identidad with
        /// no filter and passes the Mascara column as the third constructor argument, right after
        /// Nombre.
        /// </summary>
        private KeyValuePair<String, String> GetView377()
        {
            // Its fifteen arguments follow the common layout: identifier, name and mask, then
            // creation and modification user and date, the six Dato columns, Row_Version and
            // Borrado. Adding a property to the type means inserting its alias at the matching
            // position in both SELECT lists.
            return new KeyValuePair<String, String>(
                @"MileLioEntities.TipoDocumentoIdentidadSet", @"
    SELECT VALUE -- Constructing TipoDocumentoIdentidadSet
        [MileLioModel.TipoDocumentoIdentidad](T1.TipoDocumentoIdentidad_IDTipoDocumentoIdentidad, T1.TipoDocumentoIdentidad_Nombre, T1.TipoDocumentoIdentidad_Mascara, T1.TipoDocumentoIdentidad_UsrCreacion, T1.TipoDocumentoIdentidad_FechaCreacion, T1.TipoDocumentoIdentidad_UsrModificacion, T1.TipoDocumentoIdentidad_FechaModificacion, T1.TipoDocumentoIdentidad_Dato1, T1.TipoDocumentoIdentidad_Dato2, T1.TipoDocumentoIdentidad_Dato3, T1.TipoDocumentoIdentidad_Dato4, T1.TipoDocumentoIdentidad_Dato5, T1.TipoDocumentoIdentidad_Dato6, T1.TipoDocumentoIdentidad_RowVersion, T1.TipoDocumentoIdentidad_Borrado)
    FROM (
        SELECT 
            T.ID_Tipo_Documento_Identidad AS TipoDocumentoIdentidad_IDTipoDocumentoIdentidad, 
            T.Nombre AS TipoDocumentoIdentidad_Nombre, 
            T.Mascara AS TipoDocumentoIdentidad_Mascara, 
            T.Usr_Creacion AS TipoDocumentoIdentidad_UsrCreacion, 
            T.Fecha_Creacion AS TipoDocumentoIdentidad_FechaCreacion, 
            T.Usr_Modificacion AS TipoDocumentoIdentidad_UsrModificacion, 
            T.Fecha_Modificacion AS TipoDocumentoIdentidad_FechaModificacion, 
            T.Dato1 AS TipoDocumentoIdentidad_Dato1, 
            T.Dato2 AS TipoDocumentoIdentidad_Dato2, 
            T.Dato3 AS TipoDocumentoIdentidad_Dato3, 
            T.Dato4 AS TipoDocumentoIdentidad_Dato4, 
            T.Dato5 AS TipoDocumentoIdentidad_Dato5, 
            T.Dato6 AS TipoDocumentoIdentidad_Dato6, 
            T.Row_Version AS TipoDocumentoIdentidad_RowVersion, 
            T.Borrado AS TipoDocumentoIdentidad_Borrado, 
            True AS _from0
        FROM MileLioModelStoreContainer.Tipo_Documento_Identidad AS T
    ) AS T1");
        }

        /// <summary>
        /// Returns the view for ConfiguracionMenuPOSSet. Its rows come from the
        /// Tipo_Documento_Usuario table, whose name differs from the set's. So code that reads this
        /// set reads that table.
        /// </summary>
        private KeyValuePair<String, String> GetView378()
        {
            // The store key ID_Tipo_Documento_Usuario becomes IDConfiguracionMenuPOS. This set has
            // no Dato or Borrado columns, only ten arguments ending in Orden. The view has no
            // ORDER BY, so any ordering by Orden must be applied by queries over the set.
            return new KeyValuePair<String, String>(
                @"MileLioEntities.ConfiguracionMenuPOSSet", @"
    SELECT VALUE -- Constructing ConfiguracionMenuPOSSet
        [MileLioModel.ConfiguracionMenuPOS](T1.ConfiguracionMenuPOS_IDConfiguracionMenuPOS, T1.ConfiguracionMenuPOS_IDPOS, T1.ConfiguracionMenuPOS_IDTipoDocumento, T1.ConfiguracionMenuPOS_IDMoneda, T1.ConfiguracionMenuPOS_UsrCreacion, T1.ConfiguracionMenuPOS_FechaCreacion, T1.ConfiguracionMenuPOS_UsrModificacion, T1.ConfiguracionMenuPOS_FechaModificacion, T1.ConfiguracionMenuPOS_RowVersion, T1.ConfiguracionMenuPOS_Orden)
    FROM (
        SELECT 
            T.ID_Tipo_Documento_Usuario AS ConfiguracionMenuPOS_IDConfiguracionMenuPOS, 
            T.ID_POS AS ConfiguracionMenuPOS_IDPOS, 
            T.ID_Tipo_Documento AS ConfiguracionMenuPOS_IDTipoDocumento, 
            T.ID_Moneda AS ConfiguracionMenuPOS_IDMoneda, 
            T.Usr_Creacion AS ConfiguracionMenuPOS_UsrCreacion, 
            T.Fecha_Creacion AS ConfiguracionMenuPOS_FechaCreacion, 
            T.Usr_Modificacion AS ConfiguracionMenuPOS_UsrModificacion, 
            T.Fecha_Modificacion AS ConfiguracionMenuPOS_FechaModificacion, 
            T.Row_Version AS ConfiguracionMenuPOS_RowVersion, 
            T.Orden AS ConfiguracionMenuPOS_Orden, 
            True AS _from0
        FROM MileLioModelStoreContainer.Tipo_Documento_Usuario AS T
    ) AS T1");
        }

        /// <summary>
        /// Returns the view for TipoEmpleadoSet. It reads the Tipo_Empleado table with no filter,
        /// one entity per row.
        /// </summary>
        private KeyValuePair<String, String> GetView379()
        {
            // Store column CONTROL_HORARIO, the only upper-case column in this view, maps to
            // HabilitadoControlHorario. It is the sixteenth and last argument, after Borrado, so
            // it must remain last unless the TipoEmpleado property order changes with it.
            return new KeyValuePair<String, String>(
                @"MileLioEntities.TipoEmpleadoSet", @"
    SELECT VALUE -- Constructing TipoEmpleadoSet
        [MileLioModel.TipoEmpleado](T1.TipoEmpleado_IDTipoEmpleado, T1.TipoEmpleado_Nombre, T1.TipoEmpleado_Descripcion, T1.TipoEmpleado_UsrCreacion, T1.TipoEmpleado_FechaCreacion, T1.TipoEmpleado_UsrModificacion, T1.TipoEmpleado_FechaModificacion, T1.TipoEmpleado_Dato1, T1.TipoEmpleado_Dato2, T1.TipoEmpleado_Dato3, T1.TipoEmpleado_Dato4, T1.TipoEmpleado_Dato5, T1.TipoEmpleado_Dato6, T1.TipoEmpleado_RowVersion, T1.TipoEmpleado_Borrado, T1.TipoEmpleado_HabilitadoControlHorario)
    FROM (
        SELECT 
            T.ID_Tipo_Empleado AS TipoEmpleado_IDTipoEmpleado, 
            T.Nombre AS TipoEmpleado_Nombre, 
            T.Descripcion AS TipoEmpleado_Descripcion, 
            T.Usr_Creacion AS TipoEmpleado_UsrCreacion, 
            T.Fecha_Creacion AS TipoEmpleado_FechaCreacion, 
            T.Usr_Modificacion AS TipoEmpleado_UsrModificacion, 
            T.Fecha_Modificacion AS TipoEmpleado_FechaModificacion, 
            T.Dato1 AS TipoEmpleado_Dato1, 
            T.Dato2 AS TipoEmpleado_Dato2, 
            T.Dato3 AS TipoEmpleado_Dato3, 
            T.Dato4 AS TipoEmpleado_Dato4, 
            T.Dato5 AS TipoEmpleado_Dato5, 
            T.Dato6 AS TipoEmpleado_Dato6, 
            T.Row_Version AS TipoEmpleado_RowVersion, 
            T.Borrado AS TipoEmpleado_Borrado, 
            T.CONTROL_HORARIO AS TipoEmpleado_HabilitadoControlHorario, 
            True AS _from0
        FROM MileLioModelStoreContainer.Tipo_Empleado AS T
    ) AS T1");
        }

        /// <summary>
        /// Returns the view for TipoFallaSet. It builds one entity per row of Tipo_Falla, with no
        /// filter.
        /// </summary>
        private KeyValuePair<String, String> GetView380()
        {
            // Its fifteen arguments have the same shape as TipoAsuntoClienteSet's: identifier,
            // Nombre and Descripcion, the four audit columns, Dato1 to Dato6, Row_Version and
            // Borrado. Each alias carries the TipoFalla_ prefix so it cannot be confused with
            // another set's columns.
            return new KeyValuePair<String, String>(
                @"MileLioEntities.TipoFallaSet", @"
    SELECT VALUE -- Constructing TipoFallaSet
        [MileLioModel.TipoFalla](T1.TipoFalla_IDTipoFalla, T1.TipoFalla_Nombre, T1.TipoFalla_Descripcion, T1.TipoFalla_UsrCreacion, T1.TipoFalla_FechaCreacion, T1.TipoFalla_UsrModificacion, T1.TipoFalla_FechaModificacion, T1.TipoFalla_Dato1, T1.TipoFalla_Dato2, T1.TipoFalla_Dato3, T1.TipoFalla_Dato4, T1.TipoFalla_Dato5, T1.TipoFalla_Dato6, T1.TipoFalla_RowVersion, T1.TipoFalla_Borrado)
    FROM (
        SELECT 
            T.ID_Tipo_Falla AS TipoFalla_IDTipoFalla, 
            T.Nombre AS TipoFalla_Nombre, 
            T.Descripcion AS TipoFalla_Descripcion, 
            T.Usr_Creacion AS TipoFalla_UsrCreacion, 
            T.Fecha_Creacion AS TipoFalla_FechaCreacion, 
            T.Usr_Modificacion AS TipoFalla_UsrModificacion, 
            T.Fecha_Modificacion AS TipoFalla_FechaModificacion, 
            T.Dato1 AS TipoFalla_Dato1, 
            T.Dato2 AS TipoFalla_Dato2, 
            T.Dato3 AS TipoFalla_Dato3, 
            T.Dato4 AS TipoFalla_Dato4, 
            T.Dato5 AS TipoFalla_Dato5, 
            T.Dato6 AS TipoFalla_Dato6, 
            T.Row_Version AS TipoFalla_RowVersion, 
            T.Borrado AS TipoFalla_Borrado, 
            True AS _from0
        FROM MileLioModelStoreContainer.Tipo_Falla AS T
    ) AS T1");
        }
    }
}
