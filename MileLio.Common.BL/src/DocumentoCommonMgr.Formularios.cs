/*
 * Covers the document side of DocumentoCommonMgr: document types and numbering prefixes, line tax,
 * remitos, pending order units, and mainly pre-printed forms. For those forms it handles voiding
 * numbered forms, finding which form holds a number, creating fiscal forms, and the control,
 * voiding and reprint reports, plus report layouts. Most methods query Context and return lists,
 * while the writers attach entities with ApplyChanges and leave saving to the caller, except
 * AnularFormulario when it must report to the shopping interface. That report goes through
 * ExecuteAfterAnulacionFormulario, which uses ConfiguracionCommonMgr to read the branch's
 * parameters and load the IShopping extension they name. The voiding and reprint reports project
 * to anonymous types and then fetch user names in one batch through GetNombresUsuarios.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MileLio.Entities;
using MileLio.Commons.Utils;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Exceptions;

namespace MileLio.Common.BL
{
    public partial class DocumentoCommonMgr
    {
        #region Tipos de documento

        /// <summary>
        /// Types marked Borrado are left out; the enum is turned into its int value outside the
        /// query so it compares against the stored tTipo column.
        /// </summary>
        public List<TipoDocumento> GetTiposDocumento(TipoDoc tipo)
        {
            int tTipo = (int)tipo;
            return Context.TipoDocumentoSet.Where(x => x.tTipo == tTipo && !x.Borrado).OrderBy(x => x.Nombre).ToList();
        }

        public List<TipoDocumentoSelectionData> GetTiposDocumento()
        {
            // Only ID, name and type are read from the database; tTipo becomes TipoDoc after
            // ToList, in memory.
            return Context.EmptyTipoDocumentoSet.Where(x => !x.Borrado).OrderBy(x => x.Nombre)
                .Select(x => new { x.IDTipoDocumento, x.Nombre, x.tTipo }).ToList()
                .Select(x => new TipoDocumentoSelectionData { ID = x.IDTipoDocumento, Nombre = x.Nombre, Tipo = (TipoDoc)x.tTipo })
                .ToList();
        }

        /// <summary>
        /// Prefijo de la numeración del documento: el de la sucursal seguido del del tipo de documento.
        /// </summary>
        public string GetPrefijoDocumento(TipoDocumento tipoDocumento, Sucursal suc)
        {
            if (tipoDocumento == null) throw new ArgumentNullException("tipoDocumento");
            if (suc == null) throw new ArgumentNullException("suc");
            // Null prefixes count as empty. Example: sucursal "S01" and type "FC" give "S01FC"; a
            // null sucursal prefix with "FC" gives "FC".
            return (suc.PrefijoNumeracion ?? "") + (tipoDocumento.Prefijo ?? "");
        }

        /// <summary>
        /// Impuesto de la línea para el precio dado; cero si el tipo de documento no calcula impuestos.
        /// </summary>
        public decimal CalcularImpuesto(Factura factura, FacturaLinea linea, decimal precio)
        {
            // A factura with no TipoDocumento still gets tax; only a type with CalculaImpuestos
            // false yields zero.
            if (factura.TipoDocumento != null && !factura.TipoDocumento.CalculaImpuestos) return 0;
            // Impuesto is taken as a percentage of precio.
            return precio * (linea.Impuesto / 100);
        }

        #endregion

        #region Remitos

        public List<RemitoSelectionData> GetRemitoByID(EntityID<Remito> remitoID)
        {
            // Reuses the filtered search with only the ID given, so the result is the list that
            // search builds.
            return GetRemitosByFilter(remitoID);
        }

        /// <summary>
        /// Deja el remito y sus líneas en el contexto (uno nuevo con la fecha de hoy si no trae); el número lo asigna la base al guardar.
        /// </summary>
        public void SaveRemito(Remito remito)
        {
            if (remito == null) throw new ArgumentNullException("remito");
            if (remito.IsNewEntity())
            {
                // On a new remito, only fields left at zero or default(DateTime) get the manager's
                // Empresa, Sucursal and the current time; an existing remito is applied unchanged.
                if (remito.IDEmpresa == 0) remito.IDEmpresa = Empresa.IDEmpresa;
                if (remito.IDSucursal == 0) remito.IDSucursal = Sucursal.IDSucursal;
                if (remito.FechaDocumento == default(DateTime)) remito.FechaDocumento = DateTime.Now;
            }
            Context.ApplyChanges(remito);
        }

        /// <summary>
        /// Unidades de los pedidos procesados del cliente que todavía no se sirvieron.
        /// </summary>
        public List<PedidoSKU> GetUnidadesPendienteCliente(Cliente cliente)
        {
            if (cliente == null) throw new ArgumentNullException("cliente");
            long idCliente = cliente.IDCliente;
            int procesado = (int)EstadoPedido.Procesado;
            // Pending is CantidadPedida minus CantidadAbastecida minus CantidadNoAbastecer.
            // Example: 10 ordered, 6 delivered and 2 not to deliver leaves 2 and the line is
            // returned; with 4 not to deliver it leaves 0 and is skipped. Only vigente lines of
            // non-deleted orders in state Procesado count.
            return Context.PedidoSKUSet
                .Where(x => x.Vigente && x.Pedido.IDCliente == idCliente && x.Pedido.tEstado == procesado && !x.Pedido.Borrado
                    && x.CantidadPedida - x.CantidadAbastecida - x.CantidadNoAbastecer > 0)
                .ToList();
        }

        #endregion

        #region Formularios

        /// <summary>
        /// Anula los formularios preimpresos numerados de <paramref name="numeroPreImpresoDesde"/> a
        /// <paramref name="numeroPreImpresoHasta"/>, que no pueden estar usados por un documento ni anulados.
        /// Sin <paramref name="useGivenApertura"/>, la anulación queda en la apertura de caja actual del POS.
        /// Con <paramref name="llamarInterfazShopping"/>, las anulaciones se guardan y se informan, con sus IDs, al shopping.
        /// </summary>
        public List<AnulacionFormulario> AnularFormulario(DateTime fecha, string seriePreImpresa, long numeroPreImpresoDesde, long numeroPreImpresoHasta,
            EntityID<MotivoReimpresionDocumento> motivo, EntityID<FormularioNumerador> formulario, EntityID<POS> pos, string comentarios,
            EntityID<ArqueoCaja> aperturaCaja, bool useGivenApertura, bool llamarInterfazShopping)
        {
            if (formulario == null) throw new ArgumentNullException("formulario");
            if (pos == null) throw new ArgumentNullException("pos");
            // Equal bounds are allowed and void a single number.
            if (numeroPreImpresoHasta < numeroPreImpresoDesde) throw new BusinessException("El número hasta es menor que el número desde");

            long? idApertura = null;
            // With useGivenApertura the given apertura is used as is, and null means the voids
            // belong to no apertura.
            if (useGivenApertura)
                idApertura = aperturaCaja == null ? (long?)null : aperturaCaja.ID;
            else
            {
                // Otherwise the POS must exist, and an apertura is looked up only when it has
                // IDCajaAcumula; no current apertura leaves idApertura null.
                POS posEntity = Context.EmptyPOSSet.FirstOrDefault(x => x.IDPOS == pos.ID);
                if (posEntity == null) throw new EntityNotFoundException(typeof(POS), pos.ID);
                if (posEntity.IDCajaAcumula.HasValue)
                {
                    var apertura = new FacturacionCommonMgr(Context, CallerUser, Empresa, Sucursal).GetAperturaCajaActual(posEntity);
                    if (apertura != null) idApertura = apertura.Item1.ID;
                }
            }

            long idFormulario = formulario.ID;
            // Numbers in the range already printed for this formulario and serie, and numbers
            // already voided, are gathered into one list.
            var usados = Context.EmptyDocumentoFormularioSet
                .Where(x => x.IDFormulario == idFormulario && x.SeriePreImp == seriePreImpresa
                    && x.NumeroPreImp >= numeroPreImpresoDesde && x.NumeroPreImp <= numeroPreImpresoHasta)
                .Select(x => x.NumeroPreImp)
                .Concat(Context.EmptyAnulacionFormularioSet
                    .Where(x => x.IDFormulario == idFormulario && x.SeriePreImpOriginal == seriePreImpresa
                        && x.NumeroPreImpOriginal >= numeroPreImpresoDesde && x.NumeroPreImpOriginal <= numeroPreImpresoHasta)
                    .Select(x => x.NumeroPreImpOriginal))
                .ToList();
            // Any conflict rejects the whole range before anything is created; the message names
            // the lowest conflicting number. Example: range 100 to 105 with 102 printed and 104
            // voided reports 102.
            if (usados.Any())
                throw new BusinessException(StringUtils.FormatString("El formulario {0} {1} ya está usado o anulado", seriePreImpresa, usados.Min()));

            var anulaciones = new List<AnulacionFormulario>();
            // One AnulacionFormulario per number, bounds included: 100 to 102 creates three, all
            // sharing date, motivo, POS, comment and apertura.
            for (long numero = numeroPreImpresoDesde; numero <= numeroPreImpresoHasta; numero++)
            {
                var anulacion = new AnulacionFormulario
                {
                    FechaHora = fecha,
                    SeriePreImpOriginal = seriePreImpresa,
                    NumeroPreImpOriginal = numero,
                    IDMotivoReimpresionDocumento = motivo == null ? (long?)null : motivo.ID,
                    IDFormulario = idFormulario,
                    IDPOS = pos.ID,
                    Comentario = comentarios,
                    IDArqueoApertura = idApertura
                };
                // Only attached here; without llamarInterfazShopping the caller has to save them.
                Context.ApplyChanges(anulacion);
                anulaciones.Add(anulacion);
            }

            if (llamarInterfazShopping)
            {
                // Saving first sets each IDAnulacionFormulario, which is sent in the report below.
                Context.SaveChanges();
                // The POS is read once for its Numero; if it is not found, 0 is sent.
                POS posEntity = Context.EmptyPOSSet.FirstOrDefault(x => x.IDPOS == pos.ID);
                // The string returned by each report is discarded; an exception from the extension
                // propagates after the voids are already saved.
                foreach (var anulacion in anulaciones)
                    ExecuteAfterAnulacionFormulario(new AnulacionFormularioSelectionData
                    {
                        ID = anulacion.IDAnulacionFormulario,
                        Fecha = anulacion.FechaHora,
                        SerieOriginal = anulacion.SeriePreImpOriginal,
                        NumeroOriginal = anulacion.NumeroPreImpOriginal,
                        Comentario = anulacion.Comentario,
                        IDPos = anulacion.IDPOS,
                        POS = posEntity == null ? 0 : posEntity.Numero,
                        IDFormulario = anulacion.IDFormulario,
                        UsuarioID = CallerUser.IDUsuario,
                        UsuarioNombre = CallerUser.NombreUsuario
                    });
            }
            return anulaciones;
        }

        /// <summary>
        /// Informa la anulación al sistema externo configurado para después de facturar (interfaz de shopping), si lo hay.
        /// </summary>
        public string ExecuteAfterAnulacionFormulario(AnulacionFormularioSelectionData anulacion)
        {
            if (anulacion == null) throw new ArgumentNullException("anulacion");

            var confMgr = new ConfiguracionCommonMgr(Context, CallerUser, Empresa, Sucursal);
            // The parameter is searched from the current Sucursal up to GrupoComercial; the
            // after-invoice program setting also picks the extension used here.
            ParametroInst pInst = confMgr.GetValorParametro(Sucursal, ParametrosCodes.EXEC_PROG_AFTER_FACTURA, true);
            // No instance, no LOV, or the NONE code means nothing is reported and null is
            // returned.
            if (pInst == null || pInst.GetLOV() == null || pInst.GetLOV().Codigo == ParametrosValues.EXEC_PROG_AFTER_FACTURA_NONE)
                return null;

            // The LOV code must equal the extension's CodeName; if no loaded class matches, null
            // is returned without reporting.
            IShopping iShopping = confMgr.GetInterfazShopping(pInst.GetLOV().Codigo);
            if (iShopping == null) return null;

            ParametroInst prInst = confMgr.GetValorParametro(Sucursal, ParametrosCodes.EXEC_PROG_AFTER_FACTURA_PARAMS, true);
            // Code mappings whose external system Nombre equals the CodeName are passed along as
            // IMapeoCodigosSistema.
            List<IMapeoCodigosSistema> mapeos = Context.EmptyMapeoCodigosSistemaSet.Where(x => x.SistemaExterno.Nombre == iShopping.CodeName).ToList().Cast<IMapeoCodigosSistema>().ToList();
            // A missing params parameter sends an empty string; the extension gets the context's
            // connection and its string result is returned.
            return iShopping.ReportarAnulacionFormulario(anulacion, prInst != null ? prInst.GetString() : "", mapeos, Context.Connection);
        }

        /// <summary>
        /// El formulario de la sucursal en que se imprimió (o anuló) el número preimpreso dado, o null.
        /// </summary>
        public FormularioNumerador GetFormularioNumerador(string seriePreImpresa, long numeroPreImpreso)
        {
            long idSucursal = Sucursal.IDSucursal;
            // Printed forms are searched first and voids only if that finds nothing, since ??
            // evaluates its right side only on null; both are limited to the current Sucursal.
            long? idFormulario = Context.EmptyDocumentoFormularioSet
                .Where(x => x.SeriePreImp == seriePreImpresa && x.NumeroPreImp == numeroPreImpreso && x.Formulario.IDSucursal == idSucursal)
                .Select(x => (long?)x.IDFormulario).FirstOrDefault()
                ?? Context.EmptyAnulacionFormularioSet
                .Where(x => x.SeriePreImpOriginal == seriePreImpresa && x.NumeroPreImpOriginal == numeroPreImpreso && x.Formulario.IDSucursal == idSucursal)
                .Select(x => (long?)x.IDFormulario).FirstOrDefault();
            // Null when the number was neither printed nor voided in this branch.
            if (!idFormulario.HasValue) return null;
            return Context.FormularioNumeradorSet.FirstOrDefault(x => x.IDImpresora == idFormulario.Value);
        }

        /// <summary>
        /// Crea, para la sucursal, un formulario de la impresora fiscal <paramref name="nroFiscal"/> por cada tipo de
        /// documento fiscal que todavía no lo tenga.
        /// </summary>
        public void CreateFormulariosFiscales(EntityID<Sucursal> sucursal, int nroFiscal)
        {
            if (sucursal == null) throw new ArgumentNullException("sucursal");
            int fiscal = (int)ModoImpresion.Fiscal;
            // Names are built as "<type name> Fiscal <nroFiscal>", e.g. "Factura Fiscal 2" for
            // printer 2, from non-deleted types in fiscal print mode.
            var nombres = Context.EmptyTipoDocumentoSet.Where(x => x.tModoImpresion == fiscal && !x.Borrado)
                .Select(x => x.Nombre).ToList()
                .Select(x => StringUtils.FormatString("{0} Fiscal {1}", x, nroFiscal)).ToList();
            // Existing forms are matched by name within the sucursal, so a second run creates
            // nothing new.
            var existentes = Context.EmptyFormularioNumeradorSet
                .Where(x => x.IDSucursal == sucursal.ID && nombres.Contains(x.Nombre)).Select(x => x.Nombre).ToList();
            // Except also drops duplicates, so two document types with the same name yield a
            // single formulario.
            foreach (string nombre in nombres.Except(existentes))
            {
                // Each is marked InternoSistema with the printer number in NroUnicoEmpresa, and
                // stays pending until the caller saves.
                Context.ApplyChanges(new FormularioNumerador
                {
                    Nombre = nombre,
                    IDSucursal = sucursal.ID,
                    NroUnicoEmpresa = nroFiscal,
                    InternoSistema = true
                });
            }
        }

        public List<VWControlFormularios> GetControlFormularios(EntityID<Sucursal> sucursal, EntityID<FormularioNumerador> formulario,
            DateTime? fechaDesde, DateTime? fechaHasta, string seriePreImp, long? numeroPreImpDesde, long? numeroPreImpHasta)
        {
            // Each non-null filter is added with AND; with all filters empty the whole view is
            // returned.
            IQueryable<VWControlFormularios> q = Context.VWControlFormulariosSet;
            if (sucursal != null) q = q.Where(x => x.IDSucursal == sucursal.ID);
            if (formulario != null) q = q.Where(x => x.IDFormulario == formulario.ID);
            if (fechaDesde.HasValue) { DateTime desde = DateTimeUtil.GetDateFloorOrMinDate(fechaDesde); q = q.Where(x => x.FechaImpresion >= desde); }
            if (fechaHasta.HasValue) { DateTime hasta = DateTimeUtil.GetDateCeilingOrMaxDate(fechaHasta); q = q.Where(x => x.FechaImpresion <= hasta); }
            if (!string.IsNullOrEmpty(seriePreImp)) q = q.Where(x => x.SeriePreImpresa == seriePreImp);
            if (numeroPreImpDesde.HasValue) q = q.Where(x => x.NumeroPreImpreso >= numeroPreImpDesde.Value);
            if (numeroPreImpHasta.HasValue) q = q.Where(x => x.NumeroPreImpreso <= numeroPreImpHasta.Value);
            // Sorting by serie, number and then NumeroVia keeps every copy of one pre-printed
            // number together.
            return q.OrderBy(x => x.SeriePreImpresa).ThenBy(x => x.NumeroPreImpreso).ThenBy(x => x.NumeroVia).ToList();
        }

        public List<AnulacionFormularioSelectionData> GetAnulacionesFormularios(DateTime? fechaDesde, DateTime? fechaHasta, EntityID<Sucursal> sucursalID, EntityID<POS> posID)
        {
            DateTime desde = DateTimeUtil.GetDateFloorOrMinDate(fechaDesde), hasta = DateTimeUtil.GetDateCeilingOrMaxDate(fechaHasta);
            IQueryable<AnulacionFormulario> q = Context.EmptyAnulacionFormularioSet.Where(x => x.FechaHora >= desde && x.FechaHora <= hasta);
            // The branch filter goes through the void's POS, not through the form.
            if (sucursalID != null) q = q.Where(x => x.POS.IDSucursal == sucursalID.ID);
            if (posID != null) q = q.Where(x => x.IDPOS == posID.ID);

            // Motivo, branch name and POS number come through navigation properties inside the
            // same database projection.
            var list = q.OrderBy(x => x.FechaHora).Select(x => new
            {
                x.IDAnulacionFormulario, x.FechaHora, x.SeriePreImpOriginal, x.NumeroPreImpOriginal, x.Comentario, x.IDPOS, x.IDFormulario,
                Motivo = x.MotivoReimpresionDocumento.Motivo, Sucursal = x.POS.Sucursal.Nombre, POS = x.POS.Numero, x.UsrCreacion
            }).ToList();
            // Creator names are read in one query for the whole list; a creator not found leaves
            // UsuarioNombre null.
            var usuarios = GetNombresUsuarios(list.Select(x => x.UsrCreacion));

            return list.Select(x => new AnulacionFormularioSelectionData
            {
                ID = x.IDAnulacionFormulario,
                Fecha = x.FechaHora,
                SerieOriginal = x.SeriePreImpOriginal,
                NumeroOriginal = x.NumeroPreImpOriginal,
                Motivo = x.Motivo,
                Sucursal = x.Sucursal,
                POS = x.POS,
                IDPos = x.IDPOS,
                IDFormulario = x.IDFormulario,
                Comentario = x.Comentario,
                UsuarioID = x.UsrCreacion,
                UsuarioNombre = usuarios.ContainsKey(x.UsrCreacion) ? usuarios[x.UsrCreacion] : null
            }).ToList();
        }

        public List<ReimprecionDocumentosSelectionData> GetReimprecionesdocumentos(DateTime? fechaDesde, DateTime? fechaHasta, long? idSucursal, long? idPOS, long? idTipoDoc)
        {
            DateTime desde = DateTimeUtil.GetDateFloorOrMinDate(fechaDesde), hasta = DateTimeUtil.GetDateCeilingOrMaxDate(fechaHasta);
            IQueryable<ReimpresionDocumento> q = Context.EmptyReimpresionDocumentoSet.Where(x => x.FechaHora >= desde && x.FechaHora <= hasta);
            // Branch and type filters go through the reprinted document, while the POS filter uses
            // the reprint's own IDPos.
            if (idSucursal.HasValue) q = q.Where(x => x.Documento.IDSucursal == idSucursal.Value);
            if (idPOS.HasValue) q = q.Where(x => x.IDPos == idPOS.Value);
            if (idTipoDoc.HasValue) q = q.Where(x => x.Documento.IDTipoDocumento == idTipoDoc.Value);

            var list = q.OrderBy(x => x.FechaHora).Select(x => new
            {
                x.IDReimpresionDocumento, x.FechaHora, x.SeriePreImpOriginal, x.NumeroPreImpOriginal, x.Comentario, x.UsrCreacion,
                Motivo = x.Motivo.Motivo, TipoDocumento = x.Documento.TipoDocumento.Nombre, Sucursal = x.Documento.Sucursal.Nombre,
                POS = x.POS.Numero, x.Documento.SerieInterna, x.Documento.NumeroInterno
            }).ToList();
            var usuarios = GetNombresUsuarios(list.Select(x => x.UsrCreacion));

            return list.Select(x => new ReimprecionDocumentosSelectionData
            {
                ID = x.IDReimpresionDocumento,
                Fecha = x.FechaHora,
                SerieOriginal = x.SeriePreImpOriginal,
                NumeroOriginal = x.NumeroPreImpOriginal,
                Motivo = x.Motivo,
                TipoDocumento = x.TipoDocumento,
                Sucursal = x.Sucursal,
                POS = x.POS,
                SerieDocumento = x.SerieInterna,
                NumeroDocumento = x.NumeroInterno,
                Comentario = x.Comentario,
                UsuarioID = x.UsrCreacion,
                UsuarioNombre = usuarios.ContainsKey(x.UsrCreacion) ? usuarios[x.UsrCreacion] : null
            }).ToList();
        }

        private Dictionary<long, string> GetNombresUsuarios(IEnumerable<long> ids)
        {
            // Distinct keeps the ID list short when one user created many rows; an empty input
            // gives an empty dictionary.
            var idList = ids.Distinct().ToList();
            return Context.EmptyUsuarioSet.Where(x => idList.Contains(x.IDUsuario))
                .Select(x => new { x.IDUsuario, x.NombreUsuario }).ToDictionary(x => x.IDUsuario, x => x.NombreUsuario);
        }

        #endregion

        #region Layouts de reportes

        /// <summary>
        /// Layouts guardados, filtrados por nombre (comienzo) y tipo de reporte. Todos están en la base,
        /// así que <paramref name="soloDB"/> no deja ninguno afuera.
        /// </summary>
        public List<IReporteLayout> GetAllReprteLayout(string nombre, TipoReporte? tipoReporte, bool soloDB)
        {
            IQueryable<ReporteLayout> q = Context.ReporteLayoutSet;
            // The name matches by prefix and the report type by its int value.
            if (!string.IsNullOrEmpty(nombre)) q = q.Where(x => x.Nombre.StartsWith(nombre));
            if (tipoReporte.HasValue) { int tTipo = (int)tipoReporte.Value; q = q.Where(x => x.tTipo == tTipo); }
            // Rows are loaded as entities first and cast to IReporteLayout in memory.
            return q.OrderBy(x => x.Nombre).ToList().Cast<IReporteLayout>().ToList();
        }

        public void DeleteReporteLayout(ReporteLayout reporte)
        {
            if (reporte == null) throw new ArgumentNullException("reporte");
            // The layout is only marked deleted and attached; it is removed when the caller saves.
            reporte.MarkAsDeleted();
            Context.ApplyChanges(reporte);
        }

        #endregion
    }
}
