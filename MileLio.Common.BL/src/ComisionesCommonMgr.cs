using System;
using System.Collections.Generic;
using System.Linq;
using Brilania.PromocionesCommons.Interfaces;
using MileLio.Commons.ClassExplorerUtils;
using MileLio.Commons.Utils;
using MileLio.CommisionsEngine;
using MileLio.Entities;

namespace MileLio.Common.BL
{
    public class ComisionesCommonMgr : BLManager
    {
        /// <summary>Profundidad de las rutas de propiedades de la factura que una regla de comisión puede usar.</summary>
        private const int NivelesPropiedadesFactura = 3;

        public ComisionesCommonMgr(MileLioEntities context, Usuario callerUser, Empresa empresa, Sucursal sucursal)
            : base(context, callerUser, empresa, sucursal)
        {
        }

        /// <summary>
        /// El grupo de reglas de comisión de la sucursal vigente en la fecha, con sus reglas; null si no hay.
        /// </summary>
        public PromocionesGrupo GetEffectiveComsGrupoReglas(DateTime fecha, Sucursal sucursal)
        {
            int tipo = (int)TipoPromocionComision.Comision;
            long idSucursal = sucursal.ID;
            var grupo = Context.PromocionesGrupoSet
                .Where(x => x.tTipoPromocionComision == tipo && x.Sucursales.Any(s => s.IDSucursal == idSucursal)
                    && x.VigenciaDesde <= fecha && (x.VigenciaHasta == null || x.VigenciaHasta >= fecha))
                .OrderByDescending(x => x.VigenciaDesde)
                .FirstOrDefault();
            if (grupo != null)
                Context.LoadPropertiesIfNull(grupo, x => x.PromocionesEnGrupo[0].Promocion);
            return grupo;
        }

        public CallabeRuleMethod GetArbolFuncionesHijos(CallabeRuleMethod topNode, int cantNiveles)
        {
            ProcesadorReglas.getInstance().CreateChildMethodsStructure(topNode, cantNiveles);
            return topNode;
        }

        /// <summary>
        /// Compila la condición de la regla de comisión. Si se chequea, sólo puede usar propiedades de
        /// la factura (hasta NivelesPropiedadesFactura niveles); si no, sólo se verifica su sintaxis.
        /// </summary>
        public void CompileComsRegla(Promocion e, bool chequearFuncionesValidas)
        {
            var procesador = ProcesadorReglas.getInstance();
            if (!chequearFuncionesValidas)
            {
                procesador.CompileRegla((IPromoRule)e, false);
                return;
            }
            var propiedades = new List<string>();
            AgregarRutasPropiedades(typeof(Factura), ProcesadorReglas.FACTURA_ACCES_NAME_SP, NivelesPropiedadesFactura, propiedades);
            var variables = GetAllEffectiveVariablesNegocioForDate(CommonFacade.FechaActual()).Cast<IBusinessVariable>().ToList();
            procesador.CompileRegla((IComsRule)e, propiedades, null, variables);
        }

        private static void AgregarRutasPropiedades(Type tipo, string ruta, int niveles, List<string> rutas)
        {
            if (niveles == 0) return;
            foreach (var p in new ExploradorClase(tipo.FullName).GetPropiedades())
            {
                string rutaPropiedad = ruta + "." + p.Nombre;
                rutas.Add(rutaPropiedad);
                if (p is ComplexObjectProperty)
                    AgregarRutasPropiedades(p.Tipo, rutaPropiedad, niveles - 1, rutas);
            }
        }

        /// <summary>Las variables de negocio de la empresa vigentes en la fecha.</summary>
        public List<VariableNegocio> GetAllEffectiveVariablesNegocioForDate(DateTime fecha)
        {
            IQueryable<VariableNegocio> q = Context.EmptyVariableNegocioSet.Where(x => x.Borrado == false
                && (x.ValidoDesde == null || x.ValidoDesde <= fecha) && (x.ValidoHasta == null || x.ValidoHasta >= fecha));
            if (Empresa != null)
            {
                long idEmpresa = Empresa.ID;
                q = q.Where(x => x.IDEmpresa == idEmpresa);
            }
            return q.ToList();
        }

        /// <summary>
        /// La comisión del vendedor: la primera regla del grupo (en su orden, para su tipo de empleado o
        /// para todos) que se cumple sobre la factura; null si ninguna. Salvo en una prueba, queda
        /// entre las promociones aplicadas de la factura.
        /// </summary>
        public PromocionAplicada GenerateComisionVendedor(Factura factura, TipoEmpleado tipoEmpleadoVendedor, PromocionesGrupo grupoReglas,
            List<VariableNegocio> variablesNegocio, bool forTesting)
        {
            if (grupoReglas == null)
                return null;
            long? idTipoEmpleado = tipoEmpleadoVendedor == null ? (long?)null : tipoEmpleadoVendedor.ID;
            var reglas = grupoReglas.PromocionesEnGrupo
                .Where(x => x.Promocion != null && x.Promocion.Habilitada && (x.IDTipoEmpleado == null || x.IDTipoEmpleado == idTipoEmpleado))
                .OrderBy(x => x.Orden)
                .ToList();

            var regla = ProcesadorReglas.getInstance().GetComsReglaThatApplies(factura, reglas.Select(x => x.Promocion).ToList(),
                variablesNegocio ?? new List<VariableNegocio>());
            if (regla == null)
                return null;

            var enGrupo = reglas.First(x => ReferenceEquals(x.Promocion, regla));
            var aplicada = new PromocionAplicada
            {
                IDPromocion = enGrupo.IDPromocion,
                IDPromocionesGrupo = grupoReglas.IDPromocionesGrupo,
                IDTipoEmpleado = idTipoEmpleado,
                DescuentoAplicado = enGrupo.PtajeComision,
                PtajePagaTercero = enGrupo.PtajePagaTercero
            };
            if (!forTesting)
                factura.PromocionesAplicadas.Add(aplicada);
            return aplicada;
        }
    }
}
