/*
 * Extends the entity context so that every save validates pending entities and stamps their audit
 * fields. It also adds helpers for stored procedures, raw SQL, bulk copy and two key/value
 * settings tables, plus lazily built query properties per entity set. Each constructor calls
 * Initialize, which turns proxies off, marks every loaded self-tracking entity Unchanged,
 * subscribes OnSavingChanges and turns on plan caching for a fixed list of query properties. On
 * save, ValidateChanges walks the Added and Modified state entries and calls ValidateEntity<T>
 * through reflection, which runs the entity's own rules and then one Entity SQL uniqueness query
 * per constraint. It then calls AddAuditData, which needs CallerUser set beforehand. Query
 * properties are cached per context instance; the Empty variants leave out the Include calls and
 * the underscore variants leave out the Borrado = false filter.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Data.Entity.Core;
using System.Data.Entity.Core.EntityClient;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Linq;
using System.Reflection;
using System.Diagnostics;
using System.Data.SqlClient;
using MileLio.Commons.Utils;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Exceptions.Validation;
using MileLio.Entities.Utils;
using UniqueConstraint = MileLio.Commons.Utils.UniqueConstraint;

namespace MileLio.Entities {
    public partial class MileLioEntities : ObjectContext
    {
        #region Propiedades
        /// <summary>
        /// Indica que usuario actualiza la Estructura.<br/>
        /// Este dato es INDISPENSABLE! porque los campos de AUDITORIA se asignan usando estre dato.<br/>
        /// Tambien si se intenta cambiar un Promotor por Ej. y se usa UnidadGestion.PromotorActual, toma a su vez
        /// los datos de CallerUser<br/>
        /// </summary>
        public Usuario CallerUser { get; set; }

        public Empresa Empresa { get; set; }
        public Sucursal Sucursal { get; set; }
        public POS POS { get; set; }
        #endregion Propiedades
       
        #region OnContextCreated Part
        /// <summary>
        /// propiedades/codigo comun para todos los constructores
        /// </summary>
        private void OnContextCreated()
        {
            // Hooking SavingChanges means every SaveChanges call on this context runs
            // ValidateChanges first, so a validation or uniqueness exception aborts the whole save
            // before anything is written.
            this.SavingChanges += new EventHandler(OnSavingChanges);
            // Runs once per context, from Initialize, after proxies are disabled and the
            // materialization handler is attached.
            EnablePlanCaching();
        }

        /// <summary>
        /// For the query properties defined below, reading the property builds the ObjectQuery on
        /// first access and stores it in its field, so setting the flag here applies to the same
        /// instance that later callers receive and its compiled plan can be reused.
        /// </summary>
        private void EnablePlanCaching()
        {
            FacturaSet.EnablePlanCaching = true;
            EmptyFacturaSet.EnablePlanCaching = true;
            ALL_SKU_INFO.EnablePlanCaching = true;
            ALL_SKU_INFO_CON_CATEGORIAS.EnablePlanCaching = true;
            ProductoSet.EnablePlanCaching = true;
            EmptyProductoSet.EnablePlanCaching = true;
            ProductoEmpresaSet.EnablePlanCaching = true;
            EmptyProductoEmpresaSet.EnablePlanCaching = true;
            SKUEmpresaSet.EnablePlanCaching = true;
            EmptySKUEmpresaSet.EnablePlanCaching = true;
            SKUSet.EnablePlanCaching = true;
            EmptySKUSet.EnablePlanCaching = true;
            ValorCategoriaSet.EnablePlanCaching = true;
            EmptyValorCategoriaSet.EnablePlanCaching = true;
            EstructuraUnidadGestionSet.EnablePlanCaching = true;
            EmptyEstructuraUnidadGestionSet.EnablePlanCaching = true;
            UnidadGestionSet.EnablePlanCaching = true;
            RemitoSet.EnablePlanCaching = true;
            EmptyRemitoSet.EnablePlanCaching = true;
            EmptyRemitoLineaSet.EnablePlanCaching = true;
            PedidoSet.EnablePlanCaching = true;
            EmptyPedidoSet.EnablePlanCaching = true;
            EmptySKUEmpresaUbicacionSet.EnablePlanCaching = true;
            SucursalSet.EnablePlanCaching = true;
            EmptySucursalSet.EnablePlanCaching = true;
            EmptyNotificacionSet.EnablePlanCaching = true;
            NotificacionSet.EnablePlanCaching = true;
        }
        #endregion OnContextCreated Part

        #region Event Handlers

        /// <summary>
        /// The sender is the context raising SavingChanges, normally this instance, and validation
        /// runs against its state manager.
        /// </summary>
        public void OnSavingChanges(object sender, EventArgs e)
        {
            ObjectContext context = (ObjectContext)sender;
            ValidateChanges(context);
        }

        #endregion Event Handlers

        #region On Saving Changes Helpers

        /// <summary>
        /// Walks the pending changes in three stages. It resolves an entity for each entry, runs
        /// ValidateEntity for it and then stamps its audit data, all before the store sees any
        /// change.
        /// </summary>
        public void ValidateChanges(ObjectContext objectContext)
        {
            // Validar las entidades que se estan agregando o modificando:
            ObjectStateManager objectContextStateManager = objectContext.ObjectStateManager;
            // Deleted and Unchanged entries are not requested, so pure deletions get neither
            // validation nor audit stamping here.
            var list = objectContextStateManager.GetObjectStateEntries(EntityState.Added | EntityState.Modified);

            foreach (ObjectStateEntry objState in list)
            {
                object entity;
                // Entity entries use their own entity, while relationship entries are resolved to
                // an entity in the else branch below.
                if (!objState.IsRelationship)
                {
                    // Solo entidades que tengan ObjectWithChangeTracker, sino no se validan
                    entity = objState.Entity;
                    // The self-tracking state decides, not the state manager: an entity that the
                    // state manager lists as Modified but whose ChangeTracker says Unchanged is
                    // skipped, as is any object without a ChangeTracker.
                    if (!(entity is IObjectWithChangeTracker) || ((IObjectWithChangeTracker)entity).ChangeTracker.State == ObjectState.Unchanged)
                    {
                         if (Debugger.IsAttached) System.Diagnostics.Debug.WriteLine(StringUtils.FormatString("Relación Tratando de llamar a Add AuditData con {0} con estado: {1}", entity, entity is IObjectWithChangeTracker ? (object)((IObjectWithChangeTracker)entity).ChangeTracker.State : null));
                         continue;
                    }
                }
                else
                {
                    // It's a relationship not a modified entity, get the related entity to set the audit data:
                    BindingFlags bindingFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
                    // Key1 is read by reflection, non-public members included, and holds the
                    // EntityKey of the first end of the relationship; that entity gets validated
                    // and stamped, so adding or removing a link counts as a change to it.
                    var prop = objState.GetType().GetProperty("Key1", bindingFlags);
                    EntityKey key = prop.GetValue(objState, null) as EntityKey;
                    // GetObjectByKey loads the entity from the store if the context is not already
                    // tracking it.
                    entity = objectContext.GetObjectByKey(key);
                }
                // Every non-null object reaching this point must implement ISTEntity; any other
                // type is reported as a programming error and the save stops.
                if (entity != null && (!(entity is ISTEntity))) throw new ErrorDeProgramacionException(entity.GetType().Name + " no es una IEntity.");

                if (entity is ISTEntity)
                {
                    // Llamar a la funcion TEMPLATE: MileLioEntities.ValidateEntity (Usada para la validacion de Unique Keys)
                    MethodInfo mi = this.GetType().GetMethod("ValidateEntity").MakeGenericMethod(entity.GetType());
                    try
                    {
                        // Reflection wraps anything thrown by the target in
                        // TargetInvocationException. The catch rethrows the inner exception so
                        // callers can catch UniqueConstraintException or validation exceptions by
                        // their own type.
                        mi.Invoke(this, new Object[] { entity, objectContext });
                    }
                    catch (TargetInvocationException ex)
                    {
                        if (ex.InnerException != null) throw ex.InnerException;
                        throw;
                    }
                }

                // Audit data
                ISTAuditableEntity aent = entity as ISTAuditableEntity;
                // Audit fields are stamped only after this entity's validation passed. A later
                // failing entity still aborts the save, even though earlier entities in the loop
                // were already stamped in memory.
                if (aent != null) AddAuditData(aent);
            }
        }

        /// <summary>
        /// Setea campos de auditoria a la Entity.
        /// <remarks>
        /// IMPORTANTE: Si una entidad Auditable se modifica en forma NO UnChanged y luego se modifica
        /// a Unchanged NO DEBE MODIFICARSE la info. de auditoria, sino cada vez que se abre el Dialog q'
        /// edita la entity se va cambiando la fecha de creacion a la fecha actual y el usuario UsrCreacion
        /// al usuario q esta en sesion actualmente (Cuando self-tracking se vuelve a Unchanged).
        /// </remarks>
        /// </summary>
        /// <param name="entity"></param>
        public void AddAuditData(ISTAuditableEntity entity)
        {
            // The null check comes before the state check, so a missing CallerUser fails the save
            // for any auditable entity, including those that would otherwise be skipped.
            if (this.CallerUser == null) throw new ErrorDeProgramacionException("ERROR de PROGAMACIÓN: Context.CallerUser es NULL en AddAuditData!");
            
            // Auditable entities are expected to also be self-tracking, since the state read below
            // comes from their ChangeTracker.
            IObjectWithChangeTracker entitySelfTracking = entity as IObjectWithChangeTracker;
            // Deleted and Unchanged entities keep their audit fields exactly as they were, which
            // preserves the creation data described in the remarks.
            if (entitySelfTracking.ChangeTracker.State == ObjectState.Deleted || entitySelfTracking.ChangeTracker.State == ObjectState.Unchanged) // En la tabla de ACCESOS_SUCURSAL puede aparecer un Unchanged
            {
                if (Debugger.IsAttached) System.Diagnostics.Debug.WriteLine(StringUtils.FormatString("#####Add AuditData a {0} con estado: {1}", entity, entitySelfTracking.ChangeTracker.State));
                return;
            }
            // For an Added entity, a FechaCreacion already set by the caller is kept, but
            // UsrCreacion is always replaced with the caller's ID; the modification fields are
            // left as they are.
            if (entitySelfTracking.ChangeTracker.State == ObjectState.Added)
            {
                // Puede q' el dev. ya haya seteado la fecha de creacion, en ese caso respetarla
                if (entity.FechaCreacion == DateTime.MinValue) entity.FechaCreacion = DateTime.Now;
                entity.UsrCreacion = CallerUser.IDUsuario;
            }
            else if (entitySelfTracking.ChangeTracker.State == ObjectState.Modified)
            {
                // For a Modified entity, both modification fields are overwritten on every save,
                // while the creation fields stay untouched.
                entity.FechaModificacion = DateTime.Now;
                entity.UsrModificacion = CallerUser.IDUsuario;
            }
        }

        /// <summary>
        /// Valida Clases de Entidad
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="entity"></param>
        public void ValidateEntity<T>(T entity, ObjectContext context) where T : ISTEntity
        {
            // objId serves only the debug output below; when reading ID fails, the exception is
            // swallowed and the ID is simply left out of the message.
            string objId = null;
            try
            {
                if (entity.HasOnePropertyID) objId = entity.ID.ToString();
            }
            catch
            {
                // puede q' el ID no sea numerico en algunos casos especiales
            }
            
            // ValidateChanges already skips Unchanged entity entries, but an entity resolved from
            // a relationship entry can still arrive here Unchanged and is returned without
            // validation.
            if (((IObjectWithChangeTracker)entity).ChangeTracker.State == ObjectState.Unchanged)
            {
                if (Debugger.IsAttached) System.Diagnostics.Debug.WriteLine("### Estado Unchanged; No se valida Entidad: " + entity.GetHashCode() + " " + entity.GetType().Name + (objId != null ? " ID = " + objId : "") + " - " + entity);
                return;
            }

            if (Debugger.IsAttached) System.Diagnostics.Debug.WriteLine("Validando Entidad: " + entity.GetHashCode() + " " + entity.GetType().Name + (objId != null ? " ID = " + objId : "") + " - " + entity);
            // The entity's own Validate runs before any uniqueness query, so the database is only
            // queried for entities that pass their own rules.
            entity.Validate();
            
            // Validar las UniqueKeys:
            object pIDValue = null;
            // The entity set name is used both as the root of each Entity SQL query and in the
            // error messages.
            string entitySetName = ContextExtensions.GetEntitySetName(entity, context);
            // Each UniqueConstraint carries a list of property paths in Unique. Each constraint
            // gets its own query, and a null list means there is nothing to check.
            List<UniqueConstraint> uniqueConstraints = entity.GetUniqueKeyProperties();
            
            if (uniqueConstraints != null)
                foreach (UniqueConstraint unique in uniqueConstraints)
                {
                    // The filter text and its parameters are rebuilt for each constraint, with one
                    // condition per property path joined by AND.
                    string where = "";
                    if (unique != null)
                    {
                        List<ObjectParameter> parameters = new List<ObjectParameter>(3);
                        // Parameter names take the path's index, Param_0, Param_1 and so on, so
                        // they stay distinct within one query, and null paths are skipped.
                        for (int _i = 0; _i < unique.Unique.Count; _i++)
                        {
                            string pName = unique.Unique[_i];
                            if (pName != null)
                            {
                                if (_i != 0) where += " AND ";

                                // A plain name is read directly from the entity, and a name that
                                // does not exist on its runtime type is reported as a programming
                                // error.
                                if (pName.IndexOf(".") == -1)
                                {
                                    PropertyInfo pI = entity.GetType().GetProperty(pName);
                                    if (pI == null) throw new ErrorDeProgramacionException(" " + pName + " no existe en " + entitySetName); 
                                    pIDValue = pI.GetValue(entity, null);
                                }
                                else // Recupera pIDValue llamando a la property de la entity
                                {
                                    // Invocar la propiedad iniciando por la 1º, luego la siguiente para
                                    // terminar con la última con un for!
                                    string[] _pNames = pName.Split(new string[] { "." }, StringSplitOptions.RemoveEmptyEntries);
                                    // A dotted path such as "Sucursal.Codigo" is followed step by
                                    // step: first Sucursal is read from the entity, then Codigo
                                    // from that value, each lookup using the runtime type of the
                                    // current value.
                                    var pI = entity.GetType().GetProperty(_pNames[0]);
                                    if (pI == null) throw new ErrorDeProgramacionException(" " + pName + " no existe en " + entitySetName); 
                                    var pIValue = pI.GetValue(entity, null);
                                    for (int j = 1; j < _pNames.Length; j++)
                                    {
                                        // If a navigation along the path is null, the walk stops
                                        // and the value counts as null, which later produces an IS
                                        // NULL condition unless the ID fallback below finds a
                                        // property.
                                        if (pIValue == null)
                                        {
                                            // no sigo!
                                            break;
                                        }
                                        pI = pIValue.GetType().GetProperty(_pNames[j]);
                                        if (pI == null) throw new ErrorDeProgramacionException(" " + pName + " no existe en " + entitySetName);
                                        pIValue = pI.GetValue(pIValue, null);
                                    }

                                    pIDValue = pIValue;
                                }

                                // Strings are compared upper-cased on both sides, so a stored
                                // "abc" and a new "ABC" count as the same key.
                                if (pIDValue is String)
                                {
                                    where += " ToUpper(it." + pName + ")";
                                    where += " = @Param_" + _i;
                                    parameters.Add(new ObjectParameter("Param_" + _i, ((String)pIDValue).ToUpper()));
                                }
                                else
                                {
                                    // A null value is often an unloaded reference, so the code
                                    // tries a scalar property named "ID" plus the path, for
                                    // example "Pais" becomes "IDPais". If that property exists,
                                    // its value is used instead and must be a long or long?, since
                                    // it is cast to long?.
                                    if (pIDValue == null)
                                    {
                                        // Se filtra x una clave foranea, como puede estar ausente, trata de buscar x IDClave1
                                        // si no encuentra en la entity IDClave1, almacenará NULL en pIDValue
                                        // Formato esperado: ID + propiedad de Clave Foránea
                                        string IDpName = "ID" + pName;
                                        PropertyInfo pI = entity.GetType().GetProperty(IDpName);
                                        if (pI != null)
                                        {
                                            pName = IDpName;
                                            pIDValue = (long?)pI.GetValue(entity, null);
                                        }
                                    }
                                    // A related entity cannot be a query parameter, so it is
                                    // replaced by its key. The path's last segment becomes the
                                    // related entity's IDPropertyName, keeping any dotted prefix,
                                    // and the value becomes its ID.
                                    if (pIDValue is ISTEntity)
                                    {
                                        ISTEntity innerEntity = pIDValue as ISTEntity;
                                        // Recuperar nombre de la PK de la clave externa
                                        if (pName.IndexOf(".") == -1)
                                        {
                                            pName = innerEntity.IDPropertyName;
                                        }
                                        else
                                        {
                                            // For example, "Sucursal.Pais" with an IDPropertyName
                                            // of "IDPais" becomes "Sucursal.IDPais".
                                            string newPrefix = pName.Substring(0, pName.LastIndexOf(".") + 1);
                                            pName = newPrefix + innerEntity.IDPropertyName;
                                        }

                                        pIDValue = innerEntity.ID;
                                    }

                                    where += " it." + pName;
                                    // A null value becomes IS NULL rather than a parameter,
                                    // because a comparison with NULL never matches; this way two
                                    // rows with the same missing value are still detected as a
                                    // collision.
                                    if (pIDValue != null)
                                    {
                                        where += " = @Param_" + _i;
                                        parameters.Add(new ObjectParameter("Param_" + _i, pIDValue));
                                    }
                                    else
                                    {
                                        where += " IS NULL";
                                    }
                                }
                            }
                        }

                        object queryResult;

                        // Caso de empleado en que la properties comparada puede ser CUIT, CUIL o documento, todas están en
                        // la subclase ClienteRetail y no en la clase Empleado a la que pertenece la 1ª prop. de la UnKey del Empl.
                        // porqe Empleado deriva en ClienteRetail, por eso hacemos 'OfType<ClienteRetail>' o cuando es una clienteFinal
                        if ((entity.GetType() == typeof(ClienteFinalRetail) || entity.GetType() == typeof(Empleado)) &&
                            typeof(ClienteRetail).GetProperty(unique.Unique[0]) != null)
                        {
                            // Case ClienteFinalRetail CUIT, CUIL, NumeroDocumento
                            ObjectQuery<ClienteRetail> q = context.CreateQuery<ClienteRetail>(entitySetName).OfType<ClienteRetail>().Where(where, parameters.ToArray());
                            // AppendOnly returns an already tracked instance for a row the context
                            // holds, without overwriting it. When the entity being saved is itself
                            // the stored row, the result is that same object, which the Equals
                            // check below relies on.
                            queryResult = q.Execute(MergeOption.AppendOnly).FirstOrDefault();
                        }
                        else if (entity.GetType() == typeof(ClienteMayorista) && typeof(ClienteMayorista).GetProperty(unique.Unique[0]) != null)
                        {
                            // Case ClienteMayorista CUIT or CUIL
                            ObjectQuery<Cliente> q = context.CreateQuery<Cliente>(entitySetName).OfType<Cliente>().Where(where, parameters.ToArray());
                            queryResult = q.Execute(MergeOption.AppendOnly).FirstOrDefault();
                        }
                        else
                        {
                            // All other entities are checked only against rows of their own
                            // concrete type T.
                            ObjectQuery<T> q = context.CreateQuery<T>(entitySetName).OfType<T>().Where(where, parameters.ToArray());
                            queryResult = q.Execute(MergeOption.AppendOnly).FirstOrDefault();
                        }

                        // Only the first match is examined. A collision is raised only when that
                        // match is a different object and neither side is marked Deleted, so a row
                        // about to be removed does not block a new row with the same key.
                        if (queryResult != null)
                        {
                            if( !queryResult.Equals(entity) && // si no es la misma
                                 (queryResult as IObjectWithChangeTracker).ChangeTracker.State != ObjectState.Deleted
                                    // Si el q' se encontró en realidad esta por ser borrado, entonces
                                    // no importa que haya entrado en voilación de unique
                                 && (entity as IObjectWithChangeTracker).ChangeTracker.State != ObjectState.Deleted)
                                throw new UniqueConstraintException(entity, unique);
                        }
                    }
                }
        }
        #endregion On Saving Changes Helpers

        #region Metodos Help
        /// <summary>
        /// Resolves the entity set from the entity's type and delegates to the ApplyChanges
        /// overload that takes a set name, so callers need not name the set.
        /// </summary>
        public void ApplyChanges<TEntity>(TEntity entity) where TEntity : IObjectWithChangeTracker
        {
            if (entity == null)
                throw new ArgumentNullException("entity");

            this.ApplyChanges(ContextExtensions.GetEntitySetName(entity as ISTEntity, this), entity);
        }

        /// <summary>
        /// Saves callers a null check before Refresh, which does not accept a null entity.
        /// </summary>
        public void RefreshIfNotNull(RefreshMode mode, object obj)
        {
            if (obj != null) this.Refresh(mode, obj);
        }

        /// <summary>
        /// Ejecuta un SP definido en el EDM Designer que recibe como parametros los definidos en 'parameters'<br></br>
        /// NOTA: No se pueden pasar NULLS como parametros!
        /// </summary>
        /// <param name="name"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public EntityCommand ExecuteStoreProcedure(string name, int commandTimeOut, params StoredProcedureParameter[] parameters)
        {
            // The command text names a function import on the MileLioEntities container, so name
            // must match one defined in the model.
            EntityCommand command = this.Connection.CreateCommand() as EntityCommand;
            command.CommandText = "MileLioEntities." + name;
            command.CommandType = CommandType.StoredProcedure;
            command.CommandTimeout = commandTimeOut;
            if (parameters != null)
            {
                // Each wrapper converts itself into an EntityParameter through
                // CreateEntityParameter.
                foreach (var param in parameters)
                    command.Parameters.Add(param.CreateEntityParameter());
            }

            // Open connection, if it is closed
            if (this.Connection.State == ConnectionState.Closed) this.Connection.Open();

            // execute the command  
            int returnValue = command.ExecuteNonQuery();
            
            return command;
        }

        /// <summary>
        /// Lee y devuelve el valor recuperado desde la tabla Config_DB
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public string GetConfigurationDBValue(string key)
        {
            // A null key is sent as an empty string; the method returns the first valor found, or
            // null when no row matches.
            return this.ExecuteStoreQuery<string>(@"SELECT valor FROM Config_DB WHERE clave = @Clave", new SqlParameter("@Clave", key ?? "")).FirstOrDefault();
        }

        /// <summary>
        /// Lee y devuelve el valor recuperado desde la tabla Propiedades_Sucursal con una query armada sobre los parámetros recibidos
        /// </summary>
        /// <param name="key"></param>
        /// <param name="idSucursal"></param>
        /// <param name="idPos"></param>
        /// <returns></returns>
        public string GetPropiedadSucursal(string key, long? idSucursal, long?idPos, bool recursivo)
        {
            // Looks up values from most specific to most general. With idSucursal 5, idPos 2 and
            // recursivo true, it tries (5, 2), then (5, NULL), then (NULL, NULL), and the first
            // non-null value wins. The numeric IDs are formatted into the SQL text, while the key
            // goes in as a parameter.
            if (idSucursal != null && idPos != null)
            {
                string query = "SELECT Valor FROM Propiedades_Sucursal WHERE ID_SUCURSAL = {0} AND ID_POS = {1} AND Clave = @Clave";
                string value = this.ExecuteStoreQuery<string>(StringUtils.FormatString(query, idSucursal.Value, idPos.Value), new SqlParameter("@Clave", key ?? "")).FirstOrDefault();

                if (value == null && recursivo)
                {
                    query = "SELECT Valor FROM Propiedades_Sucursal WHERE ID_SUCURSAL = {0} AND ID_POS IS NULL AND Clave = @Clave";
                    value = this.ExecuteStoreQuery<string>(StringUtils.FormatString(query, idSucursal.Value), new SqlParameter("@Clave", key ?? "")).FirstOrDefault();
                }

                if (value == null && recursivo)
                {
                    query = "SELECT Valor FROM Propiedades_Sucursal WHERE ID_SUCURSAL IS NULL AND ID_POS IS NULL AND Clave = @Clave";
                    value = this.ExecuteStoreQuery<string>(query, new SqlParameter("@Clave", key ?? "")).FirstOrDefault();
                }
                return value;
            }
            else if (idSucursal != null && idPos == null)
            {
                string query = "SELECT Valor FROM Propiedades_Sucursal WHERE ID_SUCURSAL = {0} AND ID_POS IS NULL AND Clave = @Clave";
                string value = this.ExecuteStoreQuery<string>(StringUtils.FormatString(query, idSucursal.Value), new SqlParameter("@Clave", key ?? "")).FirstOrDefault();

                if (value == null && recursivo)
                {
                    query = "SELECT Valor FROM Propiedades_Sucursal WHERE ID_SUCURSAL IS NULL AND ID_POS IS NULL AND Clave = @Clave";
                    value = this.ExecuteStoreQuery<string>(query, new SqlParameter("@Clave", key ?? "")).FirstOrDefault();
                }
                return value;
            }
            else // idSucursal == null && idPos == null 
            {
                string query = "SELECT Valor FROM Propiedades_Sucursal WHERE ID_SUCURSAL IS NULL AND ID_POS IS NULL AND Clave = @Clave";
                // A row whose Valor is NULL reads the same as a missing row in every branch of
                // this method.
                return this.ExecuteStoreQuery<string>(query, new SqlParameter("@Clave", key ?? "")).FirstOrDefault();
            }
        }

        /// <summary>
        /// Guarda una per. en la tabla Propiedades_Sucursal con los parámetros recibidos
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        /// <param name="idSucursal"></param>
        /// <param name="idPos"></param>
        /// <returns></returns>
        public void SavePropiedadSucursal(string key, string value, long? idSucursal, long? idPos)
        {
            // Null IDs become the literal NULL, so the INSERT below stores a database null in
            // those columns.
            string sIdSucursal = idSucursal != null ? idSucursal.Value.ToString() : "NULL";
            string sIdPOS = idPos != null ? idPos.Value.ToString() : "NULL";

            // recursivo is false so the lookup checks only the exact level; an inherited branch or
            // global value does not turn this write into an update.
            string currentValue = GetPropiedadSucursal(key, idSucursal, idPos, false);
            if (currentValue == null)
            {
                string insert = "INSERT INTO Propiedades_Sucursal (ID_SUCURSAL, ID_POS, Clave, Valor) VALUES ({0},{1},@Clave,@Valor)";
                // A null value is stored as an empty string, in both the INSERT and the UPDATE.
                ExecuteStoreCommand(StringUtils.FormatString(insert, sIdSucursal, sIdPOS), new SqlParameter("@Clave", key ?? ""), new SqlParameter("@Valor", value ?? ""));
            }
            else
            {
                // The UPDATE picks "= id" or "IS NULL" for each column, because "= NULL" would
                // never match the row.
                string update = "UPDATE Propiedades_Sucursal SET Valor = @Valor WHERE ID_SUCURSAL {0} AND ID_POS {1} AND Clave = @Clave";
                ExecuteStoreCommand(StringUtils.FormatString(update, idSucursal != null ? "= " + sIdSucursal : "IS NULL", idPos != null ? "= " + sIdPOS : "IS NULL"), new SqlParameter("@Valor", value ?? ""), new SqlParameter("@Clave", key ?? ""));
            }
        }

        public void DeleteAllPropiedadesSucursal(long idSucursal)
        {
            // Removes every row for the branch, both the branch-level rows and the per-POS rows.
            // The ID is a long, so only digits are formatted into the statement.
            ExecuteStoreCommand(StringUtils.FormatString("DELETE Propiedades_Sucursal WHERE ID_SUCURSAL = {0}", idSucursal));
        }


        /// <summary>
        /// Recupera la conexion SQL subyacente del servidor, usado para consultas rapidas ya que complejas consultas
        /// por ObjectSERVICE se vuelven más lentas que haciendo una consulta DirectSQL.
        /// </summary>
        /// <returns></returns>
        public SqlConnection GetSqlConnection()
        {
            // Both casts throw InvalidCastException unless the context runs on an EntityConnection
            // over SQL Server. The returned SqlConnection is the context's own store connection,
            // so opening or closing it affects the context.
            EntityConnection econn = (EntityConnection)this.Connection;
            SqlConnection conn = (SqlConnection)econn.StoreConnection;
            return conn;
        }

        /// <summary>
        /// Runs raw SQL and loads the whole result into a DataTable. Null entries in parameters are
        /// skipped, and any query error propagates to the caller after cleanup.
        /// </summary>
        public DataTable ExecuteQuery(string query, params StoredProcedureParameter[] parameters)
        {
            DataTable dt;
            
            SqlConnection conn = this.GetSqlConnection();
            SqlDataReader reader = null;
            bool opened = false;
            
            try
            {
                // Open connection, if it is closed
                if (conn.State != ConnectionState.Open) { conn.Open(); opened = true; }

                SqlCommand comm = conn.CreateCommand();
                comm.CommandText = query;
                if (parameters != null)
                {
                    foreach (StoredProcedureParameter param in parameters)
                        if (param!=null) comm.Parameters.Add(param.CreateSqlParameter());
                }
                
                comm.CommandTimeout = 120;
                comm.CommandType = CommandType.Text;
                comm.UpdatedRowSource = UpdateRowSource.None;

                // SequentialAccess streams each row's columns in order, which DataTable.Load
                // follows as it reads.
                reader = comm.ExecuteReader(CommandBehavior.SequentialAccess);
                
                dt = new DataTable();
                dt.Load(reader);
            }
            finally
            {
                // Errors while closing are swallowed so they cannot replace an exception from the
                // query, and a successful result is still returned.
                try
                {
                    if (opened && conn.State != ConnectionState.Closed) conn.Close();
                    if (reader != null) reader.Close();
                }
                catch { }
            }

            return dt;
        }


        /// <summary>
        /// Without column mappings, SqlBulkCopy matches the DataTable's columns to the destination
        /// table's columns by ordinal position.
        /// </summary>
        public void BulkCopy(DataTable dataTable, string destinationTableName)
        {
            SqlBulkCopy bulkCopy = null;
            SqlConnection conn = this.GetSqlConnection();
            try
            {
                // Open connection, if it is closed
                if (conn.State != ConnectionState.Open) conn.Open();

                bulkCopy = new SqlBulkCopy(conn);
                bulkCopy.DestinationTableName = destinationTableName;
                bulkCopy.WriteToServer(dataTable);
            }
            finally
            {
                try
                {
                    if (bulkCopy != null) ((IDisposable)bulkCopy).Dispose();
                    // Unlike ExecuteQuery, the connection is closed here even when it was already
                    // open before the call, and errors during cleanup are swallowed.
                    if (conn.State != ConnectionState.Closed) conn.Close();
                }
                catch { }
            }
        }

        #endregion Metodos Help

        #region Constructores

        /// <summary>
        /// Constructor needed by EDM model!
        /// </summary>
    	public MileLioEntities() 
            : base("name=MileLioEntities", "MileLioEntities")
        {
            this.Initialize();
        }

        /// <summary>
        /// Takes a full connection string; like every constructor, it ends in Initialize so the
        /// save-time hooks are always attached.
        /// </summary>
        public MileLioEntities(string connectionString)
            : base(connectionString, "MileLioEntities")
        {
            this.Initialize();
        }

        /// <summary>
        /// Takes an existing EntityConnection, so the same store connection can be shared.
        /// </summary>
        public MileLioEntities(EntityConnection connection)
            : base(connection, "MileLioEntities")
        {
            this.Initialize();
        }

        private void Initialize()
        {
            // With proxies off, loaded objects are the model classes themselves, so the exact
            // GetType() comparisons against Empleado, ClienteFinalRetail and ClienteMayorista in
            // ValidateEntity see the real entity types.
            ContextOptions.ProxyCreationEnabled = false;
            ContextOptions.LazyLoadingEnabled = true; // No usado actualmente (Proxies desactivados)

            this.ObjectMaterialized += new ObjectMaterializedEventHandler(HandleObjectMaterialized);
            this.OnContextCreated();
        }

        /// <summary>
        /// Runs for every object the context loads, so a freshly loaded self-tracking entity starts
        /// as Unchanged and is skipped by validation and auditing until it is actually modified.
        /// </summary>
        private void HandleObjectMaterialized(object sender, ObjectMaterializedEventArgs e)
        {
            // Self tracking POCOs
            if (e.Entity is IObjectWithChangeTracker)
            {
                var entity = (IObjectWithChangeTracker)e.Entity;
                // The previous ChangeTrackingEnabled value is captured and restored in finally, so
                // the flag ends as it was before MarkAsUnchanged ran, even if that call throws.
                bool enabled = entity.ChangeTracker.ChangeTrackingEnabled;
                try
                {
                    entity.MarkAsUnchanged();
                }
                finally
                {
                    entity.ChangeTracker.ChangeTrackingEnabled = enabled;
                }
                // After the state reset, the entity is passed to StoreReferenceKeyValues.
                this.StoreReferenceKeyValues(entity);
            }
        }

        #endregion Constructores

        #region ObjectQuery
        
        #region EmptyAdelantoSueldoSet
        /// <summary>
        /// Query without Include calls over AdelantoSueldoSet, built on first read and then
        /// returned as the same instance for the life of the context.
        /// </summary>
        public ObjectQuery<AdelantoSueldo> EmptyAdelantoSueldoSet
        {
            get
            {
                if ((_empty_adelantoSueldoSet == null))
                {
                    _empty_adelantoSueldoSet = base.CreateObjectSet<AdelantoSueldo>("AdelantoSueldoSet");
                }
                return _empty_adelantoSueldoSet;
            }
        }
        #endregion
        
        #region AdelantoSueldoSet
        public ObjectQuery<AdelantoSueldo> AdelantoSueldoSet
        {
            get
            {
                if ((_adelantoSueldoSet == null))
                {
                    // Each Include eagerly loads the named navigation property with the main rows,
                    // so a single query returns the issuing branch and the user as well.
                    _adelantoSueldoSet = base.CreateObjectSet<AdelantoSueldo>("AdelantoSueldoSet").Include("SucursalEmision").Include("Usuario");
                }
                return _adelantoSueldoSet;
            }
        }
        #endregion

        #region EmptyAreaSet
        public ObjectQuery<Area> EmptyAreaSet
        {
            get
            {
                if ((_empty_areaSet == null))
                {
                    _empty_areaSet = base.CreateObjectSet<Area>("AreaSet");
                        // Borrado = false excludes soft-deleted rows; unlike most Empty variants
                        // in this region, this one keeps the filter.
                        _empty_areaSet = _empty_areaSet.Where("it.Borrado = false");
                }
                return _empty_areaSet;
            }
        }
        #endregion
        
        #region AreaSet
        public ObjectQuery<Area> AreaSet
        {
            get
            {
                if ((_areaSet == null))
                {
                    _areaSet = base.CreateObjectSet<Area>("AreaSet");
                        _areaSet = _areaSet.Where("it.Borrado = false");
                }
                return _areaSet;
            }
        }
        #endregion
        
        #region _AreaSet
        /// <summary>
        /// Reads every Area, soft-deleted ones included, for callers that must see rows marked
        /// Borrado.
        /// </summary>
        public ObjectQuery<Area> _AreaSet
        {
            get
            {
                if ((_All_areaSet == null))
                {
                    _All_areaSet = base.CreateObjectSet<Area>("AreaSet");
                }
                return _All_areaSet;
            }
        }
        #endregion
        
        #region _EmptyAreaSet
        /// <summary>
        /// Same definition as _AreaSet, but cached in a separate field, so the two properties
        /// return different query instances.
        /// </summary>
        public ObjectQuery<Area> _EmptyAreaSet
        {
            get
            {
                if ((_EmptyAll_areaSet == null))
                {
                    _EmptyAll_areaSet = base.CreateObjectSet<Area>("AreaSet");
                }
                return _EmptyAll_areaSet;
            }
        }
        #endregion

        #region EmptyArqueoCajaSet
        /// <summary>
        /// Query without Include calls over ArqueoCajaSet; ArqueoCaja has no Borrado filter in any
        /// of its properties.
        /// </summary>
        public ObjectQuery<ArqueoCaja> EmptyArqueoCajaSet
        {
            get
            {
                if ((_empty_arqueoCajaSet == null))
                {
                    _empty_arqueoCajaSet = base.CreateObjectSet<ArqueoCaja>("ArqueoCajaSet");
                }
                return _empty_arqueoCajaSet;
            }
        }
        #endregion
        
        #region ArqueoCajaSet
        public ObjectQuery<ArqueoCaja> ArqueoCajaSet
        {
            get
            {
                if ((_arqueoCajaSet == null))
                {
                    // Eagerly loads the box, user, opening and audit user together with each
                    // count.
                    _arqueoCajaSet = base.CreateObjectSet<ArqueoCaja>("ArqueoCajaSet").Include("Caja").Include("Usuario").Include("AperturaCaja").Include("UsuarioAuditoria");
                }
                return _arqueoCajaSet;
            }
        }
        #endregion

        #region EmptyArqueoValorCajaSet
        public ObjectQuery<ArqueoValorCaja> EmptyArqueoValorCajaSet
        {
            get
            {
                if ((_empty_arqueoValorCajaSet == null))
                {
                    _empty_arqueoValorCajaSet = base.CreateObjectSet<ArqueoValorCaja>("ArqueoValorCajaSet");
                }
                return _empty_arqueoValorCajaSet;
            }
        }
        #endregion
        
        #region ArqueoValorCajaSet
        public ObjectQuery<ArqueoValorCaja> ArqueoValorCajaSet
        {
            get
            {
                if ((_arqueoValorCajaSet == null))
                {
                    // Eagerly loads six related entities per row, so each row arrives with its
                    // payment type, currency, payment plan and related references.
                    _arqueoValorCajaSet = base.CreateObjectSet<ArqueoValorCaja>("ArqueoValorCajaSet").Include("ArqueoCaja").Include("TipoMedioPago").Include("Moneda").Include("PlanPagos").Include("TipoMovCajaManual").Include("TipoDocVale");
                }
                return _arqueoValorCajaSet;
            }
        }
        #endregion

        #region EmptyAsuntoClienteSet
        public ObjectQuery<AsuntoCliente> EmptyAsuntoClienteSet
        {
            get
            {
                if ((_empty_asuntoClienteSet == null))
                {
                    _empty_asuntoClienteSet = base.CreateObjectSet<AsuntoCliente>("AsuntoClienteSet");
                }
                return _empty_asuntoClienteSet;
            }
        }
        #endregion
        
        #region AsuntoClienteSet
        public ObjectQuery<AsuntoCliente> AsuntoClienteSet
        {
            get
            {
                if ((_asuntoClienteSet == null))
                {
                    // Eagerly loads eight navigation properties; every read of this query carries
                    // all of these joins.
                    _asuntoClienteSet = base.CreateObjectSet<AsuntoCliente>("AsuntoClienteSet").Include("Area").Include("TipoAsuntoCliente").Include("UnidadFisica").Include("Cliente").Include("Factura").Include("SKUEmpresa").Include("Sucursal").Include("UsuarioResponsable");
                }
                return _asuntoClienteSet;
            }
        }
        #endregion
        
        #region EmptyAsuntoClienteEventoSet
        public ObjectQuery<AsuntoClienteEvento> EmptyAsuntoClienteEventoSet
        {
            get
            {
                if ((_empty_asuntoClienteEventoSet == null))
                {
                    _empty_asuntoClienteEventoSet = base.CreateObjectSet<AsuntoClienteEvento>("AsuntoClienteEventoSet");
                }
                return _empty_asuntoClienteEventoSet;
            }
        }
        #endregion
        
        #region AsuntoClienteEventoSet
        public ObjectQuery<AsuntoClienteEvento> AsuntoClienteEventoSet
        {
            get
            {
                if ((_asuntoClienteEventoSet == null))
                {
                    // Eagerly loads the parent AsuntoCliente and the user for each event.
                    _asuntoClienteEventoSet = base.CreateObjectSet<AsuntoClienteEvento>("AsuntoClienteEventoSet").Include("AsuntoCliente").Include("Usuario");
                }
                return _asuntoClienteEventoSet;
            }
        }
        #endregion

        #region EmptyBancoSet
        public ObjectQuery<Banco> EmptyBancoSet
        {
            get
            {
                if ((_empty_bancoSet == null))
                {
                    _empty_bancoSet = base.CreateObjectSet<Banco>("BancoSet");
                        // Keeps the soft-delete filter but does not load Pais.
                        _empty_bancoSet = _empty_bancoSet.Where("it.Borrado = false");
                }
                return _empty_bancoSet;
            }
        }
        #endregion
        
        #region BancoSet
        public ObjectQuery<Banco> BancoSet
        {
            get
            {
                if ((_bancoSet == null))
                {
                    // Loads Pais with each bank and, on the next line, drops soft-deleted banks.
                    _bancoSet = base.CreateObjectSet<Banco>("BancoSet").Include("Pais");
                        _bancoSet = _bancoSet.Where("it.Borrado = false");
                }
                return _bancoSet;
            }
        }
        #endregion
        
        #region _BancoSet
        public ObjectQuery<Banco> _BancoSet
        {
            get
            {
                if ((_All_bancoSet == null))
                {
                    // Loads Pais as well, but keeps soft-deleted banks.
                    _All_bancoSet = base.CreateObjectSet<Banco>("BancoSet").Include("Pais");
                }
                return _All_bancoSet;
            }
        }
        #endregion
        
        #region _EmptyBancoSet
        public ObjectQuery<Banco> _EmptyBancoSet
        {
            get
            {
                if ((_EmptyAll_bancoSet == null))
                {
                    // No Include and no filter: every bank row, nothing eagerly loaded.
                    _EmptyAll_bancoSet = base.CreateObjectSet<Banco>("BancoSet");
                }
                return _EmptyAll_bancoSet;
            }
        }
        #endregion

        #region EmptyCajaSet
        public ObjectQuery<Caja> EmptyCajaSet
        {
            get
            {
                if ((_empty_cajaSet == null))
                {
                    _empty_cajaSet = base.CreateObjectSet<Caja>("CajaSet");
                        // Keeps the soft-delete filter but does not load Sucursal.
                        _empty_cajaSet = _empty_cajaSet.Where("it.Borrado = false");
                }
                return _empty_cajaSet;
            }
        }
        #endregion
        
        #region CajaSet
        public ObjectQuery<Caja> CajaSet
        {
            get
            {
                if ((_cajaSet == null))
                {
                    // Loads Sucursal with each box and, on the next line, drops soft-deleted
                    // boxes.
                    _cajaSet = base.CreateObjectSet<Caja>("CajaSet").Include("Sucursal");
                        _cajaSet = _cajaSet.Where("it.Borrado = false");
                }
                return _cajaSet;
            }
        }
        #endregion
        
        #region _CajaSet
        public ObjectQuery<Caja> _CajaSet
        {
            get
            {
                if ((_All_cajaSet == null))
                {
                    // Loads Sucursal as well, but keeps soft-deleted boxes.
                    _All_cajaSet = base.CreateObjectSet<Caja>("CajaSet").Include("Sucursal");
                }
                return _All_cajaSet;
            }
        }
        #endregion
        
        #region _EmptyCajaSet
        public ObjectQuery<Caja> _EmptyCajaSet
        {
            get
            {
                if ((_EmptyAll_cajaSet == null))
                {
                    // No Include and no filter: every box row, nothing eagerly loaded.
                    _EmptyAll_cajaSet = base.CreateObjectSet<Caja>("CajaSet");
                }
                return _EmptyAll_cajaSet;
            }
        }
        #endregion

        #endregion ObjectQuery
    }
	

}
