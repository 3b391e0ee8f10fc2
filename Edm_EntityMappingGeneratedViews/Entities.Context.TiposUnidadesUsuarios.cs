/*
 * Supplies precompiled Entity Framework mapping views that tell the runtime how to read each of
 * eleven entity sets in the MileLioEntities container from a table in MileLioModelStoreContainer.
 * Each GetViewNNN method returns a key/value pair: the key names the entity set, and the value is
 * an Entity SQL query. Every query has two layers. An inner SELECT renames each store column to a
 * Type_Property alias, and an outer SELECT VALUE passes those aliases, in order, to the entity
 * type's constructor. The methods share no state and do not call one another, so their order of
 * use does not matter.
 */
using System;
using System.Collections.Generic;
using System.Data.EntityClient;
using System.Data.Mapping;
using System.Text;

namespace Edm_EntityMappingGeneratedViews
{
    public sealed partial class ViewsForBaseEntitySets9ABFE239A3B8FD0BDE56CADA17C5C9406153E6EF8326B34295E70BECBC320CAD : EntityViewContainer
    {
        // the view definition for the extent: MileLioEntities.TipoMedioPagoSet
        private global::System.Collections.Generic.KeyValuePair<string, string> GetView381()
        {
            // Builds the TipoMedioPagoSet view as one constant string. The query has no WHERE
            // clause, so every row of Tipo_Medio_Pago becomes one TipoMedioPago entity whatever
            // its Borrado value. The type constructor takes its 21 arguments by position. The
            // store column Medio_Pago reaches the property tMedioPago only because its alias sits
            // third, matching the third argument. Moving an alias in the constructor list would
            // bind that column to a different property. The outer query reads only through the
            // aliases, so renaming one alias means changing it in both the inner SELECT and the
            // constructor list.
            return new System.Collections.Generic.KeyValuePair<string, string>(
@"MileLioEntities.TipoMedioPagoSet",
@"
    SELECT VALUE -- Constructing TipoMedioPagoSet
        [MileLioModel.TipoMedioPago](T1.TipoMedioPago_IDTipoMedioPago, T1.TipoMedioPago_Nombre, T1.TipoMedioPago_tMedioPago, T1.TipoMedioPago_Codigo, T1.TipoMedioPago_Descripcion, T1.TipoMedioPago_UsrCreacion, T1.TipoMedioPago_FechaCreacion, T1.TipoMedioPago_UsrModificacion, T1.TipoMedioPago_FechaModificacion, T1.TipoMedioPago_Dato1, T1.TipoMedioPago_Dato2, T1.TipoMedioPago_Dato3, T1.TipoMedioPago_Dato4, T1.TipoMedioPago_Dato5, T1.TipoMedioPago_Dato6, T1.TipoMedioPago_RowVersion, T1.TipoMedioPago_Borrado, T1.TipoMedioPago_HabilitadoCobranza, T1.TipoMedioPago_EsDepositable, T1.TipoMedioPago_CierreCajaNegativo, T1.TipoMedioPago_SolicitarEnArqueo)
    FROM (
        SELECT 
            T.ID_Tipo_Medio_Pago AS TipoMedioPago_IDTipoMedioPago, 
            T.Nombre AS TipoMedioPago_Nombre, 
            T.Medio_Pago AS TipoMedioPago_tMedioPago, 
            T.Codigo AS TipoMedioPago_Codigo, 
            T.Descripcion AS TipoMedioPago_Descripcion, 
            T.Usr_Creacion AS TipoMedioPago_UsrCreacion, 
            T.Fecha_Creacion AS TipoMedioPago_FechaCreacion, 
            T.Usr_Modificacion AS TipoMedioPago_UsrModificacion, 
            T.Fecha_Modificacion AS TipoMedioPago_FechaModificacion, 
            T.Dato1 AS TipoMedioPago_Dato1, 
            T.Dato2 AS TipoMedioPago_Dato2, 
            T.Dato3 AS TipoMedioPago_Dato3, 
            T.Dato4 AS TipoMedioPago_Dato4, 
            T.Dato5 AS TipoMedioPago_Dato5, 
            T.Dato6 AS TipoMedioPago_Dato6, 
            T.Row_Version AS TipoMedioPago_RowVersion, 
            T.Borrado AS TipoMedioPago_Borrado, 
            T.Habilitado_Cobranza AS TipoMedioPago_HabilitadoCobranza, 
            T.Es_Depositable AS TipoMedioPago_EsDepositable, 
            T.Cierre_Caja_Negativo AS TipoMedioPago_CierreCajaNegativo, 
            T.Solicitar_En_Arqueo AS TipoMedioPago_SolicitarEnArqueo, 
            True AS _from0
        FROM MileLioModelStoreContainer.Tipo_Medio_Pago AS T
    ) AS T1");
        }
        // the view definition for the extent: MileLioEntities.TipoMovimientoCajaSet
        private global::System.Collections.Generic.KeyValuePair<string, string> GetView382()
        {
            // Assembles the TipoMovimientoCajaSet view from many literal pieces instead of one
            // constant. 2519 is only an initial capacity for the builder. If the text grows past
            // it, the builder reallocates, so the number affects allocation and never correctness.
            // The pieces must be appended in exactly this order, because together they form a
            // single query string.
            global::System.Text.StringBuilder generatedStringBuilder = new global::System.Text.StringBuilder(2519);
            // The pieces are cut at arbitrary character positions, even inside identifiers. For
            // example, this piece ends with "T1.TipoMovimiento" and the next begins with
            // "Caja_Codigo", which rejoin into T1.TipoMovimientoCaja_Codigo. Nothing may be
            // inserted between appends, and editing a name that spans two pieces means editing
            // both.
            generatedStringBuilder.Append(
@"
    SELECT VALUE -- Constructing TipoMovimientoCajaSet
        [MileLioModel.TipoMovimientoCaja](T1.TipoMovimientoCaja_IDTipoMovimientoCaja, T1.TipoMovimiento");
            generatedStringBuilder.Append(
@"Caja_Codigo, T1.TipoMovimientoCaja_Nombre, T1.TipoMovimientoCaja_InternoSistema,");
            generatedStringBuilder.Append(
@" T1.TipoMovimientoCaja_RequiereDescripcion, T1.TipoMovimientoCaja_tSigno, T1.Tip");
            generatedStringBuilder.Append(
@"oMovimientoCaja_IDUsuarioAutoriza, T1.TipoMovimientoCaja_IDRolAutoriza, T1.TipoM");
            generatedStringBuilder.Append(
@"ovimientoCaja_UsrCreacion, T1.TipoMovimientoCaja_FechaCreacion, T1.TipoMovimient");
            generatedStringBuilder.Append(
@"oCaja_UsrModificacion, T1.TipoMovimientoCaja_FechaModificacion, T1.TipoMovimient");
            generatedStringBuilder.Append(
@"oCaja_Dato1, T1.TipoMovimientoCaja_Dato2, T1.TipoMovimientoCaja_Dato3, T1.TipoMo");
            generatedStringBuilder.Append(
@"vimientoCaja_Dato4, T1.TipoMovimientoCaja_Dato5, T1.TipoMovimientoCaja_Dato6, T1");
            generatedStringBuilder.Append(
@".TipoMovimientoCaja_RowVersion, T1.TipoMovimientoCaja_Borrado, T1.TipoMovimiento");
            generatedStringBuilder.Append(
@"Caja_HabilitadoMovimientoManual, T1.TipoMovimientoCaja_EsDeposito, T1.TipoMovimi");
            // This piece closes the constructor argument list after RequiereAutorizacion, the
            // twenty-third argument. It then opens the derived table whose aliases those arguments
            // refer to, and stops partway through the first column name, ID_Ti.
            generatedStringBuilder.Append(
@"entoCaja_RequiereAutorizacion)
    FROM (
        SELECT 
            T.ID_Ti");
            generatedStringBuilder.Append(
@"po_Movimiento_Caja AS TipoMovimientoCaja_IDTipoMovimientoCaja, 
            T.C");
            generatedStringBuilder.Append(
@"odigo AS TipoMovimientoCaja_Codigo, 
            T.Nombre AS TipoMovimientoCaja");
            // Inside this single Append, several verbatim literals are joined with plus signs. The
            // compiler folds them into one constant, so the effect is the same as separate
            // appends. The line breaks and indentation inside each literal become part of the
            // query text, which Entity SQL treats as whitespace.
            generatedStringBuilder.Append(
@"_Nombre, 
            T.Interno_Sistema AS TipoMovimientoCaja_InternoSistema, 
        " +
@"    T.Requiere_Descripcion AS TipoMovimientoCaja_RequiereDescripcion, 
        " +
@"    T.Signo AS TipoMovimientoCaja_tSigno, 
            T.ID_Usuario_Au");
            // Projects the two authorizer keys, ID_Usuario_Autoriza and ID_Rol_Autoriza, as plain
            // scalar properties. This view has no WITH RELATIONSHIP clause, so these columns do
            // not populate any association end here.
            generatedStringBuilder.Append(
@"toriza AS TipoMovimientoCaja_IDUsuarioAutoriza, 
            T.ID_Rol_Autoriza ");
            generatedStringBuilder.Append(
@"AS TipoMovimientoCaja_IDRolAutoriza, 
            T.Usr_Creacion AS TipoMovimie");
            generatedStringBuilder.Append(
@"ntoCaja_UsrCreacion, 
            T.Fecha_Creacion AS TipoMovimientoCaja_FechaC");
            generatedStringBuilder.Append(
@"reacion, 
            T.Usr_Modificacion AS TipoMovimientoCaja_UsrModificacion,");
            generatedStringBuilder.Append(
@" 
            T.Fecha_Modificacion AS TipoMovimientoCaja_FechaModificacion, 
" +
@"            T.Dato1 AS TipoMovimientoCaja_Dato1, 
            T.Dato2 AS TipoMov");
            generatedStringBuilder.Append(
@"imientoCaja_Dato2, 
            T.Dato3 AS TipoMovimientoCaja_Dato3, 
" +
@"            T.Dato4 AS TipoMovimientoCaja_Dato4, 
            T.Dato5 AS TipoMovimiento");
            generatedStringBuilder.Append(
@"Caja_Dato5, 
            T.Dato6 AS TipoMovimientoCaja_Dato6, 
            T.R");
            generatedStringBuilder.Append(
@"ow_Version AS TipoMovimientoCaja_RowVersion, 
            T.Borrado AS TipoMovi");
            // The store column Habilitado_Mov_Manual is aliased to HabilitadoMovimientoManual, so
            // the store name and the model name differ. The alias is split across this piece and
            // the next. A change to it must also reach the matching constructor argument, the
            // twentieth, which is split across two earlier pieces.
            generatedStringBuilder.Append(
@"mientoCaja_Borrado, 
            T.Habilitado_Mov_Manual AS TipoMovimientoCaja_");
            generatedStringBuilder.Append(
@"HabilitadoMovimientoManual, 
            T.Es_Deposito AS TipoMovimientoCaja_Es");
            generatedStringBuilder.Append(
@"Deposito, 
            T.Requiere_Autorizacion AS TipoMovimientoCaja_RequiereAu");
            generatedStringBuilder.Append(
@"torizacion, 
            True AS _from0
        FROM MileLioModelStoreContainer");
            // Finishes the store table name Tipo_Movimiento_Caja and closes the derived table as
            // T1. The outer constructor arguments all read from T1, so this alias must match them.
            generatedStringBuilder.Append(
@".Tipo_Movimiento_Caja AS T
    ) AS T1");
            // Pairs the entity set name with the assembled text. ToString is called once, after
            // every piece has been appended, so the value holds the complete query.
            return new System.Collections.Generic.KeyValuePair<string, string>(
@"MileLioEntities.TipoMovimientoCajaSet", generatedStringBuilder.ToString());
        }
        // the view definition for the extent: MileLioEntities.TipoMovimientoStockSet
        private global::System.Collections.Generic.KeyValuePair<string, string> GetView383()
        {
            // Builds the TipoMovimientoStockSet view as one constant. As in the TipoMovimientoCaja
            // view, the store column Signo is exposed as the property tSigno. The constructor
            // takes 18 positional arguments, ending with RowVersion and Borrado. There is no
            // filter, so every row of Tipo_Movimiento_Stock yields an entity.
            return new System.Collections.Generic.KeyValuePair<string, string>(
@"MileLioEntities.TipoMovimientoStockSet",
@"
    SELECT VALUE -- Constructing TipoMovimientoStockSet
        [MileLioModel.TipoMovimientoStock](T1.TipoMovimientoStock_IDTipoMovimientoStock, T1.TipoMovimientoStock_Codigo, T1.TipoMovimientoStock_Nombre, T1.TipoMovimientoStock_tSigno, T1.TipoMovimientoStock_InternoSistema, T1.TipoMovimientoStock_RequiereDocumento, T1.TipoMovimientoStock_UsrCreacion, T1.TipoMovimientoStock_FechaCreacion, T1.TipoMovimientoStock_UsrModificacion, T1.TipoMovimientoStock_FechaModificacion, T1.TipoMovimientoStock_Dato1, T1.TipoMovimientoStock_Dato2, T1.TipoMovimientoStock_Dato3, T1.TipoMovimientoStock_Dato4, T1.TipoMovimientoStock_Dato5, T1.TipoMovimientoStock_Dato6, T1.TipoMovimientoStock_RowVersion, T1.TipoMovimientoStock_Borrado)
    FROM (
        SELECT 
            T.ID_Tipo_Movimiento_Stock AS TipoMovimientoStock_IDTipoMovimientoStock, 
            T.Codigo AS TipoMovimientoStock_Codigo, 
            T.Nombre AS TipoMovimientoStock_Nombre, 
            T.Signo AS TipoMovimientoStock_tSigno, 
            T.Interno_Sistema AS TipoMovimientoStock_InternoSistema, 
            T.Requiere_Documento AS TipoMovimientoStock_RequiereDocumento, 
            T.Usr_Creacion AS TipoMovimientoStock_UsrCreacion, 
            T.Fecha_Creacion AS TipoMovimientoStock_FechaCreacion, 
            T.Usr_Modificacion AS TipoMovimientoStock_UsrModificacion, 
            T.Fecha_Modificacion AS TipoMovimientoStock_FechaModificacion, 
            T.Dato1 AS TipoMovimientoStock_Dato1, 
            T.Dato2 AS TipoMovimientoStock_Dato2, 
            T.Dato3 AS TipoMovimientoStock_Dato3, 
            T.Dato4 AS TipoMovimientoStock_Dato4, 
            T.Dato5 AS TipoMovimientoStock_Dato5, 
            T.Dato6 AS TipoMovimientoStock_Dato6, 
            T.Row_Version AS TipoMovimientoStock_RowVersion, 
            T.Borrado AS TipoMovimientoStock_Borrado, 
            True AS _from0
        FROM MileLioModelStoreContainer.Tipo_Movimiento_Stock AS T
    ) AS T1");
        }
        // the view definition for the extent: MileLioEntities.TipoProductoSet
        private global::System.Collections.Generic.KeyValuePair<string, string> GetView384()
        {
            // Builds the TipoProductoSet view. It has the smallest column set among the views that
            // carry a Borrado column: the key, Nombre and Codigo, the four creation and
            // modification audit columns, Dato1 to Dato6, RowVersion and Borrado, for 15
            // positional constructor arguments. Every store column keeps its meaning under the
            // alias, with underscores dropped from the compound names.
            return new System.Collections.Generic.KeyValuePair<string, string>(
@"MileLioEntities.TipoProductoSet",
@"
    SELECT VALUE -- Constructing TipoProductoSet
        [MileLioModel.TipoProducto](T1.TipoProducto_IDTipoProducto, T1.TipoProducto_Nombre, T1.TipoProducto_Codigo, T1.TipoProducto_UsrCreacion, T1.TipoProducto_FechaCreacion, T1.TipoProducto_UsrModificacion, T1.TipoProducto_FechaModificacion, T1.TipoProducto_Dato1, T1.TipoProducto_Dato2, T1.TipoProducto_Dato3, T1.TipoProducto_Dato4, T1.TipoProducto_Dato5, T1.TipoProducto_Dato6, T1.TipoProducto_RowVersion, T1.TipoProducto_Borrado)
    FROM (
        SELECT 
            T.ID_Tipo_Producto AS TipoProducto_IDTipoProducto, 
            T.Nombre AS TipoProducto_Nombre, 
            T.Codigo AS TipoProducto_Codigo, 
            T.Usr_Creacion AS TipoProducto_UsrCreacion, 
            T.Fecha_Creacion AS TipoProducto_FechaCreacion, 
            T.Usr_Modificacion AS TipoProducto_UsrModificacion, 
            T.Fecha_Modificacion AS TipoProducto_FechaModificacion, 
            T.Dato1 AS TipoProducto_Dato1, 
            T.Dato2 AS TipoProducto_Dato2, 
            T.Dato3 AS TipoProducto_Dato3, 
            T.Dato4 AS TipoProducto_Dato4, 
            T.Dato5 AS TipoProducto_Dato5, 
            T.Dato6 AS TipoProducto_Dato6, 
            T.Row_Version AS TipoProducto_RowVersion, 
            T.Borrado AS TipoProducto_Borrado, 
            True AS _from0
        FROM MileLioModelStoreContainer.Tipo_Producto AS T
    ) AS T1");
        }
        // the view definition for the extent: MileLioEntities.TransporteSet
        private global::System.Collections.Generic.KeyValuePair<string, string> GetView385()
        {
            // Builds the TransporteSet view with 19 positional arguments. ID_Proveedor is
            // projected only as the scalar property IDProveedor. No WITH RELATIONSHIP clause
            // appears, so loading a Transporte through this view attaches no association to a
            // supplier. Importe_Max_Autorizado becomes ImporteMaxAutorizado, and its position
            // (seventh) must match the type's seventh property.
            return new System.Collections.Generic.KeyValuePair<string, string>(
@"MileLioEntities.TransporteSet",
@"
    SELECT VALUE -- Constructing TransporteSet
        [MileLioModel.Transporte](T1.Transporte_IDTransporte, T1.Transporte_Capacidad, T1.Transporte_Conductor, T1.Transporte_Matricula, T1.Transporte_Tipo, T1.Transporte_IDProveedor, T1.Transporte_ImporteMaxAutorizado, T1.Transporte_UsrCreacion, T1.Transporte_FechaCreacion, T1.Transporte_UsrModificacion, T1.Transporte_FechaModificacion, T1.Transporte_Dato1, T1.Transporte_Dato2, T1.Transporte_Dato3, T1.Transporte_Dato4, T1.Transporte_Dato5, T1.Transporte_Dato6, T1.Transporte_RowVersion, T1.Transporte_Borrado)
    FROM (
        SELECT 
            T.ID_Transporte AS Transporte_IDTransporte, 
            T.Capacidad AS Transporte_Capacidad, 
            T.Conductor AS Transporte_Conductor, 
            T.Matricula AS Transporte_Matricula, 
            T.Tipo AS Transporte_Tipo, 
            T.ID_Proveedor AS Transporte_IDProveedor, 
            T.Importe_Max_Autorizado AS Transporte_ImporteMaxAutorizado, 
            T.Usr_Creacion AS Transporte_UsrCreacion, 
            T.Fecha_Creacion AS Transporte_FechaCreacion, 
            T.Usr_Modificacion AS Transporte_UsrModificacion, 
            T.Fecha_Modificacion AS Transporte_FechaModificacion, 
            T.Dato1 AS Transporte_Dato1, 
            T.Dato2 AS Transporte_Dato2, 
            T.Dato3 AS Transporte_Dato3, 
            T.Dato4 AS Transporte_Dato4, 
            T.Dato5 AS Transporte_Dato5, 
            T.Dato6 AS Transporte_Dato6, 
            T.Row_Version AS Transporte_RowVersion, 
            T.Borrado AS Transporte_Borrado, 
            True AS _from0
        FROM MileLioModelStoreContainer.Transporte AS T
    ) AS T1");
        }
        // the view definition for the extent: MileLioEntities.UnidadSet
        private global::System.Collections.Generic.KeyValuePair<string, string> GetView386()
        {
            // Builds the UnidadSet view. Unlike eight of the eleven views in this class, it
            // projects no Borrado column, so the constructor takes 14 arguments ending at
            // RowVersion. Adding a Borrado argument here would require a matching column in the
            // inner SELECT and a matching property on the type.
            return new System.Collections.Generic.KeyValuePair<string, string>(
@"MileLioEntities.UnidadSet",
@"
    SELECT VALUE -- Constructing UnidadSet
        [MileLioModel.Unidad](T1.Unidad_IDUnidad, T1.Unidad_Codigo, T1.Unidad_Nombre, T1.Unidad_UsrCreacion, T1.Unidad_FechaCreacion, T1.Unidad_UsrModificacion, T1.Unidad_FechaModificacion, T1.Unidad_Dato1, T1.Unidad_Dato2, T1.Unidad_Dato3, T1.Unidad_Dato4, T1.Unidad_Dato5, T1.Unidad_Dato6, T1.Unidad_RowVersion)
    FROM (
        SELECT 
            T.ID_Unidad AS Unidad_IDUnidad, 
            T.Codigo AS Unidad_Codigo, 
            T.Nombre AS Unidad_Nombre, 
            T.Usr_Creacion AS Unidad_UsrCreacion, 
            T.Fecha_Creacion AS Unidad_FechaCreacion, 
            T.Usr_Modificacion AS Unidad_UsrModificacion, 
            T.Fecha_Modificacion AS Unidad_FechaModificacion, 
            T.Dato1 AS Unidad_Dato1, 
            T.Dato2 AS Unidad_Dato2, 
            T.Dato3 AS Unidad_Dato3, 
            T.Dato4 AS Unidad_Dato4, 
            T.Dato5 AS Unidad_Dato5, 
            T.Dato6 AS Unidad_Dato6, 
            T.Row_Version AS Unidad_RowVersion, 
            True AS _from0
        FROM MileLioModelStoreContainer.Unidad AS T
    ) AS T1");
        }
        // the view definition for the extent: MileLioEntities.UnidadFisicaSet
        private global::System.Collections.Generic.KeyValuePair<string, string> GetView387()
        {
            // Builds the UnidadFisicaSet view with 21 positional arguments. It exposes four
            // foreign keys as scalars: IDSKUEmpresa, IDProveedor, IDDepositoUbicacion and IDLote.
            // It also exposes StockRestante and StockInicial straight from their store columns. No
            // association ends are set by this view, and no row of Unidad_Fisica is filtered out.
            return new System.Collections.Generic.KeyValuePair<string, string>(
@"MileLioEntities.UnidadFisicaSet",
@"
    SELECT VALUE -- Constructing UnidadFisicaSet
        [MileLioModel.UnidadFisica](T1.UnidadFisica_IDUnidadFisica, T1.UnidadFisica_NumeroSerie, T1.UnidadFisica_RFID, T1.UnidadFisica_StockRestante, T1.UnidadFisica_StockInicial, T1.UnidadFisica_IDSKUEmpresa, T1.UnidadFisica_IDProveedor, T1.UnidadFisica_IDDepositoUbicacion, T1.UnidadFisica_IDLote, T1.UnidadFisica_UsrCreacion, T1.UnidadFisica_FechaCreacion, T1.UnidadFisica_UsrModificacion, T1.UnidadFisica_FechaModificacion, T1.UnidadFisica_Dato1, T1.UnidadFisica_Dato2, T1.UnidadFisica_Dato3, T1.UnidadFisica_Dato4, T1.UnidadFisica_Dato5, T1.UnidadFisica_Dato6, T1.UnidadFisica_RowVersion, T1.UnidadFisica_Borrado)
    FROM (
        SELECT 
            T.ID_Unidad_Fisica AS UnidadFisica_IDUnidadFisica, 
            T.Numero_Serie AS UnidadFisica_NumeroSerie, 
            T.RFID AS UnidadFisica_RFID, 
            T.Stock_Restante AS UnidadFisica_StockRestante, 
            T.Stock_Inicial AS UnidadFisica_StockInicial, 
            T.ID_SKU_Empresa AS UnidadFisica_IDSKUEmpresa, 
            T.ID_Proveedor AS UnidadFisica_IDProveedor, 
            T.ID_Deposito_Ubicacion AS UnidadFisica_IDDepositoUbicacion, 
            T.ID_Lote AS UnidadFisica_IDLote, 
            T.Usr_Creacion AS UnidadFisica_UsrCreacion, 
            T.Fecha_Creacion AS UnidadFisica_FechaCreacion, 
            T.Usr_Modificacion AS UnidadFisica_UsrModificacion, 
            T.Fecha_Modificacion AS UnidadFisica_FechaModificacion, 
            T.Dato1 AS UnidadFisica_Dato1, 
            T.Dato2 AS UnidadFisica_Dato2, 
            T.Dato3 AS UnidadFisica_Dato3, 
            T.Dato4 AS UnidadFisica_Dato4, 
            T.Dato5 AS UnidadFisica_Dato5, 
            T.Dato6 AS UnidadFisica_Dato6, 
            T.Row_Version AS UnidadFisica_RowVersion, 
            T.Borrado AS UnidadFisica_Borrado, 
            True AS _from0
        FROM MileLioModelStoreContainer.Unidad_Fisica AS T
    ) AS T1");
        }
        // the view definition for the extent: MileLioEntities.UnidadGestionSet
        private global::System.Collections.Generic.KeyValuePair<string, string> GetView388()
        {
            // Assembles the UnidadGestionSet view in pieces, starting from an initial capacity of
            // 2473 characters. As with the TipoMovimientoCaja view, the capacity only sizes the
            // first buffer. The order of the appends is what produces a valid query.
            System.Text.StringBuilder generatedStringBuilder = new global::System.Text.StringBuilder(2473);
            // The entity type name is itself split. This piece ends with "[MileLioModel.Unidad"
            // and the next starts with "Gestion](", which together give
            // [MileLioModel.UnidadGestion]. Any edit to the type name must span both pieces.
            generatedStringBuilder.Append(
@"
    SELECT VALUE -- Constructing UnidadGestionSet
        [MileLioModel.Unidad");
            generatedStringBuilder.Append(
@"Gestion](T1.UnidadGestion_IDUnidadGestion, T1.UnidadGestion_Nivel, T1.UnidadGest");
            generatedStringBuilder.Append(
@"ion_Nombre, T1.UnidadGestion_Codigo, T1.UnidadGestion_Descripcion, T1.UnidadGest");
            generatedStringBuilder.Append(
@"ion_UsaTalles, T1.UnidadGestion_EsAbstracta, T1.UnidadGestion_LargoMaxCodProd, T");
            generatedStringBuilder.Append(
@"1.UnidadGestion_LargoMaxTalle, T1.UnidadGestion_LargoMaxCalidad, T1.UnidadGestio");
            generatedStringBuilder.Append(
@"n_LargoMaxCodTemporada, T1.UnidadGestion_IDUnidadGestionPadre, T1.UnidadGestion_");
            generatedStringBuilder.Append(
@"IDUnidadMedidaDefault, T1.UnidadGestion_IDTipoProductoDefault, T1.UnidadGestion_");
            generatedStringBuilder.Append(
@"UsrCreacion, T1.UnidadGestion_FechaCreacion, T1.UnidadGestion_UsrModificacion, T");
            generatedStringBuilder.Append(
@"1.UnidadGestion_FechaModificacion, T1.UnidadGestion_Dato1, T1.UnidadGestion_Dato");
            generatedStringBuilder.Append(
@"2, T1.UnidadGestion_Dato3, T1.UnidadGestion_Dato4, T1.UnidadGestion_Dato5, T1.Un");
            // Ends the 23-argument constructor list at RowVersion and opens the derived table. The
            // plus sign joins the indentation of one literal to the first projected column of the
            // next. The resulting text is identical to a single literal.
            generatedStringBuilder.Append(
@"idadGestion_Dato6, T1.UnidadGestion_RowVersion)
    FROM (
        SELECT 
           " +
@" T.ID_Unidad_Gestion AS UnidadGestion_IDUnidadGestion, 
            T.");
            generatedStringBuilder.Append(
@"Nivel AS UnidadGestion_Nivel, 
            T.Nombre AS UnidadGestion_Nombre, 
");
            generatedStringBuilder.Append(
@"            T.Codigo AS UnidadGestion_Codigo, 
            T.Descripcion AS Uni");
            generatedStringBuilder.Append(
@"dadGestion_Descripcion, 
            T.Usa_Talles AS UnidadGestion_UsaTalles, 
");
            generatedStringBuilder.Append(
@"            T.Es_Abstracta AS UnidadGestion_EsAbstracta, 
            T.Largo_");
            generatedStringBuilder.Append(
@"Max_Cod_Prod AS UnidadGestion_LargoMaxCodProd, 
            T.Largo_Max_Talle A");
            generatedStringBuilder.Append(
@"S UnidadGestion_LargoMaxTalle, 
            T.Largo_Max_Calidad AS UnidadGestio");
            generatedStringBuilder.Append(
@"n_LargoMaxCalidad, 
            T.Largo_Max_Cod_Temporada AS UnidadGestion_Larg");
            // ID_Unidad_Gestion_Padre points back into the same Unidad_Gestion table. Here it is
            // projected only as the scalar IDUnidadGestionPadre, so the view itself builds no
            // parent–child association.
            generatedStringBuilder.Append(
@"oMaxCodTemporada, 
            T.ID_Unidad_Gestion_Padre AS UnidadGestion_IDUni");
            generatedStringBuilder.Append(
@"dadGestionPadre, 
            T.ID_Unidad_Medida_Default AS UnidadGestion_IDUni");
            generatedStringBuilder.Append(
@"dadMedidaDefault, 
            T.ID_Tipo_Producto_Default AS UnidadGestion_IDTi");
            generatedStringBuilder.Append(
@"poProductoDefault, 
            T.Usr_Creacion AS UnidadGestion_UsrCreacion, 
");
            generatedStringBuilder.Append(
@"            T.Fecha_Creacion AS UnidadGestion_FechaCreacion, 
            T.Usr");
            generatedStringBuilder.Append(
@"_Modificacion AS UnidadGestion_UsrModificacion, 
            T.Fecha_Modificaci");
            generatedStringBuilder.Append(
@"on AS UnidadGestion_FechaModificacion, 
            T.Dato1 AS UnidadGestion_Da");
            generatedStringBuilder.Append(
@"to1, 
            T.Dato2 AS UnidadGestion_Dato2, 
            T.Dato3 AS Unid");
            generatedStringBuilder.Append(
@"adGestion_Dato3, 
            T.Dato4 AS UnidadGestion_Dato4, 
            T.D");
            generatedStringBuilder.Append(
@"ato5 AS UnidadGestion_Dato5, 
            T.Dato6 AS UnidadGestion_Dato6, 
   ");
            // RowVersion is the last real column in this view. Like UnidadSet, it has no Borrado
            // column, so nothing after RowVersion in the constructor list needs a source column.
            generatedStringBuilder.Append(
@"         T.Row_Version AS UnidadGestion_RowVersion, 
            True AS _from0");
            generatedStringBuilder.Append(
@"
        FROM MileLioModelStoreContainer.Unidad_Gestion AS T
    ) AS T1");
            // Returns the UnidadGestionSet name with the finished text. The key must name the same
            // extent that the query constructs; the text is read whole only at this point.
            return new System.Collections.Generic.KeyValuePair<string, string>(
@"MileLioEntities.UnidadGestionSet", generatedStringBuilder.ToString());
        }
        // the view definition for the extent: MileLioEntities.UsuarioSet
        private global::System.Collections.Generic.KeyValuePair<string, string> GetView389()
        {
            // Builds the UsuarioSet view. Besides the 19 positional constructor arguments, it has
            // a WITH RELATIONSHIP clause. CREATEREF makes a reference, typed as Empleado, to the
            // entity in ClienteSet whose key is ROW(ID_Cliente). RELATIONSHIP then attaches that
            // reference to the Usuario_Empledado_FK association, from the Usuario end to the
            // Empleado end. The inner SELECT carries ID_Cliente under a bracketed alias that
            // contains dots. The brackets let the name be a single identifier, and the outer query
            // reads it with the same bracketed name. ID_Cliente is not a constructor argument, so
            // its only role in this view is to supply that association key. CodigoBarras comes
            // after Borrado in the argument order, following the type's property order rather than
            // the store column order.
            return new System.Collections.Generic.KeyValuePair<string, string>(
@"MileLioEntities.UsuarioSet",
@"
    SELECT VALUE -- Constructing UsuarioSet
        [MileLioModel.Usuario](T1.Usuario_IDUsuario, T1.Usuario_NombreUsuario, T1.Usuario_Password, T1.Usuario_IDFoto, T1.Usuario_TopeDescuentoLineaFactura, T1.Usuario_TopeDescuentoTotalFactura, T1.Usuario_UsrCreacion, T1.Usuario_FechaCreacion, T1.Usuario_UsrModificacion, T1.Usuario_FechaModificacion, T1.Usuario_Dato1, T1.Usuario_Dato2, T1.Usuario_Dato3, T1.Usuario_Dato4, T1.Usuario_Dato5, T1.Usuario_Dato6, T1.Usuario_RowVersion, T1.Usuario_Borrado, T1.Usuario_CodigoBarras) WITH 
        RELATIONSHIP(CREATEREF(MileLioEntities.ClienteSet, ROW(T1.[Usuario_Empledado_FK.Empleado.IDCliente]),[MileLioModel.Empleado]),[MileLioModel.Usuario_Empledado_FK],Usuario,Empleado) 
    FROM (
        SELECT 
            T.ID_Usuario AS Usuario_IDUsuario, 
            T.Nombre_Usuario AS Usuario_NombreUsuario, 
            T.Password AS Usuario_Password, 
            T.ID_Foto AS Usuario_IDFoto, 
            T.Tope_Descuento_Linea_Factura AS Usuario_TopeDescuentoLineaFactura, 
            T.Tope_Descuento_Total_Factura AS Usuario_TopeDescuentoTotalFactura, 
            T.Usr_Creacion AS Usuario_UsrCreacion, 
            T.Fecha_Creacion AS Usuario_FechaCreacion, 
            T.Usr_Modificacion AS Usuario_UsrModificacion, 
            T.Fecha_Modificacion AS Usuario_FechaModificacion, 
            T.Dato1 AS Usuario_Dato1, 
            T.Dato2 AS Usuario_Dato2, 
            T.Dato3 AS Usuario_Dato3, 
            T.Dato4 AS Usuario_Dato4, 
            T.Dato5 AS Usuario_Dato5, 
            T.Dato6 AS Usuario_Dato6, 
            T.Row_Version AS Usuario_RowVersion, 
            T.Borrado AS Usuario_Borrado, 
            T.Codigo_Barras AS Usuario_CodigoBarras, 
            True AS _from0, 
            T.ID_Cliente AS [Usuario_Empledado_FK.Empleado.IDCliente]
        FROM MileLioModelStoreContainer.Usuario AS T
    ) AS T1");
        }
        // the view definition for the extent: MileLioEntities.UsuarioMinutiaeSet
        private global::System.Collections.Generic.KeyValuePair<string, string> GetView390()
        {
            // Builds the UsuarioMinutiaeSet view. Its ten arguments have no Dato1–Dato6 and no
            // Borrado columns. The entity's own key, IDUsuarioMinutiae, is the last argument,
            // while IDUsuario comes first. Because arguments bind by position, reordering the list
            // to put the key first would swap those values. ID_Usuario is exposed only as a
            // scalar, with no WITH RELATIONSHIP clause. NroDedo keeps its store name as the
            // property name.
            return new System.Collections.Generic.KeyValuePair<string, string>(
@"MileLioEntities.UsuarioMinutiaeSet",
@"
    SELECT VALUE -- Constructing UsuarioMinutiaeSet
        [MileLioModel.UsuarioMinutiae](T1.UsuarioMinutiae_IDUsuario, T1.UsuarioMinutiae_Valor, T1.UsuarioMinutiae_Version, T1.UsuarioMinutiae_UsrCreacion, T1.UsuarioMinutiae_FechaCreacion, T1.UsuarioMinutiae_UsrModificacion, T1.UsuarioMinutiae_FechaModificacion, T1.UsuarioMinutiae_RowVersion, T1.UsuarioMinutiae_NroDedo, T1.UsuarioMinutiae_IDUsuarioMinutiae)
    FROM (
        SELECT 
            T.ID_Usuario AS UsuarioMinutiae_IDUsuario, 
            T.Valor AS UsuarioMinutiae_Valor, 
            T.Version AS UsuarioMinutiae_Version, 
            T.Usr_Creacion AS UsuarioMinutiae_UsrCreacion, 
            T.Fecha_Creacion AS UsuarioMinutiae_FechaCreacion, 
            T.Usr_Modificacion AS UsuarioMinutiae_UsrModificacion, 
            T.Fecha_Modificacion AS UsuarioMinutiae_FechaModificacion, 
            T.Row_Version AS UsuarioMinutiae_RowVersion, 
            T.NroDedo AS UsuarioMinutiae_NroDedo, 
            T.ID_Usuario_Minutiae AS UsuarioMinutiae_IDUsuarioMinutiae, 
            True AS _from0
        FROM MileLioModelStoreContainer.Usuario_Minutiae AS T
    ) AS T1");
        }
        // the view definition for the extent: MileLioEntities.ValorCategoriaSet
        private global::System.Collections.Generic.KeyValuePair<string, string> GetView391()
        {
            // Builds the ValorCategoriaSet view with 18 positional arguments. Three aliases differ
            // most from their columns. ID_Categoria_Producto becomes IDCategoria, and
            // ID_Valor_Categoria_Padre becomes IDValorPadre, a key back into the same
            // Valor_Categoria table that is exposed only as a scalar. COLOR_RGB becomes ColorRGB,
            // so the upper-case store name is not visible from the model. Every row of
            // Valor_Categoria is read, with no filter on Borrado.
            return new System.Collections.Generic.KeyValuePair<string, string>(
@"MileLioEntities.ValorCategoriaSet",
@"
    SELECT VALUE -- Constructing ValorCategoriaSet
        [MileLioModel.ValorCategoria](T1.ValorCategoria_IDValorCategoria, T1.ValorCategoria_Codigo, T1.ValorCategoria_ColorRGB, T1.ValorCategoria_Valor, T1.ValorCategoria_IDCategoria, T1.ValorCategoria_IDValorPadre, T1.ValorCategoria_UsrCreacion, T1.ValorCategoria_FechaCreacion, T1.ValorCategoria_UsrModificacion, T1.ValorCategoria_FechaModificacion, T1.ValorCategoria_Dato1, T1.ValorCategoria_Dato2, T1.ValorCategoria_Dato3, T1.ValorCategoria_Dato4, T1.ValorCategoria_Dato5, T1.ValorCategoria_Dato6, T1.ValorCategoria_RowVersion, T1.ValorCategoria_Borrado)
    FROM (
        SELECT 
            T.ID_Valor_Categoria AS ValorCategoria_IDValorCategoria, 
            T.Codigo AS ValorCategoria_Codigo, 
            T.COLOR_RGB AS ValorCategoria_ColorRGB, 
            T.Valor AS ValorCategoria_Valor, 
            T.ID_Categoria_Producto AS ValorCategoria_IDCategoria, 
            T.ID_Valor_Categoria_Padre AS ValorCategoria_IDValorPadre, 
            T.Usr_Creacion AS ValorCategoria_UsrCreacion, 
            T.Fecha_Creacion AS ValorCategoria_FechaCreacion, 
            T.Usr_Modificacion AS ValorCategoria_UsrModificacion, 
            T.Fecha_Modificacion AS ValorCategoria_FechaModificacion, 
            T.Dato1 AS ValorCategoria_Dato1, 
            T.Dato2 AS ValorCategoria_Dato2, 
            T.Dato3 AS ValorCategoria_Dato3, 
            T.Dato4 AS ValorCategoria_Dato4, 
            T.Dato5 AS ValorCategoria_Dato5, 
            T.Dato6 AS ValorCategoria_Dato6, 
            T.Row_Version AS ValorCategoria_RowVersion, 
            T.Borrado AS ValorCategoria_Borrado, 
            True AS _from0
        FROM MileLioModelStoreContainer.Valor_Categoria AS T
    ) AS T1");
        }
    }
}
