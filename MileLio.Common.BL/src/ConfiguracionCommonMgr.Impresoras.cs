using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using System.Xml;
using MileLio.Commons.Properties;
using MileLio.Commons.Utils;
using MileLio.Entities;

namespace MileLio.Common.BL
{
    /// <summary>
    /// Configuración de impresoras locales (qué impresora de cada POS imprime cada tipo de documento, el
    /// ticket de cambio y los vouchers de tarjeta), pie de factura e imágenes.
    /// </summary>
    /// <remarks>
    /// Los mapeos de un POS se guardan juntos, serializados, como propiedad del POS en
    /// Propiedades_Sucursal (MileLioEntities.GetPropiedadSucursal / SavePropiedadSucursal), clave
    /// <see cref="MapeoImpresoraLocalKey"/>. Esas lecturas y escrituras son T-SQL: necesitan SQL Server.
    /// </remarks>
    public partial class ConfiguracionCommonMgr
    {
        public const string MapeoImpresoraLocalKey = "MAPEO_IMPRESORA_LOCAL";

        #region Mapeo de impresoras locales

        /// <summary>
        /// Los mapeos de impresora guardados para el POS (lista vacía si no tiene).
        /// </summary>
        public List<MapeoImpresoraLocal> GetMapeoImpresoraLocal(EntityID<POS> idPos)
        {
            if (idPos == null) throw new ArgumentNullException("idPos");
            var idSucursal = Context.EmptyPOSSet.Where(x => x.IDPOS == idPos.ID).Select(x => x.IDSucursal).First();
            var xml = Context.GetPropiedadSucursal(MapeoImpresoraLocalKey, idSucursal, idPos.ID, false);
            if (StringUtils.IsNullOrWhiteSpace(xml)) return new List<MapeoImpresoraLocal>();

            var serializer = new DataContractSerializer(typeof(List<MapeoImpresoraLocal>));
            using (var reader = XmlReader.Create(new StringReader(xml)))
                return (List<MapeoImpresoraLocal>)serializer.ReadObject(reader);
        }

        /// <summary>
        /// Reemplaza los mapeos de impresora del POS por los dados.
        /// </summary>
        public void SaveMapeoImpresoraLocal(List<MapeoImpresoraLocal> mapa, EntityID<POS> idPos)
        {
            if (idPos == null) throw new ArgumentNullException("idPos");
            mapa = mapa ?? new List<MapeoImpresoraLocal>();
            foreach (var m in mapa) m.IDPOS = idPos.ID;

            var idSucursal = Context.EmptyPOSSet.Where(x => x.IDPOS == idPos.ID).Select(x => x.IDSucursal).First();
            var serializer = new DataContractSerializer(typeof(List<MapeoImpresoraLocal>));
            var sb = new StringBuilder();
            using (var writer = XmlWriter.Create(sb))
                serializer.WriteObject(writer, mapa);
            Context.SavePropiedadSucursal(MapeoImpresoraLocalKey, sb.ToString(), idSucursal, idPos.ID);
        }

        /// <summary>
        /// El mapeo del POS para el tipo de documento, o null si no tiene.
        /// </summary>
        public MapeoImpresoraLocal FindMapeoImpresoraLocal(EntityID<TipoDocumento> tipoDocumento, EntityID<POS> idPos)
        {
            if (tipoDocumento == null) throw new ArgumentNullException("tipoDocumento");
            if (idPos == null) return FindMapeoImpresoraLocal(tipoDocumento);
            return GetMapeoImpresoraLocal(idPos).FirstOrDefault(x => x.IDTipoDocumento == tipoDocumento.ID);
        }

        /// <summary>
        /// El mapeo para el tipo de documento en el primer POS de la sucursal (la del manager) que tenga uno, o null.
        /// </summary>
        public MapeoImpresoraLocal FindMapeoImpresoraLocal(EntityID<TipoDocumento> tipoDocumento)
        {
            if (tipoDocumento == null) throw new ArgumentNullException("tipoDocumento");
            if (Sucursal == null) return null;
            var idsPos = Context.EmptyPOSSet.Where(x => x.IDSucursal == Sucursal.IDSucursal && !x.Borrado)
                .OrderBy(x => x.IDPOS).Select(x => x.IDPOS).ToList();
            return idsPos.Select(id => GetMapeoImpresoraLocal(new EntityID<POS>(id)).FirstOrDefault(x => x.IDTipoDocumento == tipoDocumento.ID))
                .FirstOrDefault(x => x != null);
        }

