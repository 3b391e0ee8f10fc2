/*
 * Checks whether a stored picture is still referenced and deletes it, lists and resolves data
 * import formats, parses delimited text files into selection data, and saves formats. Each public
 * method wraps its work in try/catch and rethrows whatever BLExceptionHandler.HandleException
 * returns, so callers only ever see handler-produced exceptions. DeleteImagen performs none of the
 * reference checks that CheckDeleteImagen does, so the two are independent calls. ParseDataFile
 * first reads and validates every line of the file, and only then hands the rows to the format's
 * import type for conversion. Most methods open and dispose their own context, but
 * GetAllDataImportFormats can take its context from a QueryHelper.
 */
#region

using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Properties;
using MileLio.Commons.Utils;
using MileLio.Common.BL.Utils;
using MileLio.Entities;
using MileLio.Entities.Utils;
using MileLio.Entities.Utils.DataImportFormatTypes;
using QueryHelper = MileLio.Common.BL.Utils.QueryHelper;

#endregion

namespace MileLio.Common.BL
{
    public partial class CommonFacade
    {
        #region Imagen
        /// <summary>
        /// Returns null when nothing references the picture, otherwise the localized message for
        /// the first kind of reference found; a missing picture throws rather than returning null.
        /// </summary>
        public String CheckDeleteImagen(EntityID<Imagen> imagenID)
        {
            try
            {
                if (imagenID == null)
                    throw new ArgumentNullException("imagenID");

                using (var ctx = CreateNewContext())
                {
                    // A single query projects the count of every related collection, so the
                    // database is asked once instead of once per relation; FirstOrDefault yields
                    // null when no row has this ID.
                    var count = ctx.EmptyImagenSet
                        .Where(x => x.IDImagen == imagenID.ID)
                        .Select(x => new
                        {
                            Sucursales = x.Sucursales.Count,
                            Usuarios = x.Usuarios.Count,
                            TiposDocumento = x.TiposDocumento.Count,
                            TarjetasCredito = x.TarjetasCredito.Count,
                            SKUs = x.SKUs.Count,
                            ProductosImagenPrincipal = x.ProductosImagenPrincipal.Count,
                            Productos = x.Productos.Count,
                            POSsImgFondo = x.POSsImgFondo.Count,
                            GadgetWindowsUsuarios = x.GadgetWindowsUsuarios.Count,
                            Empresas = x.Empresas.Count
                        })
                        .FirstOrDefault();

                    if (count == null)
                        throw new EntityNotFoundException(typeof(Imagen), imagenID.ID);

                    // The checks run in a fixed order and the first positive count wins, so a
                    // picture used by both Sucursales and Usuarios reports only the Sucursales
                    // message.
                    if (count.Sucursales > 0)
                        return ResourceHelper.GetExceptionMsg(
                            "CannotDeleteImagenWithSucursales");
                    if (count.Usuarios > 0)
                        return ResourceHelper.GetExceptionMsg(
                            "CannotDeleteImagenWithUsuarios");
                    if (count.TiposDocumento > 0)
                        return ResourceHelper.GetExceptionMsg(
                            "CannotDeleteImagenWithTiposDocumento");
                    if (count.TarjetasCredito > 0)
                        return ResourceHelper.GetExceptionMsg(
                            "CannotDeleteImagenWithTarjetasCredito");
                    if (count.SKUs > 0)
                        return ResourceHelper.GetExceptionMsg(
                            "CannotDeleteImagenWithSKUs");
                    // Both product relations share one message, so either kind of product link
                    // blocks deletion in the same way.
                    if (count.Productos > 0 || count.ProductosImagenPrincipal > 0)
                        return ResourceHelper.GetExceptionMsg(
                            "CannotDeleteImagenWithProductos");
                    if (count.POSsImgFondo > 0)
                        return ResourceHelper.GetExceptionMsg(
                            "CannotDeleteImagenWithFondos");
                    if (count.GadgetWindowsUsuarios > 0)
                        return ResourceHelper.GetExceptionMsg(
                            "CannotDeleteImagenWithGadgetWindows");
                    if (count.Empresas > 0)
                        return ResourceHelper.GetExceptionMsg(
                            "CannotDeleteImagenWithEmpresas");
                }
                return null;
            }
            catch (Exception ex)
            {
                // Errors are never swallowed: the handler's result is rethrown, including the
                // ArgumentNullException and EntityNotFoundException raised above.
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// Deletes the picture row without looking at its references; a missing ID throws
        /// EntityNotFoundException.
        /// </summary>
        public void DeleteImagen(EntityID<Imagen> imagenID)
        {
            try
            {
                if (imagenID == null) throw new ArgumentNullException("imagenID");

                using (var ctx = CreateNewContext())
                {
                    Imagen imagen = ctx.EmptyImagenSet
                        .Where(x => x.IDImagen == imagenID.ID)
                        .FirstOrDefault();

                    if (imagen == null)
                        throw new EntityNotFoundException(
                            typeof(Imagen), imagenID.ID);

                    // The entity is marked for deletion and its changes are applied to the context
                    // before SaveChanges writes them in one call.
                    ctx.DeleteObject(imagen);
                    ctx.ApplyChanges(imagen);
                    ctx.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }
        #endregion
        /// <summary>
        /// Returns the formats whose stored tType equals the enum's integer value, sorted by Name;
        /// the result is an empty list when none match.
        /// </summary>
        public List<DataImportFormat> GetAllDataImportFormats(DataImportType formatType, QueryHelper qHelper = null)
        {
            // The context is obtained through qHelper, and DisposeIfNeeded in the finally block
            // runs on both success and failure.
            MileLioEntities ctx = GetContext(qHelper);
            try
            {
                return ctx.DataImportFormatSet
                    .Where(x => x.tType == (int)formatType)
                    .OrderBy(x => x.Name)
                    .ToList();
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
            finally
            {
                DisposeIfNeeded(qHelper, ctx);
            }
        }

        #region Importación

        /// <summary>
        /// Resolves the import format named by a configuration parameter. The parameter is read for
        /// the most specific scope available (Sucursal, else Empresa, else GrupoComercial), and its
        /// value is then matched exactly against format Name. Both an unset parameter and a name
        /// with no matching format throw a BusinessException of type CONFIGURATION.
        /// </summary>
        private DataImportFormat GetDataImportFormat(String codParam, MileLioEntities ctx)
        {
            var confMgr = new ConfiguracionCommonMgr(ctx, CallerUser, Empresa, Sucursal);
            var paramInstObj = confMgr.GetValorParametro(Sucursal ?? (ISTEntity)Empresa ?? GrupoComercial, codParam, true);

            if (paramInstObj != null)
            {
                String name = paramInstObj.GetString();
                var format = ctx.EmptyDataImportFormatSet
                    .FirstOrDefault(x => x.Name == name);
                if (format == null)
                    throw new BusinessException(
                        String.Format(ExceptionsMsgs.InvetarioDataImport_CodeNotFound, name, codParam),
                        ExceptionType.CONFIGURATION);
                return format;
            }
            else
                throw new BusinessException(String.Format(ExceptionsMsgs.ParameterNotConfigured, codParam),
                                            ExceptionType.CONFIGURATION);
        }

        /// <summary>
        /// Parsea un documento de texto y obtiene los valores leídos (EntitySelectionData)
        /// </summary>
        /// <param name="fileName">Ruta del documento</param>
        /// <param name="format">Formato del documento</param>
        /// <returns>Lista de EntitySelectionData</returns>
        public List<EntitySelectionData> ParseDataFile(String fileName, DataImportFormat format)
        {
            // The current culture is cloned so it can be restored in finally. The thread gets a
            // second, writable clone that is modified below, which leaves ci untouched.
            CultureInfo ci = (CultureInfo)CultureInfo.CurrentCulture.Clone();
            
            Thread.CurrentThread.CurrentCulture = (CultureInfo)ci.Clone();
            int lineNum = 0;

            try
            {
                // While the file is read and converted, '.' is the decimal separator and there is
                // no group separator, so "1234.50" reads as 1234.5 whatever the user's culture is.
                Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator = ".";
                Thread.CurrentThread.CurrentCulture.NumberFormat.NumberGroupSeparator = "";
                if (format == null)
                    throw new ArgumentNullException("format");
                if (StringUtils.IsNullOrWhiteSpace(fileName))
                    throw new ArgumentNullException("fileName");

                // Product categories are loaded once and used twice: to choose the import type and
                // again during conversion.
                List<CategoriaProducto> listaCatProductos = GetAllCategoriaProducto();

                List<EntitySelectionData> data = new List<EntitySelectionData>();

                // The format's comma-separated Fields list sets how many values each line must
                // have; for example, "A,B,C" means three.
                List<String> fields = format.Fields.Split(new[] {","},
                                                           StringSplitOptions.None).ToList();

                List<String[]> lines = new List<string[]>();

                using (StreamReader sr = File.OpenText(fileName))
                {
                    String input = null;
                    while ((input = sr.ReadLine()) != null)
                    {
                        lineNum++;
                        // lineNum counts every physical line, including skipped blank lines and
                        // '#' comment lines, so the reported number matches the line's position in
                        // the file.
                        if (String.IsNullOrWhiteSpace(input) || input.StartsWith("#")) continue;

                        // StringSplitOptions.None keeps empty fields, so "a;;c" with separator ";"
                        // gives three values with an empty middle one, and a trailing separator
                        // adds an empty value that counts.
                        String[] values = input.Split(new[] {format.FieldSeparator}, StringSplitOptions.None);
                        // One line with the wrong count aborts the whole parse and nothing is
                        // returned. For example, with fields "A,B,C" the line "1;2" throws,
                        // reporting 3 expected and 2 found.
                        if (values.Length != fields.Count)
                        {
                            throw new Exception(
                                string.Format("Error de Formato en línea {0}. Se esperaban {1} campos y se encontraron {2}",
                                              lineNum, fields.Count, values.Length));
                        }
                        lines.Add(values);
                    }
                }

                // The import type is obtained only after the whole file has been read and
                // validated; it turns the raw rows into EntitySelectionData.
                DataImportFormatType dif = format.GetImportData(listaCatProductos);
                return dif.GetData(fields, lines, listaCatProductos);
            }
            catch (Exception ex)
            {
                // Every failure, including the argument checks and format errors, is wrapped in a
                // BusinessException that keeps the original message before the handler sees it.
                var exception = new BusinessException(ex.Message, ex);
                throw BLExceptionHandler.HandleException(exception);
            }
            finally {
                // Puts back the caller's original culture on every path, including failures.
                Thread.CurrentThread.CurrentCulture = ci;
            }
        }

        /// <summary>
        /// Applies the format's tracked changes in a new context and saves them. AcceptChanges then
        /// marks the caller's instance as unchanged, so a later save does not resend the same
        /// changes. On failure, the entity is passed to the handler together with the exception.
        /// </summary>
        public void SaveDataImportFormat(DataImportFormat e)
        {
            try
            {
                using (var ctx = CreateNewContext())
                {
                    ctx.ApplyChanges(e);
                    ctx.SaveChanges();

                    e.AcceptChanges();
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex, e);
            }
        }

        #endregion
    }
}
