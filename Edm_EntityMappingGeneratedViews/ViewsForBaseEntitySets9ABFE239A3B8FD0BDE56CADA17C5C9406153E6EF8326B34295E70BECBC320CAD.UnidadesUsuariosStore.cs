/*
 * Supplies Entity Framework with ready-made mapping views for one block of store entity sets, each
 * written as Entity SQL query text. Every GetView method returns a pair: the key names a store
 * entity set in MileLioModelStoreContainer, and the value is a query that reads the matching
 * conceptual set in MileLioEntities and rebuilds the store row from it. The methods share no state
 * and can be called in any order. Each one builds its text from a fixed literal, so repeated calls
 * return equal strings. Store column order in each type constructor, alias spelling and the key
 * strings must all agree with the store schema.
 */
namespace Edm_EntityMappingGeneratedViews
{
    using System;
    using System.Collections.Generic;
    using System.Data.Common;
    using System.Data.Mapping;
    using System.Data.Metadata.Edm;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Linq;
    using System.Text;
    
    
    public sealed partial class ViewsForBaseEntitySets9ABFE239A3B8FD0BDE56CADA17C5C9406153E6EF8326B34295E70BECBC320CAD : EntityViewContainer
    {
        /// <summary>
        /// Builds the view for the Tipo_Movimiento_Caja store set by projecting every property of
        /// each TipoMovimientoCajaSet entity into a store column. The mapping is mostly one to one
        /// with the underscored store name, as in IDTipoMovimientoCaja to ID_Tipo_Movimiento_Caja,
        /// and tSigno to Signo.
        /// </summary>
        private KeyValuePair<string, string> GetView160()
        {
            // MileLioEntities.TipoMovimientoCajaSet
            StringBuilder builder = new StringBuilder(2710);
            // The inner SELECT renames conceptual properties to dotted aliases, which need square
            // brackets because of the dot. The outer SELECT VALUE then passes them by position to
            // the store type constructor, so the argument order must follow the store type's
            // property order, not the inner list. Here both lists run the same way, 23 columns
            // from ID_Tipo_Movimiento_Caja to Borrado. The constant True column marks rows from
            // this single source and is not passed to the constructor.
            builder.Append(@"
    SELECT VALUE -- Constructing Tipo_Movimiento_Caja
        [MileLioModel.Store.Tipo_Movimiento_Caja](T1.[Tipo_Movimiento_Caja.ID_Tipo_Movimiento_Caja], T1.[Tipo_Movimiento_Caja.Codigo], T1.[Tipo_Movimiento_Caja.Nombre], T1.[Tipo_Movimiento_Caja.Interno_Sistema], T1.[Tipo_Movimiento_Caja.Habilitado_Mov_Manual], T1.[Tipo_Movimiento_Caja.Requiere_Autorizacion], T1.[Tipo_Movimiento_Caja.Requiere_Descripcion], T1.[Tipo_Movimiento_Caja.Signo], T1.[Tipo_Movimiento_Caja.Es_Deposito], T1.[Tipo_Movimiento_Caja.ID_Usuario_Autoriza], T1.[Tipo_Movimiento_Caja.ID_Rol_Autoriza], T1.[Tipo_Movimiento_Caja.Usr_Creacion], T1.[Tipo_Movimiento_Caja.Fecha_Creacion], T1.[Tipo_Movimiento_Caja.Usr_Modificacion], T1.[Tipo_Movimiento_Caja.Fecha_Modificacion], T1.[Tipo_Movimiento_Caja.Row_Version], T1.[Tipo_Movimiento_Caja.Dato1], T1.[Tipo_Movimiento_Caja.Dato2], T1.[Tipo_Movimiento_Caja.Dato3], T1.[Tipo_Movimiento_Caja.Dato4], T1.[Tipo_Movimiento_Caja.Dato5], T1.[Tipo_Movimiento_Caja.Dato6], T1.[Tipo_Movimiento_Caja.Borrado])
    FROM (
        SELECT 
            T.IDTipoMovimientoCaja AS [Tipo_Movimiento_Caja.ID_Tipo_Movimiento_Caja], 
            T.Codigo AS [Tipo_Movimiento_Caja.Codigo], 
            T.Nombre AS [Tipo_Movimiento_Caja.Nombre], 
            T.InternoSistema AS [Tipo_Movimiento_Caja.Interno_Sistema], 
            T.HabilitadoMovimientoManual AS [Tipo_Movimiento_Caja.Habilitado_Mov_Manual], 
            T.RequiereAutorizacion AS [Tipo_Movimiento_Caja.Requiere_Autorizacion], 
            T.RequiereDescripcion AS [Tipo_Movimiento_Caja.Requiere_Descripcion], 
            T.tSigno AS [Tipo_Movimiento_Caja.Signo], 
            T.EsDeposito AS [Tipo_Movimiento_Caja.Es_Deposito], 
            T.IDUsuarioAutoriza AS [Tipo_Movimiento_Caja.ID_Usuario_Autoriza], 
            T.IDRolAutoriza AS [Tipo_Movimiento_Caja.ID_Rol_Autoriza], 
            T.UsrCreacion AS [Tipo_Movimiento_Caja.Usr_Creacion], 
            T.FechaCreacion AS [Tipo_Movimiento_Caja.Fecha_Creacion], 
            T.UsrModificacion AS [Tipo_Movimiento_Caja.Usr_Modificacion], 
            T.FechaModificacion AS [Tipo_Movimiento_Caja.Fecha_Modificacion], 
            T.RowVersion AS [Tipo_Movimiento_Caja.Row_Version], 
            T.Dato1 AS [Tipo_Movimiento_Caja.Dato1], 
            T.Dato2 AS [Tipo_Movimiento_Caja.Dato2], 
            T.Dato3 AS [Tipo_Movimiento_Caja.Dato3], 
            T.Dato4 AS [Tipo_Movimiento_Caja.Dato4], 
            T.Dato5 AS [Tipo_Movimiento_Caja.Dato5], 
            T.Dato6 AS [Tipo_Movimiento_Caja.Dato6], 
            T.Borrado AS [Tipo_Movimiento_Caja.Borrado], 
            True AS _from0
        FROM MileLioEntities.TipoMovimientoCajaSet AS T
    ) AS T1");
            // The key names the store entity set that this view describes, while the query reads
            // the conceptual set. The two spellings differ (Tipo_Movimiento_Caja against
            // TipoMovimientoCajaSet), so one cannot be derived from the other by a simple rename;
            // both must be kept correct by hand.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Tipo_Movimiento_Caja", builder.ToString());
        }
        /// <summary>
        /// Builds the Tipo_Movimiento_Stock view the same way as the cash movement view, with 18
        /// columns. It has no deposit or authorization columns but adds Requiere_Documento, and
        /// Signo again comes from tSigno.
        /// </summary>
        private KeyValuePair<string, string> GetView161()
        {
            // MileLioEntities.TipoMovimientoStockSet
            StringBuilder builder = new StringBuilder(2121);
            // The StringBuilder capacity above is only a starting buffer size: Append grows the
            // buffer if the text is longer, and ToString returns the same query whatever the
            // number, so editing the query does not require changing it. Signo sits fourth here,
            // before Interno_Sistema, whereas the cash movement view has it eighth; each
            // constructor follows its own store type.
            builder.Append(@"
    SELECT VALUE -- Constructing Tipo_Movimiento_Stock
        [MileLioModel.Store.Tipo_Movimiento_Stock](T1.[Tipo_Movimiento_Stock.ID_Tipo_Movimiento_Stock], T1.[Tipo_Movimiento_Stock.Codigo], T1.[Tipo_Movimiento_Stock.Nombre], T1.[Tipo_Movimiento_Stock.Signo], T1.[Tipo_Movimiento_Stock.Interno_Sistema], T1.[Tipo_Movimiento_Stock.Requiere_Documento], T1.[Tipo_Movimiento_Stock.Usr_Creacion], T1.[Tipo_Movimiento_Stock.Fecha_Creacion], T1.[Tipo_Movimiento_Stock.Usr_Modificacion], T1.[Tipo_Movimiento_Stock.Fecha_Modificacion], T1.[Tipo_Movimiento_Stock.Row_Version], T1.[Tipo_Movimiento_Stock.Dato1], T1.[Tipo_Movimiento_Stock.Dato2], T1.[Tipo_Movimiento_Stock.Dato3], T1.[Tipo_Movimiento_Stock.Dato4], T1.[Tipo_Movimiento_Stock.Dato5], T1.[Tipo_Movimiento_Stock.Dato6], T1.[Tipo_Movimiento_Stock.Borrado])
    FROM (
        SELECT 
            T.IDTipoMovimientoStock AS [Tipo_Movimiento_Stock.ID_Tipo_Movimiento_Stock], 
            T.Codigo AS [Tipo_Movimiento_Stock.Codigo], 
            T.Nombre AS [Tipo_Movimiento_Stock.Nombre], 
            T.tSigno AS [Tipo_Movimiento_Stock.Signo], 
            T.InternoSistema AS [Tipo_Movimiento_Stock.Interno_Sistema], 
            T.RequiereDocumento AS [Tipo_Movimiento_Stock.Requiere_Documento], 
            T.UsrCreacion AS [Tipo_Movimiento_Stock.Usr_Creacion], 
            T.FechaCreacion AS [Tipo_Movimiento_Stock.Fecha_Creacion], 
            T.UsrModificacion AS [Tipo_Movimiento_Stock.Usr_Modificacion], 
            T.FechaModificacion AS [Tipo_Movimiento_Stock.Fecha_Modificacion], 
            T.RowVersion AS [Tipo_Movimiento_Stock.Row_Version], 
            T.Dato1 AS [Tipo_Movimiento_Stock.Dato1], 
            T.Dato2 AS [Tipo_Movimiento_Stock.Dato2], 
            T.Dato3 AS [Tipo_Movimiento_Stock.Dato3], 
            T.Dato4 AS [Tipo_Movimiento_Stock.Dato4], 
            T.Dato5 AS [Tipo_Movimiento_Stock.Dato5], 
            T.Dato6 AS [Tipo_Movimiento_Stock.Dato6], 
            T.Borrado AS [Tipo_Movimiento_Stock.Borrado], 
            True AS _from0
        FROM MileLioEntities.TipoMovimientoStockSet AS T
    ) AS T1");
            // ToString yields exactly the single literal appended above, paired with the store set
            // name Tipo_Movimiento_Stock.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Tipo_Movimiento_Stock", builder.ToString());
        }
        /// <summary>
        /// Returns the Tipo_Producto view as a literal directly, with no StringBuilder; the result
        /// is the same kind of pair as the builder-based methods. Nombre precedes Codigo in this
        /// store type, the reverse of the movement type views, and the 15 columns end with Borrado.
        /// </summary>
        private KeyValuePair<string, string> GetView162()
        {
            // MileLioEntities.TipoProductoSet
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Tipo_Producto", @"
    SELECT VALUE -- Constructing Tipo_Producto
        [MileLioModel.Store.Tipo_Producto](T1.[Tipo_Producto.ID_Tipo_Producto], T1.[Tipo_Producto.Nombre], T1.[Tipo_Producto.Codigo], T1.[Tipo_Producto.Usr_Creacion], T1.[Tipo_Producto.Fecha_Creacion], T1.[Tipo_Producto.Usr_Modificacion], T1.[Tipo_Producto.Fecha_Modificacion], T1.[Tipo_Producto.Row_Version], T1.[Tipo_Producto.Dato1], T1.[Tipo_Producto.Dato2], T1.[Tipo_Producto.Dato3], T1.[Tipo_Producto.Dato4], T1.[Tipo_Producto.Dato5], T1.[Tipo_Producto.Dato6], T1.[Tipo_Producto.Borrado])
    FROM (
        SELECT 
            T.IDTipoProducto AS [Tipo_Producto.ID_Tipo_Producto], 
            T.Nombre AS [Tipo_Producto.Nombre], 
            T.Codigo AS [Tipo_Producto.Codigo], 
            T.UsrCreacion AS [Tipo_Producto.Usr_Creacion], 
            T.FechaCreacion AS [Tipo_Producto.Fecha_Creacion], 
            T.UsrModificacion AS [Tipo_Producto.Usr_Modificacion], 
            T.FechaModificacion AS [Tipo_Producto.Fecha_Modificacion], 
            T.RowVersion AS [Tipo_Producto.Row_Version], 
            T.Dato1 AS [Tipo_Producto.Dato1], 
            T.Dato2 AS [Tipo_Producto.Dato2], 
            T.Dato3 AS [Tipo_Producto.Dato3], 
            T.Dato4 AS [Tipo_Producto.Dato4], 
            T.Dato5 AS [Tipo_Producto.Dato5], 
            T.Dato6 AS [Tipo_Producto.Dato6], 
            T.Borrado AS [Tipo_Producto.Borrado], 
            True AS _from0
        FROM MileLioEntities.TipoProductoSet AS T
    ) AS T1");
        }
        /// <summary>
        /// Builds the Transporte view. Aliases without a dot, such as Transporte_Capacidad or
        /// Transporte_Dato1, are plain identifiers and need no brackets. Dotted ones such as
        /// [Transporte.ID_Proveedor] do. Either way, the outer constructor must cite each alias
        /// exactly as the inner SELECT spells it. For example, renaming Transporte_Tipo only in the
        /// inner list would leave T1.Transporte_Tipo unresolved and make the query text invalid.
        /// Capacidad, Conductor, Matricula and ImporteMaxAutorizado are copied unchanged, with no
        /// conversion.
        /// </summary>
        private KeyValuePair<string, string> GetView163()
        {
            // MileLioEntities.TransporteSet
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Transporte", @"
    SELECT VALUE -- Constructing Transporte
        [MileLioModel.Store.Transporte](T1.[Transporte.ID_Transporte], T1.Transporte_Capacidad, T1.Transporte_Conductor, T1.Transporte_Matricula, T1.Transporte_Tipo, T1.[Transporte.ID_Proveedor], T1.[Transporte.Importe_Max_Autorizado], T1.[Transporte.Usr_Creacion], T1.[Transporte.Fecha_Creacion], T1.[Transporte.Usr_Modificacion], T1.[Transporte.Fecha_Modificacion], T1.[Transporte.Row_Version], T1.Transporte_Dato1, T1.Transporte_Dato2, T1.Transporte_Dato3, T1.Transporte_Dato4, T1.Transporte_Dato5, T1.Transporte_Dato6, T1.Transporte_Borrado)
    FROM (
        SELECT 
            T.IDTransporte AS [Transporte.ID_Transporte], 
            T.Capacidad AS Transporte_Capacidad, 
            T.Conductor AS Transporte_Conductor, 
            T.Matricula AS Transporte_Matricula, 
            T.Tipo AS Transporte_Tipo, 
            T.IDProveedor AS [Transporte.ID_Proveedor], 
            T.ImporteMaxAutorizado AS [Transporte.Importe_Max_Autorizado], 
            T.UsrCreacion AS [Transporte.Usr_Creacion], 
            T.FechaCreacion AS [Transporte.Fecha_Creacion], 
            T.UsrModificacion AS [Transporte.Usr_Modificacion], 
            T.FechaModificacion AS [Transporte.Fecha_Modificacion], 
            T.RowVersion AS [Transporte.Row_Version], 
            T.Dato1 AS Transporte_Dato1, 
            T.Dato2 AS Transporte_Dato2, 
            T.Dato3 AS Transporte_Dato3, 
            T.Dato4 AS Transporte_Dato4, 
            T.Dato5 AS Transporte_Dato5, 
            T.Dato6 AS Transporte_Dato6, 
            T.Borrado AS Transporte_Borrado, 
            True AS _from0
        FROM MileLioEntities.TransporteSet AS T
    ) AS T1");
        }
        /// <summary>
        /// Builds the Unidad view with 14 columns: the key, Codigo, Nombre, four creation and
        /// modification columns, Row_Version, and Dato1 through Dato6. Unlike most sets in this
        /// block, the store type has no Borrado column, so no deleted flag is projected from
        /// UnidadSet.
        /// </summary>
        private KeyValuePair<string, string> GetView164()
        {
            // MileLioEntities.UnidadSet
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Unidad", @"
    SELECT VALUE -- Constructing Unidad
        [MileLioModel.Store.Unidad](T1.[Unidad.ID_Unidad], T1.Unidad_Codigo, T1.Unidad_Nombre, T1.[Unidad.Usr_Creacion], T1.[Unidad.Fecha_Creacion], T1.[Unidad.Usr_Modificacion], T1.[Unidad.Fecha_Modificacion], T1.[Unidad.Row_Version], T1.Unidad_Dato1, T1.Unidad_Dato2, T1.Unidad_Dato3, T1.Unidad_Dato4, T1.Unidad_Dato5, T1.Unidad_Dato6)
    FROM (
        SELECT 
            T.IDUnidad AS [Unidad.ID_Unidad], 
            T.Codigo AS Unidad_Codigo, 
            T.Nombre AS Unidad_Nombre, 
            T.UsrCreacion AS [Unidad.Usr_Creacion], 
            T.FechaCreacion AS [Unidad.Fecha_Creacion], 
            T.UsrModificacion AS [Unidad.Usr_Modificacion], 
            T.FechaModificacion AS [Unidad.Fecha_Modificacion], 
            T.RowVersion AS [Unidad.Row_Version], 
            T.Dato1 AS Unidad_Dato1, 
            T.Dato2 AS Unidad_Dato2, 
            T.Dato3 AS Unidad_Dato3, 
            T.Dato4 AS Unidad_Dato4, 
            T.Dato5 AS Unidad_Dato5, 
            T.Dato6 AS Unidad_Dato6, 
            True AS _from0
        FROM MileLioEntities.UnidadSet AS T
    ) AS T1");
        }
        /// <summary>
        /// Builds the Unidad_Fisica view with 21 columns copied one to one from UnidadFisicaSet.
        /// Stock_Restante and Stock_Inicial pass through as stored values; nothing here computes
        /// one from the other. ID_SKU_Empresa, ID_Proveedor, ID_Deposito_Ubicacion and ID_Lote come
        /// straight from scalar properties of the entity rather than from association sets, unlike
        /// ID_Cliente in the user view.
        /// </summary>
        private KeyValuePair<string, string> GetView165()
        {
            // MileLioEntities.UnidadFisicaSet
            StringBuilder builder = new StringBuilder(2097);
            // This view has the same shape as the other single-source views: one inner SELECT over
            // the conceptual set with a True marker, and a constructor that reads the dotted
            // aliases in store order.
            builder.Append(@"
    SELECT VALUE -- Constructing Unidad_Fisica
        [MileLioModel.Store.Unidad_Fisica](T1.[Unidad_Fisica.ID_Unidad_Fisica], T1.[Unidad_Fisica.Numero_Serie], T1.[Unidad_Fisica.RFID], T1.[Unidad_Fisica.Stock_Restante], T1.[Unidad_Fisica.Stock_Inicial], T1.[Unidad_Fisica.ID_SKU_Empresa], T1.[Unidad_Fisica.ID_Proveedor], T1.[Unidad_Fisica.ID_Deposito_Ubicacion], T1.[Unidad_Fisica.ID_Lote], T1.[Unidad_Fisica.Usr_Creacion], T1.[Unidad_Fisica.Fecha_Creacion], T1.[Unidad_Fisica.Usr_Modificacion], T1.[Unidad_Fisica.Fecha_Modificacion], T1.[Unidad_Fisica.Row_Version], T1.[Unidad_Fisica.Dato1], T1.[Unidad_Fisica.Dato2], T1.[Unidad_Fisica.Dato3], T1.[Unidad_Fisica.Dato4], T1.[Unidad_Fisica.Dato5], T1.[Unidad_Fisica.Dato6], T1.[Unidad_Fisica.Borrado])
    FROM (
        SELECT 
            T.IDUnidadFisica AS [Unidad_Fisica.ID_Unidad_Fisica], 
            T.NumeroSerie AS [Unidad_Fisica.Numero_Serie], 
            T.RFID AS [Unidad_Fisica.RFID], 
            T.StockRestante AS [Unidad_Fisica.Stock_Restante], 
            T.StockInicial AS [Unidad_Fisica.Stock_Inicial], 
            T.IDSKUEmpresa AS [Unidad_Fisica.ID_SKU_Empresa], 
            T.IDProveedor AS [Unidad_Fisica.ID_Proveedor], 
            T.IDDepositoUbicacion AS [Unidad_Fisica.ID_Deposito_Ubicacion], 
            T.IDLote AS [Unidad_Fisica.ID_Lote], 
            T.UsrCreacion AS [Unidad_Fisica.Usr_Creacion], 
            T.FechaCreacion AS [Unidad_Fisica.Fecha_Creacion], 
            T.UsrModificacion AS [Unidad_Fisica.Usr_Modificacion], 
            T.FechaModificacion AS [Unidad_Fisica.Fecha_Modificacion], 
            T.RowVersion AS [Unidad_Fisica.Row_Version], 
            T.Dato1 AS [Unidad_Fisica.Dato1], 
            T.Dato2 AS [Unidad_Fisica.Dato2], 
            T.Dato3 AS [Unidad_Fisica.Dato3], 
            T.Dato4 AS [Unidad_Fisica.Dato4], 
            T.Dato5 AS [Unidad_Fisica.Dato5], 
            T.Dato6 AS [Unidad_Fisica.Dato6], 
            T.Borrado AS [Unidad_Fisica.Borrado], 
            True AS _from0
        FROM MileLioEntities.UnidadFisicaSet AS T
    ) AS T1");
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Unidad_Fisica", builder.ToString());
        }
        /// <summary>
        /// Builds the Unidad_Gestion view with 25 columns. ID_Unidad_Gestion_Padre is a plain
        /// scalar copied from IDUnidadGestionPadre, so the parent link reaches the store row
        /// without any join; whatever value the entity holds is copied as is. The four Largo_Max
        /// columns and the default unit and product type IDs are also copied unchanged. Like
        /// Unidad, this store type has no Borrado column.
        /// </summary>
        private KeyValuePair<string, string> GetView166()
        {
            // MileLioEntities.UnidadGestionSet
            StringBuilder builder = new StringBuilder(2647);
            // Each conceptual name maps to its underscored store name, as in IDUnidadMedidaDefault
            // to ID_Unidad_Medida_Default. The constructor consumes all 25 aliases in the store
            // type's order, which here matches the inner list.
            builder.Append(@"
    SELECT VALUE -- Constructing Unidad_Gestion
        [MileLioModel.Store.Unidad_Gestion](T1.[Unidad_Gestion.ID_Unidad_Gestion], T1.[Unidad_Gestion.Nivel], T1.[Unidad_Gestion.Nombre], T1.[Unidad_Gestion.Codigo], T1.[Unidad_Gestion.Descripcion], T1.[Unidad_Gestion.Usa_Talles], T1.[Unidad_Gestion.Es_Abstracta], T1.[Unidad_Gestion.Largo_Max_Cod_Prod], T1.[Unidad_Gestion.Largo_Max_Talle], T1.[Unidad_Gestion.Largo_Max_Calidad], T1.[Unidad_Gestion.Largo_Max_Cod_Temporada], T1.[Unidad_Gestion.ID_Unidad_Gestion_Padre], T1.[Unidad_Gestion.ID_Unidad_Medida_Default], T1.[Unidad_Gestion.ID_Tipo_Producto_Default], T1.[Unidad_Gestion.Usr_Creacion], T1.[Unidad_Gestion.Fecha_Creacion], T1.[Unidad_Gestion.Usr_Modificacion], T1.[Unidad_Gestion.Fecha_Modificacion], T1.[Unidad_Gestion.Row_Version], T1.[Unidad_Gestion.Dato1], T1.[Unidad_Gestion.Dato2], T1.[Unidad_Gestion.Dato3], T1.[Unidad_Gestion.Dato4], T1.[Unidad_Gestion.Dato5], T1.[Unidad_Gestion.Dato6])
    FROM (
        SELECT 
            T.IDUnidadGestion AS [Unidad_Gestion.ID_Unidad_Gestion], 
            T.Nivel AS [Unidad_Gestion.Nivel], 
            T.Nombre AS [Unidad_Gestion.Nombre], 
            T.Codigo AS [Unidad_Gestion.Codigo], 
            T.Descripcion AS [Unidad_Gestion.Descripcion], 
            T.UsaTalles AS [Unidad_Gestion.Usa_Talles], 
            T.EsAbstracta AS [Unidad_Gestion.Es_Abstracta], 
            T.LargoMaxCodProd AS [Unidad_Gestion.Largo_Max_Cod_Prod], 
            T.LargoMaxTalle AS [Unidad_Gestion.Largo_Max_Talle], 
            T.LargoMaxCalidad AS [Unidad_Gestion.Largo_Max_Calidad], 
            T.LargoMaxCodTemporada AS [Unidad_Gestion.Largo_Max_Cod_Temporada], 
            T.IDUnidadGestionPadre AS [Unidad_Gestion.ID_Unidad_Gestion_Padre], 
            T.IDUnidadMedidaDefault AS [Unidad_Gestion.ID_Unidad_Medida_Default], 
            T.IDTipoProductoDefault AS [Unidad_Gestion.ID_Tipo_Producto_Default], 
            T.UsrCreacion AS [Unidad_Gestion.Usr_Creacion], 
            T.FechaCreacion AS [Unidad_Gestion.Fecha_Creacion], 
            T.UsrModificacion AS [Unidad_Gestion.Usr_Modificacion], 
            T.FechaModificacion AS [Unidad_Gestion.Fecha_Modificacion], 
            T.RowVersion AS [Unidad_Gestion.Row_Version], 
            T.Dato1 AS [Unidad_Gestion.Dato1], 
            T.Dato2 AS [Unidad_Gestion.Dato2], 
            T.Dato3 AS [Unidad_Gestion.Dato3], 
            T.Dato4 AS [Unidad_Gestion.Dato4], 
            T.Dato5 AS [Unidad_Gestion.Dato5], 
            T.Dato6 AS [Unidad_Gestion.Dato6], 
            True AS _from0
        FROM MileLioEntities.UnidadGestionSet AS T
    ) AS T1");
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Unidad_Gestion", builder.ToString());
        }
        /// <summary>
        /// Builds the Usuario view, the only one in this block that combines two conceptual
        /// sources. Most columns come from UsuarioSet, but ID_Cliente is not a property of that
        /// set. It comes from the Usuario_Empledado_FK association, where Key(T.Empleado).IDCliente
        /// reads the key of the entity at the Empleado end and Key(T.Usuario).IDUsuario reads the
        /// user's key.
        /// </summary>
        private KeyValuePair<string, string> GetView167()
        {
            // MileLioEntities.UsuarioSet
            StringBuilder builder = new StringBuilder(2720);
            // T1 yields one row per association entry, pairing a user's key with the related
            // Empleado's IDCliente, and T2 yields every user's scalar columns. The INNER JOIN on
            // ID_Usuario merges them, so a user entity appears in this view only when a matching
            // association entry exists. For example, user 7 linked to an employee with IDCliente
            // 42 gives one row with 42 in ID_Cliente and the other columns from user 7's own
            // properties. ID_Usuario is taken from T1, which the join condition makes equal to
            // T2's.
            builder.Append(@"
    SELECT VALUE -- Constructing Usuario
        [MileLioModel.Store.Usuario](T3.[Usuario.ID_Usuario], T3.[Usuario.Nombre_Usuario], T3.Usuario_Password, T3.[Usuario.ID_Foto], T3.[Usuario.Tope_Descuento_Linea_Factura], T3.[Usuario.Tope_Descuento_Total_Factura], T3.[Usuario.ID_Cliente], T3.[Usuario.Usr_Creacion], T3.[Usuario.Fecha_Creacion], T3.[Usuario.Usr_Modificacion], T3.[Usuario.Fecha_Modificacion], T3.[Usuario.Row_Version], T3.Usuario_Dato1, T3.Usuario_Dato2, T3.Usuario_Dato3, T3.Usuario_Dato4, T3.Usuario_Dato5, T3.Usuario_Dato6, T3.Usuario_Borrado, T3.[Usuario.Codigo_Barras])
    FROM (
        SELECT T1.[Usuario.ID_Usuario], T2.[Usuario.Nombre_Usuario], T2.Usuario_Password, T2.[Usuario.ID_Foto], T2.[Usuario.Tope_Descuento_Linea_Factura], T2.[Usuario.Tope_Descuento_Total_Factura], T1.[Usuario.ID_Cliente], T2.[Usuario.Usr_Creacion], T2.[Usuario.Fecha_Creacion], T2.[Usuario.Usr_Modificacion], T2.[Usuario.Fecha_Modificacion], T2.[Usuario.Row_Version], T2.Usuario_Dato1, T2.Usuario_Dato2, T2.Usuario_Dato3, T2.Usuario_Dato4, T2.Usuario_Dato5, T2.Usuario_Dato6, T2.Usuario_Borrado, T2.[Usuario.Codigo_Barras], T2._from0, T1._from1
        FROM  (
            SELECT 
                Key(T.Usuario).IDUsuario AS [Usuario.ID_Usuario], 
                Key(T.Empleado).IDCliente AS [Usuario.ID_Cliente], 
                True AS _from1
            FROM MileLioEntities.Usuario_Empledado_FK AS T) AS T1
            INNER JOIN (
            SELECT 
                T.IDUsuario AS [Usuario.ID_Usuario], 
                T.NombreUsuario AS [Usuario.Nombre_Usuario], 
                T.Password AS Usuario_Password, 
                T.IDFoto AS [Usuario.ID_Foto], 
                T.TopeDescuentoLineaFactura AS [Usuario.Tope_Descuento_Linea_Factura], 
                T.TopeDescuentoTotalFactura AS [Usuario.Tope_Descuento_Total_Factura], 
                T.UsrCreacion AS [Usuario.Usr_Creacion], 
                T.FechaCreacion AS [Usuario.Fecha_Creacion], 
                T.UsrModificacion AS [Usuario.Usr_Modificacion], 
                T.FechaModificacion AS [Usuario.Fecha_Modificacion], 
                T.RowVersion AS [Usuario.Row_Version], 
                T.Dato1 AS Usuario_Dato1, 
                T.Dato2 AS Usuario_Dato2, 
                T.Dato3 AS Usuario_Dato3, 
                T.Dato4 AS Usuario_Dato4, 
                T.Dato5 AS Usuario_Dato5, 
                T.Dato6 AS Usuario_Dato6, 
                T.Borrado AS Usuario_Borrado, 
                T.CodigoBarras AS [Usuario.Codigo_Barras], 
                True AS _from0
            FROM MileLioEntities.UsuarioSet AS T) AS T2
            ON T1.[Usuario.ID_Usuario] = T2.[Usuario.ID_Usuario]
    ) AS T3");
            // The Usuario constructor takes exactly 20 values, with ID_Cliente seventh and
            // Codigo_Barras last, following the store type. The _from0 and _from1 markers carried
            // through T3 are not among its arguments.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Usuario", builder.ToString());
        }
        /// <summary>
        /// Builds the Usuario_Minutiae view with 10 columns copied from UsuarioMinutiaeSet. The
        /// constructor puts ID_Usuario first and ID_Usuario_Minutiae last, after NroDedo, so
        /// argument position follows the store type and not which columns are identifiers.
        /// ID_Usuario is a plain scalar here, not read through an association as ID_Cliente is in
        /// the user view. Valor and Version pass through unchanged.
        /// </summary>
        private KeyValuePair<string, string> GetView168()
        {
            // MileLioEntities.UsuarioMinutiaeSet
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Usuario_Minutiae", @"
    SELECT VALUE -- Constructing Usuario_Minutiae
        [MileLioModel.Store.Usuario_Minutiae](T1.[Usuario_Minutiae.ID_Usuario], T1.[Usuario_Minutiae.Valor], T1.[Usuario_Minutiae.Version], T1.[Usuario_Minutiae.Usr_Creacion], T1.[Usuario_Minutiae.Fecha_Creacion], T1.[Usuario_Minutiae.Usr_Modificacion], T1.[Usuario_Minutiae.Fecha_Modificacion], T1.[Usuario_Minutiae.Row_Version], T1.[Usuario_Minutiae.NroDedo], T1.[Usuario_Minutiae.ID_Usuario_Minutiae])
    FROM (
        SELECT 
            T.IDUsuario AS [Usuario_Minutiae.ID_Usuario], 
            T.Valor AS [Usuario_Minutiae.Valor], 
            T.Version AS [Usuario_Minutiae.Version], 
            T.UsrCreacion AS [Usuario_Minutiae.Usr_Creacion], 
            T.FechaCreacion AS [Usuario_Minutiae.Fecha_Creacion], 
            T.UsrModificacion AS [Usuario_Minutiae.Usr_Modificacion], 
            T.FechaModificacion AS [Usuario_Minutiae.Fecha_Modificacion], 
            T.RowVersion AS [Usuario_Minutiae.Row_Version], 
            T.NroDedo AS [Usuario_Minutiae.NroDedo], 
            T.IDUsuarioMinutiae AS [Usuario_Minutiae.ID_Usuario_Minutiae], 
            True AS _from0
        FROM MileLioEntities.UsuarioMinutiaeSet AS T
    ) AS T1");
        }
    }
}