        /// <summary>
        /// Los problemas de la configuración de impresoras del POS (mapa, o la guardada si es null): un mapeo
        /// nuevo, vacío, por cada tipo de documento que se imprime y no tiene, y los mapeos incompletos (sin
        /// impresora, con un numerador que no existe, o sin el reporte o la implementación de su modo).
        /// Una lista vacía es una configuración completa.
        /// </summary>
        public List<MapeoImpresoraLocal> CheckConfiguracionImpresoras(EntityID<POS> idPos, List<MapeoImpresoraLocal> mapa = null)
        {
            if (idPos == null) throw new ArgumentNullException("idPos");
            mapa = mapa ?? GetMapeoImpresoraLocal(idPos);
            var res = new List<MapeoImpresoraLocal>();

            var disabled = (int)ModoImpresion.Disabled;
            var tiposImprimibles = Context.EmptyTipoDocumentoSet.Where(x => x.tModoImpresion != disabled && !x.Borrado)
                .Select(x => x.IDTipoDocumento).ToList();
            foreach (var idTipo in tiposImprimibles.Where(t => !mapa.Any(m => m.IDTipoDocumento == t)))
                res.Add(new MapeoImpresoraLocal { IDPOS = idPos.ID, IDTipoDocumento = idTipo });

            var idsNumeradores = Context.EmptyFormularioNumeradorSet.Select(x => x.IDImpresora).ToList();
            foreach (var m in mapa)
            {
                var incompleto = StringUtils.IsNullOrWhiteSpace(m.NombreImpresoraSistema)
                    || (m.IsImpresionReporte && !m.IDReporteLayout.HasValue)
                    || (m.IsImpresionCustomizada && !m.ImplImprimible.HasValue)
                    || (m.IDTipoDocumento.HasValue && !idsNumeradores.Contains(m.IDImpresoraVirtual));
                if (incompleto) res.Add(m);
            }
            return res;
        }

        /// <summary>
        /// Si el POS puede imprimir el tipo de documento; si no, reason dice por qué.
        /// </summary>
        public bool CanPrint(TipoDocumento tipoDocumento, out string reason, EntityID<POS> idPos)
        {
            if (tipoDocumento == null) throw new ArgumentNullException("tipoDocumento");
            reason = null;
            if (tipoDocumento.ModoImpresion == ModoImpresion.Disabled)
            {
                reason = string.Format(Messages.ConfiguracionImpresoras_TipoDocNotConfiguredForPrinting, tipoDocumento.Nombre);
                return false;
            }
            var mapeo = FindMapeoImpresoraLocal(tipoDocumento.GetEntityID(), idPos);
            if (mapeo == null)
            {
                reason = string.Format(Messages.ConfiguracionImpresoras_MapeoImpresoraNotFound, tipoDocumento.Nombre);
                return false;
            }
            if (!Context.EmptyFormularioNumeradorSet.Any(x => x.IDImpresora == mapeo.IDImpresoraVirtual))
            {
                reason = Messages.ConfiguracionImpresoras_Error;
                return false;
            }
            return true;
        }

        public bool CanPrintTicketCambio(long idPos)
        {
            var mapeo = GetMapeoImpresoraTicketCambio(idPos);
            return mapeo != null && !StringUtils.IsNullOrWhiteSpace(mapeo.NombreImpresoraSistema);
        }

        /// <summary>
        /// El mapeo del POS para el ticket de cambio, o null.
        /// </summary>
        public MapeoImpresoraLocal GetMapeoImpresoraTicketCambio(long idPos)
        {
            return GetMapeoImpresoraLocal(new EntityID<POS>(idPos)).FirstOrDefault(x => x.IsTicketCambio);
        }

        public bool CanPrintVoucherTC(long idPos)
        {
            var mapeo = GetMapeoImpresoraVouchersTC(idPos);
            return mapeo != null && !StringUtils.IsNullOrWhiteSpace(mapeo.NombreImpresoraSistema);
        }

        /// <summary>
        /// El mapeo del POS para los vouchers de tarjeta de crédito, o null.
        /// </summary>
        public MapeoImpresoraLocal GetMapeoImpresoraVouchersTC(long idPos)
        {
            return GetMapeoImpresoraLocal(new EntityID<POS>(idPos)).FirstOrDefault(x => x.IsVoucherTC);
        }

        #endregion

        #region Pie de factura e imágenes

        /// <summary>
        /// Las líneas del pie de las facturas: el mensaje de impresión de la sucursal, una línea por renglón.
        /// </summary>
        public List<string> GetFacturaFooterLines()
        {
            if (Sucursal == null) return new List<string>();
            var mensaje = Context.EmptySucursalSet.Where(x => x.IDSucursal == Sucursal.IDSucursal).Select(x => x.MensajeImpresion).FirstOrDefault();
            if (StringUtils.IsNullOrWhiteSpace(mensaje)) return new List<string>();
            return mensaje.Split(new[] { "\r\n", "\n" }, StringSplitOptions.None).ToList();
        }

        /// <summary>
        /// Las imágenes de la categoría (que SaveImagen guarda en Dato4) cuyo nombre contiene el texto dado
        /// (todas las de la categoría si es vacío).
        /// </summary>
        public List<ImagenSelectionData> GetImagenesByNombre(CategoriaImagen categoria, string nombre)
        {
            var dato4 = categoria.ToString();
            var q = Context.EmptyImagenSet.Where(x => x.Dato4 == dato4);
            if (!StringUtils.IsNullOrWhiteSpace(nombre)) q = q.Where(x => x.Nombre.Contains(nombre));
            return q.OrderBy(x => x.Nombre).ToList().Select(x => (ImagenSelectionData)new ImagenSelectionData().CreateSelectionDataFromEntity(x)).ToList();
        }

        #endregion
    }
}
