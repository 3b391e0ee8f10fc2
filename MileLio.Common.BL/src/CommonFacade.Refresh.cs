using System;
using System.Data.Entity.Core.Objects;
using System.Linq.Expressions;

using MileLio.Common.BL.ParamObjects;
using MileLio.Common.BL.Utils;
using MileLio.Entities;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Properties;
using MileLio.Commons.Utils;

namespace MileLio.Common.BL
{
    /// <summary>
    /// Esta clase representa el FACADE para la capa de negocio de los Common puntuales de MileLio. Ellos 
    /// son los que ayudaran a obtener los datos comunes para otras operaciones menos comunes del sistema.
    /// Esta clase maneja centraliza la implementacion de los metodos mas comunes de acceso a datos comunes.
    /// </summary>
    public partial class CommonFacade
    {
        protected void RefreshInternal<T>(T entity, MileLioEntities context, params Expression<Func<T, object>>[] propertiesToRefresh) where T : ISTEntity, IObjectWithChangeTracker
        {
            if (entity == null)
                return;

            bool dispose = context == null;
            MileLioEntities ctx = GetContext(null, context);
            try
            {
                if (!entity.IsNewEntity())
                    (new GenericCommonMgr(ctx, CallerUser, Empresa, Sucursal)).Refresh(entity, propertiesToRefresh);
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
            finally
            {
                if (dispose)
                    DisposeIfNeeded(null, ctx);
            }
        }

        public void Refresh<T>(T entity, QueryHelper qHelper, params Expression<Func<T, object>>[] propertiesToRefresh) where T : ISTEntity, IObjectWithChangeTracker
        {
            if (qHelper == null)
                throw new ArgumentException("qHelper");

            RefreshInternal(entity, qHelper.GetContext(), propertiesToRefresh);
        }
    }
}
