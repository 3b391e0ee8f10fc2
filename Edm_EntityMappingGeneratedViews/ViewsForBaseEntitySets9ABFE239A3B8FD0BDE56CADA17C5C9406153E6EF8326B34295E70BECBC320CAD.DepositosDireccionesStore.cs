/*
 * Supplies the Entity SQL views that let the Entity Framework rebuild each store-side table, from
 * Datos_Empresa_Contacto through Vale, out of the entities held in the conceptual MileLioEntities
 * sets. Each private GetViewN method returns one pair: the key names the store extent as container
 * and set, and the value is the query text that builds that extent's rows. The methods share no
 * state, so they can be called in any order. Most views copy one entity set column for column and
 * rename properties to store column names. The Hoja_Ruta and Vale views instead carve their rows
 * out of DocumentoSet by runtime type.
 */
namespace Edm_EntityMappingGeneratedViews {
    using System.Data.Metadata.Edm;
    using System.Data.Mapping;
    using System.Collections.Generic;

    #region Generated View Information
    public sealed partial class ViewsForBaseEntitySets9ABFE239A3B8FD0BDE56CADA17C5C9406153E6EF8326B34295E70BECBC320CAD : EntityViewContainer {
        /// <summary>
        /// Builds the Datos_Empresa_Contacto view in a StringBuilder instead of returning a
        /// literal, but the resulting pair has the same shape as in the other methods. The outer
        /// SELECT VALUE calls the store type's constructor with positional arguments. The T1
        /// columns in that list must therefore follow the property order of
        /// MileLioModel.Store.Datos_Empresa_Contacto. Swapping two arguments would put values into
        /// the wrong properties.
        /// </summary>
        private KeyValuePair<string, string> GetView32() {
            // The constructor argument is only the initial buffer capacity. If the appended text
            // is longer, the builder grows, so the number does not have to be updated when the
            // query is edited.
            System.Text.StringBuilder builder = new System.Text.StringBuilder(2070);
            // The inner SELECT renames each conceptual property to a dotted alias. The brackets
            // are needed because an unbracketed dot would be read as member access. Example:
            // property IDContacto becomes column Datos_Empresa_Contacto.ID_Contacto, while Nombre
            // keeps its own name under the prefix.
            builder.Append(@"
    SELECT VALUE -- Constructing Datos_Empresa_Contacto
        [MileLioModel.Store.Datos_Empresa_Contacto](T1.[Datos_Empresa_Contacto.ID_Contacto], T1.[Datos_Empresa_Contacto.Nombre], T1.[Datos_Empresa_Contacto.Apellido], T1.[Datos_Empresa_Contacto.Cargo], T1.[Datos_Empresa_Contacto.EMail], T1.[Datos_Empresa_Contacto.Telefono], T1.[Datos_Empresa_Contacto.Celular], T1.[Datos_Empresa_Contacto.Usr_Creacion], T1.[Datos_Empresa_Contacto.Fecha_Creacion], T1.[Datos_Empresa_Contacto.Usr_Modificacion], T1.[Datos_Empresa_Contacto.Fecha_Modificacion], T1.[Datos_Empresa_Contacto.Row_Version], T1.[Datos_Empresa_Contacto.Dato1], T1.[Datos_Empresa_Contacto.Dato2], T1.[Datos_Empresa_Contacto.Dato3], T1.[Datos_Empresa_Contacto.Dato4], T1.[Datos_Empresa_Contacto.Dato5], T1.[Datos_Empresa_Contacto.Dato6])
    FROM (
        SELECT 
            T.IDContacto AS [Datos_Empresa_Contacto.ID_Contacto], 
            T.Nombre AS [Datos_Empresa_Contacto.Nombre], 
            T.Apellido AS [Datos_Empresa_Contacto.Apellido], 
            T.Cargo AS [Datos_Empresa_Contacto.Cargo], 
            T.EMail AS [Datos_Empresa_Contacto.EMail], 
            T.Telefono AS [Datos_Empresa_Contacto.Telefono], 
            T.Celular AS [Datos_Empresa_Contacto.Celular], 
            T.UsrCreacion AS [Datos_Empresa_Contacto.Usr_Creacion], 
            T.FechaCreacion AS [Datos_Empresa_Contacto.Fecha_Creacion], 
            T.UsrModificacion AS [Datos_Empresa_Contacto.Usr_Modificacion], 
            T.FechaModificacion AS [Datos_Empresa_Contacto.Fecha_Modificacion], 
            T.RowVersion AS [Datos_Empresa_Contacto.Row_Version], 
            T.Dato1 AS [Datos_Empresa_Contacto.Dato1], 
            T.Dato2 AS [Datos_Empresa_Contacto.Dato2], 
            T.Dato3 AS [Datos_Empresa_Contacto.Dato3], 
            T.Dato4 AS [Datos_Empresa_Contacto.Dato4], 
            T.Dato5 AS [Datos_Empresa_Contacto.Dato5], 
            T.Dato6 AS [Datos_Empresa_Contacto.Dato6], 
            True AS _from0
        FROM MileLioEntities.DatosEmpresaContactoSet AS T
    ) AS T1");
            // The key identifies which store extent this query defines. It must name the same
            // table whose constructor the query calls; here both refer to Datos_Empresa_Contacto.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Datos_Empresa_Contacto", builder.ToString());
        }
        /// <summary>
        /// Maps DatosEmpresaDireccionSet one-to-one onto Datos_Empresa_Direccion. There is no WHERE
        /// clause, so every entity in the set yields exactly one row.
        /// </summary>
        private KeyValuePair<string, string> GetView33() {
            // Beyond the prefix, only a few properties change name: tTipo becomes Tipo,
            // IDDireccion becomes ID_Direccion, IDDatosEmpresa becomes ID_Datos_Empresa and
            // NombreSucursal becomes Nombre_Sucursal. The Dato1 to Dato6 properties pass through
            // unchanged.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Datos_Empresa_Direccion", @"
    SELECT VALUE -- Constructing Datos_Empresa_Direccion
        [MileLioModel.Store.Datos_Empresa_Direccion](T1.[Datos_Empresa_Direccion.ID_Direccion], T1.[Datos_Empresa_Direccion.ID_Datos_Empresa], T1.[Datos_Empresa_Direccion.Tipo], T1.[Datos_Empresa_Direccion.Nombre_Sucursal], T1.[Datos_Empresa_Direccion.Usr_Creacion], T1.[Datos_Empresa_Direccion.Fecha_Creacion], T1.[Datos_Empresa_Direccion.Usr_Modificacion], T1.[Datos_Empresa_Direccion.Fecha_Modificacion], T1.[Datos_Empresa_Direccion.Row_Version], T1.[Datos_Empresa_Direccion.Dato1], T1.[Datos_Empresa_Direccion.Dato2], T1.[Datos_Empresa_Direccion.Dato3], T1.[Datos_Empresa_Direccion.Dato4], T1.[Datos_Empresa_Direccion.Dato5], T1.[Datos_Empresa_Direccion.Dato6])
    FROM (
        SELECT 
            T.IDDireccion AS [Datos_Empresa_Direccion.ID_Direccion], 
            T.IDDatosEmpresa AS [Datos_Empresa_Direccion.ID_Datos_Empresa], 
            T.tTipo AS [Datos_Empresa_Direccion.Tipo], 
            T.NombreSucursal AS [Datos_Empresa_Direccion.Nombre_Sucursal], 
            T.UsrCreacion AS [Datos_Empresa_Direccion.Usr_Creacion], 
            T.FechaCreacion AS [Datos_Empresa_Direccion.Fecha_Creacion], 
            T.UsrModificacion AS [Datos_Empresa_Direccion.Usr_Modificacion], 
            T.FechaModificacion AS [Datos_Empresa_Direccion.Fecha_Modificacion], 
            T.RowVersion AS [Datos_Empresa_Direccion.Row_Version], 
            T.Dato1 AS [Datos_Empresa_Direccion.Dato1], 
            T.Dato2 AS [Datos_Empresa_Direccion.Dato2], 
            T.Dato3 AS [Datos_Empresa_Direccion.Dato3], 
            T.Dato4 AS [Datos_Empresa_Direccion.Dato4], 
            T.Dato5 AS [Datos_Empresa_Direccion.Dato5], 
            T.Dato6 AS [Datos_Empresa_Direccion.Dato6], 
            True AS _from0
        FROM MileLioEntities.DatosEmpresaDireccionSet AS T
    ) AS T1");
        }
        /// <summary>
        /// Uses two alias styles: bracketed dotted names such as [Deposito.ID_Deposito], and plain
        /// underscore names such as Deposito_Codigo. Both are only aliases. Each one must be
        /// spelled identically in the inner SELECT and in the constructor list, or the outer query
        /// cannot resolve it.
        /// </summary>
        private KeyValuePair<string, string> GetView34() {
            // IDUbicacionDefault is projected as Deposito.ID_Unicacion_Default, so that alias must
            // stay in step with the store property of that name. Borrado goes last, matching its
            // position in the constructor call.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Deposito", @"
    SELECT VALUE -- Constructing Deposito
        [MileLioModel.Store.Deposito](T1.[Deposito.ID_Deposito], T1.Deposito_Codigo, T1.Deposito_Nombre, T1.[Deposito.Es_Logico], T1.[Deposito.ID_Direccion], T1.[Deposito.ID_Sucursal], T1.[Deposito.ID_Unicacion_Default], T1.[Deposito.Usr_Creacion], T1.[Deposito.Fecha_Creacion], T1.[Deposito.Usr_Modificacion], T1.[Deposito.Fecha_Modificacion], T1.[Deposito.Row_Version], T1.Deposito_Dato1, T1.Deposito_Dato2, T1.Deposito_Dato3, T1.Deposito_Dato4, T1.Deposito_Dato5, T1.Deposito_Dato6, T1.Deposito_Borrado)
    FROM (
        SELECT 
            T.IDDeposito AS [Deposito.ID_Deposito], 
            T.Codigo AS Deposito_Codigo, 
            T.Nombre AS Deposito_Nombre, 
            T.EsLogico AS [Deposito.Es_Logico], 
            T.IDDireccion AS [Deposito.ID_Direccion], 
            T.IDSucursal AS [Deposito.ID_Sucursal], 
            T.IDUbicacionDefault AS [Deposito.ID_Unicacion_Default], 
            T.UsrCreacion AS [Deposito.Usr_Creacion], 
            T.FechaCreacion AS [Deposito.Fecha_Creacion], 
            T.UsrModificacion AS [Deposito.Usr_Modificacion], 
            T.FechaModificacion AS [Deposito.Fecha_Modificacion], 
            T.RowVersion AS [Deposito.Row_Version], 
            T.Dato1 AS Deposito_Dato1, 
            T.Dato2 AS Deposito_Dato2, 
            T.Dato3 AS Deposito_Dato3, 
            T.Dato4 AS Deposito_Dato4, 
            T.Dato5 AS Deposito_Dato5, 
            T.Dato6 AS Deposito_Dato6, 
            T.Borrado AS Deposito_Borrado, 
            True AS _from0
        FROM MileLioEntities.DepositoSet AS T
    ) AS T1");
        }
        /// <summary>
        /// Builds Deposito_Estante rows from DepositoEstanteSet. The conceptual IDEstanteria is
        /// stored under the longer name ID_Deposito_Estanteria, so a search by property name will
        /// not find the column name.
        /// </summary>
        private KeyValuePair<string, string> GetView35() {
            // Orden and Borrado are copied as-is. Every entity in the set yields one row because
            // nothing is filtered.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Deposito_Estante", @"
    SELECT VALUE -- Constructing Deposito_Estante
        [MileLioModel.Store.Deposito_Estante](T1.[Deposito_Estante.ID_Deposito_Estante], T1.[Deposito_Estante.Nombre], T1.[Deposito_Estante.Orden], T1.[Deposito_Estante.ID_Deposito_Estanteria], T1.[Deposito_Estante.Usr_Creacion], T1.[Deposito_Estante.Fecha_Creacion], T1.[Deposito_Estante.Usr_Modificacion], T1.[Deposito_Estante.Fecha_Modificacion], T1.[Deposito_Estante.Row_Version], T1.[Deposito_Estante.Dato1], T1.[Deposito_Estante.Dato2], T1.[Deposito_Estante.Dato3], T1.[Deposito_Estante.Dato4], T1.[Deposito_Estante.Dato5], T1.[Deposito_Estante.Dato6], T1.[Deposito_Estante.Borrado])
    FROM (
        SELECT 
            T.IDDepositoEstante AS [Deposito_Estante.ID_Deposito_Estante], 
            T.Nombre AS [Deposito_Estante.Nombre], 
            T.Orden AS [Deposito_Estante.Orden], 
            T.IDEstanteria AS [Deposito_Estante.ID_Deposito_Estanteria], 
            T.UsrCreacion AS [Deposito_Estante.Usr_Creacion], 
            T.FechaCreacion AS [Deposito_Estante.Fecha_Creacion], 
            T.UsrModificacion AS [Deposito_Estante.Usr_Modificacion], 
            T.FechaModificacion AS [Deposito_Estante.Fecha_Modificacion], 
            T.RowVersion AS [Deposito_Estante.Row_Version], 
            T.Dato1 AS [Deposito_Estante.Dato1], 
            T.Dato2 AS [Deposito_Estante.Dato2], 
            T.Dato3 AS [Deposito_Estante.Dato3], 
            T.Dato4 AS [Deposito_Estante.Dato4], 
            T.Dato5 AS [Deposito_Estante.Dato5], 
            T.Dato6 AS [Deposito_Estante.Dato6], 
            T.Borrado AS [Deposito_Estante.Borrado], 
            True AS _from0
        FROM MileLioEntities.DepositoEstanteSet AS T
    ) AS T1");
        }
        /// <summary>
        /// Builds Deposito_Estanteria rows from DepositoEstanteriaSet with no filter. Two
        /// properties are renamed beyond the prefix: tLado becomes Lado, and IDPasillo becomes
        /// ID_Deposito_Pasillo.
        /// </summary>
        private KeyValuePair<string, string> GetView36() {
            // The constructor list has seventeen arguments, one for each projected column other
            // than _from0, in the same order as the inner SELECT.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Deposito_Estanteria", @"
    SELECT VALUE -- Constructing Deposito_Estanteria
        [MileLioModel.Store.Deposito_Estanteria](T1.[Deposito_Estanteria.ID_Deposito_Estanteria], T1.[Deposito_Estanteria.Nombre], T1.[Deposito_Estanteria.Orden], T1.[Deposito_Estanteria.Lado], T1.[Deposito_Estanteria.ID_Deposito_Pasillo], T1.[Deposito_Estanteria.Usr_Creacion], T1.[Deposito_Estanteria.Fecha_Creacion], T1.[Deposito_Estanteria.Usr_Modificacion], T1.[Deposito_Estanteria.Fecha_Modificacion], T1.[Deposito_Estanteria.Row_Version], T1.[Deposito_Estanteria.Dato1], T1.[Deposito_Estanteria.Dato2], T1.[Deposito_Estanteria.Dato3], T1.[Deposito_Estanteria.Dato4], T1.[Deposito_Estanteria.Dato5], T1.[Deposito_Estanteria.Dato6], T1.[Deposito_Estanteria.Borrado])
    FROM (
        SELECT 
            T.IDDepositoEstanteria AS [Deposito_Estanteria.ID_Deposito_Estanteria], 
            T.Nombre AS [Deposito_Estanteria.Nombre], 
            T.Orden AS [Deposito_Estanteria.Orden], 
            T.tLado AS [Deposito_Estanteria.Lado], 
            T.IDPasillo AS [Deposito_Estanteria.ID_Deposito_Pasillo], 
            T.UsrCreacion AS [Deposito_Estanteria.Usr_Creacion], 
            T.FechaCreacion AS [Deposito_Estanteria.Fecha_Creacion], 
            T.UsrModificacion AS [Deposito_Estanteria.Usr_Modificacion], 
            T.FechaModificacion AS [Deposito_Estanteria.Fecha_Modificacion], 
            T.RowVersion AS [Deposito_Estanteria.Row_Version], 
            T.Dato1 AS [Deposito_Estanteria.Dato1], 
            T.Dato2 AS [Deposito_Estanteria.Dato2], 
            T.Dato3 AS [Deposito_Estanteria.Dato3], 
            T.Dato4 AS [Deposito_Estanteria.Dato4], 
            T.Dato5 AS [Deposito_Estanteria.Dato5], 
            T.Dato6 AS [Deposito_Estanteria.Dato6], 
            T.Borrado AS [Deposito_Estanteria.Borrado], 
            True AS _from0
        FROM MileLioEntities.DepositoEstanteriaSet AS T
    ) AS T1");
        }
        /// <summary>
        /// Builds Deposito_Pasillo rows from DepositoPasilloSet. IDDeposito, Activo and Borrado are
        /// carried straight across under the Deposito_Pasillo prefix.
        /// </summary>
        private KeyValuePair<string, string> GetView37() {
            // Activo is placed fifth, between ID_Deposito and Usr_Creacion, matching where the
            // constructor expects it.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Deposito_Pasillo", @"
    SELECT VALUE -- Constructing Deposito_Pasillo
        [MileLioModel.Store.Deposito_Pasillo](T1.[Deposito_Pasillo.ID_Deposito_Pasillo], T1.[Deposito_Pasillo.Nombre], T1.[Deposito_Pasillo.Orden], T1.[Deposito_Pasillo.ID_Deposito], T1.[Deposito_Pasillo.Activo], T1.[Deposito_Pasillo.Usr_Creacion], T1.[Deposito_Pasillo.Fecha_Creacion], T1.[Deposito_Pasillo.Usr_Modificacion], T1.[Deposito_Pasillo.Fecha_Modificacion], T1.[Deposito_Pasillo.Row_Version], T1.[Deposito_Pasillo.Dato1], T1.[Deposito_Pasillo.Dato2], T1.[Deposito_Pasillo.Dato3], T1.[Deposito_Pasillo.Dato4], T1.[Deposito_Pasillo.Dato5], T1.[Deposito_Pasillo.Dato6], T1.[Deposito_Pasillo.Borrado])
    FROM (
        SELECT 
            T.IDDepositoPasillo AS [Deposito_Pasillo.ID_Deposito_Pasillo], 
            T.Nombre AS [Deposito_Pasillo.Nombre], 
            T.Orden AS [Deposito_Pasillo.Orden], 
            T.IDDeposito AS [Deposito_Pasillo.ID_Deposito], 
            T.Activo AS [Deposito_Pasillo.Activo], 
            T.UsrCreacion AS [Deposito_Pasillo.Usr_Creacion], 
            T.FechaCreacion AS [Deposito_Pasillo.Fecha_Creacion], 
            T.UsrModificacion AS [Deposito_Pasillo.Usr_Modificacion], 
            T.FechaModificacion AS [Deposito_Pasillo.Fecha_Modificacion], 
            T.RowVersion AS [Deposito_Pasillo.Row_Version], 
            T.Dato1 AS [Deposito_Pasillo.Dato1], 
            T.Dato2 AS [Deposito_Pasillo.Dato2], 
            T.Dato3 AS [Deposito_Pasillo.Dato3], 
            T.Dato4 AS [Deposito_Pasillo.Dato4], 
            T.Dato5 AS [Deposito_Pasillo.Dato5], 
            T.Dato6 AS [Deposito_Pasillo.Dato6], 
            T.Borrado AS [Deposito_Pasillo.Borrado], 
            True AS _from0
        FROM MileLioEntities.DepositoPasilloSet AS T
    ) AS T1");
        }
        /// <summary>
        /// Each Deposito_Ubicacion row carries four separate location references: IDDeposito,
        /// IDPasillo, IDEstanteria and IDEstante. The view copies each into its own column
        /// independently, with no join among them.
        /// </summary>
        private KeyValuePair<string, string> GetView38() {
            // Same builder pattern as GetView32. The capacity is only an initial size hint.
            System.Text.StringBuilder builder = new System.Text.StringBuilder(2068);
            // IDPasillo, IDEstanteria and IDEstante gain the Deposito_ infix in their store names,
            // for example ID_Deposito_Estante. CodigoBarras becomes Codigo_Barras.
            builder.Append(@"
    SELECT VALUE -- Constructing Deposito_Ubicacion
        [MileLioModel.Store.Deposito_Ubicacion](T1.[Deposito_Ubicacion.ID_Deposito_Ubicacion], T1.[Deposito_Ubicacion.ID_Deposito], T1.[Deposito_Ubicacion.ID_Deposito_Pasillo], T1.[Deposito_Ubicacion.ID_Deposito_Estanteria], T1.[Deposito_Ubicacion.ID_Deposito_Estante], T1.[Deposito_Ubicacion.Codigo_Barras], T1.[Deposito_Ubicacion.Usr_Creacion], T1.[Deposito_Ubicacion.Fecha_Creacion], T1.[Deposito_Ubicacion.Usr_Modificacion], T1.[Deposito_Ubicacion.Fecha_Modificacion], T1.[Deposito_Ubicacion.Row_Version], T1.[Deposito_Ubicacion.Dato1], T1.[Deposito_Ubicacion.Dato2], T1.[Deposito_Ubicacion.Dato3], T1.[Deposito_Ubicacion.Dato4], T1.[Deposito_Ubicacion.Dato5], T1.[Deposito_Ubicacion.Dato6], T1.[Deposito_Ubicacion.Borrado])
    FROM (
        SELECT 
            T.IDDepositoUbicacion AS [Deposito_Ubicacion.ID_Deposito_Ubicacion], 
            T.IDDeposito AS [Deposito_Ubicacion.ID_Deposito], 
            T.IDPasillo AS [Deposito_Ubicacion.ID_Deposito_Pasillo], 
            T.IDEstanteria AS [Deposito_Ubicacion.ID_Deposito_Estanteria], 
            T.IDEstante AS [Deposito_Ubicacion.ID_Deposito_Estante], 
            T.CodigoBarras AS [Deposito_Ubicacion.Codigo_Barras], 
            T.UsrCreacion AS [Deposito_Ubicacion.Usr_Creacion], 
            T.FechaCreacion AS [Deposito_Ubicacion.Fecha_Creacion], 
            T.UsrModificacion AS [Deposito_Ubicacion.Usr_Modificacion], 
            T.FechaModificacion AS [Deposito_Ubicacion.Fecha_Modificacion], 
            T.RowVersion AS [Deposito_Ubicacion.Row_Version], 
            T.Dato1 AS [Deposito_Ubicacion.Dato1], 
            T.Dato2 AS [Deposito_Ubicacion.Dato2], 
            T.Dato3 AS [Deposito_Ubicacion.Dato3], 
            T.Dato4 AS [Deposito_Ubicacion.Dato4], 
            T.Dato5 AS [Deposito_Ubicacion.Dato5], 
            T.Dato6 AS [Deposito_Ubicacion.Dato6], 
            T.Borrado AS [Deposito_Ubicacion.Borrado], 
            True AS _from0
        FROM MileLioEntities.DepositoUbicacionSet AS T
    ) AS T1");
            // The key's table name matches the Deposito_Ubicacion constructor used inside the
            // query.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Deposito_Ubicacion", builder.ToString());
        }
        /// <summary>
        /// Builds Direccion rows from DireccionSet. Most columns use underscore aliases such as
        /// Direccion_Calle. Only the ID, Codigo_Postal and audit columns use bracketed dotted
        /// aliases.
        /// </summary>
        private KeyValuePair<string, string> GetView39() {
            // Apartamento through Pais are passed in the order the store type declares them, not
            // alphabetically by store name. Codigo_Postal sits between Ciudad and Estado.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Direccion", @"
    SELECT VALUE -- Constructing Direccion
        [MileLioModel.Store.Direccion](T1.[Direccion.ID_Direccion], T1.Direccion_Apartamento, T1.Direccion_Calle, T1.Direccion_Ciudad, T1.[Direccion.Codigo_Postal], T1.Direccion_Estado, T1.Direccion_Localidad, T1.Direccion_Numero, T1.Direccion_Pais, T1.[Direccion.Usr_Creacion], T1.[Direccion.Fecha_Creacion], T1.[Direccion.Usr_Modificacion], T1.[Direccion.Fecha_Modificacion], T1.[Direccion.Row_Version], T1.Direccion_Dato1, T1.Direccion_Dato2, T1.Direccion_Dato3, T1.Direccion_Dato4, T1.Direccion_Dato5, T1.Direccion_Dato6, T1.Direccion_Borrado)
    FROM (
        SELECT 
            T.IDDireccion AS [Direccion.ID_Direccion], 
            T.Apartamento AS Direccion_Apartamento, 
            T.Calle AS Direccion_Calle, 
            T.Ciudad AS Direccion_Ciudad, 
            T.CodigoPostal AS [Direccion.Codigo_Postal], 
            T.Estado AS Direccion_Estado, 
            T.Localidad AS Direccion_Localidad, 
            T.Numero AS Direccion_Numero, 
            T.Pais AS Direccion_Pais, 
            T.UsrCreacion AS [Direccion.Usr_Creacion], 
            T.FechaCreacion AS [Direccion.Fecha_Creacion], 
            T.UsrModificacion AS [Direccion.Usr_Modificacion], 
            T.FechaModificacion AS [Direccion.Fecha_Modificacion], 
            T.RowVersion AS [Direccion.Row_Version], 
            T.Dato1 AS Direccion_Dato1, 
            T.Dato2 AS Direccion_Dato2, 
            T.Dato3 AS Direccion_Dato3, 
            T.Dato4 AS Direccion_Dato4, 
            T.Dato5 AS Direccion_Dato5, 
            T.Dato6 AS Direccion_Dato6, 
            T.Borrado AS Direccion_Borrado, 
            True AS _from0
        FROM MileLioEntities.DireccionSet AS T
    ) AS T1");
        }
        /// <summary>
        /// There is no WHERE clause, so every entity in DocumentoSet produces a Documento row
        /// whatever its runtime type. A HojaRuta or Vale entity therefore also contributes its base
        /// columns here. Example: a Vale with IDDocumento 5 yields a Documento row with
        /// ID_Documento 5 from this view, and a Vale row with the same key from GetView42.
        /// </summary>
        private KeyValuePair<string, string> GetView40() {
            // This is the largest capacity hint in the class, but it is still only an initial
            // buffer size.
            System.Text.StringBuilder builder = new System.Text.StringBuilder(2439);
            // IDSucursal is stored as ID_Sucursal_Emision and IDProximaHoja as ID_Doc_Prox_Hoja.
            // VersionApp and Renumerando are appended after Borrado, so they are the last two
            // constructor arguments.
            builder.Append(@"
    SELECT VALUE -- Constructing Documento
        [MileLioModel.Store.Documento](T1.[Documento.ID_Documento], T1.[Documento.Fecha_Documento], T1.[Documento.Ultima_Reimpresion], T1.[Documento.ID_Tipo_Documento], T1.[Documento.ID_Empresa], T1.[Documento.ID_Moneda], T1.[Documento.ID_Sucursal_Emision], T1.[Documento.ID_Doc_Prox_Hoja], T1.[Documento.ID_ImpuestoIVA], T1.[Documento.ID_POS], T1.[Documento.Serie_Interna], T1.[Documento.Numero_Interno], T1.[Documento.Fecha_Impresion], T1.[Documento.Usr_Creacion], T1.[Documento.Fecha_Creacion], T1.[Documento.Usr_Modificacion], T1.[Documento.Fecha_Modificacion], T1.[Documento.Row_Version], T1.Documento_Dato1, T1.Documento_Dato2, T1.Documento_Dato3, T1.Documento_Dato4, T1.Documento_Dato5, T1.Documento_Dato6, T1.Documento_Borrado, T1.[Documento.Version_App], T1.Documento_Renumerando)
    FROM (
        SELECT 
            T.IDDocumento AS [Documento.ID_Documento], 
            T.FechaDocumento AS [Documento.Fecha_Documento], 
            T.UltimaReimpresion AS [Documento.Ultima_Reimpresion], 
            T.IDTipoDocumento AS [Documento.ID_Tipo_Documento], 
            T.IDEmpresa AS [Documento.ID_Empresa], 
            T.IDMoneda AS [Documento.ID_Moneda], 
            T.IDSucursal AS [Documento.ID_Sucursal_Emision], 
            T.IDProximaHoja AS [Documento.ID_Doc_Prox_Hoja], 
            T.IDImpuestoIVA AS [Documento.ID_ImpuestoIVA], 
            T.IDPOS AS [Documento.ID_POS], 
            T.SerieInterna AS [Documento.Serie_Interna], 
            T.NumeroInterno AS [Documento.Numero_Interno], 
            T.FechaImpresion AS [Documento.Fecha_Impresion], 
            T.UsrCreacion AS [Documento.Usr_Creacion], 
            T.FechaCreacion AS [Documento.Fecha_Creacion], 
            T.UsrModificacion AS [Documento.Usr_Modificacion], 
            T.FechaModificacion AS [Documento.Fecha_Modificacion], 
            T.RowVersion AS [Documento.Row_Version], 
            T.Dato1 AS Documento_Dato1, 
            T.Dato2 AS Documento_Dato2, 
            T.Dato3 AS Documento_Dato3, 
            T.Dato4 AS Documento_Dato4, 
            T.Dato5 AS Documento_Dato5, 
            T.Dato6 AS Documento_Dato6, 
            T.Borrado AS Documento_Borrado, 
            T.VersionApp AS [Documento.Version_App], 
            T.Renumerando AS Documento_Renumerando, 
            True AS _from0
        FROM MileLioEntities.DocumentoSet AS T
    ) AS T1");
            // The key pairs this query with the Documento table. The subtype tables Hoja_Ruta and
            // Vale get their own keys below.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Documento", builder.ToString());
        }
        /// <summary>
        /// Builds Hoja_Ruta rows from DocumentoSet rather than from a set of its own. IS OF (ONLY
        /// ...) keeps only entities whose runtime type is exactly MileLioModel.HojaRuta. It
        /// excludes plain documents and any further subtype, so a Vale never produces a Hoja_Ruta
        /// row.
        /// </summary>
        private KeyValuePair<string, string> GetView41() {
            // IDDocumento is read without TREAT because it is declared on the base type. Monto,
            // Unidades, Observaciones, CantCajas and IDTransporte exist only on HojaRuta, so TREAT
            // is needed to reach them. After the WHERE filter, TREAT always succeeds for the rows
            // that remain.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Hoja_Ruta", @"
    SELECT VALUE -- Constructing Hoja_Ruta
        [MileLioModel.Store.Hoja_Ruta](T1.[Hoja_Ruta.ID_Documento], T1.[Hoja_Ruta.Monto], T1.[Hoja_Ruta.Unidades], T1.[Hoja_Ruta.Observaciones], T1.[Hoja_Ruta.Cant_Cajas], T1.[Hoja_Ruta.ID_Transporte])
    FROM (
        SELECT 
            T.IDDocumento AS [Hoja_Ruta.ID_Documento], 
            TREAT(T AS [MileLioModel.HojaRuta]).Monto AS [Hoja_Ruta.Monto], 
            TREAT(T AS [MileLioModel.HojaRuta]).Unidades AS [Hoja_Ruta.Unidades], 
            TREAT(T AS [MileLioModel.HojaRuta]).Observaciones AS [Hoja_Ruta.Observaciones], 
            TREAT(T AS [MileLioModel.HojaRuta]).CantCajas AS [Hoja_Ruta.Cant_Cajas], 
            TREAT(T AS [MileLioModel.HojaRuta]).IDTransporte AS [Hoja_Ruta.ID_Transporte], 
            True AS _from0
        FROM MileLioEntities.DocumentoSet AS T
        WHERE T IS OF (ONLY [MileLioModel.HojaRuta])
    ) AS T1");
        }
        /// <summary>
        /// Follows the same subtype pattern as GetView41: rows come from DocumentoSet, filtered to
        /// entities exactly of MileLioModel.Vale. Each Vale row shares its ID_Documento with the
        /// Documento row that GetView40 builds for the same entity.
        /// </summary>
        private KeyValuePair<string, string> GetView42() {
            // MontoIVAInc is stored as Vale_Monto, while MontoSinIVA keeps a separate
            // Monto_Sin_IVA column. Vencimiento and Comentarios use underscore aliases, and the
            // cancellation and usage fields use bracketed dotted ones.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Vale", @"
    SELECT VALUE -- Constructing Vale
        [MileLioModel.Store.Vale](T1.[Vale.ID_Documento], T1.Vale_Monto, T1.Vale_Vencimiento, T1.Vale_Comentarios, T1.[Vale.Fecha_Uso], T1.[Vale.ID_Cliente], T1.[Vale.ID_Usuario_Cancelacion], T1.[Vale.Fecha_Cancelacion], T1.[Vale.Comentarios_Cancelacion], T1.[Vale.Monto_Sin_IVA], T1.[Vale.ID_Factura_Medio_Pago_Uso])
    FROM (
        SELECT 
            T.IDDocumento AS [Vale.ID_Documento], 
            TREAT(T AS [MileLioModel.Vale]).MontoIVAInc AS Vale_Monto, 
            TREAT(T AS [MileLioModel.Vale]).Vencimiento AS Vale_Vencimiento, 
            TREAT(T AS [MileLioModel.Vale]).Comentarios AS Vale_Comentarios, 
            TREAT(T AS [MileLioModel.Vale]).FechaUso AS [Vale.Fecha_Uso], 
            TREAT(T AS [MileLioModel.Vale]).IDCliente AS [Vale.ID_Cliente], 
            TREAT(T AS [MileLioModel.Vale]).IDUsuarioCancelacion AS [Vale.ID_Usuario_Cancelacion], 
            TREAT(T AS [MileLioModel.Vale]).FechaCancelacion AS [Vale.Fecha_Cancelacion], 
            TREAT(T AS [MileLioModel.Vale]).ComentariosCancelacion AS [Vale.Comentarios_Cancelacion], 
            TREAT(T AS [MileLioModel.Vale]).MontoSinIVA AS [Vale.Monto_Sin_IVA], 
            TREAT(T AS [MileLioModel.Vale]).IDFacturaMedioPagoUso AS [Vale.ID_Factura_Medio_Pago_Uso], 
            True AS _from0
        FROM MileLioEntities.DocumentoSet AS T
        WHERE T IS OF (ONLY [MileLioModel.Vale])
    ) AS T1");
        }
    }
    #endregion

}
