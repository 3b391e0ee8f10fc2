using System;
using System.Data.Entity.Core;
using System.Reflection;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Exceptions.Validation;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;

namespace MileLio.Common.BL.Utils
{
    /// <summary>
    /// Traduce la excepción que llega a la capa de negocio en la que se lanza a quien llama: las del negocio
    /// y de validación pasan tal cual, un conflicto de concurrencia pasa a ser una BusinessException, y las
    /// demás se dejan en el log (con la información dada) antes de lanzarse.
    /// </summary>
    public static class BLExceptionHandler
    {
        public static Exception HandleException(this Exception ex)
        {
            return HandleExceptionInfo(ex, null);
        }

        public static Exception HandleException(Exception ex, string entityName)
        {
            return HandleExceptionInfo(ex, entityName == null ? null : "Entidad: " + entityName);
        }

        public static Exception HandleException(Exception ex, ISTEntity entity)
        {
            return HandleExceptionInfo(ex, entity == null ? null : "Entidad: " + entity.GetType().Name + " ID: " + entity.ID);
        }

        public static Exception HandleExceptionInfo(Exception ex, string info)
        {
            // SaveChanges valida cada entidad por reflexión, así que sus excepciones llegan envueltas.
            while (ex is TargetInvocationException && ex.InnerException != null)
                ex = ex.InnerException;

            if (ex is BusinessException || ex is UniqueConstraintException || ex is InvalidPropertyValueException)
                return ex;

            if (ex is OptimisticConcurrencyException)
                return new BusinessException("Otro usuario modificó o borró los datos mientras se editaban; vuelva a cargarlos." + (info == null ? "" : " (" + info + ")"), ex);

            LogHelper.LogUnhandledException(ex, info);
            return ex;
        }
    }
}
