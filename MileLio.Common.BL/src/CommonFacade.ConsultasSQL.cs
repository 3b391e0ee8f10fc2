/*
 * Saves orders and their partial deliveries, deletes orders, reads branch goals, and lists, runs
 * and stores SQL queries and their views. Each public method opens its own context through
 * CreateNewContext and builds a manager (StockCommonMgr, SucursalCommonMgr, SeguridadCommonMgr or
 * DocumentoCommonMgr) from the caller user, Empresa and Sucursal, so the manager's work and the
 * facade's writes share one SaveChanges. The save methods follow one path: load the stored entity
 * with its children, snapshot it, merge the caller's copy with CopyTo, let the stock manager act,
 * add or delete children, save, then copy the stored entity back onto the caller's object.
 * Exceptions raised inside the try blocks go through BLExceptionHandler, and its result is
 * rethrown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity.Core.Objects;
using System.Linq;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Utils;
using MileLio.Common.BL.Utils;
using MileLio.Entities;
using MileLio.Entities.Utils;
using MileLio.Server.BL.Model.ReportsDTO;

namespace MileLio.Common.BL
{
    public partial class CommonFacade
    {
        #region Ordenes Compra

        /// <summary>
        /// Handles both new and existing orders; esRemitoIngreso is not read here and only passes
        /// through to the stock manager.
        /// </summary>
        public void SaveOrden(Orden ordenUI, bool esRemitoIngreso)
        {
            try
            {
                using (var ctx = CreateNewContext())
                {
                    Orden ordenDB;
                    Orden ordenOriginal;

                    // For a new order no stored state exists, so ordenOriginal stays null and the
                    // stock manager gets no prior snapshot.
                    if (ordenUI.IsNewEntity())
                    {
                        ordenDB = new Orden();
                        ordenOriginal = null;
                    }
                    else
                    {
                        // SKUs with their SKUEmpresa and partial deliveries with supplier and SKUs
                        // are loaded so CopyTo can compare the caller's collections with the
                        // stored ones; SingleOrDefault throws if two orders match the ID.
                        ordenDB = ctx.EmptyOrdenSet.Include(x => x.SKUs[0].SKUEmpresa)
                                                    .Include(x => x.EntregasParciales[0].Proveedor)
                                                    .Include(x => x.EntregasParciales[0].SKUs)
                                                    .SingleOrDefault(x => x.IDOrden == ordenUI.ID);
                        if (ordenDB == null)
                            throw new EntityNotFoundException(typeof(Orden), ordenUI.ID);

                        // The snapshot is taken before CopyTo changes ordenDB, so the stock
                        // manager can compare the order as stored with the merged result.
                        ordenOriginal = new Orden();
                        ordenDB.CopyTo(ordenOriginal);
                    }

                    // CopyTo returns a change set whose lists of new and removed SKUs, deliveries
                    // and delivery SKUs drive the add and delete steps below.
                    var cambios = ordenUI.CopyTo(ordenDB);

                    ordenDB.StartTracking();

                    //STOCK
                    var stockMgr = new StockCommonMgr(ctx, this.CallerUser, this.Empresa, this.Sucursal);
                    // The stock manager runs on the merged order before any child rows are added
                    // to or removed from the context, and it gets the original (null for a new
                    // order) plus the change set.
                    stockMgr.SaveOrden(ordenDB, esRemitoIngreso, ordenOriginal, cambios);

                    //SKUs
                    cambios.SKUsNuevos.ForEach(x =>
                    {
                        ctx.AddToOrdenSKUSet(x);
                    });

                    // Removed SKUs are only marked for deletion; the rows go when SaveChanges
                    // runs.
                    cambios.SKUsBorrados.ForEach(ctx.DeleteObject);

                    //ENTREGAS PARCIALES
                    cambios.EntregasNuevas.ForEach(x =>
                    {
                        ctx.AddToOrdenEntregaParcialSet(x);
                    });

                    cambios.EntregasBorradas.ForEach(ctx.DeleteObject);

                    //SKUS ENTREGA PARCIAL
                    cambios.EntregaSKUsNuevos.ForEach(x =>
                    {
                        ctx.AddToOrdenEntregaParcialSKUSet(x);
                    });

                    cambios.EntregaSKUsBorrados.ForEach(ctx.DeleteObject);

                    // One SaveChanges persists the order, its children and the stock changes
                    // together; no explicit transaction is opened here.
                    int regs = ctx.SaveChanges();

                    // Copying back after the save lets values set while saving, such as the keys
                    // of a new order, reach the caller's object.
                    ordenDB.CopyTo(ordenUI);
                }
            }
            catch (Exception e)
            {
                // The caller's order is handed to the handler along with the exception.
                throw BLExceptionHandler.HandleException(e, ordenUI);
            }
        }

        /// <summary>
        /// Only an existing delivery can be saved, because it is looked up by ID and a missing one
        /// raises EntityNotFoundException.
        /// </summary>
        public void SaveOrdenEntregaParcial(OrdenEntregaParcial entregaUI)
        {
            try
            {
                using (var ctx = CreateNewContext())
                {
                    //busco los datos
                    var ordenEntregaDB = ctx.EmptyOrdenEntregaParcialSet.Include(x => x.Orden.SKUs)
                                                                        .Include(x => x.Orden.EntregasParciales[0].SKUs)
                                                                        .Include(x => x.SKUs[0].SKUEmpresa)
                                                                        .Where(x => x.IDOrdenEntregaParcial == entregaUI.ID).FirstOrDefault();
                    if (ordenEntregaDB == null)
                        throw new EntityNotFoundException(typeof(OrdenEntregaParcial), entregaUI.ID);

                    //clono el original para saber que había cambiado antes de modificar
                    var ordenEntregaOriginal = new OrdenEntregaParcial();
                    // The snapshot is taken before the merge, so it still holds the stored SKUs
                    // and quantities.
                    ordenEntregaDB.CopyTo(ordenEntregaOriginal);

                    //aplico los cambios
                    var detallesSKU = entregaUI.CopyTo(ordenEntregaDB);
                    // Each SKU detail in both lists returned by CopyTo gets FillReferences with
                    // this context before the stock manager uses them.
                    detallesSKU.Item1.ForEach(x => x.FillReferences(ctx));
                    detallesSKU.Item2.ForEach(x => x.FillReferences(ctx));

                    ordenEntregaDB.StartTracking();

                    //SALDOS DE STOCK
                    var stockMgr = new StockCommonMgr(ctx, this.CallerUser, this.Empresa, this.Sucursal);
                    // Balances are worked out from the merged delivery against the snapshot taken
                    // before the merge.
                    stockMgr.SaveOrdenEntregaParcial(ordenEntregaDB, ordenEntregaOriginal);

                    //guardo
                    int regs = ctx.SaveChanges();

                    //devuelvo
                    ordenEntregaDB.CopyTo(entregaUI);
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex, entregaUI);
            }
        }

        /// <summary>
        /// The stock manager does the whole deletion; this method only commits it, and because no
        /// entity object is at hand the handler gets the type name instead.
        /// </summary>
        public void DeleteOrden(EntityID<Orden> ordenID)
        {
            try
            {
                using (var ctx = CreateNewContext())
                {
                    //borro con el manager de Stock
                    var stockMgr = new StockCommonMgr(ctx, this.CallerUser, this.Empresa, this.Sucursal);
                    stockMgr.DeleteOrden(ordenID);

                    //commit
                    ctx.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex, typeof(Orden).Name);
            }
        }
        #endregion

        #region Objetivos
        /// <summary>
        /// Read-only: the work goes to SucursalCommonMgr and no SaveChanges is called.
        /// </summary>
        public List<RptObjetivoSucursal> GetObjetivosActualesSucursal(EntityID<Sucursal> sucursal, bool includeObjetivoDiario)
        {
            try
            {
                using (var ctx = CreateNewContext())
                {
                    var sucursalCommonMgr = new SucursalCommonMgr(ctx, this.CallerUser, this.Empresa, this.Sucursal);
                    return sucursalCommonMgr.GetObjetivosActualesSucursal(sucursal, includeObjetivoDiario);
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        public List<string> GetNombresObjetivos()
        {
            try
            {
                using (var ctx = CreateNewContext())
                {
                    var sucursalCommonMgr = new SucursalCommonMgr(ctx, this.CallerUser, this.Empresa, this.Sucursal);
                    return sucursalCommonMgr.GetNombresObjetivos();
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }
        #endregion

        #region dynamic query

        /// <summary>
        /// A query with no authorized roles is open to every user; otherwise it is returned only
        /// when the caller holds at least one of its roles.
        /// </summary>
        public List<ConsultaSQL> GetAllConsultasSQLHabilitadasUsuario()
        {
            try
            {
                using (var ctx = CreateNewContext())
                {
                    //Obtengo los roles del usuario logueado
                    var seguridadCommonMgr = new SeguridadCommonMgr(ctx, this.CallerUser, this.Empresa, this.Sucursal);

                    // The caller's permissions are loaded once and passed to every role check, so
                    // the loop adds no query per role.
                    List<PermisoSeguridad> rolesUsuario = ctx.EmptyPermisoSeguridadSet.Where(x => x.IDUsuario == CallerUser.ID).ToList();

                    // All queries are loaded with their roles and filtered in memory.
                    List<ConsultaSQL> consultas = ctx.ConsultaSQLSet.Include(x => x.RolesAutorizados).ToList();
                    List<ConsultaSQL> consultasFiltradas = new List<ConsultaSQL>(consultas.Count);

                    // Scope for the role check: Sucursal if set, else Empresa, but a null Empresa
                    // always switches to GrupoComercial. With Sucursal set and Empresa null the
                    // scope is GrupoComercial; with Sucursal null and Empresa set it is Empresa.
                    MileLio.Commons.Interfaces.ISTEntity ent = this.Sucursal;
                    if (this.Sucursal == null) ent = this.Empresa;
                    if (this.Empresa == null) ent = this.GrupoComercial;

                    foreach (ConsultaSQL consulta in consultas)
                    {
                        if (consulta.RolesAutorizados.Any())
                        {
                            foreach (var rol in consulta.RolesAutorizados)
                            {
                                if (seguridadCommonMgr.UsuarioTieneRol(rol.GetEntityID(), ent, rolesUsuario))
                                {
                                    consultasFiltradas.Add(consulta);
                                    // Stopping at the first matching role keeps a query from being
                                    // added twice.
                                    break;
                                }
                            }
                        }
                        else
                        {
                            consultasFiltradas.Add(consulta);
                        }
                    }

                    return consultasFiltradas;
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// Retorna una tabla con los datos de la query aplicandoles los parametros suministrados.
        /// Agrega a los parametros de la consulta los siguientes parametros
        /// @NOW con la fecha actual
        /// @LOGED_EMPRESA con la Empresa obtenida del usuario logueado en la related company (la obtenida por el set de la propiedad Empresa)
        /// @LOGGED_SUCURSAL con la Sucursal obtenida del usuario logueado en la related company 
        /// </summary>
        public DataTable ExecuteConsulta(ConsultaSQL Consulta, List<ConsultaSQLParamInstance> parameters)
        {
            // Declared outside the try so the catch can report the query text built so far.
            string query = "";
            try
            {
                using (var ctx = CreateNewContext())
                {
                    List<StoredProcedureParameter> storeParmeters = new List<StoredProcedureParameter>();
                    // A null list counts as no user parameters; the built-in parameters are still
                    // added.
                    if (parameters == null) parameters = new List<ConsultaSQLParamInstance>();

                    foreach (ConsultaSQLParamInstance p in parameters)
                    {
                        string nombre = p.Parameter.Nombre;
                        object valor = null;
                        // A type the switch does not list leaves the value null and the type
                        // String.
                        DbType tipo = DbType.String;
                        switch (p.Parameter.Tipo)
                        {
                            case TipoParametroConsultaSQL.STRING:
                                valor = (p.Value != null) ? p.Value : null;
                                tipo = DbType.String;
                                break;
                            case TipoParametroConsultaSQL.INT:
                                // Convert throws on a value it cannot convert, for example a
                                // non-numeric string; "42" becomes 42.
                                valor = (p.Value != null) ? Convert.ToInt32(p.Value) : (int?)null;
                                tipo = DbType.Int32;

                                break;
                            case TipoParametroConsultaSQL.LONG:
                                valor = (p.Value != null) ? Convert.ToInt64(p.Value) : (long?)null;
                                tipo = DbType.Int64;

                                break;
                            case TipoParametroConsultaSQL.DATE:
                            // DATE and DATE_TIME both map to DbType.DateTime.
                            case TipoParametroConsultaSQL.DATE_TIME:
                                valor = (p.Value != null) ? Convert.ToDateTime(p.Value) : (DateTime?)null;
                                tipo = DbType.DateTime;

                                break;
                            case TipoParametroConsultaSQL.DECIMAL:
                                valor = (p.Value != null) ? Convert.ToDecimal(p.Value) : (decimal?)null;
                                tipo = DbType.Decimal;
                                break;
                          
                            case TipoParametroConsultaSQL.BOOL:
                                valor = (p.Value != null) ? Convert.ToBoolean(p.Value) : (bool?)null;
                                tipo = DbType.Boolean;
                                break;
                            case TipoParametroConsultaSQL.ENTITY_SELECTOR:

                                // An EntitySelectionData value contributes its ID; any other
                                // non-null value is converted, so "15" becomes 15L.
                                if (p.Value == null) 
                                    valor = null;
                                else 
                                    if(p.Value is EntitySelectionData ) 
                                        valor = (p.Value as EntitySelectionData).ID; 
                                    else 
                                        valor = Convert.ToInt64(p.Value);

                                tipo = DbType.Int64;
                                break;
                            default:
                                break;
                        }

                        // Whether the parameter may be null comes from the parameter definition,
                        // not from the value.
                        storeParmeters.Add(new StoredProcedureParameter(nombre, valor, tipo, p.Parameter.IsNulleable, ParameterDirection.Input));
                    }

                    //Quito los comentarios y lad cadena que los contiene
                    var queryLines = Consulta.Query.Split(new[] { Environment.NewLine }, StringSplitOptions.None);
                    List<string> queryWhitoutComments = new List<string>();

                    foreach (var line in queryLines)
                    {
                        if (line.Contains("--"))
                            query = query + line.Substring(0, line.IndexOf("--")) + " ";
                        else
                            query = query + line + " ";

                    }

                    // Any \n or \r left by line endings that differ from Environment.NewLine
                    // become spaces.
                    query = query.Replace("\n", " ");
                    query = query.Replace("\r", " ");
                    // {Name} placeholders become parameter references, so "{Desde}" becomes
                    // "@Desde"; the bracket tokens below become the built-in parameter names.
                    query = query.Replace("{", "@");
                    query = query.Replace("}", "");
                    query = query.Replace("[NOW]", "@NOW");
                    query = query.Replace("[IDUsuario]", "@CALLER_USER");
                    query = query.Replace("[IDEmpresa]", "@LOGED_EMPRESA");
                    query = query.Replace("[IDSucursal]", "@LOGGED_SUCURSAL");
                    query = query.Replace("[IDPOS]", "@LOGGED_POS");


                    // The built-in parameters are added whether or not the query uses them;
                    // Empresa, Sucursal and POS go as null when they are not set.
                    storeParmeters.Add(new StoredProcedureParameter("NOW", DateTime.Now, DbType.Date, false, ParameterDirection.Input));
                    storeParmeters.Add(new StoredProcedureParameter("CALLER_USER", this.CallerUser.ID, DbType.Int64, false, ParameterDirection.Input));
                    storeParmeters.Add(new StoredProcedureParameter("LOGED_EMPRESA", this.Empresa == null ? (long?)null : this.Empresa.ID, DbType.Int64, true, ParameterDirection.Input));
                    storeParmeters.Add(new StoredProcedureParameter("LOGGED_SUCURSAL", this.Sucursal == null ? (long?)null : this.Sucursal.ID, DbType.Int64, true, ParameterDirection.Input));
                    storeParmeters.Add(new StoredProcedureParameter("LOGGED_POS", this.Pos == null ? (long?)null : this.Pos.ID, DbType.Int64, true, ParameterDirection.Input));

                    return ctx.ExecuteQuery(query, storeParmeters.ToArray());
                }
            }
            catch (Exception ex)
            {
                // HandleExceptionInfo receives the processed query text along with the exception.
                throw BLExceptionHandler.HandleExceptionInfo(ex, "Query = " + query);
            }
        }

        /// <summary>
        /// Almacena una vista de la consulta
        /// </summary>
        public ConsultaSQLView SaveConsultaSQLView(ConsultaSQL consulta, ConsultaSQLView view, string layout, string nombreView, TipoViewConsultaSQL tipoView)
        {
            try
            {
                // consulta is required; a null view means a new one is created.
                if (consulta == null) throw new ArgumentNullException("consulta");
                using (var ctx = CreateNewContext())
                {
                    if (view == null)
                    {
                        // A new view is added to the query's Views and the query is applied to the
                        // context before the view itself.
                        view = new ConsultaSQLView() { Layout = layout, Nombre = nombreView, TipoView = tipoView };
                        consulta.Views.Add(view);
                        ctx.ApplyChanges(consulta);

                    }
                    else
                    {
                        // For an existing view StartTracking is called before the name, layout and
                        // type are overwritten.
                        view.StartTracking();
                        view.Nombre = nombreView;
                        view.Layout = layout;
                        view.TipoView = tipoView;
                    }

                    ctx.ApplyChanges(view);
                    ctx.SaveChanges();

                    //acepto los cambios en la entidades
                    consulta.AcceptChanges();
                    consulta.Views.ToList().ForEach(x => x.AcceptChanges());

                    // Returns the created view, or the same object that was passed in.
                    return view;
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// Borra la consulta tomando la id (Si la consulta no existe entonce no hace nada.
        /// </summary>
        public void DeleteConsultaSQLView(ConsultaSQL entity)
        {
            // This check runs outside the try, so a null argument reaches the caller without going
            // through the handler.
            if (entity == null) throw new ArgumentNullException("entity");

            try
            {
                using (var ctx = CreateNewContext())
                {
                    // The query itself, matched by entity.ID, is deleted, not a single view; when
                    // no match exists the method returns without saving.
                    ConsultaSQL consulta = ctx.EmptyConsultaSQLSet.FirstOrDefault(x => x.IDConsultaSQL == entity.ID);
                    if (consulta == null) return;
                    ctx.DeleteObject(consulta);

                    ctx.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }
        #endregion

    }
}
