/*
 * Collects from a rule tree the names a rule depends on, using the tree's own getNodos search: the
 * full paths of property calls and the names of business variables.
 */
using System;
using System.Collections.Generic;
using MileLio.ParserReglas;

namespace MileLio.CommisionsEngine
{
    public class NodoArbolUtils
    {
        /// <summary>
        /// Thin wrapper over NodoArbol.getNodos; the stop flag's effect is decided there.
        /// </summary>
        private static List<NodoArbol> GetNodosHijos(NodoArbol nodoEjecucion, TiposNodo tipoNodo, Boolean pararAlPrimeroEncontrado)
        {
            return nodoEjecucion.getNodos(tipoNodo, pararAlPrimeroEncontrado);
        }

        public static List<string> GetRutasNodosPropiedadesYFunciones(NodoArbol nodoEjecucion)
        {
            List<string> rutasCompletas = new List<string>();

            // Property calls are searched with the stop flag set, whereas variables are searched
            // without it.
            List<NodoArbol> nodosLlamadosPropiedades = GetNodosHijos(nodoEjecucion, TiposNodo.LLAMADO_PROPIEDAD, true);
            foreach (NodoArbol nodoLlamadoPropiedad in nodosLlamadosPropiedades)
            {
                rutasCompletas.Add(nodoLlamadoPropiedad.getRutaCompletaLlamadoPropiedad());
            }

            return rutasCompletas;
        }


        public static List<string> GetNodosVariablesNegocio(NodoArbol nodoEjecucion)
        {
            List<string> nombresVariables = new List<string>();

            List<NodoArbol> nodosLlamadosVariables = GetNodosHijos(nodoEjecucion, TiposNodo.VARIABLE_NEGOCIO, false);
            foreach (NodoArbol nodoLlamadoPropiedad in nodosLlamadosVariables)
            {
                // Lexemas are returned as written, not uppercased as in the executor's lookup, and
                // no de-duplication is done here.
                nombresVariables.Add(nodoLlamadoPropiedad.getLexema());
            }

            return nombresVariables;
        }
    }
}
