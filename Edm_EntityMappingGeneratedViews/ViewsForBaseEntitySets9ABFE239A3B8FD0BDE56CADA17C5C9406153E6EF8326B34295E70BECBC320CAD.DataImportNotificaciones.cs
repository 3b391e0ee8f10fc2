/*
 * Supplies Entity Framework with precomputed Entity SQL mapping views, each returned as a pair of
 * an extent name and the query text that builds that extent. There are two pairs: one for the data
 * import format table and one for the notifications view. Each pair works in both directions, with
 * one query building the store extent from the conceptual entity set and the other building the
 * entity set from the store extent. Both halves of a pair must list the same columns with matching
 * renames, so a change to either side of the model means editing both queries together. The
 * methods share no state, and each returns a new pair of constant strings.
 */
namespace Edm_EntityMappingGeneratedViews
{
    using System;
    using System.Collections.Generic;
    using System.Data.Mapping;
    using System.Data.Metadata.Edm;

    /// <summary>
    /// Implementation of view container that provides views for entity sets.
    /// </summary>
    public sealed partial class ViewsForBaseEntitySets9ABFE239A3B8FD0BDE56CADA17C5C9406153E6EF8326B34295E70BECBC320CAD : System.Data.Mapping.EntityViewContainer
    {
        /// <summary>
        /// Returns view for extent Data_Import_Format. Extent is being accessed by the following EntitySetBase instances: MileLioModelStoreContainer.Data_Import_Format.
        /// </summary>
        private KeyValuePair<string, string> GetView467()
        {
            // Builds the store-side extent MileLioModelStoreContainer.Data_Import_Format from the
            // conceptual set MileLioEntities.DataImportFormatSet. It renames each entity property
            // to its column name, for example IDDataImportFormat to ID_Data_Import_Format, tType
            // to Type and FieldSeparator to Field_Separator, while Name, Fields and Dato1 through
            // Dato6 keep their names. The constructor takes its sixteen arguments by position, so
            // they must follow the store type's property order, where Row_Version comes tenth,
            // right after Fecha_Modificacion and before Dato1. Swapping two arguments of the same
            // type would send values to the wrong columns without failing a type check.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Data_Import_Format", @"
    SELECT VALUE -- Constructing Data_Import_Format
        [MileLioModel.Store.Data_Import_Format](T1.[Data_Import_Format.ID_Data_Import_Format], T1.[Data_Import_Format.Type], T1.[Data_Import_Format.Name], T1.[Data_Import_Format.Fields], T1.[Data_Import_Format.Field_Separator], T1.[Data_Import_Format.Usr_Creacion], T1.[Data_Import_Format.Fecha_Creacion], T1.[Data_Import_Format.Usr_Modificacion], T1.[Data_Import_Format.Fecha_Modificacion], T1.[Data_Import_Format.Row_Version], T1.[Data_Import_Format.Dato1], T1.[Data_Import_Format.Dato2], T1.[Data_Import_Format.Dato3], T1.[Data_Import_Format.Dato4], T1.[Data_Import_Format.Dato5], T1.[Data_Import_Format.Dato6])
    FROM (
        SELECT 
            T.IDDataImportFormat AS [Data_Import_Format.ID_Data_Import_Format], 
            T.tType AS [Data_Import_Format.Type], 
            T.Name AS [Data_Import_Format.Name], 
            T.Fields AS [Data_Import_Format.Fields], 
            T.FieldSeparator AS [Data_Import_Format.Field_Separator], 
            T.UsrCreacion AS [Data_Import_Format.Usr_Creacion], 
            T.FechaCreacion AS [Data_Import_Format.Fecha_Creacion], 
            T.UsrModificacion AS [Data_Import_Format.Usr_Modificacion], 
            T.FechaModificacion AS [Data_Import_Format.Fecha_Modificacion], 
            T.RowVersion AS [Data_Import_Format.Row_Version], 
            T.Dato1 AS [Data_Import_Format.Dato1], 
            T.Dato2 AS [Data_Import_Format.Dato2], 
            T.Dato3 AS [Data_Import_Format.Dato3], 
            T.Dato4 AS [Data_Import_Format.Dato4], 
            T.Dato5 AS [Data_Import_Format.Dato5], 
            T.Dato6 AS [Data_Import_Format.Dato6], 
            True AS _from0
        FROM MileLioEntities.DataImportFormatSet AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Returns view for extent DataImportFormatSet. Extent is being accessed by the following EntitySetBase instances: MileLioEntities.DataImportFormatSet.
        /// </summary>
        private KeyValuePair<string, string> GetView468()
        {
            // Reverses the previous view by reading the Data_Import_Format columns and building
            // MileLioModel.DataImportFormat entities, renaming each column back to its property
            // name. The positional order here is the entity type's, and that order puts RowVersion
            // last, sixteenth, after Dato6. The two views therefore list the same sixteen values
            // in different orders, so each argument list must be checked against its own type
            // rather than copied from the other query.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.DataImportFormatSet", @"
    SELECT VALUE -- Constructing DataImportFormatSet
        [MileLioModel.DataImportFormat](T1.DataImportFormat_IDDataImportFormat, T1.DataImportFormat_tType, T1.DataImportFormat_Name, T1.DataImportFormat_Fields, T1.DataImportFormat_FieldSeparator, T1.DataImportFormat_UsrCreacion, T1.DataImportFormat_FechaCreacion, T1.DataImportFormat_UsrModificacion, T1.DataImportFormat_FechaModificacion, T1.DataImportFormat_Dato1, T1.DataImportFormat_Dato2, T1.DataImportFormat_Dato3, T1.DataImportFormat_Dato4, T1.DataImportFormat_Dato5, T1.DataImportFormat_Dato6, T1.DataImportFormat_RowVersion)
    FROM (
        SELECT 
            T.ID_Data_Import_Format AS DataImportFormat_IDDataImportFormat, 
            T.Type AS DataImportFormat_tType, 
            T.Name AS DataImportFormat_Name, 
            T.Fields AS DataImportFormat_Fields, 
            T.Field_Separator AS DataImportFormat_FieldSeparator, 
            T.Usr_Creacion AS DataImportFormat_UsrCreacion, 
            T.Fecha_Creacion AS DataImportFormat_FechaCreacion, 
            T.Usr_Modificacion AS DataImportFormat_UsrModificacion, 
            T.Fecha_Modificacion AS DataImportFormat_FechaModificacion, 
            T.Dato1 AS DataImportFormat_Dato1, 
            T.Dato2 AS DataImportFormat_Dato2, 
            T.Dato3 AS DataImportFormat_Dato3, 
            T.Dato4 AS DataImportFormat_Dato4, 
            T.Dato5 AS DataImportFormat_Dato5, 
            T.Dato6 AS DataImportFormat_Dato6, 
            T.Row_Version AS DataImportFormat_RowVersion, 
            True AS _from0
        FROM MileLioModelStoreContainer.Data_Import_Format AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Returns view for extent VW_Notificaciones. Extent is being accessed by the following EntitySetBase instances: MileLioModelStoreContainer.VW_Notificaciones.
        /// </summary>
        private KeyValuePair<string, string> GetView469()
        {
            // Builds the store-side extent VW_Notificaciones from the conceptual set
            // VWNotificacionesSet, passing twenty-four values in the store type's order.
            // Properties with a t prefix lose it as columns: tTipoNotificacion becomes
            // Tipo_Notificacion, tEntidad becomes Entidad and tEstado becomes Estado. ID
            // properties gain underscores, so IDSucursalDestino becomes ID_Sucursal_Destino. The
            // five name columns SucursalDestinoNombre, SucursalOrigenNombre, Empresa, Area and
            // UsuarioAsignado keep the same name on both sides.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.VW_Notificaciones", @"
    SELECT VALUE -- Constructing VW_Notificaciones
        [MileLioModel.Store.VW_Notificaciones](T1.[VW_Notificaciones.ID_Notificacion], T1.[VW_Notificaciones.Titulo], T1.[VW_Notificaciones.Mensaje], T1.[VW_Notificaciones.Tipo_Notificacion], T1.[VW_Notificaciones.Fecha_Limite], T1.[VW_Notificaciones.Fecha_Cerrado], T1.[VW_Notificaciones.ID_Empresa], T1.[VW_Notificaciones.ID_Sucursal_Destino], T1.[VW_Notificaciones.ID_Sucursal_Origen], T1.[VW_Notificaciones.Entidad], T1.[VW_Notificaciones.ID_Entidad], T1.[VW_Notificaciones.ID_Usuario_Asignado], T1.[VW_Notificaciones.ID_Area], T1.[VW_Notificaciones.Estado], T1.[VW_Notificaciones.Fecha_Notificacion], T1.[VW_Notificaciones.ID_Notificacion_Relacionada], T1.[VW_Notificaciones.Usr_Creacion], T1.[VW_Notificaciones.Usr_Modificacion], T1.[VW_Notificaciones.Row_Version], T1.[VW_Notificaciones.SucursalDestinoNombre], T1.[VW_Notificaciones.SucursalOrigenNombre], T1.[VW_Notificaciones.Empresa], T1.[VW_Notificaciones.Area], T1.[VW_Notificaciones.UsuarioAsignado])
    FROM (
        SELECT 
            T.IDNotificacion AS [VW_Notificaciones.ID_Notificacion], 
            T.Titulo AS [VW_Notificaciones.Titulo], 
            T.Mensaje AS [VW_Notificaciones.Mensaje], 
            T.tTipoNotificacion AS [VW_Notificaciones.Tipo_Notificacion], 
            T.FechaLimite AS [VW_Notificaciones.Fecha_Limite], 
            T.FechaCerrado AS [VW_Notificaciones.Fecha_Cerrado], 
            T.IDEmpresa AS [VW_Notificaciones.ID_Empresa], 
            T.IDSucursalDestino AS [VW_Notificaciones.ID_Sucursal_Destino], 
            T.IDSucursalOrigen AS [VW_Notificaciones.ID_Sucursal_Origen], 
            T.tEntidad AS [VW_Notificaciones.Entidad], 
            T.IDEntidad AS [VW_Notificaciones.ID_Entidad], 
            T.IDUsuarioAsignado AS [VW_Notificaciones.ID_Usuario_Asignado], 
            T.IDArea AS [VW_Notificaciones.ID_Area], 
            T.tEstado AS [VW_Notificaciones.Estado], 
            T.FechaNotificacion AS [VW_Notificaciones.Fecha_Notificacion], 
            T.IDNotificacionRelacionada AS [VW_Notificaciones.ID_Notificacion_Relacionada], 
            T.UsrCreacion AS [VW_Notificaciones.Usr_Creacion], 
            T.UsrModificacion AS [VW_Notificaciones.Usr_Modificacion], 
            T.RowVersion AS [VW_Notificaciones.Row_Version], 
            T.SucursalDestinoNombre AS [VW_Notificaciones.SucursalDestinoNombre], 
            T.SucursalOrigenNombre AS [VW_Notificaciones.SucursalOrigenNombre], 
            T.Empresa AS [VW_Notificaciones.Empresa], 
            T.Area AS [VW_Notificaciones.Area], 
            T.UsuarioAsignado AS [VW_Notificaciones.UsuarioAsignado], 
            True AS _from0
        FROM MileLioEntities.VWNotificacionesSet AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Returns view for extent VWNotificacionesSet. Extent is being accessed by the following EntitySetBase instances: MileLioEntities.VWNotificacionesSet.
        /// </summary>
        private KeyValuePair<string, string> GetView470()
        {
            // Reverses the previous view, building MileLioModel.VWNotificaciones entities from the
            // VW_Notificaciones store extent. Unlike the import format pair, both sides here list
            // the twenty-four values in the same order, with RowVersion nineteenth, between
            // UsrModificacion and SucursalDestinoNombre. A column added to one side must therefore
            // be inserted at the matching position in both queries. The returned key,
            // MileLioEntities.VWNotificacionesSet, is the full extent name Entity Framework matches
            // this view against, so it must change along with any rename of the entity set or its
            // container.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.VWNotificacionesSet", @"
    SELECT VALUE -- Constructing VWNotificacionesSet
        [MileLioModel.VWNotificaciones](T1.VWNotificaciones_IDNotificacion, T1.VWNotificaciones_Titulo, T1.VWNotificaciones_Mensaje, T1.VWNotificaciones_tTipoNotificacion, T1.VWNotificaciones_FechaLimite, T1.VWNotificaciones_FechaCerrado, T1.VWNotificaciones_IDEmpresa, T1.VWNotificaciones_IDSucursalDestino, T1.VWNotificaciones_IDSucursalOrigen, T1.VWNotificaciones_tEntidad, T1.VWNotificaciones_IDEntidad, T1.VWNotificaciones_IDUsuarioAsignado, T1.VWNotificaciones_IDArea, T1.VWNotificaciones_tEstado, T1.VWNotificaciones_FechaNotificacion, T1.VWNotificaciones_IDNotificacionRelacionada, T1.VWNotificaciones_UsrCreacion, T1.VWNotificaciones_UsrModificacion, T1.VWNotificaciones_RowVersion, T1.VWNotificaciones_SucursalDestinoNombre, T1.VWNotificaciones_SucursalOrigenNombre, T1.VWNotificaciones_Empresa, T1.VWNotificaciones_Area, T1.VWNotificaciones_UsuarioAsignado)
    FROM (
        SELECT 
            T.ID_Notificacion AS VWNotificaciones_IDNotificacion, 
            T.Titulo AS VWNotificaciones_Titulo, 
            T.Mensaje AS VWNotificaciones_Mensaje, 
            T.Tipo_Notificacion AS VWNotificaciones_tTipoNotificacion, 
            T.Fecha_Limite AS VWNotificaciones_FechaLimite, 
            T.Fecha_Cerrado AS VWNotificaciones_FechaCerrado, 
            T.ID_Empresa AS VWNotificaciones_IDEmpresa, 
            T.ID_Sucursal_Destino AS VWNotificaciones_IDSucursalDestino, 
            T.ID_Sucursal_Origen AS VWNotificaciones_IDSucursalOrigen, 
            T.Entidad AS VWNotificaciones_tEntidad, 
            T.ID_Entidad AS VWNotificaciones_IDEntidad, 
            T.ID_Usuario_Asignado AS VWNotificaciones_IDUsuarioAsignado, 
            T.ID_Area AS VWNotificaciones_IDArea, 
            T.Estado AS VWNotificaciones_tEstado, 
            T.Fecha_Notificacion AS VWNotificaciones_FechaNotificacion, 
            T.ID_Notificacion_Relacionada AS VWNotificaciones_IDNotificacionRelacionada, 
            T.Usr_Creacion AS VWNotificaciones_UsrCreacion, 
            T.Usr_Modificacion AS VWNotificaciones_UsrModificacion, 
            T.Row_Version AS VWNotificaciones_RowVersion, 
            T.SucursalDestinoNombre AS VWNotificaciones_SucursalDestinoNombre, 
            T.SucursalOrigenNombre AS VWNotificaciones_SucursalOrigenNombre, 
            T.Empresa AS VWNotificaciones_Empresa, 
            T.Area AS VWNotificaciones_Area, 
            T.UsuarioAsignado AS VWNotificaciones_UsuarioAsignado, 
            True AS _from0
        FROM MileLioModelStoreContainer.VW_Notificaciones AS T
    ) AS T1");
        }
    }
}
