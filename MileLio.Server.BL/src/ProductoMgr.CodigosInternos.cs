/*
 * Builds a SKU's internal code from the barcode configuration of its company and management unit.
 * GenerateCodigoInternoSKU walks the configured items in order and appends one segment per item
 * (quality, product code, size, category value or season). FillCodigo cuts and pads each segment
 * to the item's width. GenerateCodigosInternosSKUs resolves the inputs for a product's SKUs,
 * reading category values from the database when the entities carry none, and calls
 * GenerateCodigoInternoSKU once per SKU. Nothing is written to the context.
 */
using System;
using System.Data.Entity.Core.Objects;
using System.Linq;
using System.Collections.Generic;
using MileLio.Entities;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Utils;
using MileLio.Commons;

namespace MileLio.Server.BL
{
    internal partial class ProductoMgr : ServerBLManager
    {
        #region Public Methods

        /// <summary>
        /// Quality and company are required. A missing configuration for the company and management
        /// unit throws with both names. An item type the switch does not cover contributes nothing
        /// to the code.
        /// </summary>
        internal string GenerateCodigoInternoSKU(EntityID<Empresa> idEmpresa, EntityID<Talle> idTalle, EntityID<Calidad> idCalidad, EntityID<UnidadGestion> idUnidadGestion, EntityID<Temporada> idTemporada, string codigoInternoProducto, List<ValorCategoria> valoresCategoriaProducto, List<ValorCategoria> valoresCategoriaSKU)
        {
            if (idCalidad == null)
                throw new ArgumentNullException("idCalidad");
            if (idEmpresa == null)
                throw new ArgumentNullException("idEmpresa");
            var configcb = new ConfiguracionMgr(Context, CallerUser, Empresa, Sucursal).GetConfiguracionCodBarras(idEmpresa, idUnidadGestion);
            if (configcb == null)
            {
                var empresaNombre = Context.EmpresaSet.Where(x => x.IDEmpresa == idEmpresa.ID).Select(x => x.Nombre).First();
                var udgestionNombre = Context.UnidadGestionSet.Where(x => x.IDUnidadGestion == idUnidadGestion.ID).Select(x => x.Nombre).First();
                throw new BusinessException(ResourceHelper.GetExceptionMsg("GenerationCodigoBarras_ConfigurationNotExist", empresaNombre, udgestionNombre), ExceptionType.Error);
            }
            // The quality with the lowest IDCalidad; idCalidad is compared with it to decide
            // whether the quality segment is dropped.
            var calidadPrimera = GetCalidadPrimeraID();

            var ret = "";
            foreach (var item in configcb.OrderedItems)
            {
                switch (item.TipoItemCodigo)
                {
                    case TipoItemCodigo.CodigoCalidad:
                        // With IgnorarCodCalidadInicial set, first-quality SKUs get no quality
                        // segment at all, not even padding, and continue moves to the next item.
                        if (configcb.IgnorarCodCalidadInicial && idCalidad.Equals(calidadPrimera))
                            continue;
                        var calidad = Context.CalidadSet.Where(x => x.IDCalidad == idCalidad.ID)
                                            .Select(x => new { x.Codigo, x.Nombre })
                                            .First();
                        ret += FillCodigo(calidad.Codigo, calidad.Nombre, item);
                        break;
                    case TipoItemCodigo.CodigoProducto:
                        // The label "Prod: " plus the code only appears if FillCodigo rejects the
                        // value.
                        ret += FillCodigo(codigoInternoProducto, "Prod: " + codigoInternoProducto, item);
                        break;
                    case TipoItemCodigo.CodigoTalle:
                        if (idTalle != null)
                        {
                            var talle = Context.EmptyTalleSet.Where(x => x.IDTalle == idTalle.ID)
                                                .Select(x => new { x.Codigo, x.Valor1, x.Valor2, x.Valor3 })
                                                .First();
                            ret += FillCodigo(talle.Codigo, talle.Valor1 + "-" + talle.Valor2 + "-" + talle.Valor3, item);
                        }
                        else
                        {
                            // A SKU without a size gets an empty value. With DigitosDesde 1 the
                            // segment is then only padding, or nothing for DerechaDelCodigo. With
                            // DigitosDesde above 1 the empty value fails in FillCodigo.
                            ret += FillCodigo("", "TALLE", item);
                        }
                        break;
                    case TipoItemCodigo.CodigoCategoria:
                        //itero buscando los valores
                        ValorCategoria valorCategoria = null;
                        if (valoresCategoriaSKU != null)
                            valorCategoria = valoresCategoriaSKU.Where(vc => vc.IDCategoria == item.IDCategoria).FirstOrDefault();
                        if (valorCategoria == null && valoresCategoriaProducto != null)
                            valorCategoria = valoresCategoriaProducto.Where(vc => vc.IDCategoria == item.IDCategoria).FirstOrDefault();
                        if (valorCategoria == null)
                            throw new BusinessException(StringUtils.FormatString("No se encontró el valor de la categorioa {0} en el Producto {1}", item.IDCategoriaProducto, codigoInternoProducto), ExceptionType.Error);
                        ret += FillCodigo(valorCategoria.Codigo, valorCategoria.Valor, item);
                        break;
                    case TipoItemCodigo.CodigoTemporada:
                        // No season ID, or an ID that is not found, falls back to an empty value,
                        // as in the size case.
                        var temporada = idTemporada == null ? null : Context.EmptyTemporadaSet.Where(x => x.IDTemporada == idTemporada.ID)
                                            .Select(x => new { x.Codigo, x.Nombre })
                                            .FirstOrDefault();
                        if (temporada != null)
                            ret += FillCodigo(temporada.Codigo, temporada.Nombre, item);
                        else
                            ret += FillCodigo("", "TEMPORADA", item);
                        break;
                }
            }
            return ret;
        }

