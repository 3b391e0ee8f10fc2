/*
 * Prints a delivery note (Remito) or an order (Pedido) on the local printer mapped to a point of
 * sale. Each print method opens its own context and begins a transaction on its connection. It
 * checks that the document type prints locally through Windows, then has DocumentoCommonMgr
 * prepare the print and return the printer mapping. It then saves, reloads the values that
 * preparation may have changed, prints, and commits last. CallerUser, Empresa and Sucursal are
 * handed to every manager built here, so set them before calling.
 */
using System;
using System.Linq;
using MileLio.Entities;
using MileLio.Common.BL.Model;
using MileLio.Reports;
using MileLio.Commons.Exceptions;
using MileLio.Common.BL.Utils;
using MileLio.Commons.Utils;
using MileLio.Commons.Interfaces;

namespace MileLio.Common.BL
{
    public partial class CommonFacade 
    {
        #region Propiedades

        /// <summary>
        /// These three properties are never read or checked here; whatever they hold, even null, is
        /// passed to DocumentoCommonMgr and ConfiguracionCommonMgr.
        /// </summary>


        #endregion

        #region Imprimir documentos

        public void PrintRemito(Int64 idRemito, Int64 idPos)
        {
            try
            {
                using (MileLioEntities entities = CreateNewContext())
                {
                    // The connection is opened by hand so that the transaction begun on it spans
                    // SaveChanges and the queries that follow, up to Commit.
                    if (entities.Connection.State != System.Data.ConnectionState.Open) entities.Connection.Open();

                    using (System.Data.Common.DbTransaction tran = entities.Connection.BeginTransaction())
                    {
                        MapeoImpresoraLocal mapeoImpresora = null;

                        // An id of 0 is rejected before any lookup.
                        if (idRemito == 0) throw new ArgumentNullException("idRemito");

                        var docMgr = new DocumentoCommonMgr(entities, CallerUser, Empresa, Sucursal);

                        RemitoSelectionData remitoSel = new DocumentoCommonMgr(entities, CallerUser
                            , Empresa, Sucursal).GetRemitoByID(new EntityID<Remito>(idRemito)).FirstOrDefault();

                        TipoDocumento tipoDocumento = null;

                        // FirstOrDefault yields null when no delivery note has this id, which
                        // surfaces as EntityNotFoundException.
                        if (remitoSel == null)
                            throw new EntityNotFoundException(typeof(Remito), idRemito);

                        tipoDocumento = entities.EmptyTipoDocumentoSet.SingleOrDefault(x => x.IDTipoDocumento == remitoSel.IDTipoDocumento);

                        // Only the LocalWindows print mode is accepted; a type with any other mode
                        // stops here before any numbering is assigned.
                        if (tipoDocumento.ModoImpresion != ModoImpresion.LocalWindows)
                            throw new BusinessException(
                                string.Format(MileLio.Commons.Properties.Messages.ConfiguracionImpresoras_TipoDocNotConfiguredForPrinting,
                                tipoDocumento.Nombre));

                        mapeoImpresora = new ConfiguracionCommonMgr(entities, CallerUser, Empresa, Sucursal)
                            .FindMapeoImpresoraLocal(tipoDocumento.GetEntityID(), new EntityID<MileLio.Entities.POS>(idPos));

                        //Marco el correspondiente como impreso
                        mapeoImpresora = docMgr.PreparePrintDocument(new EntityID<MileLio.Entities.Documento>(idRemito)
                            , tipoDocumento.GetEntityID(), new EntityID<MileLio.Entities.POS>(idPos), remitoSel.CantLineas);

                        // Prepare's changes are saved first, so the query below reads them from
                        // the database inside the same transaction.
                        entities.SaveChanges();

                        //Vuelvo a obtener los datos para ESTE documento. El Prepare puede haberme cambiado el Nro Interno y el Serie Interna
                        //y la Fecha de impresion.
                        var remitoQry = entities.EmptyDocumentoSet.Where(x => x.IDDocumento == idRemito);
                        
                        //Puede ser un documento, no tiene por qué ser un Remito, esto me devuelve un Documento
                        var remitoInterno = remitoQry.Select(x => new
                            {
                                Serie = x.SerieInterna
                                ,Numero = x.NumeroInterno
                                ,FechaDocumento = x.FechaDocumento
                                ,FechaImpresion = x.FechaImpresion                               
                            }).FirstOrDefault();
                          
                        // The reloaded series, number and dates are copied onto remitoSel because
                        // that selection object, not the entity, is what gets printed.
                        remitoSel.SerieInterna = remitoInterno.Serie;
                        remitoSel.NumeroInterno = remitoInterno.Numero;
                        remitoSel.FechaDocumento = remitoInterno.FechaDocumento;
                        remitoSel.FechaImpresion = remitoInterno.FechaImpresion;

                        // If printing throws, Commit is skipped and disposing the transaction
                        // discards the numbering and print date saved above.
                        docMgr.RealPrintDocument(remitoSel, tipoDocumento, mapeoImpresora);

                        tran.Commit();
                    }
                }
            }
            catch (Exception e)
            {
                // Every exception, including the ones thrown above, is passed to
                // BLExceptionHandler.HandleException, and whatever it returns is thrown in its
                // place.
                throw BLExceptionHandler.HandleException(e);
            }
        }


