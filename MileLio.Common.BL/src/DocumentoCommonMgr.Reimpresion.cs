/*
 * Handles document reprints and the numbering of preprinted forms. ReimprimirDocumento checks that
 * a document may be reprinted at this POS and in the current cash-box opening, then deletes its
 * printed forms and logs each one as an AnulacionFormulario. For non-fiscal types it then runs
 * PreparePrintDocument again and returns the document with its printer mapping.
 * GetSiguienteNumeroPreimpreso asks a stored procedure for a virtual printer's next series and
 * number. GetImprimible finds a print extension by ID among freshly created instances.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.Entity;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Core.EntityClient;
using System.Linq.Expressions;

using MileLio.Entities;
using MileLio.Entities.Utils;
using MileLio.Commons;
using MileLio.Common.BL.Model;
using MileLio.Common.BL.ParamObjects;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Utils;
using MileLio.Commons.Interfaces;

namespace MileLio.Common.BL
{
    public partial class DocumentoCommonMgr : BLManager
    {
        /// <summary>
        /// Dado un ID de documento y de Motivo de Reimpresion (tabla MotivoReimpresionDocumento) 
        /// obtiene un documento para reimprimir y registra en la tabla AnulacionFormularios sus datos.
        /// Si el documento tenia formularios impresos, documentoBD.UltimaReimpresion se setea en ese momento
        /// </summary>
        public Tuple<Documento, MapeoImpresoraLocal> ReimprimirDocumento(long idDocumento, long idMotivo, long idPos, string comentarios)
        {
            // Documents are looked up only within this.Sucursal, so a manager without a branch is
            // refused.
            if (this.Sucursal == null) throw new ErrorDeProgramacionException("No se puede llamar a reimprimir documento desde el Manager");

            var motivoReimpresion = this.Context.MotivoReimpresionDocumentoSet.SingleOrDefault(x => x.IDMotivoReimpDoc == idMotivo);
            if(motivoReimpresion == null)
                throw new BusinessException(string.Format(MileLio.Commons.Properties.Messages.ImpresionDocs_MotivoReimpresionNotFound, idMotivo), ExceptionType.NotFound);

            ObjectQuery<Documento> docQuery = this.Context.EmptyDocumentoSet
                .Include(x => x.TipoDocumento);
                            
            var doc = (from d in docQuery
                      where d.IDDocumento == idDocumento
                      && d.IDSucursal == this.Sucursal.IDSucursal
                      select d).FirstOrDefault();

            if (doc == null) throw new EntityNotFoundException(typeof(Documento), idDocumento);
            // A document can only be reprinted from the POS that issued it.
            if (doc.IDPOS != idPos) 
                throw new BusinessException(Commons.Properties.Messages.ImpresionDocs_ReimprimirOtroPos, ExceptionType.UserVisible);
            
            // Single throws for an unknown POS ID. The POS must accumulate into a cash box,
            // because the log entries below need its current opening.
            var pos = this.Context.EmptyPOSSet.Single(x => x.IDPOS == idPos);
            if (!pos.IDCajaAcumula.HasValue)
                throw new ErrorDeProgramacionException("El POS no utiliza CAJA");

            // Takes the most recent cash-count record with tTipoArqueo 0 or 1 for the POS's cash
            // box.
            ArqueoCaja ultApertura = this.Context.EmptyArqueoCajaSet.Where(x => x.IDCaja == pos.IDCajaAcumula.Value && (x.tTipoArqueo == 0 || x.tTipoArqueo == 1))
                                                .OrderByDescending(x => x.Fecha)
                                                .FirstOrDefault();

            // For invoices, the latest record must not be a close, and it must be the opening the
            // invoice belongs to. Other document types, and cash boxes with no record, skip this
            // check.
            if (ultApertura != null && doc is Factura)
            {
                if (ultApertura.TipoArqueo == TipoArqueo.Closed)
                    throw new BusinessException(Commons.Properties.Messages.ReimprecionDocumento_CajaCerrada, ExceptionType.UserConfirmation);
                              
                if (!((doc as Factura).IDArqueoApertura == ultApertura.ID))
                    throw new BusinessException(StringUtils.FormatString(Commons.Properties.Messages.ReimprecionDocumento_FacturaDeOtraApertura, doc.ID), ExceptionType.UserConfirmation);
            }

            Context.LoadPropertiesIfNull(doc, x => x.Formularios);
            Context.LoadPropertiesIfNull(doc, x => x.TipoDocumento);
            if (doc is Remito) Context.LoadPropertiesIfNull<Remito>(doc as Remito, x => x.Lineas);
            if (doc is Pedido) Context.LoadPropertiesIfNull<Pedido>(doc as Pedido, x => x.SKUs);
            if (doc is Factura)
            {
                // A fiscal invoice that already has printed forms cannot be reprinted.
                if (doc.TipoDocumento.Fiscal && doc.Formularios.Any())
                    throw new BusinessException(Commons.Properties.ExceptionsMsgs.ReimprimirDocumento_FiscalConFormularios, ExceptionType.UserVisible);

                Context.LoadPropertiesIfNull<Factura>(doc as Factura, x  => x.Lineas);
            } 

            //Guardo el numeros de impresoras para crear los registro de AnulacionFormulario
            bool esImpresion = doc.Formularios.Any();
            // Series, number, copy and form ID are copied out before the forms are deleted, since
            // the log entries need them afterwards.
            List<SerieNumero> listSeriesNumero = new List<SerieNumero>(); 

            foreach (var formu in doc.Formularios)
                listSeriesNumero.Add(new SerieNumero() {Serie = formu.SeriePreImp, Numero = formu.NumeroPreImp, NumeroVia = formu.NroVia, IDFormulario = formu.IDFormulario});

            //Los borro
            doc.Formularios.ToList().ForEach(x => Context.DeleteObject(x));
            // ToList copies the collection first, so deleting entries does not alter the sequence
            // being iterated. The deletion is saved immediately.
            doc.Formularios.Clear();
            Context.SaveChanges();

            //Creo AnulacionFormulario
            DateTime now = DateTime.Now;

            // The log entries are tied to the current opening of the POS's cash box, and the
            // reprint stops when none is open.
            var aperturaCjA = new FacturacionCommonMgr(this.Context, this.CallerUser, this.Empresa, this.Sucursal).GetAperturaCajaActual(pos);
            if (aperturaCjA == null)
                throw new BusinessException(Commons.Properties.ExceptionsMsgs.Caja_Cerrada, ExceptionType.UserVisible);

            foreach (var serieNro in listSeriesNumero.ToList())
            {
                // Creates one log entry per deleted form. Its comment is the caller's text
                // followed by the type name and internal series-number in parentheses. Entries are
                // applied to the context but not saved in this method.
                var audit = new AnulacionFormulario()
                {
                    IDMotivoReimpresionDocumento = idMotivo,
                    IDFormulario = serieNro.IDFormulario,
                    IDPOS = idPos,
                    FechaHora = now,
                    Comentario = String.Concat(comentarios, " (",doc.TipoDocumento.Nombre," ",doc.SerieYNroInterno,")"),
                    SeriePreImpOriginal = serieNro.Serie,
                    NumeroPreImpOriginal = serieNro.Numero,
                    IDArqueoApertura = aperturaCjA.Item1.ID
                };
                this.Context.ApplyChanges(audit);
            }

            // UltimaReimpresion is set only when the document had printed forms.
            if (esImpresion) doc.UltimaReimpresion = DateTime.Now;
            
            MapeoImpresoraLocal mapeo = null;
            // Fiscal types return a null mapping and keep their numbering. Other types go through
            // PreparePrintDocument with default arguments, so no manual series, number or date is
            // applied.
            if (!doc.TipoDocumento.Fiscal)
            {
                
                var id = doc.GetEntityID<Documento>();
                var tipoDocumentoID = doc.GetReferenceEntityID<Documento, TipoDocumento>(x => x.TipoDocumento);
                var posID = new EntityID<POS>(idPos);
                var cantLineas = doc.CantLineas;
                mapeo = this.PreparePrintDocument(id, tipoDocumentoID, posID, cantLineas);

                // After the stored procedure runs, the series, number and both dates are reread
                // from the database and replace the values on the loaded entity.
                var dataQuery = this.Context.EmptyDocumentoSet
                    .Where(x => x.IDDocumento == doc.IDDocumento)
                    .Select(x => new { Serie = x.SerieInterna, Numero = x.NumeroInterno, FechaDocumento = x.FechaDocumento, FechaImpresion = x.FechaImpresion }).FirstOrDefault(); 

                doc.SerieInterna = dataQuery.Serie;
                doc.NumeroInterno = dataQuery.Numero;
                
                doc.FechaDocumento = dataQuery.FechaDocumento;
                doc.FechaImpresion = dataQuery.FechaImpresion;

            }
            // A print date that is still null falls back to CommonFacade.FechaActual, which also
            // covers the fiscal path.
            if (doc.FechaImpresion == null) 
                doc.FechaImpresion = CommonFacade.FechaActual();
                        
            return new Tuple<Documento, MapeoImpresoraLocal>(doc, mapeo);
        }

        /// <summary>
        /// Dado una impresora y una preferencia por impresion en rollo o no, 
        /// Obtengo el (Serie, numero) siguiente a imprimir mediante el stored procedure GetSiguienteNumeroPreimpreso.
        /// Si doUpdate = true se actualiza el contador para ese tipo de impresion(rollo o no)
        /// </summary>
        /// <param name="doUpdate">Define si actualiza un formulario o no</param>
        public SerieNumero GetSiguienteNumeroPreimpreso(FormularioNumerador impresora, bool impresionEnRollo, bool doUpdate)
        {
            // Serie and Numero are output parameters whose values are read from the command after
            // execution. doUpdate goes to Do_Update; the overload below always passes false.
            EntityCommand cmd = Context.ExecuteStoreProcedure("GetSiguienteNumeroPreimpreso", 30,
            new StoredProcedureParameter("ID_Impresora", impresora.ID, DbType.Int64),
            new StoredProcedureParameter("Impresion_Rollo", impresionEnRollo, DbType.Boolean),
            new StoredProcedureParameter("Do_Update", doUpdate, DbType.Boolean),
            new StoredProcedureParameter("Serie", "", DbType.String, false, ParameterDirection.Output),
            new StoredProcedureParameter("Numero", 0, DbType.Int64, false, ParameterDirection.Output));

            string serie = (string)cmd.Parameters["Serie"].Value;
            long numero = (long)cmd.Parameters["Numero"].Value;

            return new SerieNumero { Serie = serie, Numero = numero };
        }

        /// <summary>
        /// Treats the series as a bijective base-26 number over A to Z and returns the next one.
        /// For example, "AB" is 1*26 + 2 = 28, which is rebuilt as "AC". "Z" (26) rolls over to
        /// "AA". Characters outside A to Z add nothing, and an empty series gives "A".
        /// </summary>
        private string GetNextNumeroSerieDocumento(string serieImpresora)
        {
            char[] letters = serieImpresora.ToArray();
            string abecedario = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
            int abecedarioLength = abecedario.Length;
            int integerRepresentation = 0;

            for (int i = letters.Length - 1; i >= 0; --i)
            {
                integerRepresentation += (abecedario.IndexOf(letters[i]) + 1) * (int)Math.Pow(abecedarioLength, letters.Length - i - 1);
            }

            string condensed = "";
            for (int i = integerRepresentation; i >= 0; i = (i / abecedarioLength) - 1)
            {
                int remaining = i % abecedarioLength;
                condensed = abecedario[remaining] + condensed;
            }

            return condensed;
        }

        /// <summary>
        /// Dado un tipo de documento y un POS, obtiene la impresora mapeada
        /// y devuelve el (Serie, numero) siguiente a imprimir sin actualizar el contador
        /// </summary>
        public SerieNumero GetSiguienteNumeroPreimpreso(EntityID<TipoDocumento> idTipoDocumento, EntityID<POS> idPos)
        {
            // The mapping for the type and POS leads to the virtual printer's numerator. The call
            // passes the type's ImpresionEnRollo flag and doUpdate false.
            if (idTipoDocumento == null) throw new ArgumentNullException("idTipoDocumento");
            TipoDocumento doc = this.Context.EmptyTipoDocumentoSet.Single(x => x.IDTipoDocumento == idTipoDocumento.ID);
            ConfiguracionCommonMgr configMgr = new ConfiguracionCommonMgr(this.Context, this.CallerUser, this.Empresa, this.Sucursal);
            MapeoImpresoraLocal map = configMgr.FindMapeoImpresoraLocal(idTipoDocumento, idPos);

            if (map == null) 
                throw new BusinessException(String.Format(MileLio.Commons.Properties.Messages.ConfiguracionImpresoras_MapeoImpresoraNotFound, doc.Nombre), ExceptionType.NotFound);

            long idImpresoraVirtual = map.IDImpresoraVirtual;
            FormularioNumerador numerador = this.Context.FormularioNumeradorSet.Where(x => x.IDImpresora == idImpresoraVirtual).FirstOrDefault() ;

            if (numerador == null) 
                throw new BusinessException(MileLio.Commons.Properties.Messages.ConfiguracionImpresoras_Error, ExceptionType.NotFound);

            return this.GetSiguienteNumeroPreimpreso(numerador, doc.ImpresionEnRollo, false);
        }

        /// <summary>
        /// Devuelve las interfaces Imprimible encontradas en esta ejecucion
        /// (llama al metodo GetExtensionesTypes de ConfiguracionCommonMgr)
        /// </summary>
        /// <returns>la lista de interfaces </returns>
        public List<Imprimible> GetImprimibleInterfaces()
        {
            // Creates one instance of every extension type implementing Imprimible through its
            // parameterless constructor. Any failure, including a type without such a constructor,
            // is rethrown as a BusinessException that wraps the original.
            try
            {
                var resultado = new List<Imprimible>();

                ConfiguracionCommonMgr configMgr = new ConfiguracionCommonMgr(this.Context, this.CallerUser, this.Empresa, this.Sucursal);
                var objetos = configMgr.GetExtensionesTypes(typeof(Imprimible));

                foreach (var tipoExtension in objetos)
                {
                    resultado.Add((Imprimible)tipoExtension.GetConstructor(Type.EmptyTypes).Invoke(null));
                }

                return resultado;
            }
            catch (Exception ex)
            {
                string msg = ResourceHelper.GetExceptionMsg("GetImprimibleInterfacesException");
                throw new BusinessException(msg, ex, ExceptionType.UserConfirmation);
            }
        }

        /// <summary>
        /// Devuelve un objeto Imprimible
        /// </summary>
        /// <returns>Imprimible </returns>
        public Imprimible GetImprimible(long id)
        {
            // Instances are created anew on every call. The first one whose GetImprimibleID equals
            // id is returned, and null means no match.
            var imprimibles = GetImprimibleInterfaces();

            foreach (Imprimible imp in imprimibles)
            {
                if (imp.GetImprimibleID() == id)
                {
                    return imp;
            }
        }

            return null;
        }
    }
}