        /// <summary>
        /// Returns null when the manager has no company; otherwise one code per SKU, every one
        /// generated as first quality whatever quality the SKU has. A SKU listed twice makes
        /// Dictionary.Add throw.
        /// </summary>
        internal Dictionary<SKU, string> GenerateCodigosInternosSKUs(List<SKU> skus, Producto p)
        {
            if (Empresa != null)
            {
                var calidadPID = GetCalidadPrimeraID();
                var generados = new Dictionary<SKU, string>();

                // If the product object has no category values loaded, they are read from the
                // stored product; a product not yet stored then yields null.
                var valoresCategoriaProducto = p.ValoresCategoria;
                if (!valoresCategoriaProducto.Any())
                    valoresCategoriaProducto = Context.EmptyProductoSet.Where(x => x.IDProducto == p.IDProducto)
                                                    .Select(x => x.ValoresCategoria)
                                                    .FirstOrDefault();

                foreach (var sku in skus)
                {
                    // The SKU's season wins; the product's season is the fallback.
                    var idTemporada = sku.GetReferenceEntityID(x => x.Temporada);
                    if (idTemporada == null)
                        idTemporada = p.GetReferenceEntityID(x => x.Temporada);

                    // Same fallback as for the product values, looked up by IDSKU.
                    var valoresCategoriaSKU = sku.Valores;
                    if (!valoresCategoriaSKU.Any())
                        valoresCategoriaSKU = Context.EmptySKUSet.Where(x => x.IDSKU == sku.IDSKU)
                                                        .Select(x => x.Valores)
                                                        .FirstOrDefault();

                    var generado = GenerateCodigoInternoSKU(Empresa.GetEntityID(),
                        sku.GetReferenceEntityID(x => x.Talle),
                        calidadPID,
                        p.GetReferenceEntityID(x => x.UnidadGestion),
                        idTemporada,
                        p.CodigoInterno,
                        valoresCategoriaProducto != null ? valoresCategoriaProducto.ToList() : null,
                        valoresCategoriaSKU != null ? valoresCategoriaSKU.ToList() : null);
                    generados.Add(sku, generado);
                }
                return generados;
            }
            else
                return null;
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Cuts the value to the item's window and pads it. DigitosDesde is a 1-based start and
        /// Digitos is the width. A value at least Digitos long keeps Digitos characters from the
        /// start; a shorter value keeps everything from the start and is padded. Example: "ABCDEF"
        /// with start 2 and width 3 gives "BCD"; "AB" with start 1, width 4, fill '0' and Izquierda
        /// gives "00AB".
        /// </summary>
        private string FillCodigo(string value, string entityNameForError, ConfiguracionCodBarrasItem item)
        {
            if (item.DigitosDesde < 1)
                throw new BusinessException("Error en la configuración de código de barra, el dígito desde debe ser mayor a 0", ExceptionType.Error);
            var lengthExceeded = false;

            // Substring throws when the window runs past the end, for example "ABCD" with start 3
            // and width 3. The catch turns that, and a null value, into lengthExceeded.
            try
            {
                if (value.Length >= item.Digitos)
                    value = value.Substring(item.DigitosDesde - 1, item.Digitos);
                else
                    value = value.Substring(item.DigitosDesde - 1);
            }
            catch
            {
                lengthExceeded = true;
            }

            var maxLength = item.Digitos;
            if (!lengthExceeded && value.Length <= maxLength)
            {
                var relleno = "";
                // Appends one CaracterRelleno per missing position, counted against the width
                // after cutting.
                for (int i = 0; i < maxLength - value.Length; i++)
                    relleno += item.CaracterRelleno;
                switch (item.TipoRelleno)
                {
                    case ConfigCodBarraTipoRelleno.DerechaDelCodigo:
                        // DerechaDelCodigo returns the value without padding, so the segment can
                        // be shorter than Digitos.
                        return value;
                    case ConfigCodBarraTipoRelleno.Izquierda:
                        return relleno + value;
                    case ConfigCodBarraTipoRelleno.Derecha:
                        return value + relleno;
                    default:
                        throw new ErrorDeProgramacionException("Tipo de Relleno no fefinido");
                }
            }
            else
            {
                if (lengthExceeded)
                    throw new BusinessException(ResourceHelper.GetExceptionMsg("GenerationCodigoBarras_InvalidLength", value, item.DigitosDesde, item.Digitos) + item, ExceptionType.Error);

                // Each item type has its own message with the value's length and the width; a type
                // with no case raises ErrorDeProgramacionException.
                switch (item.TipoItemCodigo)
                {
                    case TipoItemCodigo.CodigoCalidad:
                        throw new BusinessException(ResourceHelper.GetExceptionMsg("GenerationCodigoBarras_CalidadTooLong", entityNameForError, value, value.Length, maxLength), ExceptionType.Error);
                    case TipoItemCodigo.CodigoProducto:
                        throw new BusinessException(ResourceHelper.GetExceptionMsg("GenerationCodigoBarras_CodigoTooLong", entityNameForError, value, value.Length, maxLength), ExceptionType.Error);
                    case TipoItemCodigo.CodigoTalle:
                        throw new BusinessException(ResourceHelper.GetExceptionMsg("GenerationCodigoBarras_TalleTooLong", entityNameForError, value, value.Length, maxLength), ExceptionType.Error);
                    case TipoItemCodigo.CodigoCategoria:
                        throw new BusinessException(ResourceHelper.GetExceptionMsg("GenerationCodigoBarras_CategoriaTooLong", entityNameForError, value, item.Categoria.Nombre, value.Length, maxLength), ExceptionType.Error);
                    case TipoItemCodigo.CodigoTemporada:
                        throw new BusinessException(ResourceHelper.GetExceptionMsg("GenerationCodigoBarras_TemporadaTooLong", entityNameForError, value, value.Length, maxLength), ExceptionType.Error);
                    default:
                        throw new ErrorDeProgramacionException("Error al generar Codigo de Barras, falta case en el switch para generar mensaje de error apropiado.");
                }
            }
        }

        #endregion Private Methods
    }
}
