/*
 * Holds the caller's user, company, branch and terminal and hands them to each database context
 * and GenericCommonMgr it creates. Each query or delete method gets a context from GetContext,
 * does the work inside try/catch, and releases the context in finally through DisposeIfNeeded. A
 * QueryHelper, when given, owns its context and keeps it alive across calls; otherwise a new
 * context is opened and disposed on every call. The connection string is cached in a static field,
 * so every instance shares it after the first lookup. Errors are wrapped by BLExceptionHandler,
 * and the generic wrappers add the entity type and load options to the message.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Data.Entity.Core.Objects;
using MileLio.Common.BL.Utils;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;
using MileLio.Commons.Properties;
using MileLio.Entities;
using Facebook;

namespace MileLio.Common.BL
{
    public partial class CommonFacade
    {
        private const String appID = "YOUR_FACEBOOK_APP_ID";
        private const String appSecret = "YOUR_FACEBOOK_APP_SECRET";

        /// <summary>
        /// Static, so one value is shared by every instance in the process. It starts at the time
        /// the class is first initialised and is written only by SetFechaActual and
        /// ResetFechaActual.
        /// </summary>
        private static DateTime _FechaActual = DateTime.Now;
        private static bool _FechaActualFijada = false;
        private static FacebookClient facebookClientInstance = null;
        private static String pageID;

        /// <summary>
        /// Virtual, so a derived facade can report its own kind; this base reports CommonFacade.
        /// </summary>
        public virtual FacadeType FacadeType
        {
            get { return FacadeType.CommonFacade; }
        }

        #region Variables de la Instancia o del Contexto.

        /// <summary>
        /// Caller identity. CreateNewContext copies it onto each new context, and every
        /// GenericCommonMgr built here receives it. It stays null when the parameterless
        /// constructor is used, unless it is assigned later.
        /// </summary>
        private Usuario _callerUser;
        public Usuario CallerUser
        {
            get { return _callerUser; }
            set { _callerUser = value; }
        }

        private GrupoComercial _grupoComercial;
        public GrupoComercial GrupoComercial
        {
            get { return _grupoComercial; }
            set { _grupoComercial = value; }
        }

        private Empresa _empresa;
        public Empresa Empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        } 

        private Sucursal _sucursal;
        public Sucursal Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }

        /// <summary>
        /// Neither constructor sets the terminal. It reaches a context only through
        /// CreateNewContext, and it is never passed to GenericCommonMgr.
        /// </summary>
        private POS _pos;
        public POS Pos
        {
            get { return _pos; }
            set { _pos = value; }
        }

        /// <summary>
        /// Process-wide cache filled lazily by GetConectionString. Assigning it changes the
        /// connection that every later default context in every instance uses.
        /// </summary>
        private static String _ConnectionString;
        protected static String ConnectionString
        {
            get { return _ConnectionString; }
            set { _ConnectionString = value; }
        }

        #endregion


        #region Constructores

        
        /// <summary>
        /// Leaves all caller fields null. Contexts created afterwards carry no user, company or
        /// branch until the properties are set.
        /// </summary>
        public CommonFacade()
        {
        }

        /// <summary>
        /// Loads the caller fields from the database through a short-lived context. When the using
        /// block ends, the context is disposed, so the stored entities are no longer tracked by any
        /// context. Later calls attach them to new contexts via CreateNewContext or pass them to
        /// GenericCommonMgr.
        /// </summary>
        public CommonFacade(long idUsuario, long? idEmpresa, long? idSucursal)
        {
            try
            {
                using (var context = CreateNewContext())
                {
                    // First() throws when no user has this id, so construction fails instead of
                    // leaving CallerUser null. Empleado.Areas is included here because the context
                    // is disposed before the user is used again.
                    this.CallerUser = context.EmptyUsuarioSet.Include(x => x.Empleado.Areas).Where(x => x.IDUsuario == idUsuario).First();
                    // Sets the user on this temporary context before the company and branch
                    // queries run. Those queries therefore execute with the caller known to the
                    // context.
                    context.CallerUser = CallerUser;
                    if (idEmpresa != null)
                    {
                        // A null idEmpresa leaves Empresa null. When an id is given, the company's
                        // Sucursales and its currency are loaded eagerly so they stay filled after the context
                        // is disposed.
                        this.Empresa = context.EmptyEmpresaSet.Include(x => x.Sucursales).Include(x => x.Moneda).Where(x => (long?)x.IDEmpresa == idEmpresa).First();
                    }
                    if (idSucursal != null)
                    {
                        this.Sucursal = context.EmptySucursalSet.Where(x => (long?)x.IDSucursal == idSucursal).First();
                    }
                    // Always takes the first commercial group row. First() throws if the table is
                    // empty.
                    this.GrupoComercial = context.EmptyGrupoComercialSet.First();
                }
            }
            catch (Exception e)
            {
                // Any failure, including a missing user, company or branch, leaves the constructor
                // through the handler's exception, so no half-built facade is returned.
                throw BLExceptionHandler.HandleException(e);
            }
        }

        #endregion
        #region Método Para crear contextos
        /// <summary>
        /// Dado un connectionString, genera un contexto nuevo.
        /// </summary>
        /// <param name="connectionString">Con el cual se genera el context. Si es null, se toma el valor por defecto.</param>
        /// <returns>Un contexto que NO trae ningún SET inicializado.</returns>
        public static MileLioEntities CreateEmptyContext(string connectionString = null)
        {
            // A null argument means the cached default. An explicit string, such as one being
            // tested by TryConnectionString, bypasses the cache.
            if (connectionString == null)
            {
                connectionString = GetConectionString();
            }

            // Reached only when both the argument and the cached lookup are null. The context's
            // parameterless constructor then decides which connection to use.
            if (connectionString == null)
            {
                return new MileLioEntities();
            }
            return new MileLioEntities(connectionString);
        }

        /// <summary>
        /// Dado el connectionString, el CallerUser, la Empresa y la Sucursal, crea un contexto nuevo.
        /// </summary>
        /// <returns>Un contexto que NO trae ningún SET inicializado.</returns>
        protected MileLioEntities CreateNewContext()
        {
            // Builds on the empty context and then stamps the current caller fields on it. The
            // context is never disposed here; the caller must dispose it, as the using blocks in
            // this class do.
            var context = CreateEmptyContext();

            context.CallerUser = CallerUser;
            context.Empresa = Empresa;
            context.Sucursal = Sucursal;
            context.POS = Pos;

            return context;
        }

        /// <summary>
        /// Retorna un Contexto el cual puede ser el pasado por parámetro, o uno creado en el momento,
        /// sino es manejado por afuera (manejado el dispose en esta capa.)
        /// </summary>
        /// <param name="givenContext">Context pasado por parámetro.</param>
        /// <returns>Un Contexto para ser usado en esta capa.</returns>
        protected MileLioEntities GetContext(QueryHelper givenQHelper = null, MileLioEntities givenContext = null)
        {
            // The helper's context takes precedence over givenContext. The helper keeps ownership
            // of it, which is why DisposeIfNeeded returns early whenever a helper is present.
            if (givenQHelper != null) {
                return givenQHelper.GetContext(CallerUser);
            }
            // Without a helper, the caller's context is reused, or a fresh empty context is
            // created without the caller fields. Code that disposes the result must pass the same
            // two arguments to DisposeIfNeeded so that ownership is judged the same way.
            return givenContext == null ? CreateEmptyContext() : givenContext;
        }

        /// <summary>
        /// Para en caso de que se esté usando un context que NO fue pasado por parámetro realice el dispose.
        /// </summary>
        /// <param name="givenContext">Context que se puede que tenga dispose. (Se le realiza un control.)</param>
        protected void DisposeIfNeeded(QueryHelper givenQHelper, MileLioEntities givenContext = null)
        {
            // A helper-owned context must stay open for later calls that share the same helper.
            // Disposing it here would break them.
            if (givenQHelper != null) {
                return;
            }

            if (givenContext != null)
            {
                // Runs inside callers' finally blocks. Logging instead of rethrowing keeps a
                // failing Dispose from replacing the exception that is already leaving the try
                // block.
                try
                {
                    givenContext.Dispose();
                }
                catch (Exception e)
                {
                    LogHelper.LogUnhandledException(e);
                }
            }
        }

        /// <summary>
        /// Retorna el contexto del QueryHelper, el pasado por parámetro, o uno nuevo.
        /// </summary>
        /// <param name="givenContext">Context pasado por parámetro.</param>
        /// <returns>Un Contexto para ser usado en esta capa.</returns>
        protected static MileLioEntities GetContextStatic(QueryHelper givenQHelper, MileLioEntities givenContext)
        {
            if (givenQHelper != null)
            {
                // Static variant: no instance is available, so the helper is asked for its context
                // with a null user.
                return givenQHelper.GetContext(null);
            }
            return givenContext == null ? CreateEmptyContext(null) : givenContext;
        }

        /// <summary>
        /// Para en caso de que se esté usando un context que NO fue pasado por parámetro realice el dispose.
        /// </summary>
        /// <param name="givenContext">Context que se puede que tenga dispose. (Se le realiza un control.)</param>
        protected static void DisposeIfNeededStatic(QueryHelper givenQHelper, MileLioEntities givenContext)
        {
            if (givenQHelper != null)
            {
                return;
            }

            if (givenContext != null)
            {
                try
                {
                    givenContext.Dispose();
                }
                catch (Exception e)
                {
                    LogHelper.LogUnhandledException(e);
                }
            }
        }
        #endregion

        #region Metodos Para Cargar
        /// <summary>
        /// Does nothing for a null entity. Calling with no property expressions still passes an
        /// empty array, not null, so a null qHelper throws even then. The expressions are turned
        /// into names by ParamsAsString and loaded through the helper's context.
        /// </summary>
        public void LoadPropertiesIfNull<T>(T entity, QueryHelper qHelper, params System.Linq.Expressions.Expression<Func<T, object>>[] properties) where T : class
        {
            if (entity == null)
            {
                return;
            }

            if (properties != null)
            {
                if (qHelper == null)
                {
                    throw new ErrorDeProgramacionException("QueryHelper no puede ser null");
                }
                qHelper.GetContext().LoadPropertiesIfNull(entity, properties.ParamsAsString());
            }
        }

        /// <summary>
        /// Same checks as the single-entity version, except that a null entities collection is not
        /// checked here. It is passed on to the helper's context unchanged.
        /// </summary>
        public void LoadCollectionPropertiesIfNull<T>(IEnumerable entities, QueryHelper qHelper, params System.Linq.Expressions.Expression<Func<T, object>>[] properties) where T : class
        {
            if (properties != null)
            {
                if (qHelper == null)
                {
                    throw new ErrorDeProgramacionException("QueryHelper no puede ser null");
                }

                qHelper.GetContext().LoadCollectionPropertiesIfNull(entities, properties.ParamsAsString());
            }
        }

        /// <summary>
        /// Same guards as LoadPropertiesIfNull. The listed properties are handed to the context's
        /// LoadPropertiesForced rather than its if-null variant.
        /// </summary>
        public void LoadPropertiesForced<T>(T entity, QueryHelper qHelper, params System.Linq.Expressions.Expression<Func<T, object>>[] properties) where T : class
        {
            if (entity == null)
            {
                return;
            }

            if (properties != null)
            {
                if (qHelper == null)
                {
                    throw new ErrorDeProgramacionException("QueryHelper no puede ser null");
                }
                qHelper.GetContext().LoadPropertiesForced(entity, properties.ParamsAsString());
            }
        }

        /// <summary>
        /// Collection form of LoadPropertiesForced, with the same null-helper check.
        /// </summary>
        public void LoadCollectionPropertiesForced<T>(IEnumerable entities, QueryHelper qHelper, params System.Linq.Expressions.Expression<Func<T, object>>[] properties) where T : class
        {
            if (properties != null)
            {
                if (qHelper == null)
                {
                    throw new ErrorDeProgramacionException("QueryHelper no puede ser null");
                }
                qHelper.GetContext().LoadCollectionPropertiesForced(entities, properties.ParamsAsString());
            }
        }
        #endregion

        #region Métodos GetAllEntity

        /// <summary>
        /// Static, so no caller fields apply. Without a helper, a new context is created and then
        /// disposed in finally.
        /// </summary>
        public static List<Empresa> GetAllEmpresas(QueryHelper qHelper = null)
        {
            MileLioEntities context = GetContextStatic(qHelper, null);

            try
            {
                // ToList runs the query before finally disposes the context. Include fills each
                // company's branches during that same query, so they stay readable afterwards.
                return context.EmpresaSet.Include(x => x.Sucursales).ToList();
            }
            catch (Exception e)
            {
                throw BLExceptionHandler.HandleException(e);
            }
            finally
            {
                DisposeIfNeededStatic(qHelper, context);
            }
        }

        public static List<Sucursal> GetAllSucursales(QueryHelper qHelper = null)
        {
            MileLioEntities context = GetContextStatic(qHelper, null);

            try
            {
                // Depots are included for the same reason: the list is used after the context is
                // gone.
                return context.SucursalSet.Include(x => x.Depositos).ToList();
            }
            catch (Exception e)
            {
                throw BLExceptionHandler.HandleException(e);
            }
            finally
            {
                DisposeIfNeededStatic(qHelper, context);
            }
        }
        #endregion

        #region Métodos de Fecha y Configuración

        /// <summary>
        /// Returns the date set by SetFechaActual when one is set; otherwise reads the system clock
        /// on every call, so two calls a moment apart can return different values.
        /// </summary>
        public static DateTime FechaActual()
        {
            DateTime fecha = _FechaActualFijada ? _FechaActual : DateTime.Now;
            return fecha;
        }

        public DateTime GetFechaActual()
        {
            return FechaActual();
        }

        /// <summary>
        /// Writes the static shared field, so the new value is seen by every instance, not just
        /// this one.
        /// </summary>
        public void SetFechaActual(DateTime fecha)
        {
            _FechaActual = fecha;
            _FechaActualFijada = true;
        }

        public void ResetFechaActual()
        {
            _FechaActual = DateTime.Now;
            _FechaActualFijada = false;
        }

        /// <summary>
        /// Lazy cache. Only a null or empty cached value triggers a lookup through
        /// PropertiesManager, and the result is stored for all later calls. A lookup that returns
        /// null is retried on the next call.
        /// </summary>
        public static String GetConectionString()
        {
            if (String.IsNullOrEmpty(ConnectionString))
            {
                ConnectionString = PropertiesManager.GetConnectionString();
            }
            return ConnectionString;
        }

        public static bool TryConnectionString(String connectionString, out String message)
        {
            try
            {
                using (MileLioEntities context = CreateEmptyContext(connectionString))
                {
                    // Creating a context does not connect to the database. This query forces a
                    // connection and a round trip, so a bad server, database name or credentials
                    // surfaces here.
                    context.EmptyGrupoComercialSet.ToList();
                    // The message is empty on success, so callers can display it unconditionally.
                    message = "";
                    return true;
                }
            }
            catch (Exception e)
            {
                // Appends the inner exception's text on a new line, for example "outer text"
                // followed by "login failed text". The provider's detail usually sits in the inner
                // exception. The method never throws; it always reports the failure through the
                // return value and message.
                message = e.Message;
                if (e.InnerException != null)
                {
                    message = message + Environment.NewLine + e.InnerException.Message;
                }
                return false;
            }
        }

        /// <summary>
        /// Uses CreateNewContext, so the lookup runs on a context that carries the current user,
        /// company, branch and terminal, against the cached default connection.
        /// </summary>
        public String GetConfigurationDBValue(String key)
        {
            try
            {
                using (MileLioEntities context = CreateNewContext())
                {
                    return context.GetConfigurationDBValue(key);
                }
            }
            catch (Exception e)
            {
                throw BLExceptionHandler.HandleException(e);
            }
        }

        /// <summary>
        /// Static form for a chosen database. The given string goes to CreateEmptyContext, so null
        /// falls back to the cached default, and the caller fields are never applied.
        /// </summary>
        public static String GetStaticConfigurationDBSucursal(String connectionString)
        {
            try
            {
                using (MileLioEntities context = CreateEmptyContext(connectionString))
                {
                    // Reads the setting under the fixed key ID_SUCURSAL through the context's
                    // GetConfigurationDBValue.
                    return context.GetConfigurationDBValue("ID_SUCURSAL");
                }
            }
            catch (Exception e)
            {
                throw BLExceptionHandler.HandleException(e);
            }
        }

        /// <summary>
        /// Same query as GetStaticConfigurationDBSucursal. Because the default argument is null,
        /// calling it with no argument reads from the cached default database.
        /// </summary>
        public String GetConfigurationDBSucursal(String connectionString = null)
        {
            try
            {
                using (MileLioEntities context = CreateEmptyContext(connectionString))
                {
                    return context.GetConfigurationDBValue("ID_SUCURSAL");
                }
            }
            catch (Exception e)
            {
                throw BLExceptionHandler.HandleException(e);
            }
        }
        #endregion

        #region Métodos GetAllObject
        protected List<T> GetAllObjectInternal<T>(
            QueryHelper qHelper = null,
            Boolean propertiesAsIncludes = true,
            params System.Linq.Expressions.Expression<Func<T, object>>[] properties) where T : class, ISTEntity
        {
            // Without a helper this is a fresh empty context, so the caller fields reach the query
            // only through the GenericCommonMgr constructor below.
            MileLioEntities context = GetContext(qHelper, null);

            try
            {
                // Retrieval of type T is delegated to GenericCommonMgr. With no helper, the
                // returned list must be usable after finally disposes the context, so data needed
                // later should be named in properties.
                return new GenericCommonMgr(context, CallerUser, Empresa, Sucursal).GetAllObject<T>(propertiesAsIncludes, properties);
            }
            catch (Exception e)
            {
                // Adds diagnostics to the wrapped exception: the type name, whether a helper was
                // used, the include flag and the requested properties. For example, a Sucursal
                // query without a helper begins "Type: Sucursal; QueryHelper is NULL: True".
                var errorMessage = "Type: " + typeof(T).Name + "; QueryHelper is NULL: " + (qHelper == null)
                            + "; Properties as Includes: " + propertiesAsIncludes + "; Properties: "
                            + properties.ParamsAsString().ParamsToString();
                throw BLExceptionHandler.HandleExceptionInfo(e, errorMessage);
            }
            finally
            {
                // Releases the context only when it was created here; a helper-owned context stays
                // open.
                DisposeIfNeeded(qHelper, context);
            }
        }

        public List<T> GetAllObject<T>(
            QueryHelper qHelper = null,
            Boolean propertiesAsIncludes = true,
            params System.Linq.Expressions.Expression<Func<T, object>>[] properties) where T : class, ISTEntity
        {
            return GetAllObjectInternal<T>(qHelper, propertiesAsIncludes, properties);
        }
        #endregion

        #region Métodos GetObjectByID
        protected T GetObjectByIDInternal<T>(
            long id,
            QueryHelper qHelper = null,
            Boolean propertiesAsIncludes = true,
            params System.Linq.Expressions.Expression<Func<T, object>>[] properties) where T : class, ISTEntity
        {
            MileLioEntities context = GetContext(qHelper, null);

            try
            {
                // Same pattern as GetAllObjectInternal, with the id passed through to
                // GenericCommonMgr.GetObjectByID.
                return new GenericCommonMgr(context, CallerUser, Empresa, Sucursal).GetObjectByID<T>(id, propertiesAsIncludes, properties);
            }
            catch (Exception e)
            {
                var errorMessage = "Type: " + typeof(T).Name + "; QueryHelper is NULL: " + (qHelper == null)
                            + "; Properties as Includes: " + propertiesAsIncludes + "; Properties: "
                            + properties.ParamsAsString().ParamsToString();
                throw BLExceptionHandler.HandleExceptionInfo(e, errorMessage);
            }
            finally
            {
                DisposeIfNeeded(qHelper, context);
            }
        }

        public T GetObjectByID<T>(
            long id,
            QueryHelper qHelper = null,
            Boolean propertiesAsIncludes = true,
            params System.Linq.Expressions.Expression<Func<T, object>>[] properties) where T : class, ISTEntity
        {
            return GetObjectByIDInternal<T>(id, qHelper, propertiesAsIncludes, properties);
        }
        #endregion

        #region Métodos GetObjectByCode

        protected T GetObjectByCodeInternal<T>(
            string code,
            QueryHelper qHelper = null,
            Boolean propertiesAsIncludes = true,
            params System.Linq.Expressions.Expression<Func<T, object>>[] properties) where T : class, ISTEntity
        {
            MileLioEntities context = GetContext(qHelper, null);

            try
            {
                // Looks the entity up by its code string instead of its numeric id, with the same
                // context and error handling as the id version.
                return new GenericCommonMgr(context, CallerUser, Empresa, Sucursal).GetObjectByCode<T>(code, propertiesAsIncludes, properties);
            }
            catch (Exception e)
            {
                var errorMessage = "Type: " + typeof(T).Name + "; QueryHelper is NULL: " + (qHelper == null)
                            + "; Properties as Includes: " + propertiesAsIncludes + "; Properties: "
                            + properties.ParamsAsString().ParamsToString();
                throw BLExceptionHandler.HandleExceptionInfo(e, errorMessage);
            }
            finally
            {
                DisposeIfNeeded(qHelper, context);
            }
        }

        public T GetObjectByCode<T>(
            string code,
            QueryHelper qHelper = null,
            Boolean propertiesAsIncludes = true,
            params System.Linq.Expressions.Expression<Func<T, object>>[] properties) where T : class, ISTEntity
        {
            return GetObjectByCodeInternal<T>(code, qHelper, propertiesAsIncludes, properties);
        }
        #endregion

        #region Métodos GetAllEntity

        protected List<T> GetAllEmptyObjectInternal<T>(
                    QueryHelper qHelper = null,
                    Boolean propertiesAsIncludes = true,
                    params System.Linq.Expressions.Expression<Func<T, object>>[] properties) where T : class, ISTEntity
        {
            MileLioEntities context = GetContext(qHelper, null);

            try
            {
                // Delegates to GenericCommonMgr.GetAllEmptyObject, with the same context ownership
                // and error text as GetAllObjectInternal.
                return new GenericCommonMgr(context, CallerUser, Empresa, Sucursal).GetAllEmptyObject<T>(propertiesAsIncludes, properties);
            }
            catch (Exception e)
            {
                var errorMessage = "Type: " + typeof(T).Name + "; QueryHelper is NULL: " + (qHelper == null)
                           + "; Properties as Includes: " + propertiesAsIncludes + "; Properties: "
                           + properties.ParamsAsString().ParamsToString();
                throw BLExceptionHandler.HandleExceptionInfo(e, errorMessage);
            }
            finally
            {
                DisposeIfNeeded(qHelper, context);
            }
        }

        public List<T> GetAllEmptyObject<T>(
            QueryHelper qHelper = null, 
            Boolean propertiesAsIncludes = true,
            params System.Linq.Expressions.Expression<Func<T, object>>[] properties) where T : class, ISTEntity
        {
            return GetAllEmptyObjectInternal<T>(qHelper, propertiesAsIncludes, properties);
        }
        #endregion

        #region Métodos GetEmptyObjectByID
        protected T GetEmptyObjectByIDInternal<T>(
            long id,
            QueryHelper qHelper = null,
            Boolean propertiesAsIncludes = true,
            params System.Linq.Expressions.Expression<Func<T, object>>[] properties) where T : class, ISTEntity
        {
            MileLioEntities context = GetContext(qHelper, null);

            try
            {
                // Delegates to GenericCommonMgr.GetEmptyObjectByID. The context is obtained and
                // released exactly as in GetObjectByIDInternal.
                return new GenericCommonMgr(context, CallerUser, Empresa, Sucursal).GetEmptyObjectByID<T>(id, propertiesAsIncludes, properties);
            }
            catch (Exception e)
            {
                var errorMessage = "Type: " + typeof(T).Name + "; QueryHelper is NULL: " + (qHelper == null)
                            + "; Properties as Includes: " + propertiesAsIncludes + "; Properties: "
                            + properties.ParamsAsString().ParamsToString();
                throw BLExceptionHandler.HandleExceptionInfo(e, errorMessage);
            }
            finally
            {
                DisposeIfNeeded(qHelper, context);
            }
        }

        public T GetEmptyObjectByID<T>(
            long id,
            QueryHelper qHelper = null,
            Boolean propertiesAsIncludes = true,
            params System.Linq.Expressions.Expression<Func<T, object>>[] properties) where T : class, ISTEntity
        {
            return GetEmptyObjectByIDInternal<T>(id, qHelper, propertiesAsIncludes, properties);
        }
        #endregion

        #region Métodos GetEmptyObjectByCode
        protected T GetEmptyObjectByCodeInternal<T>(
            string code,
            QueryHelper qHelper = null,
            Boolean propertiesAsIncludes = true,
            params System.Linq.Expressions.Expression<Func<T, object>>[] properties) where T : class, ISTEntity
        {
            MileLioEntities context = GetContext(qHelper, null);

            try
            {
                // Code-based counterpart of GetEmptyObjectByIDInternal.
                return new GenericCommonMgr(context, CallerUser, Empresa, Sucursal).GetEmptyObjectByCode<T>(code, propertiesAsIncludes, properties);
            }
            catch (Exception e)
            {
                var errorMessage = "Type: " + typeof(T).Name + "; QueryHelper is NULL: " + (qHelper == null)
                            + "; Properties as Includes: " + propertiesAsIncludes + "; Properties: "
                            + properties.ParamsAsString().ParamsToString();
                throw BLExceptionHandler.HandleExceptionInfo(e, errorMessage);
            }
            finally
            {
                DisposeIfNeeded(qHelper, context);
            }
        }

        public T GetEmptyObjectByCode<T>(
            string code,
            QueryHelper qHelper = null,
            Boolean propertiesAsIncludes = true,
            params System.Linq.Expressions.Expression<Func<T, object>>[] properties) where T : class, ISTEntity
        {
            return GetEmptyObjectByCodeInternal<T>(code, qHelper, propertiesAsIncludes, properties);
        }
        #endregion

        #region Métodos DeleteObject

        /// <summary>
        /// Deletes and saves in one step. When context is null, a private context is created and
        /// disposed. A context passed in stays open for its owner, but SaveChanges here still
        /// commits every change pending in it.
        /// </summary>
        protected void DeleteObjectInternal(ISTEntity obj, MileLioEntities context = null)
        {
            // Captured before GetContext, because GetContext replaces a null context with a new
            // one. Afterwards there would be no way to tell who owns it.
            var shouldDispose = context == null;
            MileLioEntities _context = GetContext(null, context);

            try
            {
                // The manager records the deletion on _context, which must be the same context
                // that is saved on the next line.
                new GenericCommonMgr(_context, CallerUser, Empresa, Sucursal).DeleteObject(obj);
                // Once the save succeeds, the entity's own change tracker is told to accept its
                // changes, so it no longer reports the deletion as pending.
                _context.SaveChanges();
                (obj as IObjectWithChangeTracker).AcceptChanges();
            }
            catch (Exception e)
            {
                throw BLExceptionHandler.HandleException(e);
            }
            finally
            {
                if (shouldDispose)
                {
                    DisposeIfNeeded(null, _context);
                }
            }
        }

        public void DeleteObject(ISTEntity obj)
        {
            DeleteObjectInternal(obj);
        }

        /// <summary>
        /// Deletes by id without the caller loading the entity first. Ownership follows the same
        /// rule as DeleteObjectInternal: only a context created here is disposed.
        /// </summary>
        protected void DeleteObjectByIDInternal<T>(long id, MileLioEntities context = null) where T : class, ISTEntity
        {
            // Recorded before GetContext replaces a null argument, for the same ownership reason
            // as in DeleteObjectInternal.
            var shouldDispose = context == null;
            MileLioEntities _context = GetContext(null, context);

            try
            {
                new GenericCommonMgr(_context == null ? CreateNewContext() : _context, CallerUser, Empresa, Sucursal).DeleteObjectByID<T>(id);
                // Commits the deletion recorded in _context by the manager; any other change
                // pending in a caller's context is saved with it.
                _context.SaveChanges();
            }
            catch (Exception e)
            {
                throw BLExceptionHandler.HandleException(e);
            }
            finally
            {
                if (shouldDispose)
                {
                    DisposeIfNeeded(null, _context);
                }
            }
        }

        /// <summary>
        /// Public entry point; it always uses a private context that is saved and disposed within
        /// the call.
        /// </summary>
        public void DeleteObjectByID<T>(long id) where T : class, ISTEntity
        {
            DeleteObjectByIDInternal<T>(id);
        }
        #endregion
    }
}
