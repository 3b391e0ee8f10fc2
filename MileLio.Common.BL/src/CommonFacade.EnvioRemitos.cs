/*
 * Settles quantity differences on a received delivery note, or dispatches one, and both methods
 * follow the same path. Each validates the input, opens a fresh context and transaction, and loads
 * the stored remito with its lines. It copies the caller's remito onto that stored entity, deletes
 * or applies the line changes that CopyTo reports, and lets StockCommonMgr update stock on the
 * same context. After SaveChanges and Commit it re-reads the internal number, series, print date
 * and IDPOS, then copies the stored remito back onto the caller's object. Every exception leaves
 * through BLExceptionHandler, tagged with the Remito type name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using MileLio.Entities;
using MileLio.Commons.Exceptions;
using System.Data.Entity.Core.Objects;
using System.Data;
using MileLio.Commons;
using MileLio.Commons.Interfaces;
using MileLio.Common;
using MileLio.Common.BL.Utils;
using MileLio.Commons.Properties;
using System.Data.Common;
using MileLio.Common.BL.Model;

namespace MileLio.Common.BL
{
    public partial class CommonFacade
    {
        /// <summary>
        /// Resuelve las diferencias de un remito recibido.
        /// </summary>
        /// <param name="remitoUI">El remito recibido.</param>
        /// <param name="acciones">La forma de resolver una diferencias.</param>
        public void ResolverDiferenciasRemito(Remito remitoUI, List<ArticuloRemito> acciones)
        {
            // The try starts before validation, so argument and business errors are also wrapped
            // by BLExceptionHandler.
            try
            {
                if (remitoUI == null)
                    throw new ArgumentNullException("remitoUI");

                // Only a remito that is already stored can be resolved, because the lookup below
                // needs its existing row.
                if (remitoUI.IsNewEntity())
                    throw new ErrorDeProgramacionException("No se puede resolver diferencias de un remito nuevo.");

                // A line blocks the operation only when it has a nonzero difference and no chosen
                // action. For example, Diferencia 0 with no action passes, while Diferencia -3
                // with no action stops it. A null acciones makes Where throw
                // ArgumentNullException.
                var hayDiferenciaSinResolver = acciones.Where(x => !x.AccionDiferencia.HasValue && x.Linea.Diferencia != 0).Any();
                if (hayDiferenciaSinResolver)
                    throw new Commons.Exceptions.BusinessException(Commons.Properties.ExceptionsMsgs.ResolverDiferenciaRemito_DiferenciaSinResolver, ExceptionType.Stop);

                using (var ctx = CreateNewContext())
				{
					// The store connection must be open before BeginTransaction, and it stays open
					// for the save and for the re-read after commit.
					if (ctx.Connection.State != ConnectionState.Open)
						ctx.Connection.Open();

					using (var trans = ctx.Connection.BeginTransaction())
					{
						// Lines are included so that CopyTo works on tracked lines.
						// SingleOrDefault throws if more than one row shares the IDDocumento.
						var remitoToSave = ctx.EmptyRemitoSet
                                .Include(x => x.Lineas)
                                .SingleOrDefault(x => x.IDDocumento == remitoUI.IDDocumento);

                        // The exception reports remitoUI.ID, although the lookup matched on
                        // IDDocumento.
                        if (remitoToSave == null)
                            throw new EntityNotFoundException(typeof(Remito), remitoUI.ID);

                        //Le paso el contexto con los includes al método de copia.
                        var linesToClean = remitoUI.CopyTo(remitoToSave);

                        // CopyTo returns three results: the first two lists are marked for
                        // deletion, and the third, when present, is applied as tracked changes.
                        linesToClean.Item1.ForEach(x => ctx.DeleteObject(x));
						linesToClean.Item2.ForEach(x => ctx.DeleteObject(x));
						if (linesToClean.Item3 != null)
							ctx.ApplyChanges(linesToClean.Item3);

                        // The stock manager gets the same context, so its changes go into the one
                        // SaveChanges and commit together with the remito.
                        new StockCommonMgr(ctx, CallerUser, Empresa, Sucursal).ResolverDiferenciasRemito(remitoToSave, acciones);
					
						ctx.SaveChanges();

						// The commit comes before the re-read, because the internal series only
						// exists once the row is committed.
						trans.Commit();

                        //A diferencia de la mayoria de la actividades donde se puede devolver el UI sin problema
                        //aquí hay que leer de la base porque porque el WS Seq genera la serie interna recien cuando
                        //se concreta en la base.
                        var nuevoNumeroSerie = ctx.EmptyRemitoSet.Where(x => x.IDDocumento == remitoToSave.ID)
                            .Select(x => new {
                                NumeroInterno = ((Documento)x).NumeroInterno,
                                SerieInterna = ((Documento)x).SerieInterna,
                                FechaImpresion = ((Documento)x).FechaImpresion,
                                IDPOS = ((Documento)x).IDPOS
                            }).First();

                        // The re-read values go onto the tracked entity first, so the copy below
                        // carries them to the caller.
                        remitoToSave.SerieInterna = nuevoNumeroSerie.SerieInterna;
                        remitoToSave.NumeroInterno = nuevoNumeroSerie.NumeroInterno;
                        remitoToSave.FechaImpresion = nuevoNumeroSerie.FechaImpresion;
                        remitoToSave.IDPOS = nuevoNumeroSerie.IDPOS;

                        // This copy runs in the reverse direction and updates the caller's object
                        // in place; its return value is ignored.
                        remitoToSave.CopyTo(remitoUI);

                    }
				}
            }
            catch (Exception e)
            {
				// Whatever HandleException returns is what gets thrown, so callers see that
				// translated exception and not the original one.
				throw BLExceptionHandler.HandleException(e, typeof(Remito).Name);
			}
        }

        /// <summary>
        /// Dispatches a stored remito using the same load, copy, save and re-read sequence, but
        /// without checking difference actions.
        /// </summary>
        public void EnviarRemito(Remito remitoUI)
        {
            try
            {
                if (remitoUI == null)
                    throw new ArgumentNullException("remitoUI");

                // The message speaks of receiving, but the guard is the same as above: a new
                // entity has no row to load.
                if (remitoUI.IsNewEntity())
                    throw new ErrorDeProgramacionException("No se puede recepcionar un remito nuevo.");

                using (var ctx = CreateNewContext())
				{
					if (ctx.Connection.State != ConnectionState.Open)
						ctx.Connection.Open();

					using (var trans = ctx.Connection.BeginTransaction())
					{
						var remitoToSave = ctx.EmptyRemitoSet
                                .Include(x => x.Lineas)
                                .SingleOrDefault(x => x.IDDocumento == remitoUI.IDDocumento);

                        if (remitoToSave == null)
                            throw new EntityNotFoundException(typeof(Remito), remitoUI.ID);

                        //Le paso el contexto con los includes al método de copia.
                        var linesToClean = remitoUI.CopyTo(remitoToSave);

                        linesToClean.Item1.ForEach(x => ctx.DeleteObject(x));
						linesToClean.Item2.ForEach(x => ctx.DeleteObject(x));
						if (linesToClean.Item3 != null)
							ctx.ApplyChanges(linesToClean.Item3);

						// This stock call is the only step that differs from
						// ResolverDiferenciasRemito.
						new StockCommonMgr(ctx, CallerUser, Empresa, Sucursal).EnviarRemito(remitoToSave);
					
						ctx.SaveChanges();

						trans.Commit();

                        //A diferencia de la mayoria de la actividades donde se puede devolver el UI sin problema
                        //aquí hay que leer de la base porque porque el WS Seq genera la serie interna recien cuando
                        //se concreta en la base.
                        var nuevoNumeroSerie = ctx.EmptyRemitoSet.Where(x => x.IDDocumento == remitoToSave.ID)
                            .Select(x => new {
                                NumeroInterno = ((Documento)x).NumeroInterno,
                                SerieInterna = ((Documento)x).SerieInterna,
                                FechaImpresion = ((Documento)x).FechaImpresion,
                                IDPOS = ((Documento)x).IDPOS
                            }).First();

                        remitoToSave.SerieInterna = nuevoNumeroSerie.SerieInterna;
                        remitoToSave.NumeroInterno = nuevoNumeroSerie.NumeroInterno;
                        remitoToSave.FechaImpresion = nuevoNumeroSerie.FechaImpresion;
                        remitoToSave.IDPOS = nuevoNumeroSerie.IDPOS;

                        // The caller's remito leaves with the internal number and series assigned
                        // during the save.
                        remitoToSave.CopyTo(remitoUI);

                    }
				}
            }
            catch (Exception e)
            {
				throw BLExceptionHandler.HandleException(e, typeof(Remito).Name);
			}
        }   
    }
}
