/*
 * Login checks, password and photo changes, and per-user gadgets and gadget windows. Each method
 * opens its own context and disposes it with a using block. It does the work through a manager
 * object or directly on the entity sets, saves, and rethrows any error through
 * BLExceptionHandler.HandleException. The gadget and window save methods follow one order. They
 * load or create a tracked entity, copy the caller's object onto it, save, accept changes, and
 * copy the result back onto the caller's object. Only CheckUser is static, so it is the only
 * method here that runs without the caller's user, company and branch.
 */
using System;
using System.Data.Entity.Core.Objects;
using System.Linq;
using System.Linq.Expressions;

using MileLio.Commons.Exceptions;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Properties;
using MileLio.Common.BL.Utils;
using MileLio.Common.BL.ParamObjects;
using System.Collections.Generic;
using MileLio.Entities;
using MileLio.Commons.Utils;

namespace MileLio.Common.BL
{
    /// <summary>
    /// Esta clase representa el FACADE para la capa de negocio de los Users puntuales de MileLio. Ellos 
    /// son los que ayudaran a obtener los datos de los usuarios del sistema.
    /// Esta clase maneja centraliza la implementacion de los metodos comunes de acceso a Users.
    /// </summary>
    public partial class CommonFacade
    {
        /// <summary>
        /// Being static, it uses an empty context that carries no caller fields. It returns
        /// normally for valid credentials. A null result from ValidateUser becomes a warning-level
        /// BusinessException, which then passes through the handler like any other failure.
        /// </summary>
        public static void CheckUser(string usuario, string password)
        {
            try
            {
                using (MileLioEntities context = CreateEmptyContext())
                {
                    LoginCommonMgr mgr = new LoginCommonMgr();
                    // LoginCommonMgr is built without a context or caller fields, so the context
                    // is handed to ValidateUser directly.
                    Usuario user = mgr.ValidateUser(usuario, password, context);
                    if (user == null)
                        throw new BusinessException(Messages.Facade_UsuarioInvalido, ExceptionType.Warning);
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        public Usuario GetUsuario(string username, string password)
        {
            try
            {
                using (MileLioEntities context = CreateNewContext())
                {
                    // The manager gets a context stamped with the caller fields, and its result is
                    // returned unchanged to the caller.
                    SeguridadCommonMgr commonMgr = new SeguridadCommonMgr(context, CallerUser, Empresa, Sucursal);
                    return commonMgr.GetUsuario(username, password);
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        public void CambiarClaveUsr(string oldPassword, string newPassword)
        {
            try
            {
                using (MileLioEntities context = CreateNewContext())
                {
                    SeguridadCommonMgr commonMgr = new SeguridadCommonMgr(context, CallerUser, Empresa, Sucursal);
                    commonMgr.CambiarClaveUsr(oldPassword, newPassword);

                    // Commits whatever the manager changed on this context. Without it those
                    // changes would be discarded when the using block disposes the context.
                    context.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        public void CambiarUsuarioYFoto(string username, Imagen imagen)
        {
            try
            {
                using (MileLioEntities context = CreateNewContext())
                {
                    SeguridadCommonMgr commonMgr = new SeguridadCommonMgr(context, CallerUser, Empresa, Sucursal);
                    Imagen imagenForDelete = commonMgr.CambiarUsuarioYFoto(username, imagen);
                    // The user and photo change is saved first. The image returned by the manager
                    // is removed only afterwards, in a separate save.
                    context.SaveChanges();

                    if (imagenForDelete != null)
                    {
                        // Any failure while deleting the returned image is swallowed by the empty
                        // catch. The user and photo change, already committed, then stays in place
                        // even when that image cannot be removed.
                        try
                        {
                            context.DeleteObject(imagenForDelete);
                            context.SaveChanges();
                        }
                        catch { }
                    }
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        public void DeleteUserGadget(long idGadgetUsuario)
        {
            try
            {
                using (MileLioEntities context = CreateNewContext())
                {
                    // An unknown id yields null, so the method does nothing and does not throw.
                    // SingleOrDefault throws only if the id matches more than one row.
                    GadgetUsuario gadgetUser = context.EmptyGadgetUsuarioSet.SingleOrDefault(x => x.IDGadgetUsuario == idGadgetUsuario);
                    if (gadgetUser != null)
                    {
                        context.DeleteObject(gadgetUser);
                        context.SaveChanges();
                    }
                }
            }
            catch (Exception ex)
            {
                // The entity type name goes to the handler along with the exception.
                throw BLExceptionHandler.HandleException(ex, typeof(GadgetUsuario).Name);
            }
        }

        public List<GadgetUsuario> GetUserGadgets(GadgetType type, int? pagina = null)
        {
            try
            {
                using (MileLioEntities context = CreateNewContext())
                {
                    ConfiguracionCommonMgr commonMgr = new ConfiguracionCommonMgr(context, CallerUser, Empresa, Sucursal);
                    return commonMgr.GetUserGadgets(type, pagina);
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        public void SaveGadgetSettings(Empresa empresa, Usuario usuario, long gadgetID, long gadgetUsuarioID, string settings, GadgetType type)
        {
            try
            {
                using (MileLioEntities context = CreateNewContext())
                {
                    ConfiguracionCommonMgr commonMgr = new ConfiguracionCommonMgr(context, CallerUser, Empresa, Sucursal);
                    // The manager decides what must be saved. A null result means nothing is
                    // applied or written.
                    GadgetUsuario gadgetUsuario = commonMgr.SaveGadgetSettings(empresa, usuario, gadgetID, gadgetUsuarioID, 
                        settings, type);
                    if (gadgetUsuario != null)
                    {
                        // ApplyChanges turns the state recorded on the entity into an insert or
                        // update. After the save, AcceptChanges marks that state as unchanged.
                        context.ApplyChanges(gadgetUsuario);
                        context.SaveChanges();
                        gadgetUsuario.AcceptChanges();
                    }
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex, typeof(GadgetUsuario).Name);
            }
        }

        public void SaveUserGadget(GadgetUsuario gadgetUI, GadgetType type)
        {
            try
            {
                using (MileLioEntities context = CreateNewContext())
                {
                    GadgetUsuario gadgetUsuario = null;
                    // An existing gadget is reloaded by its ID, while a new one starts from an
                    // empty entity. If the ID is no longer in the database, the method returns
                    // without saving anything.
                    if (!gadgetUI.IsNewEntity())
                        gadgetUsuario = context.EmptyGadgetUsuarioSet.Where(x => x.IDGadgetUsuario == gadgetUI.ID).FirstOrDefault();
                    else
                        gadgetUsuario = new GadgetUsuario();

                    if (gadgetUsuario == null)
                        return;

                    gadgetUI.CopyTo(gadgetUsuario);
                    // After CopyTo, the creation date and creating user are assigned explicitly
                    // from the caller's object.
                    gadgetUsuario.FechaCreacion = gadgetUI.FechaCreacion;
                    gadgetUsuario.UsrCreacion = gadgetUI.UsrCreacion;

                    ConfiguracionCommonMgr commonMgr = new ConfiguracionCommonMgr(context, CallerUser, Empresa, Sucursal);
                    // The manager receives the tracked entity on this same context, so the
                    // SaveChanges below commits what it records.
                    commonMgr.SaveUserGadget(gadgetUsuario, type);

                    context.SaveChanges();
                    gadgetUsuario.AcceptChanges();
                    // Runs only after a successful save and AcceptChanges, so the caller's object
                    // receives the entity's state as saved.
                    gadgetUsuario.CopyTo(gadgetUI);
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        public List<GadgetWindowUsuario> GetUserGadegtWindows()
        {
            try
            {
                using (MileLioEntities context = CreateNewContext())
                {
                    ConfiguracionCommonMgr commonMgr = new ConfiguracionCommonMgr(context, CallerUser, Empresa, Sucursal);
                    return commonMgr.GetUserGadegtWindows();
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        public void SaveUserGadegtWindow(GadgetWindowUsuario windowUI)
        {
            try
            {
                using (MileLioEntities context = CreateNewContext())
                {
                    GadgetWindowUsuario gadgetWindowUser = null;
                    // Same load-or-create rule as SaveUserGadget, but here ApplyChanges is called
                    // directly instead of through a manager.
                    if (!windowUI.IsNewEntity())
                        gadgetWindowUser = context.EmptyGadgetWindowUsuarioSet.Where(x => x.IDGadgetWindowUsuario == windowUI.ID).FirstOrDefault();
                    else
                        gadgetWindowUser = new GadgetWindowUsuario();

                    if (gadgetWindowUser == null)
                        return;

                    windowUI.CopyTo(gadgetWindowUser);
                    context.ApplyChanges(gadgetWindowUser);
                    context.SaveChanges();
                    gadgetWindowUser.AcceptChanges();
                    // Copies the saved window back onto the caller's object, as SaveUserGadget
                    // does for gadgets.
                    gadgetWindowUser.CopyTo(windowUI);
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        public void DeleteUserGadegtWindow(GadgetWindowUsuario window)
        {
            try
            {
                using (MileLioEntities context = CreateNewContext())
                {
                    ConfiguracionCommonMgr commonMgr = new ConfiguracionCommonMgr(context, CallerUser, Empresa, Sucursal);
                    // The manager records the removal on this context, and the following
                    // SaveChanges commits it.
                    commonMgr.DeleteUserGadegtWindow(window);
                    context.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        public GadgetWindowUsuario CreateNewGadgetWindow()
        {
            try
            {
                using (MileLioEntities context = CreateNewContext())
                {
                    ConfiguracionCommonMgr commonMgr = new ConfiguracionCommonMgr(context, CallerUser, Empresa, Sucursal);
                    // The context is disposed when the using block ends, so the returned window is
                    // no longer tracked by it.
                    return commonMgr.CreateNewGadgetWindow();
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }
    }
}
