/*
 * Handles branch promotion groups and runs promotions on invoices through the ProcesadorReglas
 * singleton. A branch's group is fetched with its promotions, or a new unsaved one is built for
 * it, and SaveGrupoPromociones applies an edited group to the context. EjecutarPromociones resets
 * an invoice's promotion discounts and then runs the enabled promotions in order, keeping the
 * largest exclusive discount and compounding per-line discounts. The remaining methods compile,
 * delete and search promotions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brilania.PromocionesCommons;
using MileLio.Commons.Utils;
using MileLio.Common.BL.ParamObjects;
using MileLio.CommisionsEngine;
using MileLio.Entities;
using MileLio.ParserReglas;

namespace MileLio.Common.BL
{
    public class PromocionesCommonMgr : BLManager
    {
        public PromocionesCommonMgr(MileLioEntities context, Usuario callerUser, Empresa empresa, Sucursal sucursal)
            : base(context, callerUser, empresa, sucursal)
        {
        }

        /// <summary>
        /// El grupo de promociones de la sucursal, con sus promociones; si no tiene, uno nuevo (sin
        /// guardar) para ella.
        /// </summary>
        public PromocionesGrupo GetGrupoPromocionesSucursal(Sucursal sucursal)
        {
            // The type and ID are copied into locals so the query compares them against the stored
            // integer column and the branch ID.
            int tipo = (int)TipoPromocionComision.Promocion;
            long idSucursal = sucursal.ID;
            // If several Promocion groups include the branch, only the first one returned is used.
            var grupo = Context.PromocionesGrupoSet
                .Where(x => x.tTipoPromocionComision == tipo && x.Sucursales.Any(s => s.IDSucursal == idSucursal))
                .FirstOrDefault();
            if (grupo != null)
            {
                // Loads the group's PromocionesEnGrupo with their Promocion when they are not
                // loaded.
                Context.LoadPropertiesIfNull(grupo, x => x.PromocionesEnGrupo[0].Promocion);
                return grupo;
            }

            // The new group is only built here; it is not added to the context. Its validity
            // starts today, and the company comes from the manager, or from the branch when the
            // manager has none.
            grupo = new PromocionesGrupo
            {
                Nombre = sucursal.Nombre,
                IDEmpresa = Empresa != null ? Empresa.ID : sucursal.IDEmpresa,
                TipoPromocionComision = TipoPromocionComision.Promocion,
                VigenciaDesde = CommonFacade.FechaActual().Date
            };
            grupo.Sucursales.Add(sucursal);
            return grupo;
        }

        /// <summary>
        /// Ejecuta sobre la factura las promociones del grupo, en su orden: una promoción deshabilitada
        /// por otra ya aplicada no se ejecuta. Los descuentos por artículo se acumulan en cada línea y
        /// el descuento excluyente de la factura es el mayor de los obtenidos.
        /// </summary>
        public EjecucionPromosResult EjecutarPromociones(Factura factura, List<PromocionEnGrupo> promociones, List<VariableNegocio> variablesNegocio)
        {
            var procesador = ProcesadorReglas.getInstance();
            // A single object container is built for the invoice and shared by every promotion
            // run.
            var contenedor = procesador.CreateContenedorObjetos(factura, variablesNegocio);
            var resultado = new EjecucionPromosResult();

            // The discounts are reset so that running again does not compound on earlier results.
            foreach (var linea in factura.Lineas) linea.DescuentoPromoReglas = 0;
            factura.DescuentoPromoReglas = 0;

            foreach (var pg in promociones.Where(x => x.Promocion != null && x.Promocion.Habilitada).OrderBy(x => x.Orden))
            {
                // A promotion is skipped when any promotion already applied lists it in
                // PromocionesDeshabilita. Only promotions that produced actions count as applied.
                if (resultado.PromocionesAplicadas.Any(a => a.PromocionesDeshabilita.Any(d => d.IDPromocionEnGrupo == pg.IDPromocionEnGrupo)))
                    continue;

                var acciones = procesador.ExcecutePromo(pg.Promocion, factura, contenedor);
                // A promotion with no actions is not applied, disables nothing and shows no
                // message.
                if (acciones == null || !acciones.Any())
                    continue;

                foreach (var accion in acciones)
                {
                    if (accion.Action == PromoActionsEnum.AplicarDescExcluyente)
                    {
                        // Exclusive discounts are not added: they keep the largest, so 10 then 15
                        // gives 15, and 15 then 10 also gives 15.
                        if (accion.Discount > Convert.ToDecimal(factura.DescuentoPromoReglas))
                            factura.DescuentoPromoReglas = (double)accion.Discount;
                    }
                    else if (accion.InvoiceArticleID.HasValue)
                    {
                        // An action whose line ID is not on the invoice is ignored.
                        var linea = factura.Lineas.FirstOrDefault(x => x.IDFacturaLinea == accion.InvoiceArticleID.Value);
                        if (linea != null)
                        {
                            decimal previo = Convert.ToDecimal(linea.DescuentoPromoReglas);
                            // Discounts compound: a previous 10 and a new 20 give 100 - 90 × 80 /
                            // 100 = 28, not 30.
                            linea.DescuentoPromoReglas = (double)(100 - (100 - previo) * (100 - accion.Discount) / 100);
                        }
                    }
                }

                resultado.PromocionesAplicadas.Add(pg);
                // Shows the screen message, or the promotion name when the message is blank.
                resultado.AccionesAMostrar.Add(string.IsNullOrWhiteSpace(pg.Promocion.MensajePantalla) ? pg.Promocion.Nombre : pg.Promocion.MensajePantalla);
            }

            return resultado;
        }

        public ParsedRule CompilarPromocion(Promocion e, bool chequearFuncionesValidas)
        {
            return ProcesadorReglas.getInstance().CompileRegla(e, chequearFuncionesValidas);
        }

        public void DeletePromocion(EntityID<Promocion> idPromocion)
        {
            // Single throws if the ID does not exist.
            var promocion = Context.EmptyPromocionSet.Single(x => x.IDPromocion == idPromocion.ID);
            Context.DeleteObject(promocion);
        }

        public void SaveGrupoPromociones(PromocionesGrupo e)
        {
            Context.ApplyChanges(e);
        }

        public List<PromocionSelectionData> GetPromocionesByFilters(string nombre, TipoPromocionComision tipo)
        {
            int tTipo = (int)tipo;
            // Filters on the stored type; with a company set, only that company's promotions are
            // kept, and a non-blank name must appear within the promotion name.
            IQueryable<Promocion> q = Context.EmptyPromocionSet.Where(x => x.tTipoPromocionComision == tTipo);
            if (Empresa != null)
            {
                long idEmpresa = Empresa.ID;
                q = q.Where(x => x.IDEmpresa == idEmpresa);
            }
            if (!string.IsNullOrWhiteSpace(nombre))
                q = q.Where(x => x.Nombre.Contains(nombre));

            return q.OrderBy(x => x.Nombre).ToList().Select(x => new PromocionSelectionData
            {
                ID = x.IDPromocion,
                Nombre = x.Nombre,
                Descripcion = x.Descripcion,
                Habilitada = x.Habilitada,
                IDEmpresa = x.IDEmpresa,
                Tipo = tipo
            }).ToList();
        }
    }
}
