/*
 * Prepares data for printing and reprinting point-of-sale documents. A generic helper, chosen by
 * its type argument, loads related entities into an Entity Framework context so that vouchers
 * (Vale) and orders (Pedido) can be rendered. The cash-closing report is delegated to
 * FacturacionCommonMgr, built with the facade's user, company and branch. Reprinting by type,
 * series and number first finds the document id in a short-lived context, then passes it to the
 * id-based overload.
 */
#region Usings

using System;
using System.Linq;
using MileLio.Entities;
using MileLio.Commons.Utils;
using MileLio.Common.BL.Utils;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Properties;
using DevExpress.XtraReports.UI;
#endregion

namespace MileLio.Common.BL
{
    public partial class CommonFacade
    {
        #region PrivateMethods

        private void LoadDocumentoPropertiesForImpresion<T>(MileLioEntities ctx, Documento documento)
        {
            ctx.EmpresaSet.ToList(); //Force Loading of Configuracion
            ctx.LoadPropertiesForced<Documento>(documento, x => x.ReimpresionesDocumentos, x => x.Formularios);

            // Only the type argument chooses the branch. Any T other than Vale or Pedido gets only
            // the reprint and form properties loaded above.
            if (typeof(T) == typeof(Vale))
            {
                var realDoc = documento as Vale;
                ctx.LoadPropertiesIfNull(realDoc, x => x.TipoDocumento, x => x.ImpuestoIVA, x => x.Moneda, x => x.POS, x => x.Sucursal.Direccion, x => x.Cliente, x => x.FacturasAutoGenerado, x => x.FacturasVendido, x => x.UsuarioCancelacion);
            }
            else if (typeof(T) == typeof(Pedido))
            {
                var realDoc = documento as Pedido;

                // These bulk loads run before the Pedido navigation paths are loaded below.
                ctx.EmptyCategoriaProductoSet.ToList(); //Force Loading Categorias
                ctx.EmptyValorCategoriaSet.ToList(); //Force Loading ValoresCategoria
                ctx.EmptyTalleSet.ToList(); //Force Loading de talles
                ctx.EmptyCalidadSet.ToList(); //Force Loading de Calidades

                ctx.LoadPropertiesIfNull(realDoc, x => x.TipoDocumento, x => x.ImpuestoIVA, x => x.Moneda, x => x.POS, x => x.Sucursal.Direccion, x => x.Cliente, x => x.Direccion, x => x.Proveedor, x => x.SKUs.First().SKUEmpresa.SKU.Producto, x => x.SKUs.First().SKUEmpresa.CodigosBarras, x => x.SucursalDestino, x => x.SucursalOrigen, x => x.VendedorMayorista);
            }
        }

        #endregion

        #region PublicMethods

        public XtraReport PreviewDocument<T>(long idDocumento) where T : Documento
        {
            try
            {
                return null;
            }
            catch (Exception exception)
            {
                throw BLExceptionHandler.HandleException(exception);
            }
        }

        #region Impresion Pos

        public XtraReport CreateCierreCajaReport(EntityID<ArqueoCaja> idArqueo)
        {
            try
            {
                // The context is disposed when this block ends, so the manager must finish
                // building the report inside it.
                using (var ctx = CreateNewContext())
                {
                    var fCommonMgr = new FacturacionCommonMgr(ctx, CallerUser, Empresa, Sucursal);
                    return fCommonMgr.CreateCierreCajaReport(idArqueo);
                }
            }
            catch (Exception exception)
            {
                throw BLExceptionHandler.HandleException(exception);
            }
        }

        #endregion
        #endregion

        #region IDocumentos
        public void ReimprimirDocumento(long idTipoDocumento, string serieInterna, long numeroInterno, long idMotivo, long idPos, string comentarios)
        {
            try
            {
                long? idDocumento = null;
                using (var ctx = CreateNewContext())
                {
                    // Both sides are uppercased, so the series match ignores case: "a1" matches a
                    // stored "A1". The error message shows the uppercased series.
                    serieInterna = serieInterna.ToUpper();
                    // Projecting to long? makes FirstOrDefault return null, not 0, when nothing
                    // matches. The search is limited to the current branch, and only the first
                    // match is used.
                    idDocumento = ctx.EmptyDocumentoSet.Where(d => d.IDTipoDocumento == idTipoDocumento && d.SerieInterna.ToUpper() == serieInterna && d.NumeroInterno == numeroInterno && d.IDSucursal == Sucursal.IDSucursal).Select(d => (long?)d.IDDocumento).FirstOrDefault();
                    if (!idDocumento.HasValue) throw new BusinessException(string.Format(Messages.ImpresionDocs_DocumentoSerieNumeroNotFound, serieInterna, numeroInterno), ExceptionType.User);
                }

                // This runs after the lookup context is disposed and delegates to the id-based
                // overload.
                ReimprimirDocumento(idDocumento.Value, idMotivo, idPos, comentarios);
            }
            catch (Exception exception)
            {
                // The user BusinessException raised above also passes through this handler.
                throw BLExceptionHandler.HandleException(exception);
            }
        }

        #endregion
    }
}
