/*
 * Supplies Entity Framework query views for store-side entity sets, each one an Entity SQL string
 * that rebuilds rows of a store table from the matching MileLioEntities conceptual set. Every
 * GetView method returns a pair whose key names a set in MileLioModelStoreContainer and whose
 * value is that set's query, and the class derives from EntityViewContainer, the base through
 * which the mapping layer reads such prepared views. Each query has the same two-step shape: an
 * inner SELECT reads one conceptual set and gives every property an alias, and an outer SELECT
 * VALUE passes those aliases to the store type's constructor. The methods share no state, can be
 * called in any order and build their string anew on each call.
 */
namespace Edm_EntityMappingGeneratedViews
{
    using System;
    using System.Data.Mapping;
    
    public sealed partial class ViewsForBaseEntitySets9ABFE239A3B8FD0BDE56CADA17C5C9406153E6EF8326B34295E70BECBC320CAD : EntityViewContainer
    {
        /// <summary>
        /// Builds the view for the Temporada store set from TemporadaSet, copying fifteen
        /// properties one to one; unlike the other views here its last column is Activo rather than
        /// Borrado.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView151()
        {
            // The aliases mix bracketed dotted names with plain names such as Temporada_Nombre;
            // both are only local to this query, so an alias renamed in the inner SELECT must be
            // renamed in the constructor call too or the query no longer resolves. The constant
            // True column _from0 is selected by the inner query but never passed to the
            // constructor, so it does not reach the store row.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Temporada", @"
    SELECT VALUE -- Constructing Temporada
        [MileLioModel.Store.Temporada](T1.[Temporada.ID_Temporada], T1.Temporada_Nombre, T1.Temporada_Codigo, T1.[Temporada.Usr_Creacion], T1.[Temporada.Fecha_Creacion], T1.[Temporada.Usr_Modificacion], T1.[Temporada.Fecha_Modificacion], T1.[Temporada.Row_Version], T1.Temporada_Dato1, T1.Temporada_Dato2, T1.Temporada_Dato3, T1.Temporada_Dato4, T1.Temporada_Dato5, T1.Temporada_Dato6, T1.Temporada_Activo)
    FROM (
        SELECT 
            T.IDTemporada AS [Temporada.ID_Temporada], 
            T.Nombre AS Temporada_Nombre, 
            T.Codigo AS Temporada_Codigo, 
            T.UsrCreacion AS [Temporada.Usr_Creacion], 
            T.FechaCreacion AS [Temporada.Fecha_Creacion], 
            T.UsrModificacion AS [Temporada.Usr_Modificacion], 
            T.FechaModificacion AS [Temporada.Fecha_Modificacion], 
            T.RowVersion AS [Temporada.Row_Version], 
            T.Dato1 AS Temporada_Dato1, 
            T.Dato2 AS Temporada_Dato2, 
            T.Dato3 AS Temporada_Dato3, 
            T.Dato4 AS Temporada_Dato4, 
            T.Dato5 AS Temporada_Dato5, 
            T.Dato6 AS Temporada_Dato6, 
            T.Activo AS Temporada_Activo, 
            True AS _from0
        FROM MileLioEntities.TemporadaSet AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Builds the Tipo_Asunto_Cliente store view from TipoAsuntoClienteSet with fifteen
        /// properties: key, Nombre, Descripcion, five audit and version columns, Dato1 to Dato6 and
        /// Borrado.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView152()
        {
            // Entity SQL type constructors take their arguments by position, not by alias, so the
            // argument order must follow the property order of
            // MileLioModel.Store.Tipo_Asunto_Cliente; swapping two columns of the same type would
            // load values into the wrong fields without any error.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Tipo_Asunto_Cliente", @"
    SELECT VALUE -- Constructing Tipo_Asunto_Cliente
        [MileLioModel.Store.Tipo_Asunto_Cliente](T1.[Tipo_Asunto_Cliente.ID_Tipo_Asunto_Cliente], T1.[Tipo_Asunto_Cliente.Nombre], T1.[Tipo_Asunto_Cliente.Descripcion], T1.[Tipo_Asunto_Cliente.Usr_Creacion], T1.[Tipo_Asunto_Cliente.Fecha_Creacion], T1.[Tipo_Asunto_Cliente.Usr_Modificacion], T1.[Tipo_Asunto_Cliente.Fecha_Modificacion], T1.[Tipo_Asunto_Cliente.Row_Version], T1.[Tipo_Asunto_Cliente.Dato1], T1.[Tipo_Asunto_Cliente.Dato2], T1.[Tipo_Asunto_Cliente.Dato3], T1.[Tipo_Asunto_Cliente.Dato4], T1.[Tipo_Asunto_Cliente.Dato5], T1.[Tipo_Asunto_Cliente.Dato6], T1.[Tipo_Asunto_Cliente.Borrado])
    FROM (
        SELECT 
            T.IDTipoAsuntoCliente AS [Tipo_Asunto_Cliente.ID_Tipo_Asunto_Cliente], 
            T.Nombre AS [Tipo_Asunto_Cliente.Nombre], 
            T.Descripcion AS [Tipo_Asunto_Cliente.Descripcion], 
            T.UsrCreacion AS [Tipo_Asunto_Cliente.Usr_Creacion], 
            T.FechaCreacion AS [Tipo_Asunto_Cliente.Fecha_Creacion], 
            T.UsrModificacion AS [Tipo_Asunto_Cliente.Usr_Modificacion], 
            T.FechaModificacion AS [Tipo_Asunto_Cliente.Fecha_Modificacion], 
            T.RowVersion AS [Tipo_Asunto_Cliente.Row_Version], 
            T.Dato1 AS [Tipo_Asunto_Cliente.Dato1], 
            T.Dato2 AS [Tipo_Asunto_Cliente.Dato2], 
            T.Dato3 AS [Tipo_Asunto_Cliente.Dato3], 
            T.Dato4 AS [Tipo_Asunto_Cliente.Dato4], 
            T.Dato5 AS [Tipo_Asunto_Cliente.Dato5], 
            T.Dato6 AS [Tipo_Asunto_Cliente.Dato6], 
            T.Borrado AS [Tipo_Asunto_Cliente.Borrado], 
            True AS _from0
        FROM MileLioEntities.TipoAsuntoClienteSet AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Builds the Tipo_Carton store view from TipoCartonSet; besides the usual name, audit,
        /// Dato and Borrado columns it carries the four measurement properties Largo, Ancho, Altura
        /// and PesoCartonVacio, nineteen arguments in all.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView153()
        {
            // PesoCartonVacio is the only property here whose store name gains underscores beyond
            // the key and audit columns, becoming Peso_Carton_Vacio; the four measurements sit
            // between Descripcion and the audit columns, and the constructor list keeps that same
            // position.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Tipo_Carton", @"
    SELECT VALUE -- Constructing Tipo_Carton
        [MileLioModel.Store.Tipo_Carton](T1.[Tipo_Carton.ID_Tipo_Carton], T1.[Tipo_Carton.Nombre], T1.[Tipo_Carton.Descripcion], T1.[Tipo_Carton.Largo], T1.[Tipo_Carton.Ancho], T1.[Tipo_Carton.Altura], T1.[Tipo_Carton.Peso_Carton_Vacio], T1.[Tipo_Carton.Usr_Creacion], T1.[Tipo_Carton.Fecha_Creacion], T1.[Tipo_Carton.Usr_Modificacion], T1.[Tipo_Carton.Fecha_Modificacion], T1.[Tipo_Carton.Row_Version], T1.[Tipo_Carton.Dato1], T1.[Tipo_Carton.Dato2], T1.[Tipo_Carton.Dato3], T1.[Tipo_Carton.Dato4], T1.[Tipo_Carton.Dato5], T1.[Tipo_Carton.Dato6], T1.[Tipo_Carton.Borrado])
    FROM (
        SELECT 
            T.IDTipoCarton AS [Tipo_Carton.ID_Tipo_Carton], 
            T.Nombre AS [Tipo_Carton.Nombre], 
            T.Descripcion AS [Tipo_Carton.Descripcion], 
            T.Largo AS [Tipo_Carton.Largo], 
            T.Ancho AS [Tipo_Carton.Ancho], 
            T.Altura AS [Tipo_Carton.Altura], 
            T.PesoCartonVacio AS [Tipo_Carton.Peso_Carton_Vacio], 
            T.UsrCreacion AS [Tipo_Carton.Usr_Creacion], 
            T.FechaCreacion AS [Tipo_Carton.Fecha_Creacion], 
            T.UsrModificacion AS [Tipo_Carton.Usr_Modificacion], 
            T.FechaModificacion AS [Tipo_Carton.Fecha_Modificacion], 
            T.RowVersion AS [Tipo_Carton.Row_Version], 
            T.Dato1 AS [Tipo_Carton.Dato1], 
            T.Dato2 AS [Tipo_Carton.Dato2], 
            T.Dato3 AS [Tipo_Carton.Dato3], 
            T.Dato4 AS [Tipo_Carton.Dato4], 
            T.Dato5 AS [Tipo_Carton.Dato5], 
            T.Dato6 AS [Tipo_Carton.Dato6], 
            T.Borrado AS [Tipo_Carton.Borrado], 
            True AS _from0
        FROM MileLioEntities.TipoCartonSet AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Builds the Tipo_Documento store view, the widest here with forty-two constructor
        /// arguments: forty-one come from TipoDocumentoSet properties and one is a typed null.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView154()
        {
            // The capacity of 4417 only presizes the buffer: a longer text would make the builder
            // grow and a shorter one leaves spare room, so the number never changes the returned
            // string.
            System.Text.StringBuilder builder = new System.Text.StringBuilder(4417);
            // Several properties land in store columns with other names: tTipo becomes Tipo,
            // tCondicionIVA becomes Condicion_IVA, tModoImpresion and tModo become Modo_Impresion
            // and Modo, and IDTipoMovimientoStockSalida and IDTipoMovimientoStockEntrada become
            // ID_Tipo_Movimiento_Stock and ID_Tipo_Movimiento_Stock1, so the exit and entry
            // pairing is visible only in this query. ID_IImprimible is filled by CAST(NULL AS
            // [Edm.Int64]) instead of a source property, so every row built by this view has null
            // there whatever TipoDocumentoSet holds.
            builder.Append(@"
    SELECT VALUE -- Constructing Tipo_Documento
        [MileLioModel.Store.Tipo_Documento](T1.[Tipo_Documento.ID_Tipo_Documento], T1.[Tipo_Documento.Tipo], T1.[Tipo_Documento.Codigo], T1.[Tipo_Documento.Nombre], T1.[Tipo_Documento.Interno_Sistema], T1.[Tipo_Documento.Admite_Cancelacion], T1.[Tipo_Documento.Calcula_Impuestos], T1.[Tipo_Documento.Genera_Asiento], T1.[Tipo_Documento.Mueve_Stock], T1.[Tipo_Documento.Ventas], T1.[Tipo_Documento.Prefijo], T1.[Tipo_Documento.Es_Contado], T1.[Tipo_Documento.Es_Devolucion], T1.[Tipo_Documento.ID_IImprimible], T1.[Tipo_Documento.ID_Reporte_Layout], T1.[Tipo_Documento.Cant_Vias_Imprimir], T1.[Tipo_Documento.Cant_Lineas_Formulario], T1.[Tipo_Documento.PreImpreso_Correlativo], T1.[Tipo_Documento.Requiere_Factura], T1.[Tipo_Documento.Dias_Vencimiento], T1.[Tipo_Documento.ID_Tipo_Movimiento_Stock], T1.[Tipo_Documento.ID_Tipo_Movimiento_Stock1], T1.[Tipo_Documento.ID_Tipo_Movimiento_Caja], T1.[Tipo_Documento.ID_Imagen_Menu], T1.[Tipo_Documento.Condicion_IVA], T1.[Tipo_Documento.Usr_Creacion], T1.[Tipo_Documento.Fecha_Creacion], T1.[Tipo_Documento.Usr_Modificacion], T1.[Tipo_Documento.Fecha_Modificacion], T1.[Tipo_Documento.Row_Version], T1.[Tipo_Documento.Dato1], T1.[Tipo_Documento.Dato2], T1.[Tipo_Documento.Dato3], T1.[Tipo_Documento.Dato4], T1.[Tipo_Documento.Dato5], T1.[Tipo_Documento.Dato6], T1.[Tipo_Documento.Borrado], T1.[Tipo_Documento.Texto_Vias], T1.[Tipo_Documento.ID_Tipo_Doc_Contra_Doc], T1.[Tipo_Documento.ID_Tipo_Doc_Generacion_Vale], T1.[Tipo_Documento.Modo_Impresion], T1.[Tipo_Documento.Modo])
    FROM (
        SELECT 
            T.IDTipoDocumento AS [Tipo_Documento.ID_Tipo_Documento], 
            T.tTipo AS [Tipo_Documento.Tipo], 
            T.Codigo AS [Tipo_Documento.Codigo], 
            T.Nombre AS [Tipo_Documento.Nombre], 
            T.InternoSistema AS [Tipo_Documento.Interno_Sistema], 
            T.AdmiteCancelacion AS [Tipo_Documento.Admite_Cancelacion], 
            T.CalculaImpuestos AS [Tipo_Documento.Calcula_Impuestos], 
            T.GeneraAsiento AS [Tipo_Documento.Genera_Asiento], 
            T.MueveStock AS [Tipo_Documento.Mueve_Stock], 
            T.Ventas AS [Tipo_Documento.Ventas], 
            T.Prefijo AS [Tipo_Documento.Prefijo], 
            T.EsContado AS [Tipo_Documento.Es_Contado], 
            T.EsDevolucion AS [Tipo_Documento.Es_Devolucion], 
            CAST(NULL AS [Edm.Int64]) AS [Tipo_Documento.ID_IImprimible], 
            T.ID_Reporte_Layout AS [Tipo_Documento.ID_Reporte_Layout], 
            T.CantViasImprimir AS [Tipo_Documento.Cant_Vias_Imprimir], 
            T.CantLineasFormulario AS [Tipo_Documento.Cant_Lineas_Formulario], 
            T.PreImpresoCorrelativo AS [Tipo_Documento.PreImpreso_Correlativo], 
            T.RequiereFactura AS [Tipo_Documento.Requiere_Factura], 
            T.DiasVencimiento AS [Tipo_Documento.Dias_Vencimiento], 
            T.IDTipoMovimientoStockSalida AS [Tipo_Documento.ID_Tipo_Movimiento_Stock], 
            T.IDTipoMovimientoStockEntrada AS [Tipo_Documento.ID_Tipo_Movimiento_Stock1], 
            T.IDTipoMovimientoCaja AS [Tipo_Documento.ID_Tipo_Movimiento_Caja], 
            T.IDImagenMenu AS [Tipo_Documento.ID_Imagen_Menu], 
            T.tCondicionIVA AS [Tipo_Documento.Condicion_IVA], 
            T.UsrCreacion AS [Tipo_Documento.Usr_Creacion], 
            T.FechaCreacion AS [Tipo_Documento.Fecha_Creacion], 
            T.UsrModificacion AS [Tipo_Documento.Usr_Modificacion], 
            T.FechaModificacion AS [Tipo_Documento.Fecha_Modificacion], 
            T.RowVersion AS [Tipo_Documento.Row_Version], 
            T.Dato1 AS [Tipo_Documento.Dato1], 
            T.Dato2 AS [Tipo_Documento.Dato2], 
            T.Dato3 AS [Tipo_Documento.Dato3], 
            T.Dato4 AS [Tipo_Documento.Dato4], 
            T.Dato5 AS [Tipo_Documento.Dato5], 
            T.Dato6 AS [Tipo_Documento.Dato6], 
            T.Borrado AS [Tipo_Documento.Borrado], 
            T.TextoVias AS [Tipo_Documento.Texto_Vias], 
            T.IDTipoDocContraDoc AS [Tipo_Documento.ID_Tipo_Doc_Contra_Doc], 
            T.IDTipoDocGeneracionVale AS [Tipo_Documento.ID_Tipo_Doc_Generacion_Vale], 
            T.tModoImpresion AS [Tipo_Documento.Modo_Impresion], 
            T.tModo AS [Tipo_Documento.Modo], 
            True AS _from0
        FROM MileLioEntities.TipoDocumentoSet AS T
    ) AS T1");
            // The pair is made only after the single Append, so ToString returns the whole query
            // text and the key names the Tipo_Documento store set it defines.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Tipo_Documento", builder.ToString());
        }
        
        /// <summary>
        /// Builds the Tipo_Documento_Identidad store view from TipoDocumentoIdentidadSet with
        /// fifteen properties; Mascara takes the place that Descripcion has in the neighbouring
        /// views.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView155()
        {
            // The constructor arguments follow the inner aliases in the same order: key, Nombre,
            // Mascara, the five audit and version columns, Dato1 to Dato6, then Borrado.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Tipo_Documento_Identidad", @"
    SELECT VALUE -- Constructing Tipo_Documento_Identidad
        [MileLioModel.Store.Tipo_Documento_Identidad](T1.[Tipo_Documento_Identidad.ID_Tipo_Documento_Identidad], T1.[Tipo_Documento_Identidad.Nombre], T1.[Tipo_Documento_Identidad.Mascara], T1.[Tipo_Documento_Identidad.Usr_Creacion], T1.[Tipo_Documento_Identidad.Fecha_Creacion], T1.[Tipo_Documento_Identidad.Usr_Modificacion], T1.[Tipo_Documento_Identidad.Fecha_Modificacion], T1.[Tipo_Documento_Identidad.Row_Version], T1.[Tipo_Documento_Identidad.Dato1], T1.[Tipo_Documento_Identidad.Dato2], T1.[Tipo_Documento_Identidad.Dato3], T1.[Tipo_Documento_Identidad.Dato4], T1.[Tipo_Documento_Identidad.Dato5], T1.[Tipo_Documento_Identidad.Dato6], T1.[Tipo_Documento_Identidad.Borrado])
    FROM (
        SELECT 
            T.IDTipoDocumentoIdentidad AS [Tipo_Documento_Identidad.ID_Tipo_Documento_Identidad], 
            T.Nombre AS [Tipo_Documento_Identidad.Nombre], 
            T.Mascara AS [Tipo_Documento_Identidad.Mascara], 
            T.UsrCreacion AS [Tipo_Documento_Identidad.Usr_Creacion], 
            T.FechaCreacion AS [Tipo_Documento_Identidad.Fecha_Creacion], 
            T.UsrModificacion AS [Tipo_Documento_Identidad.Usr_Modificacion], 
            T.FechaModificacion AS [Tipo_Documento_Identidad.Fecha_Modificacion], 
            T.RowVersion AS [Tipo_Documento_Identidad.Row_Version], 
            T.Dato1 AS [Tipo_Documento_Identidad.Dato1], 
            T.Dato2 AS [Tipo_Documento_Identidad.Dato2], 
            T.Dato3 AS [Tipo_Documento_Identidad.Dato3], 
            T.Dato4 AS [Tipo_Documento_Identidad.Dato4], 
            T.Dato5 AS [Tipo_Documento_Identidad.Dato5], 
            T.Dato6 AS [Tipo_Documento_Identidad.Dato6], 
            T.Borrado AS [Tipo_Documento_Identidad.Borrado], 
            True AS _from0
        FROM MileLioEntities.TipoDocumentoIdentidadSet AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Builds the Tipo_Documento_Usuario store set from a conceptual set with a different name,
        /// ConfiguracionMenuPOSSet, whose key IDConfiguracionMenuPOS becomes
        /// ID_Tipo_Documento_Usuario; it has ten properties and no Dato or Borrado columns.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView156()
        {
            // Here Row_Version comes before the creation and modification columns rather than
            // after them as in the other views; the constructor list keeps that order, because
            // arguments are matched by position to the store type's properties.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Tipo_Documento_Usuario", @"
    SELECT VALUE -- Constructing Tipo_Documento_Usuario
        [MileLioModel.Store.Tipo_Documento_Usuario](T1.[Tipo_Documento_Usuario.ID_Tipo_Documento_Usuario], T1.[Tipo_Documento_Usuario.ID_POS], T1.[Tipo_Documento_Usuario.ID_Tipo_Documento], T1.[Tipo_Documento_Usuario.ID_Moneda], T1.[Tipo_Documento_Usuario.Orden], T1.[Tipo_Documento_Usuario.Row_Version], T1.[Tipo_Documento_Usuario.Usr_Creacion], T1.[Tipo_Documento_Usuario.Fecha_Creacion], T1.[Tipo_Documento_Usuario.Usr_Modificacion], T1.[Tipo_Documento_Usuario.Fecha_Modificacion])
    FROM (
        SELECT 
            T.IDConfiguracionMenuPOS AS [Tipo_Documento_Usuario.ID_Tipo_Documento_Usuario], 
            T.IDPOS AS [Tipo_Documento_Usuario.ID_POS], 
            T.IDTipoDocumento AS [Tipo_Documento_Usuario.ID_Tipo_Documento], 
            T.IDMoneda AS [Tipo_Documento_Usuario.ID_Moneda], 
            T.Orden AS [Tipo_Documento_Usuario.Orden], 
            T.RowVersion AS [Tipo_Documento_Usuario.Row_Version], 
            T.UsrCreacion AS [Tipo_Documento_Usuario.Usr_Creacion], 
            T.FechaCreacion AS [Tipo_Documento_Usuario.Fecha_Creacion], 
            T.UsrModificacion AS [Tipo_Documento_Usuario.Usr_Modificacion], 
            T.FechaModificacion AS [Tipo_Documento_Usuario.Fecha_Modificacion], 
            True AS _from0
        FROM MileLioEntities.ConfiguracionMenuPOSSet AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Builds the Tipo_Empleado store view from TipoEmpleadoSet with sixteen properties, the
        /// usual fifteen plus one flag after Borrado.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView157()
        {
            // HabilitadoControlHorario is stored under the differently named column
            // CONTROL_HORARIO; as the last alias it must stay the last constructor argument.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Tipo_Empleado", @"
    SELECT VALUE -- Constructing Tipo_Empleado
        [MileLioModel.Store.Tipo_Empleado](T1.[Tipo_Empleado.ID_Tipo_Empleado], T1.[Tipo_Empleado.Nombre], T1.[Tipo_Empleado.Descripcion], T1.[Tipo_Empleado.Usr_Creacion], T1.[Tipo_Empleado.Fecha_Creacion], T1.[Tipo_Empleado.Usr_Modificacion], T1.[Tipo_Empleado.Fecha_Modificacion], T1.[Tipo_Empleado.Row_Version], T1.[Tipo_Empleado.Dato1], T1.[Tipo_Empleado.Dato2], T1.[Tipo_Empleado.Dato3], T1.[Tipo_Empleado.Dato4], T1.[Tipo_Empleado.Dato5], T1.[Tipo_Empleado.Dato6], T1.[Tipo_Empleado.Borrado], T1.[Tipo_Empleado.CONTROL_HORARIO])
    FROM (
        SELECT 
            T.IDTipoEmpleado AS [Tipo_Empleado.ID_Tipo_Empleado], 
            T.Nombre AS [Tipo_Empleado.Nombre], 
            T.Descripcion AS [Tipo_Empleado.Descripcion], 
            T.UsrCreacion AS [Tipo_Empleado.Usr_Creacion], 
            T.FechaCreacion AS [Tipo_Empleado.Fecha_Creacion], 
            T.UsrModificacion AS [Tipo_Empleado.Usr_Modificacion], 
            T.FechaModificacion AS [Tipo_Empleado.Fecha_Modificacion], 
            T.RowVersion AS [Tipo_Empleado.Row_Version], 
            T.Dato1 AS [Tipo_Empleado.Dato1], 
            T.Dato2 AS [Tipo_Empleado.Dato2], 
            T.Dato3 AS [Tipo_Empleado.Dato3], 
            T.Dato4 AS [Tipo_Empleado.Dato4], 
            T.Dato5 AS [Tipo_Empleado.Dato5], 
            T.Dato6 AS [Tipo_Empleado.Dato6], 
            T.Borrado AS [Tipo_Empleado.Borrado], 
            T.HabilitadoControlHorario AS [Tipo_Empleado.CONTROL_HORARIO], 
            True AS _from0
        FROM MileLioEntities.TipoEmpleadoSet AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Builds the Tipo_Falla store view from TipoFallaSet with fifteen properties mapped one to
        /// one in the common layout of key, Nombre, Descripcion, audit and version columns, Dato1
        /// to Dato6 and Borrado.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView158()
        {
            // Only the key column changes its spelling, IDTipoFalla to ID_Tipo_Falla; every other
            // alias keeps the source property name apart from the underscores in the audit
            // columns.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Tipo_Falla", @"
    SELECT VALUE -- Constructing Tipo_Falla
        [MileLioModel.Store.Tipo_Falla](T1.[Tipo_Falla.ID_Tipo_Falla], T1.[Tipo_Falla.Nombre], T1.[Tipo_Falla.Descripcion], T1.[Tipo_Falla.Usr_Creacion], T1.[Tipo_Falla.Fecha_Creacion], T1.[Tipo_Falla.Usr_Modificacion], T1.[Tipo_Falla.Fecha_Modificacion], T1.[Tipo_Falla.Row_Version], T1.[Tipo_Falla.Dato1], T1.[Tipo_Falla.Dato2], T1.[Tipo_Falla.Dato3], T1.[Tipo_Falla.Dato4], T1.[Tipo_Falla.Dato5], T1.[Tipo_Falla.Dato6], T1.[Tipo_Falla.Borrado])
    FROM (
        SELECT 
            T.IDTipoFalla AS [Tipo_Falla.ID_Tipo_Falla], 
            T.Nombre AS [Tipo_Falla.Nombre], 
            T.Descripcion AS [Tipo_Falla.Descripcion], 
            T.UsrCreacion AS [Tipo_Falla.Usr_Creacion], 
            T.FechaCreacion AS [Tipo_Falla.Fecha_Creacion], 
            T.UsrModificacion AS [Tipo_Falla.Usr_Modificacion], 
            T.FechaModificacion AS [Tipo_Falla.Fecha_Modificacion], 
            T.RowVersion AS [Tipo_Falla.Row_Version], 
            T.Dato1 AS [Tipo_Falla.Dato1], 
            T.Dato2 AS [Tipo_Falla.Dato2], 
            T.Dato3 AS [Tipo_Falla.Dato3], 
            T.Dato4 AS [Tipo_Falla.Dato4], 
            T.Dato5 AS [Tipo_Falla.Dato5], 
            T.Dato6 AS [Tipo_Falla.Dato6], 
            T.Borrado AS [Tipo_Falla.Borrado], 
            True AS _from0
        FROM MileLioEntities.TipoFallaSet AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Builds the Tipo_Medio_Pago store view from TipoMedioPagoSet with twenty-one properties,
        /// including the payment flags EsDepositable, HabilitadoCobranza, CierreCajaNegativo and
        /// SolicitarEnArqueo.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView159()
        {
            // As with the other builder, the capacity of 2218 is only an initial size and has no
            // effect on the text returned.
            System.Text.StringBuilder builder = new System.Text.StringBuilder(2218);
            // tMedioPago is stored as Medio_Pago and sits third, between Nombre and Codigo;
            // CierreCajaNegativo and SolicitarEnArqueo follow Borrado at the end, and the
            // constructor list matches that order argument for argument.
            builder.Append(@"
    SELECT VALUE -- Constructing Tipo_Medio_Pago
        [MileLioModel.Store.Tipo_Medio_Pago](T1.[Tipo_Medio_Pago.ID_Tipo_Medio_Pago], T1.[Tipo_Medio_Pago.Nombre], T1.[Tipo_Medio_Pago.Medio_Pago], T1.[Tipo_Medio_Pago.Codigo], T1.[Tipo_Medio_Pago.Descripcion], T1.[Tipo_Medio_Pago.Es_Depositable], T1.[Tipo_Medio_Pago.Habilitado_Cobranza], T1.[Tipo_Medio_Pago.Usr_Creacion], T1.[Tipo_Medio_Pago.Fecha_Creacion], T1.[Tipo_Medio_Pago.Usr_Modificacion], T1.[Tipo_Medio_Pago.Fecha_Modificacion], T1.[Tipo_Medio_Pago.Row_Version], T1.[Tipo_Medio_Pago.Dato1], T1.[Tipo_Medio_Pago.Dato2], T1.[Tipo_Medio_Pago.Dato3], T1.[Tipo_Medio_Pago.Dato4], T1.[Tipo_Medio_Pago.Dato5], T1.[Tipo_Medio_Pago.Dato6], T1.[Tipo_Medio_Pago.Borrado], T1.[Tipo_Medio_Pago.Cierre_Caja_Negativo], T1.[Tipo_Medio_Pago.Solicitar_En_Arqueo])
    FROM (
        SELECT 
            T.IDTipoMedioPago AS [Tipo_Medio_Pago.ID_Tipo_Medio_Pago], 
            T.Nombre AS [Tipo_Medio_Pago.Nombre], 
            T.tMedioPago AS [Tipo_Medio_Pago.Medio_Pago], 
            T.Codigo AS [Tipo_Medio_Pago.Codigo], 
            T.Descripcion AS [Tipo_Medio_Pago.Descripcion], 
            T.EsDepositable AS [Tipo_Medio_Pago.Es_Depositable], 
            T.HabilitadoCobranza AS [Tipo_Medio_Pago.Habilitado_Cobranza], 
            T.UsrCreacion AS [Tipo_Medio_Pago.Usr_Creacion], 
            T.FechaCreacion AS [Tipo_Medio_Pago.Fecha_Creacion], 
            T.UsrModificacion AS [Tipo_Medio_Pago.Usr_Modificacion], 
            T.FechaModificacion AS [Tipo_Medio_Pago.Fecha_Modificacion], 
            T.RowVersion AS [Tipo_Medio_Pago.Row_Version], 
            T.Dato1 AS [Tipo_Medio_Pago.Dato1], 
            T.Dato2 AS [Tipo_Medio_Pago.Dato2], 
            T.Dato3 AS [Tipo_Medio_Pago.Dato3], 
            T.Dato4 AS [Tipo_Medio_Pago.Dato4], 
            T.Dato5 AS [Tipo_Medio_Pago.Dato5], 
            T.Dato6 AS [Tipo_Medio_Pago.Dato6], 
            T.Borrado AS [Tipo_Medio_Pago.Borrado], 
            T.CierreCajaNegativo AS [Tipo_Medio_Pago.Cierre_Caja_Negativo], 
            T.SolicitarEnArqueo AS [Tipo_Medio_Pago.Solicitar_En_Arqueo], 
            True AS _from0
        FROM MileLioEntities.TipoMedioPagoSet AS T
    ) AS T1");
            // The key names the Tipo_Medio_Pago store set, and ToString is called after the single
            // Append so the value holds the full query.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Tipo_Medio_Pago", builder.ToString());
        }
    }
}
