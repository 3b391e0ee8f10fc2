/*
 * Holds the result of running promotions: the promotions applied, each as a PromocionEnGrupo, and
 * text messages to show, both lists starting empty.
 */
using System;
using System.Collections.Generic;
using MileLio.Entities;

namespace MileLio.Common.BL.ParamObjects
{
    public class EjecucionPromosResult
    {
        public EjecucionPromosResult()
        {
            PromocionesAplicadas = new List<PromocionEnGrupo>();
            AccionesAMostrar = new List<String>();
        }
        public List<PromocionEnGrupo> PromocionesAplicadas { get; set; }
        public List<String> AccionesAMostrar { get; set; }        
    }
}
