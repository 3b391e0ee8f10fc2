/*
 * Facade methods for remito lines and lookups used around them. Most of them take a context from
 * GetContext with an optional QueryHelper, hand the work to a manager built with the caller's
 * user, company and branch, send any exception through BLExceptionHandler, and release the context
 * through DisposeIfNeeded in a finally block. SKUEsTieneComponentes is the exception: it opens its
 * own context and disposes it at the end of a using block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MileLio.Entities;
using MileLio.Common.BL.Model;
using MileLio.Common.BL.Utils;
using MileLio.Commons.Utils;
using System.Data.Entity.Core.Objects;
using System.Diagnostics;
using System.Data;

namespace MileLio.Common.BL
{
    public partial class CommonFacade
    {
        /// <summary>
        /// Returns true when at least one component row names this SKU as its compound through
        /// IDCompuesto; Any stops at the first match.
        /// </summary>
        public bool SKUEsTieneComponentes(EntityID<SKUEmpresa> skuEmpresa)
        {
            try
            {
                using (var context = CreateNewContext())
                {
                    return context.EmptySKUComponenteSet.Where(x => x.IDCompuesto == skuEmpresa.ID).Any();
                }
            }
            catch (Exception e)
            {
                throw BLExceptionHandler.HandleException(e);
            }
        }

        public List<TipoEmpleado> GetAllTipoEmpleadosHabilitadosParaControlHorario(QueryHelper qHelper = null)
        {
            MileLioEntities context = this.GetContext(qHelper);
            try
            {
                return new ConfiguracionCommonMgr(context, this.CallerUser, this.Empresa, this.Sucursal).GetAllTipoEmpleadosHabilitadosParaControlHorario();
            }
            catch (Exception e)
            {
                throw BLExceptionHandler.HandleException(e);
            }
            finally
            {
                this.DisposeIfNeeded(qHelper, context);
            }
        }

        /// <summary>
        /// Looks up a unit price for the SKU and hands it to the stock manager, which builds the
        /// line for the remito.
        /// </summary>
        public RemitoLinea CreateRemitoLinea(Sucursal sucursal, SKUEmpresa skuEmp, Remito remitoActual, int cant, List<CategoriaProducto> categoriasProducto, QueryHelper qHelper)
        {
            MileLioEntities context = this.GetContext(qHelper);
            try
            {
                // The price stays 0 when sucursal is null or no currency can be found, and the
                // line is then created with a zero price.
                decimal pUnitHasta = 0;
                if (sucursal != null)
                {
                    Moneda monedaSuc;
                    // When the branch's company or its currency is missing, the facade's own
                    // company currency is used instead; the debugger break only fires with a
                    // debugger attached.
                    if (sucursal.Empresa == null || sucursal.Empresa.Moneda == null)
                    {
                        if (System.Diagnostics.Debugger.IsAttached)
                            System.Diagnostics.Debugger.Break();
                        monedaSuc = this.Empresa.Moneda;
                    }
                    else
                        monedaSuc = sucursal.Empresa.Moneda;

                    // The price is looked up for the remito's client in the chosen currency, so
                    // remitoActual and skuEmp must not be null here.
                    if (monedaSuc != null)
                        pUnitHasta = new ProductoCommonMgr(context, this.CallerUser, this.Empresa, sucursal).GetPrecioSKUEmpresaForFacturacion(skuEmp.ID, remitoActual.IDCliente, monedaSuc, null,sucursal);

                }
                // The same price is passed twice. A null sucursal becomes a null branch ID for the
                // stock manager.
                return new StockCommonMgr(context, this.CallerUser, this.Empresa, sucursal).CreateRemitoLinea(sucursal != null ? sucursal.GetEntityID() : null, skuEmp, remitoActual, cant, pUnitHasta, pUnitHasta);
            }
            catch (Exception e)
            {
                throw BLExceptionHandler.HandleException(e);
            }
            finally
            {
                this.DisposeIfNeeded(qHelper, context);
            }
        }


        public void ActualizarPreciosRemitoLinea(TrackableCollection<RemitoLinea> remitoLineas, Sucursal sucursal, QueryHelper qHelper)
        {
            // The prices are changed on the lines the caller passed in, through the caller's
            // context, which is why a QueryHelper is required.
            if (qHelper == null)
                throw new ArgumentNullException("qHelper"); //validacion dura para no olvidarme igual de enviar el qhelper....

            MileLioEntities context = this.GetContext(qHelper);
            try
            {
                new StockCommonMgr(qHelper.GetContext(), this.CallerUser, this.Empresa, sucursal).ActualizarPreciosRemitoLinea(remitoLineas, sucursal);

            }
            catch (Exception e)
            {
                throw BLExceptionHandler.HandleException(e);
            }
            finally
            {
                this.DisposeIfNeeded(qHelper, context);
            }
        }


        public List<MileLio.Server.BL.Model.ReportsDTO.RptVentasPorArticulo> GetVentasPorArticulo(List<SKUEmpresaSelectionData> skusEmpresa, List<long> idsSucursales, Nullable<DateTime> fechaDesde, Nullable<DateTime> fechaHasta, bool historicoVentas, QueryHelper qHelper)
        {
            MileLioEntities context = this.GetContext(qHelper);
            try
            {
                // With historicoVentas true, GetVentasPortArticutloHistorialEnUnidades runs;
                // otherwise GetVentasPorArticulo does. Both get the same SKU, branch and date
                // filters on the QueryHelper's context.
                if (historicoVentas)
                    return new FacturacionCommonMgr(qHelper.GetContext(), CallerUser, Empresa, Sucursal).GetVentasPortArticutloHistorialEnUnidades(skusEmpresa, idsSucursales, fechaDesde, fechaHasta);
                else
                    return new FacturacionCommonMgr(qHelper.GetContext(), CallerUser, Empresa, Sucursal).GetVentasPorArticulo(skusEmpresa, idsSucursales, fechaDesde, fechaHasta);
            }
            catch (Exception e)
            {
                throw BLExceptionHandler.HandleException(e);
            }
            finally
            {
                this.DisposeIfNeeded(qHelper,context);
            }
        }

        public List<string> GetNombresPromocionesFinancieras(QueryHelper qHelper)
        {
            MileLioEntities context = this.GetContext(qHelper);
            try
            {
                // Only the names are selected. Distinct runs in the database, so two promotions
                // named "Cuotas" yield a single "Cuotas", and the list has no defined order.
                IQueryable<string> queryable = from x in context.EmptyPromocionFinancieraSet
                                               select x.Nombre;
                IQueryable<string> queryable2 = queryable.Distinct<string>();

                return queryable2.ToList<string>();

            }
            catch (Exception e)
            {
                throw BLExceptionHandler.HandleException(e);
            }
            finally
            {
                this.DisposeIfNeeded(qHelper,context);
            }
        }




    }
}
