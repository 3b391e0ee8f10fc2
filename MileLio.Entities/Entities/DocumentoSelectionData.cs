/*
 * Holds the header data a document shows when it is selected: date, internal and preprinted series
 * and numbers, document type, currency, branch and app version. Most of these are plain get/set
 * properties over private backing fields. Two read-only properties build display strings from
 * those fields and return an empty string when a needed part is missing. No setter checks its
 * input, and subclasses supply the entity type T and the line count.
 */
using System;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;

namespace MileLio.Entities
{
    /// <summary>
    /// Abstract base over an entity type T constrained to ISTEntity, adding document header values
    /// on top of EntitySelectionData&lt;T&gt; and implementing IDocumentoSelectionData.
    /// </summary>
    public abstract class DocumentoSelectionData<T> : EntitySelectionData<T>, IDocumentoSelectionData
        where T : ISTEntity
    {
        private DateTime FechaDocumento_Field;
        private string SerieInterna_Field;
        private long NumeroInterno_Field;
        private string SeriePreImpresaFormVia1_Field;
        /// <summary>
        /// Nullable, so a document can lack a preprinted number; SerieYNroPreimpreso tests HasValue
        /// before using it.
        /// </summary>
        private long? NumeroPreImpresoFormVia1_Field;
        private long IDTipoDocumento_Field;
        private string TipoDocumentoNombre_Field;
        private bool TipoDocumentoEsDevolucion_Field;
        /// <summary>
        /// Nullable, so it can hold no sign at all; the setter stores null as given.
        /// </summary>
        private Signo? TipoDocumentoTipoMovimientoCajaSigno_Field;
        private long IDMoneda_Field;
        private string Moneda_Field;
        private string MonedaSimbolo_Field;
        private string SucursalNombre_Field;
        private string VersionApp_Field;

        /// <summary>
        /// Each subclass reports its own line count; nothing in this class computes or caches it.
        /// </summary>
        public abstract int CantLineas { get; }

        public DateTime FechaDocumento
        {
            get
            {
                return this.FechaDocumento_Field;
            }
            set
            {
                this.FechaDocumento_Field = value;
            }
        }

        public string SerieInterna
        {
            get
            {
                return this.SerieInterna_Field;
            }
            set
            {
                this.SerieInterna_Field = value;
            }
        }

        public long NumeroInterno
        {
            get
            {
                return this.NumeroInterno_Field;
            }
            set
            {
                this.NumeroInterno_Field = value;
            }
        }

        public string SerieYNroInterno
        {
            get
            {
                // Only the series decides whether anything is shown: a null or empty SerieInterna
                // yields "" even when NumeroInterno is nonzero. Otherwise series and number are
                // joined by a hyphen, so "A" and 125 give "A-125". A whitespace-only series counts
                // as present, so " " and 7 give " -7".
                return string.IsNullOrEmpty(this.SerieInterna) ? "" : string.Format("{0}-{1}", (object)this.SerieInterna, (object)this.NumeroInterno);
            }
        }

        public string SeriePreImpresaFormVia1
        {
            get
            {
                return this.SeriePreImpresaFormVia1_Field;
            }
            set
            {
                this.SeriePreImpresaFormVia1_Field = value;
            }
        }

        public long? NumeroPreImpresoFormVia1
        {
            get
            {
                return this.NumeroPreImpresoFormVia1_Field;
            }
            set
            {
                this.NumeroPreImpresoFormVia1_Field = value;
            }
        }

        public string SerieYNroPreimpreso
        {
            get
            {
                // Stricter than SerieYNroInterno: the series must not be whitespace-only and the
                // number must have a value. So "  " with 10 gives "", and "B" with null gives "".
                // The formatting itself is left to Documento.GetSerieYNumero.
                if (!StringUtils.IsNullOrWhiteSpace(this.SeriePreImpresaFormVia1) && this.NumeroPreImpresoFormVia1.HasValue)
                    return Documento.GetSerieYNumero(this.SeriePreImpresaFormVia1, this.NumeroPreImpresoFormVia1);
                else
                    return "";
            }
        }

        public long IDTipoDocumento
        {
            get
            {
                return this.IDTipoDocumento_Field;
            }
            set
            {
                this.IDTipoDocumento_Field = value;
            }
        }

        public string TipoDocumentoNombre
        {
            get
            {
                return this.TipoDocumentoNombre_Field;
            }
            set
            {
                this.TipoDocumentoNombre_Field = value;
            }
        }

        public bool TipoDocumentoEsDevolucion
        {
            get
            {
                return this.TipoDocumentoEsDevolucion_Field;
            }
            set
            {
                this.TipoDocumentoEsDevolucion_Field = value;
            }
        }

        public Signo? TipoDocumentoTipoMovimientoCajaSigno
        {
            get
            {
                return this.TipoDocumentoTipoMovimientoCajaSigno_Field;
            }
            set
            {
                this.TipoDocumentoTipoMovimientoCajaSigno_Field = value;
            }
        }

        /// <summary>
        /// IDMoneda, Moneda and MonedaSimbolo are set independently, and nothing here keeps the
        /// name and symbol in step with the id.
        /// </summary>
        public long IDMoneda
        {
            get
            {
                return this.IDMoneda_Field;
            }
            set
            {
                this.IDMoneda_Field = value;
            }
        }

        public string Moneda
        {
            get
            {
                return this.Moneda_Field;
            }
            set
            {
                this.Moneda_Field = value;
            }
        }

        public string MonedaSimbolo
        {
            get
            {
                return this.MonedaSimbolo_Field;
            }
            set
            {
                this.MonedaSimbolo_Field = value;
            }
        }

        public string SucursalNombre
        {
            get
            {
                return this.SucursalNombre_Field;
            }
            set
            {
                this.SucursalNombre_Field = value;
            }
        }

        /// <summary>
        /// Stored exactly as given, with no check on its format.
        /// </summary>
        public string VersionApp
        {
            get
            {
                return this.VersionApp_Field;
            }
            set
            {
                this.VersionApp_Field = value;
            }
        }
    }
}
