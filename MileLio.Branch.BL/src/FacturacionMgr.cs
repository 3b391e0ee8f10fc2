/*
 * Loads one invoice by its document ID, along with the related data needed to invoice it again,
 * all through the Context inherited from BranchBLManager. The method first queries the invoice,
 * then reads whole category and tax sets, then passes a long list of navigation paths to
 * LoadPropertiesIfNull. Last, it fills customer discount and price-list values, and payment
 * details that depend on each payment's type.
 */
using System;
using System.Linq;
using MileLio.Entities;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Data.Entity.Core.Objects;
using MileLio.Commons.Utils;

namespace MileLio.Branch.BL
{
    public partial class FacturacionMgr : BranchBLManager
    {
        /// <summary>
        /// Holds no state of its own; context, user, branch and POS all go to the base manager,
        /// whose Context the method below reads.
        /// </summary>
        public FacturacionMgr(MileLioEntities context, Usuario usuario, Sucursal sucursal, POS pos) : base(context, usuario, sucursal, pos) { }

        /// <summary>
        /// A partir del ID de factura trae todos los datos necesarios de la misma
        /// para que se pueda refacturar.
        /// </summary>
        /// <param name="idFactura"></param>
        /// <returns></returns>
        internal Factura GetFacturaForFacturacion(EntityID<Factura> idFactura)
        {
            // Checked first because the query below dereferences idFactura.ID.
            if (idFactura == null) throw new ArgumentNullException("idFactura");

            var res = from x in Context.EmptyFacturaSet where x.IDDocumento == idFactura.ID select x;
            // First throws if no invoice has that ID, so callers never get null back.
            Factura item = res.First();

            // Estas consultas solo fuerzan el uso de los conjuntos en el contexto
            Context.EmptyCategoriaProductoSet.ToList();
            Context.EmptyImpuestoSet.ToList();

            (Context).LoadPropertiesIfNull(item,
                    x => x.Formularios,
                    x => x.MediosPago[0].Cotizacion,
                    x => x.MediosPago[0].Moneda,
                    x => x.MediosPago[0].TipoMedioPago,
                    x => x.TerminosPago[0].Moneda,
                    x => x.TerminosPago[0].TerminoPago,
                    x => x.ValeVendido.TipoDocumento,
                    x => x.ValeVendido.Empresa,
                    x => x.ValeAutoGenerado.TipoDocumento,
                    x => x.ValeAutoGenerado.Empresa,
                    x => x.Lineas[0].SKUEmpresa.ProductoEmpresa,
                    x => x.Lineas[0].SKUEmpresa.CodigosBarras,
                    x => x.Lineas[0].SKUEmpresa.SKU.Talle,
                    x => x.Lineas[0].SKUEmpresa.SKU.Valores,
                    x => x.Lineas[0].SKUEmpresa.SKU.Producto.ValoresCategoria,
                    x => x.Lineas[0].SKUEmpresa.Calidad,
                    x => x.ListaPrecio,
                    x => x.EnvioVenta.DireccionEnvio,
                    x => x.EnvioVenta.DireccionFacturacion,
                    x => x.Vendedor.Foto,
                    x => x.Cajero,
                    x => x.FidelizacionCliente.TarjetaFidelizacion,
                    x => x.Moneda,
                    x => x.TipoDocumento,
                    x => x.ImpuestoIVA,
                    x => x.Empresa,
                    x => x.Cliente.CategoriaCliente.ListaPrecio,
                    x => x.Cliente.CategoriaCliente.Sucursales[0].ListaPrecio,
                    x => x.PromocionesAplicadas[0].Promocion,
                    x => x.Lineas[0].PromocionesAplicadas[0].Promocion
                );

            // The customer is optional; without one, the discount and price-list values are left
            // untouched.
            if (item.Cliente != null)
            { 
                // Both values come from CategoriaClienteReal, not from the CategoriaCliente path
                // loaded above. Each uses a new ClienteCommonMgr built on the same Context, user,
                // company and branch.
                item.Cliente.CategoriaClienteRetailDescuento = new MileLio.Common.BL.ClienteCommonMgr(Context, this.CallerUser, this.Empresa, this.Sucursal).GetDescuentoCategoriaCliente(item.Cliente.CategoriaClienteReal);
                item.Cliente.CategoriaClienteRetailListaPrecios = new MileLio.Common.BL.ClienteCommonMgr(Context, this.CallerUser, this.Empresa, this.Sucursal).GetListaPreciosCategoriaCliente(item.Cliente.CategoriaClienteReal); 
            }

            // ClienteRetail is loaded apart from Cliente, and only its TipoDocIdentidad is
            // requested.
            if(item.ClienteRetail != null)
                (Context).LoadPropertiesIfNull( item.ClienteRetail, x => x.TipoDocIdentidad);

            // Runs over the MediosPago collection requested in the path list above, adding fields
            // that only some payment types use.
            foreach (var mpago in item.MediosPago)
            {
                // Payment types without a case here get nothing beyond the shared Cotizacion,
                // Moneda and TipoMedioPago paths.
                switch (mpago.TipoMPago)
                {
                    case TipoMPago.Cheque:
                        (Context).LoadPropertiesIfNull(mpago,
                            x => x.ChequeBanco
                        );
                        break;
                    case TipoMPago.TarjetaCredito:
                        (Context).LoadPropertiesIfNull(mpago,
                            x => x.TarjetaCreditoBanco,
                            x => x.TarjetaCreditoPlanPagos,
                            x => x.TarjetaCredtioPromocionFinanciera
                        );
                        break;
                    case TipoMPago.TarjetaClienteFiel:
                        (Context).LoadPropertiesIfNull(mpago,
                            x => x.TarjetaFidFidelizacionCliente
                        );
                        break;
                    // Voucher credit needs both the voucher's customer and its document type,
                    // requested in two separate calls.
                    case TipoMPago.ValeCredito:
                        (Context).LoadPropertiesIfNull(mpago,
                            x => x.Vale.Cliente
                        );
                        (Context).LoadPropertiesIfNull(mpago,
                            x => x.Vale.TipoDocumento
                        );
                        // ValeTemp ends up pointing to the same Vale instance, after both of its
                        // properties have been requested.
                        mpago.ValeTemp = mpago.Vale;
                        break;
                }
            }
            // Returns the same instance read from Context, with all of the data requested above.
            return item;
        }
    }
}