        public void PrintPedido(EntityID<MileLio.Entities.Documento> idPedido, EntityID<MileLio.Entities.POS> idPos)
        {
            try
            {
                using (MileLioEntities entities = CreateNewContext())
                {
                    if (entities.Connection.State != System.Data.ConnectionState.Open) entities.Connection.Open();

                    using (System.Data.Common.DbTransaction tran = entities.Connection.BeginTransaction())
                    {
                        MapeoImpresoraLocal mapeoImpresora = null;

                        // Same guard as for delivery notes: an id of 0 is rejected.
                        if (idPedido.ID == 0) throw new ArgumentNullException("idPedido");

                        var docMgr = new DocumentoCommonMgr(entities, CallerUser, Empresa, Sucursal);

                        // Single throws when no order has this id.
                        var documento = entities.EmptyPedidoSet.Single(x => x.IDDocumento == idPedido.ID);

                        if (documento == null) throw new EntityNotFoundException(typeof(Pedido), idPos.ID);

                        this.LoadDocumentoPropertiesForImpresion<Pedido>(entities, documento);

                        TipoDocumento tipoDocumento = documento.TipoDocumento;

                        // Same print-mode rule as for delivery notes.
                        if (tipoDocumento.ModoImpresion != ModoImpresion.LocalWindows)
                            throw new BusinessException(
                                string.Format(MileLio.Commons.Properties.Messages.ConfiguracionImpresoras_TipoDocNotConfiguredForPrinting,
                                tipoDocumento.Nombre));

                        //Marco el correspondiente como impreso
                        mapeoImpresora = docMgr.PreparePrintDocument(idPedido
                            , tipoDocumento.GetEntityID(), idPos, documento.CantLineas);

                        // AcceptChanges and then Refresh with StoreWins overwrite the tracked
                        // order with the saved database values, so the printed entity carries what
                        // Prepare assigned.
                        entities.SaveChanges();
                        documento.AcceptChanges();
                        entities.Refresh(System.Data.Entity.Core.Objects.RefreshMode.StoreWins, documento);

                        // The mapping must be present before printing; a null one aborts the
                        // transaction.
                        if (mapeoImpresora == null) throw new ErrorDeProgramacionException("Mapeo de Impresora es NULL");
                       
                        // This overload takes the order entity itself, unlike the delivery-note
                        // path, which passes selection data plus the document type.
                        docMgr.RealPrintDocument(documento, mapeoImpresora);
                        
                        tran.Commit();
                    }
                }
            }
            catch (Exception e)
            {
                throw BLExceptionHandler.HandleException(e);
            }
        }



        #endregion
    }
}
