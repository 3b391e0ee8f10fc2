/*
 * Supplies query views that tell the data layer how to build each store table row from the model's
 * entity sets, one private method per store entity set. Each method returns a pair: the key is the
 * store set's name within MileLioModelStoreContainer, and the value is an Entity SQL text. That
 * text selects every property from one model set, renames it with an alias, and feeds the aliases
 * positionally into the store type's constructor. The class derives from EntityViewContainer,
 * which hands these pairs to the mapping layer. No method keeps state or depends on another, so
 * they may be called in any order and any number of times.
 */
namespace Edm_EntityMappingGeneratedViews
{
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.Data.Mapping;
    
    /// <summary>
    /// Implements an entity container for mapping views.
    /// </summary>
    public sealed partial class ViewsForBaseEntitySets9ABFE239A3B8FD0BDE56CADA17C5C9406153E6EF8326B34295E70BECBC320CAD : EntityViewContainer
    {
        #region Private methods
        /// <summary>
        /// Builds the view for Gadget_Usuario from GadgetUsuarioSet. Sixteen properties pass
        /// straight through, renamed only, with no Dato columns in this table. tGadgetType becomes
        /// Gadget_Type, and Settings, Width, Height and the position values are copied without
        /// conversion.
        /// </summary>
        private KeyValuePair<string, string> GetView66()
        {
            // The store type constructor takes its arguments by position, so the T1 list must keep
            // the store entity's declared property order. Reordering or dropping one alias shifts
            // every later value into the wrong column or fails view validation. The inner
            // projection's order does not matter; only alias names have to match.
            return new KeyValuePair<string, string>(@"MileLioModelStoreContainer.Gadget_Usuario", @"
    SELECT VALUE -- Constructing Gadget_Usuario
        [MileLioModel.Store.Gadget_Usuario](T1.[Gadget_Usuario.ID_Gadget_Usuario], T1.[Gadget_Usuario.ID_Gadget_Window], T1.[Gadget_Usuario.Posicion_X], T1.[Gadget_Usuario.Posicion_Y], T1.[Gadget_Usuario.ID_Usuario], T1.[Gadget_Usuario.Impl_Gadget], T1.[Gadget_Usuario.Width], T1.[Gadget_Usuario.Height], T1.[Gadget_Usuario.Settings], T1.[Gadget_Usuario.Gadget_Type], T1.[Gadget_Usuario.Pagina], T1.[Gadget_Usuario.Usr_Creacion], T1.[Gadget_Usuario.Fecha_Creacion], T1.[Gadget_Usuario.Usr_Modificacion], T1.[Gadget_Usuario.Fecha_Modificacion], T1.[Gadget_Usuario.Row_Version])
    FROM (
        SELECT 
            T.IDGadgetUsuario AS [Gadget_Usuario.ID_Gadget_Usuario], 
            T.IDGadgetWindow AS [Gadget_Usuario.ID_Gadget_Window], 
            T.PosicionX AS [Gadget_Usuario.Posicion_X], 
            T.PosicionY AS [Gadget_Usuario.Posicion_Y], 
            T.IDUsuario AS [Gadget_Usuario.ID_Usuario], 
            T.ImplGadget AS [Gadget_Usuario.Impl_Gadget], 
            T.Width AS [Gadget_Usuario.Width], 
            T.Height AS [Gadget_Usuario.Height], 
            T.Settings AS [Gadget_Usuario.Settings], 
            T.tGadgetType AS [Gadget_Usuario.Gadget_Type], 
            T.Pagina AS [Gadget_Usuario.Pagina], 
            T.UsrCreacion AS [Gadget_Usuario.Usr_Creacion], 
            T.FechaCreacion AS [Gadget_Usuario.Fecha_Creacion], 
            T.UsrModificacion AS [Gadget_Usuario.Usr_Modificacion], 
            T.FechaModificacion AS [Gadget_Usuario.Fecha_Modificacion], 
            T.RowVersion AS [Gadget_Usuario.Row_Version], 
            True AS _from0
        FROM MileLioEntities.GadgetUsuarioSet AS T
    ) AS T1");
        }
        /// <summary>
        /// Builds the view for Gadget_Window_Usuario from GadgetWindowUsuarioSet, eleven columns,
        /// with no filtering or joins. Every model entity yields exactly one store row. For
        /// example, an entity with IDGadgetWindowUsuario 5 and Nombre "Ventas" becomes a row with
        /// ID_Gadget_Window_Usuario 5 and Nombre "Ventas".
        /// </summary>
        private KeyValuePair<string, string> GetView67()
        {
            // The _from0 column is a constant True that the outer constructor never reads. With a
            // single source set it only marks that each row came from that set, so leaving it in
            // place changes no result.
            return new KeyValuePair<string, string>(@"MileLioModelStoreContainer.Gadget_Window_Usuario", @"
    SELECT VALUE -- Constructing Gadget_Window_Usuario
        [MileLioModel.Store.Gadget_Window_Usuario](T1.[Gadget_Window_Usuario.ID_Gadget_Window_Usuario], T1.[Gadget_Window_Usuario.Nombre], T1.[Gadget_Window_Usuario.Numero], T1.[Gadget_Window_Usuario.Layout], T1.[Gadget_Window_Usuario.ID_Usuario], T1.[Gadget_Window_Usuario.ID_Imagen_Menu], T1.[Gadget_Window_Usuario.Usr_Creacion], T1.[Gadget_Window_Usuario.Fecha_Creacion], T1.[Gadget_Window_Usuario.Usr_Modificacion], T1.[Gadget_Window_Usuario.Fecha_Modificacion], T1.[Gadget_Window_Usuario.Row_Version])
    FROM (
        SELECT 
            T.IDGadgetWindowUsuario AS [Gadget_Window_Usuario.ID_Gadget_Window_Usuario], 
            T.Nombre AS [Gadget_Window_Usuario.Nombre], 
            T.Numero AS [Gadget_Window_Usuario.Numero], 
            T.Layout AS [Gadget_Window_Usuario.Layout], 
            T.IDUsuario AS [Gadget_Window_Usuario.ID_Usuario], 
            T.IDImagenMenu AS [Gadget_Window_Usuario.ID_Imagen_Menu], 
            T.UsrCreacion AS [Gadget_Window_Usuario.Usr_Creacion], 
            T.FechaCreacion AS [Gadget_Window_Usuario.Fecha_Creacion], 
            T.UsrModificacion AS [Gadget_Window_Usuario.Usr_Modificacion], 
            T.FechaModificacion AS [Gadget_Window_Usuario.Fecha_Modificacion], 
            T.RowVersion AS [Gadget_Window_Usuario.Row_Version], 
            True AS _from0
        FROM MileLioEntities.GadgetWindowUsuarioSet AS T
    ) AS T1");
        }
        /// <summary>
        /// Builds the view for Grupo_Comercial from GrupoComercialSet. It has the standard audit
        /// block (creation and modification user and date, RowVersion) followed by the six free
        /// columns Dato1 through Dato6, all copied unchanged.
        /// </summary>
        private KeyValuePair<string, string> GetView68()
        {
            // Adding a property to the model or store type means adding it in both places: the
            // inner SELECT with a new alias, and the constructor list at its exact position.
            // Otherwise the view no longer covers the store type and mapping fails when views are
            // loaded.
            return new KeyValuePair<string, string>(@"MileLioModelStoreContainer.Grupo_Comercial", @"
    SELECT VALUE -- Constructing Grupo_Comercial
        [MileLioModel.Store.Grupo_Comercial](T1.[Grupo_Comercial.ID_Grupo_Comercial], T1.[Grupo_Comercial.Nombre], T1.[Grupo_Comercial.Descripcion], T1.[Grupo_Comercial.Usr_Creacion], T1.[Grupo_Comercial.Fecha_Creacion], T1.[Grupo_Comercial.Usr_Modificacion], T1.[Grupo_Comercial.Fecha_Modificacion], T1.[Grupo_Comercial.Row_Version], T1.[Grupo_Comercial.Dato1], T1.[Grupo_Comercial.Dato2], T1.[Grupo_Comercial.Dato3], T1.[Grupo_Comercial.Dato4], T1.[Grupo_Comercial.Dato5], T1.[Grupo_Comercial.Dato6])
    FROM (
        SELECT 
            T.IDGrupoComercial AS [Grupo_Comercial.ID_Grupo_Comercial], 
            T.Nombre AS [Grupo_Comercial.Nombre], 
            T.Descripcion AS [Grupo_Comercial.Descripcion], 
            T.UsrCreacion AS [Grupo_Comercial.Usr_Creacion], 
            T.FechaCreacion AS [Grupo_Comercial.Fecha_Creacion], 
            T.UsrModificacion AS [Grupo_Comercial.Usr_Modificacion], 
            T.FechaModificacion AS [Grupo_Comercial.Fecha_Modificacion], 
            T.RowVersion AS [Grupo_Comercial.Row_Version], 
            T.Dato1 AS [Grupo_Comercial.Dato1], 
            T.Dato2 AS [Grupo_Comercial.Dato2], 
            T.Dato3 AS [Grupo_Comercial.Dato3], 
            T.Dato4 AS [Grupo_Comercial.Dato4], 
            T.Dato5 AS [Grupo_Comercial.Dato5], 
            T.Dato6 AS [Grupo_Comercial.Dato6], 
            True AS _from0
        FROM MileLioEntities.GrupoComercialSet AS T
    ) AS T1");
        }
        /// <summary>
        /// Builds the view for Grupo_Sucursales from GrupoSucursalesSet. Unlike Grupo_Comercial
        /// there is no Descripcion, so the constructor takes thirteen arguments. Nombre is followed
        /// directly by the audit columns and then Dato1 through Dato6.
        /// </summary>
        private KeyValuePair<string, string> GetView69()
        {
            // The key string must match the store entity set name exactly, since the mapping layer
            // finds a view by that name. A typo leaves the set without a precomputed view.
            return new KeyValuePair<string, string>(@"MileLioModelStoreContainer.Grupo_Sucursales", @"
    SELECT VALUE -- Constructing Grupo_Sucursales
        [MileLioModel.Store.Grupo_Sucursales](T1.[Grupo_Sucursales.ID_Grupo_Sucursales], T1.[Grupo_Sucursales.Nombre], T1.[Grupo_Sucursales.Usr_Creacion], T1.[Grupo_Sucursales.Fecha_Creacion], T1.[Grupo_Sucursales.Usr_Modificacion], T1.[Grupo_Sucursales.Fecha_Modificacion], T1.[Grupo_Sucursales.Row_Version], T1.[Grupo_Sucursales.Dato1], T1.[Grupo_Sucursales.Dato2], T1.[Grupo_Sucursales.Dato3], T1.[Grupo_Sucursales.Dato4], T1.[Grupo_Sucursales.Dato5], T1.[Grupo_Sucursales.Dato6])
    FROM (
        SELECT 
            T.IDGrupoSucursales AS [Grupo_Sucursales.ID_Grupo_Sucursales], 
            T.Nombre AS [Grupo_Sucursales.Nombre], 
            T.UsrCreacion AS [Grupo_Sucursales.Usr_Creacion], 
            T.FechaCreacion AS [Grupo_Sucursales.Fecha_Creacion], 
            T.UsrModificacion AS [Grupo_Sucursales.Usr_Modificacion], 
            T.FechaModificacion AS [Grupo_Sucursales.Fecha_Modificacion], 
            T.RowVersion AS [Grupo_Sucursales.Row_Version], 
            T.Dato1 AS [Grupo_Sucursales.Dato1], 
            T.Dato2 AS [Grupo_Sucursales.Dato2], 
            T.Dato3 AS [Grupo_Sucursales.Dato3], 
            T.Dato4 AS [Grupo_Sucursales.Dato4], 
            T.Dato5 AS [Grupo_Sucursales.Dato5], 
            T.Dato6 AS [Grupo_Sucursales.Dato6], 
            True AS _from0
        FROM MileLioEntities.GrupoSucursalesSet AS T
    ) AS T1");
        }
        /// <summary>
        /// Builds the view for Imagen from ImagenSet. The binary-style columns Img and Thumbnail
        /// are passed through unchanged, and the model's Img property fills the store's Imagen
        /// column.
        /// </summary>
        private KeyValuePair<string, string> GetView70()
        {
            // Some aliases here are bare identifiers such as Imagen_Nombre, while others are
            // bracketed dotted names such as [Imagen.ID_Imagen]. Both are just names that must
            // agree between the inner SELECT and T1. For example, T.Nombre AS Imagen_Nombre is
            // read back as T1.Imagen_Nombre, the second constructor argument.
            return new KeyValuePair<string, string>(@"MileLioModelStoreContainer.Imagen", @"
    SELECT VALUE -- Constructing Imagen
        [MileLioModel.Store.Imagen](T1.[Imagen.ID_Imagen], T1.Imagen_Nombre, T1.Imagen_Descripcion, T1.Imagen_Imagen, T1.Imagen_Formato, T1.Imagen_Thumbnail, T1.[Imagen.Usr_Creacion], T1.[Imagen.Fecha_Creacion], T1.[Imagen.Usr_Modificacion], T1.[Imagen.Fecha_Modificacion], T1.[Imagen.Row_Version], T1.Imagen_Dato1, T1.Imagen_Dato2, T1.Imagen_Dato3, T1.Imagen_Dato4, T1.Imagen_Dato5, T1.Imagen_Dato6)
    FROM (
        SELECT 
            T.IDImagen AS [Imagen.ID_Imagen], 
            T.Nombre AS Imagen_Nombre, 
            T.Descripcion AS Imagen_Descripcion, 
            T.Img AS Imagen_Imagen, 
            T.tFormato AS Imagen_Formato, 
            T.Thumbnail AS Imagen_Thumbnail, 
            T.UsrCreacion AS [Imagen.Usr_Creacion], 
            T.FechaCreacion AS [Imagen.Fecha_Creacion], 
            T.UsrModificacion AS [Imagen.Usr_Modificacion], 
            T.FechaModificacion AS [Imagen.Fecha_Modificacion], 
            T.RowVersion AS [Imagen.Row_Version], 
            T.Dato1 AS Imagen_Dato1, 
            T.Dato2 AS Imagen_Dato2, 
            T.Dato3 AS Imagen_Dato3, 
            T.Dato4 AS Imagen_Dato4, 
            T.Dato5 AS Imagen_Dato5, 
            T.Dato6 AS Imagen_Dato6, 
            True AS _from0
        FROM MileLioEntities.ImagenSet AS T
    ) AS T1");
        }
        /// <summary>
        /// Builds the view for the Impresora store table from the model set FormularioNumeradorSet,
        /// not from a set named after Impresora. A change to that model set's properties therefore
        /// affects this table. The last printed series and number, the branch id, and the
        /// company-unique number are copied as-is.
        /// </summary>
        private KeyValuePair<string, string> GetView71()
        {
            // Eighteen constructor arguments in store order. Nombre and the Dato columns use bare
            // Impresora_ aliases, and the rest use bracketed ones. The alias style has no effect
            // on the values produced.
            return new KeyValuePair<string, string>(@"MileLioModelStoreContainer.Impresora", @"
    SELECT VALUE -- Constructing Impresora
        [MileLioModel.Store.Impresora](T1.[Impresora.ID_Impresora], T1.[Impresora.Ultima_Serie_Impresa], T1.[Impresora.Ultimo_Numero_Impreso], T1.Impresora_Nombre, T1.[Impresora.ID_Sucursal], T1.[Impresora.Interno_Sistema], T1.[Impresora.Nro_Unico_Empresa], T1.[Impresora.Usr_Creacion], T1.[Impresora.Fecha_Creacion], T1.[Impresora.Usr_Modificacion], T1.[Impresora.Fecha_Modificacion], T1.[Impresora.Row_Version], T1.Impresora_Dato1, T1.Impresora_Dato2, T1.Impresora_Dato3, T1.Impresora_Dato4, T1.Impresora_Dato5, T1.Impresora_Dato6)
    FROM (
        SELECT 
            T.IDImpresora AS [Impresora.ID_Impresora], 
            T.UltimaSerieImpresa AS [Impresora.Ultima_Serie_Impresa], 
            T.UltimoNumeroImpreso AS [Impresora.Ultimo_Numero_Impreso], 
            T.Nombre AS Impresora_Nombre, 
            T.IDSucursal AS [Impresora.ID_Sucursal], 
            T.InternoSistema AS [Impresora.Interno_Sistema], 
            T.NroUnicoEmpresa AS [Impresora.Nro_Unico_Empresa], 
            T.UsrCreacion AS [Impresora.Usr_Creacion], 
            T.FechaCreacion AS [Impresora.Fecha_Creacion], 
            T.UsrModificacion AS [Impresora.Usr_Modificacion], 
            T.FechaModificacion AS [Impresora.Fecha_Modificacion], 
            T.RowVersion AS [Impresora.Row_Version], 
            T.Dato1 AS Impresora_Dato1, 
            T.Dato2 AS Impresora_Dato2, 
            T.Dato3 AS Impresora_Dato3, 
            T.Dato4 AS Impresora_Dato4, 
            T.Dato5 AS Impresora_Dato5, 
            T.Dato6 AS Impresora_Dato6, 
            True AS _from0
        FROM MileLioEntities.FormularioNumeradorSet AS T
    ) AS T1");
        }
        /// <summary>
        /// Builds the view for Impuesto from ImpuestoSet. Tasa, Tipo and the implementation id are
        /// passed through, and the Borrado column is carried across like any other field. No row is
        /// filtered out by it, so every model tax becomes a store row whether or not Borrado is
        /// set.
        /// </summary>
        private KeyValuePair<string, string> GetView72()
        {
            // Borrado sits last in the constructor list, after Dato6, matching its place in the
            // store type. A new column added before it must be inserted ahead of Impuesto_Borrado,
            // not appended.
            return new KeyValuePair<string, string>(@"MileLioModelStoreContainer.Impuesto", @"
    SELECT VALUE -- Constructing Impuesto
        [MileLioModel.Store.Impuesto](T1.[Impuesto.ID_Impuesto], T1.Impuesto_Codigo, T1.Impuesto_Nombre, T1.Impuesto_Tasa, T1.Impuesto_Tipo, T1.[Impuesto.ID_Impuesto_Implementacion], T1.[Impuesto.Usr_Creacion], T1.[Impuesto.Fecha_Creacion], T1.[Impuesto.Usr_Modificacion], T1.[Impuesto.Fecha_Modificacion], T1.[Impuesto.Row_Version], T1.Impuesto_Dato1, T1.Impuesto_Dato2, T1.Impuesto_Dato3, T1.Impuesto_Dato4, T1.Impuesto_Dato5, T1.Impuesto_Dato6, T1.Impuesto_Borrado)
    FROM (
        SELECT 
            T.IDImpuesto AS [Impuesto.ID_Impuesto], 
            T.Codigo AS Impuesto_Codigo, 
            T.Nombre AS Impuesto_Nombre, 
            T.Tasa AS Impuesto_Tasa, 
            T.Tipo AS Impuesto_Tipo, 
            T.IDImpuestoImplementacion AS [Impuesto.ID_Impuesto_Implementacion], 
            T.UsrCreacion AS [Impuesto.Usr_Creacion], 
            T.FechaCreacion AS [Impuesto.Fecha_Creacion], 
            T.UsrModificacion AS [Impuesto.Usr_Modificacion], 
            T.FechaModificacion AS [Impuesto.Fecha_Modificacion], 
            T.RowVersion AS [Impuesto.Row_Version], 
            T.Dato1 AS Impuesto_Dato1, 
            T.Dato2 AS Impuesto_Dato2, 
            T.Dato3 AS Impuesto_Dato3, 
            T.Dato4 AS Impuesto_Dato4, 
            T.Dato5 AS Impuesto_Dato5, 
            T.Dato6 AS Impuesto_Dato6, 
            T.Borrado AS Impuesto_Borrado, 
            True AS _from0
        FROM MileLioEntities.ImpuestoSet AS T
    ) AS T1");
        }
        /// <summary>
        /// Builds the view for Indice from IndiceSet. The key column is spelled ID_INDICE in upper
        /// case in the store type, and the alias keeps that spelling. Indice_Valor uses the same
        /// upper-case name for its reference to this key.
        /// </summary>
        private KeyValuePair<string, string> GetView73()
        {
            // Fourteen arguments: key, name, description, the five audit columns, then Dato1
            // through Dato6, each taken one-to-one from the model property of the matching stem.
            return new KeyValuePair<string, string>(@"MileLioModelStoreContainer.Indice", @"
    SELECT VALUE -- Constructing Indice
        [MileLioModel.Store.Indice](T1.[Indice.ID_INDICE], T1.Indice_Nombre, T1.Indice_Descripcion, T1.[Indice.Usr_Creacion], T1.[Indice.Fecha_Creacion], T1.[Indice.Usr_Modificacion], T1.[Indice.Fecha_Modificacion], T1.[Indice.Row_Version], T1.Indice_Dato1, T1.Indice_Dato2, T1.Indice_Dato3, T1.Indice_Dato4, T1.Indice_Dato5, T1.Indice_Dato6)
    FROM (
        SELECT 
            T.IDIndice AS [Indice.ID_INDICE], 
            T.Nombre AS Indice_Nombre, 
            T.Descripcion AS Indice_Descripcion, 
            T.UsrCreacion AS [Indice.Usr_Creacion], 
            T.FechaCreacion AS [Indice.Fecha_Creacion], 
            T.UsrModificacion AS [Indice.Usr_Modificacion], 
            T.FechaModificacion AS [Indice.Fecha_Modificacion], 
            T.RowVersion AS [Indice.Row_Version], 
            T.Dato1 AS Indice_Dato1, 
            T.Dato2 AS Indice_Dato2, 
            T.Dato3 AS Indice_Dato3, 
            T.Dato4 AS Indice_Dato4, 
            T.Dato5 AS Indice_Dato5, 
            T.Dato6 AS Indice_Dato6, 
            True AS _from0
        FROM MileLioEntities.IndiceSet AS T
    ) AS T1");
        }
        /// <summary>
        /// Builds the view for Indice_Valor from IndiceValorSet. The model's IDIndice fills the
        /// store's ID_INDICE column, tying each value row to an Indice row. Valor, the company id
        /// and FechaMes are copied unchanged, so a month value of any day stays exactly as stored
        /// in the model.
        /// </summary>
        private KeyValuePair<string, string> GetView74()
        {
            // All aliases are bracketed and dotted here, including the Dato columns. Only
            // agreement with the T1 list matters.
            return new KeyValuePair<string, string>(@"MileLioModelStoreContainer.Indice_Valor", @"
    SELECT VALUE -- Constructing Indice_Valor
        [MileLioModel.Store.Indice_Valor](T1.[Indice_Valor.ID_Indice_Valor], T1.[Indice_Valor.ID_INDICE], T1.[Indice_Valor.Valor], T1.[Indice_Valor.ID_Empresa], T1.[Indice_Valor.Fecha_Mes], T1.[Indice_Valor.Usr_Creacion], T1.[Indice_Valor.Fecha_Creacion], T1.[Indice_Valor.Usr_Modificacion], T1.[Indice_Valor.Fecha_Modificacion], T1.[Indice_Valor.Row_Version], T1.[Indice_Valor.Dato1], T1.[Indice_Valor.Dato2], T1.[Indice_Valor.Dato3], T1.[Indice_Valor.Dato4], T1.[Indice_Valor.Dato5], T1.[Indice_Valor.Dato6])
    FROM (
        SELECT 
            T.IDIndiceValor AS [Indice_Valor.ID_Indice_Valor], 
            T.IDIndice AS [Indice_Valor.ID_INDICE], 
            T.Valor AS [Indice_Valor.Valor], 
            T.IDEmpresa AS [Indice_Valor.ID_Empresa], 
            T.FechaMes AS [Indice_Valor.Fecha_Mes], 
            T.UsrCreacion AS [Indice_Valor.Usr_Creacion], 
            T.FechaCreacion AS [Indice_Valor.Fecha_Creacion], 
            T.UsrModificacion AS [Indice_Valor.Usr_Modificacion], 
            T.FechaModificacion AS [Indice_Valor.Fecha_Modificacion], 
            T.RowVersion AS [Indice_Valor.Row_Version], 
            T.Dato1 AS [Indice_Valor.Dato1], 
            T.Dato2 AS [Indice_Valor.Dato2], 
            T.Dato3 AS [Indice_Valor.Dato3], 
            T.Dato4 AS [Indice_Valor.Dato4], 
            T.Dato5 AS [Indice_Valor.Dato5], 
            T.Dato6 AS [Indice_Valor.Dato6], 
            True AS _from0
        FROM MileLioEntities.IndiceValorSet AS T
    ) AS T1");
        }
        /// <summary>
        /// Builds the view for Inventario from InventarioSet. tEstado fills the store's Estado
        /// column, and the start and end dates, the responsible user, the management unit, the
        /// warehouse and the warehouse location ids pass straight through. A null end date stays
        /// null because nothing is computed.
        /// </summary>
        private KeyValuePair<string, string> GetView75()
        {
            // Filtros comes last, after Dato6, in both the inner projection and the constructor
            // list. The store type expects twenty values in this sequence.
            return new KeyValuePair<string, string>(@"MileLioModelStoreContainer.Inventario", @"
    SELECT VALUE -- Constructing Inventario
        [MileLioModel.Store.Inventario](T1.[Inventario.ID_Inventario], T1.Inventario_Estado, T1.[Inventario.fecha_Inicio], T1.[Inventario.fecha_Fin], T1.[Inventario.ID_Usr_Responsable], T1.[Inventario.ID_Unidad_Gestion], T1.[Inventario.ID_Deposito], T1.[Inventario.ID_Deposito_Ubicacion], T1.[Inventario.Usr_Creacion], T1.[Inventario.Fecha_Creacion], T1.[Inventario.Usr_Modificacion], T1.[Inventario.Fecha_Modificacion], T1.[Inventario.Row_Version], T1.Inventario_Dato1, T1.Inventario_Dato2, T1.Inventario_Dato3, T1.Inventario_Dato4, T1.Inventario_Dato5, T1.Inventario_Dato6, T1.Inventario_Filtros)
    FROM (
        SELECT 
            T.IDInventario AS [Inventario.ID_Inventario], 
            T.tEstado AS Inventario_Estado, 
            T.FechaInicio AS [Inventario.fecha_Inicio], 
            T.FechaFin AS [Inventario.fecha_Fin], 
            T.IDUsuarioResponsable AS [Inventario.ID_Usr_Responsable], 
            T.IDUnidadGestion AS [Inventario.ID_Unidad_Gestion], 
            T.IDDeposito AS [Inventario.ID_Deposito], 
            T.IDDepositoUbicacion AS [Inventario.ID_Deposito_Ubicacion], 
            T.UsrCreacion AS [Inventario.Usr_Creacion], 
            T.FechaCreacion AS [Inventario.Fecha_Creacion], 
            T.UsrModificacion AS [Inventario.Usr_Modificacion], 
            T.FechaModificacion AS [Inventario.Fecha_Modificacion], 
            T.RowVersion AS [Inventario.Row_Version], 
            T.Dato1 AS Inventario_Dato1, 
            T.Dato2 AS Inventario_Dato2, 
            T.Dato3 AS Inventario_Dato3, 
            T.Dato4 AS Inventario_Dato4, 
            T.Dato5 AS Inventario_Dato5, 
            T.Dato6 AS Inventario_Dato6, 
            T.Filtros AS Inventario_Filtros, 
            True AS _from0
        FROM MileLioEntities.InventarioSet AS T
    ) AS T1");
        }
        /// <summary>
        /// Builds the view for Inventario_SKU from InventarioSKUSet, one store row per counted SKU
        /// line. The counted and theoretical quantities are copied, not compared or derived: a line
        /// with CantidadContada 8 and CantidadTeorica 10 is stored as 8 and 10, with no difference
        /// column.
        /// </summary>
        private KeyValuePair<string, string> GetView76()
        {
            // CantidadesSectores is placed last, after the six Dato columns, matching the store
            // type's order of seventeen properties.
            return new KeyValuePair<string, string>(@"MileLioModelStoreContainer.Inventario_SKU", @"
    SELECT VALUE -- Constructing Inventario_SKU
        [MileLioModel.Store.Inventario_SKU](T1.[Inventario_SKU.ID_Inventario_SKU], T1.[Inventario_SKU.Cantidad_Contada], T1.[Inventario_SKU.Cantidad_Teorica], T1.[Inventario_SKU.ID_Inventario], T1.[Inventario_SKU.ID_SKU_empresa], T1.[Inventario_SKU.Usr_Creacion], T1.[Inventario_SKU.Fecha_Creacion], T1.[Inventario_SKU.Usr_Modificacion], T1.[Inventario_SKU.Fecha_Modificacion], T1.[Inventario_SKU.Row_Version], T1.[Inventario_SKU.Dato1], T1.[Inventario_SKU.Dato2], T1.[Inventario_SKU.Dato3], T1.[Inventario_SKU.Dato4], T1.[Inventario_SKU.Dato5], T1.[Inventario_SKU.Dato6], T1.[Inventario_SKU.Cantidades_Sectores])
    FROM (
        SELECT 
            T.IDInventarioSKU AS [Inventario_SKU.ID_Inventario_SKU], 
            T.CantidadContada AS [Inventario_SKU.Cantidad_Contada], 
            T.CantidadTeorica AS [Inventario_SKU.Cantidad_Teorica], 
            T.IDInventario AS [Inventario_SKU.ID_Inventario], 
            T.IDSKUempresa AS [Inventario_SKU.ID_SKU_empresa], 
            T.UsrCreacion AS [Inventario_SKU.Usr_Creacion], 
            T.FechaCreacion AS [Inventario_SKU.Fecha_Creacion], 
            T.UsrModificacion AS [Inventario_SKU.Usr_Modificacion], 
            T.FechaModificacion AS [Inventario_SKU.Fecha_Modificacion], 
            T.RowVersion AS [Inventario_SKU.Row_Version], 
            T.Dato1 AS [Inventario_SKU.Dato1], 
            T.Dato2 AS [Inventario_SKU.Dato2], 
            T.Dato3 AS [Inventario_SKU.Dato3], 
            T.Dato4 AS [Inventario_SKU.Dato4], 
            T.Dato5 AS [Inventario_SKU.Dato5], 
            T.Dato6 AS [Inventario_SKU.Dato6], 
            T.CantidadesSectores AS [Inventario_SKU.Cantidades_Sectores], 
            True AS _from0
        FROM MileLioEntities.InventarioSKUSet AS T
    ) AS T1");
        }
        /// <summary>
        /// Builds the view for Inventario_SKU_Unidad_Fisica from InventarioSKUUnidadFisicaSet in
        /// the same shape as the other methods, one row per physical unit. Teorica, Contada and the
        /// two stock values pass through unchanged. The text is assembled in pieces instead of as
        /// one literal.
        /// </summary>
        private KeyValuePair<string, string> GetView77()
        {
            // 2278 is only the builder's starting capacity. If the appended text turns out longer,
            // the buffer grows, so a wrong figure costs a reallocation but never changes the
            // result.
            System.Text.StringBuilder builder = new System.Text.StringBuilder(2278);
            // The chunks split the query at arbitrary points, even inside identifiers such as
            // MileLio plus Model. Only their concatenation counts, so any edit must be checked
            // against the joined text across chunk boundaries.
            builder.Append(@"
    SELECT VALUE -- Constructing Inventario_SKU_Unidad_Fisica
        [MileLio");
            // This run of chunks spells out the constructor list of eighteen T1 arguments in store
            // order, from ID_Unidad_Fisica through Dato6.
            builder.Append(@"Model.Store.Inventario_SKU_Unidad_Fisica](T1.[Inventario_SKU_Unidad_Fisica.ID_Un");
            builder.Append(@"idad_Fisica], T1.[Inventario_SKU_Unidad_Fisica.ID_Inventario_SKU], T1.[Inventari");
            builder.Append(@"o_SKU_Unidad_Fisica.Teorica], T1.[Inventario_SKU_Unidad_Fisica.Contada], T1.[Inv");
            builder.Append(@"entario_SKU_Unidad_Fisica.Stock_teorico], T1.[Inventario_SKU_Unidad_Fisica.Stock");
            builder.Append(@"_contado], T1.[Inventario_SKU_Unidad_Fisica.Usr_Creacion], T1.[Inventario_SKU_Un");
            builder.Append(@"idad_Fisica.Fecha_Creacion], T1.[Inventario_SKU_Unidad_Fisica.Usr_Modificacion],");
            builder.Append(@" T1.[Inventario_SKU_Unidad_Fisica.Fecha_Modificacion], T1.[Inventario_SKU_Unidad");
            builder.Append(@"_Fisica.Row_Version], T1.[Inventario_SKU_Unidad_Fisica.Dato1], T1.[Inventario_SK");
            builder.Append(@"U_Unidad_Fisica.Dato2], T1.[Inventario_SKU_Unidad_Fisica.Dato3], T1.[Inventario_");
            builder.Append(@"SKU_Unidad_Fisica.Dato4], T1.[Inventario_SKU_Unidad_Fisica.Dato5], T1.[Inventari");
            builder.Append(@"o_SKU_Unidad_Fisica.Dato6])
    FROM (
        SELECT 
            T.IDUnidad");
            // From here the chunks form the inner SELECT, pairing each model property with the
            // bracketed alias the constructor list reads. For example, T.Stockteorico becomes
            // [Inventario_SKU_Unidad_Fisica.Stock_teorico].
            builder.Append(@"Fisica AS [Inventario_SKU_Unidad_Fisica.ID_Unidad_Fisica], 
            T.IDInv");
            builder.Append(@"entarioSKU AS [Inventario_SKU_Unidad_Fisica.ID_Inventario_SKU], 
            T.");
            builder.Append(@"Teorica AS [Inventario_SKU_Unidad_Fisica.Teorica], 
            T.Contada AS [I");
            builder.Append(@"nventario_SKU_Unidad_Fisica.Contada], 
            T.Stockteorico AS [Inventari");
            builder.Append(@"o_SKU_Unidad_Fisica.Stock_teorico], 
            T.Stockcontado AS [Inventario_");
            builder.Append(@"SKU_Unidad_Fisica.Stock_contado], 
            T.UsrCreacion AS [Inventario_SKU");
            builder.Append(@"_Unidad_Fisica.Usr_Creacion], 
            T.FechaCreacion AS [Inventario_SKU_U");
            builder.Append(@"nidad_Fisica.Fecha_Creacion], 
            T.UsrModificacion AS [Inventario_SKU");
            builder.Append(@"_Unidad_Fisica.Usr_Modificacion], 
            T.FechaModificacion AS [Inventar");
            builder.Append(@"io_SKU_Unidad_Fisica.Fecha_Modificacion], 
            T.RowVersion AS [Inventa");
            builder.Append(@"rio_SKU_Unidad_Fisica.Row_Version], 
            T.Dato1 AS [Inventario_SKU_Uni");
            builder.Append(@"dad_Fisica.Dato1], 
            T.Dato2 AS [Inventario_SKU_Unidad_Fisica.Dato2]");
            builder.Append(@", 
            T.Dato3 AS [Inventario_SKU_Unidad_Fisica.Dato3], 
            T");
            builder.Append(@".Dato4 AS [Inventario_SKU_Unidad_Fisica.Dato4], 
            T.Dato5 AS [Invent");
            builder.Append(@"ario_SKU_Unidad_Fisica.Dato5], 
            T.Dato6 AS [Inventario_SKU_Unidad_F");
            builder.Append(@"isica.Dato6], 
            True AS _from0
        FROM MileLioEntities.Inventar");
            // This final chunk closes the FROM clause over the model set and names the derived
            // table T1, which the constructor list refers to.
            builder.Append(@"ioSKUUnidadFisicaSet AS T
    ) AS T1");
            // The key is passed here as a separate literal rather than being part of the built
            // text. ToString is called once, after every Append, so the value holds the complete
            // query.
            return new KeyValuePair<string, string>(@"MileLioModelStoreContainer.Inventario_SKU_Unidad_Fisica", builder.ToString());
        }
        #endregion
    }
}
