/*
 * Describes a product search filter and stores it as XML text. Serialize flattens the filter into
 * the ProductoFilterParamXML shape, where entity references become nullable IDs and category
 * values become a list of IDs. It writes that shape through XmlSerializer into a UTF-8 memory
 * stream and returns the decoded string. Deserialize reverses this and rebuilds the entity
 * references through the CommonFacade it is given. IsEmpty reports whether any search criterion is
 * set, and AsString builds a readable summary of the criteria.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using MileLio.Commons.Utils;
using MileLio.Entities;

namespace MileLio.Common.BL.ParamObjects
{
    public class ProductoFilterParam
    {
        public UnidadGestion UnidadGestion { get; set; }
        public List<ValorCategoria> Filters { get; set; }
        public string CodigoInternoProducto { get; set; }
        public string CodigoBarraSKU { get; set; }
        public string Nombre { get; set; }
        public Calidad Calidad { get; set; }
        public Talle Talle { get; set; }
        public Temporada Temporada { get; set; }
        public List<long> IdsSKUsEmpresa { get; set; }
        public List<string> CodigosBarras { get; set; }
        public bool IncluirInactivos { get; set; }

        public bool? ALiquidar { get; set; }
        public long? IDProducto { get; set; }
        public bool IncluirImagen { get; set; }

        /// <summary>
        /// Serializable mirror of the filter. IncluirImagen has no counterpart here, so it is lost
        /// in a Serialize and Deserialize round trip and comes back false.
        /// </summary>
        public class ProductoFilterParamXML
        {
            public long? IDUnidadGestion { get; set; }
            public List<long> Filters { get; set; }
            public string CodigoInternoProducto { get; set; }
            public string CodigoBarraSKU { get; set; }
            public string Nombre { get; set; }
            public long? IDCalidad { get; set; }
            public long? IDTalle { get; set; }
            public long? IDTemporada { get; set; }
            public List<long> IdsSKUsEmpresa { get; set; }
            public List<string> CodigosBarras { get; set; }
            public bool IncluirInactivos { get; set; }

            public bool? ALiquidar { get; set; }
            public long? IDProducto { get; set; }
        }

        /// <summary>
        /// The lists start empty so that IsEmpty and GetFilterXML can call Count and Select on
        /// them. IncluirInactivos starts true and ALiquidar starts null.
        /// </summary>
        public ProductoFilterParam()
        {
            Filters = new List<ValorCategoria>();
            IdsSKUsEmpresa = new List<long>();
            CodigosBarras = new List<string>(); ;
            IncluirInactivos = true;
            ALiquidar = null;
        }

        /// <summary>
        /// The given list is stored as is, replacing the empty list set by the chained constructor.
        /// </summary>
        public ProductoFilterParam(List<long> idsSKUsEmpresa) : this()
        {
            IdsSKUsEmpresa = idsSKUsEmpresa;
        }

        public ProductoFilterParam(List<string> codigosSKUs) : this()
        {
            CodigosBarras = codigosSKUs;
        }

        /// <summary>
        /// True only when no text criterion has non-whitespace content, no entity or product ID is
        /// set and all three lists are empty. IncluirInactivos, ALiquidar and IncluirImagen are not
        /// checked, so a filter with only those set still counts as empty.
        /// </summary>
        public bool IsEmpty()
        {
            return StringUtils.IsNullOrWhiteSpace(CodigoInternoProducto)
                && StringUtils.IsNullOrWhiteSpace(CodigoBarraSKU)
                && StringUtils.IsNullOrWhiteSpace(Nombre)
                && !IDProducto.HasValue
                && Calidad == null
                && Talle == null
                && Temporada == null
                && IdsSKUsEmpresa.Count == 0
                && CodigosBarras.Count == 0
                && Filters.Count == 0
                && UnidadGestion == null;
        }

        // Para guardar en la tabla LASTVIEWEDFILTER
        public static string Serialize(ProductoFilterParam filter)
        {
            // A null filter yields null rather than an XML string.
            if (filter == null) return null;

            var XmlSerializer = new XmlSerializer(typeof(ProductoFilterParamXML));
            var ms = new MemoryStream();
            var writer = new XmlTextWriter(ms, Encoding.UTF8);
            // GetFilterXML supplies the ID-based shape, so the entity objects themselves are never
            // written.
            XmlSerializer.Serialize(writer, filter.GetFilterXML());

            ms = (MemoryStream)writer.BaseStream;

            string filterXML = UTF8ByteArrayToString(ms.ToArray());

            // A failure while closing is logged and does not stop the XML from being returned.
            try
            {
                ms.Close();
                writer.Close();
            }
            catch (Exception ex)
            {
                LogHelper.LogUnhandledException(ex, null);
            }

            return filterXML;
        }

        // Para cargar desde la tabla LASTVIEWEDFILTER
        public static ProductoFilterParam Deserialize(string filterXML, CommonFacade Facade)
        {
            // Null, empty or whitespace-only input yields null.
            if (StringUtils.IsNullOrWhiteSpace(filterXML)) return null;

            var XmlSerializer = new XmlSerializer(typeof(ProductoFilterParamXML));
            var ms = new MemoryStream(StringToUTF8ByteArray(filterXML));
            var writer = new XmlTextWriter(ms, Encoding.UTF8);

            // The XML is read straight from the stream that holds the UTF-8 bytes of the string.
            var filterParamXML = XmlSerializer.Deserialize(ms) as ProductoFilterParamXML;
            try
            {
                ms.Close();
            }
            catch (Exception ex)
            {
                LogHelper.LogUnhandledException(ex, null);
            }

            var valoresCategoria = new List<ValorCategoria>();
            // Each stored category value ID is turned back into a ValorCategoria through the
            // facade, in the stored order.
            if (filterParamXML.Filters.Any())
            {
                foreach (var idValorCategoria in filterParamXML.Filters)
                {
                    valoresCategoria.Add(Facade.GetEmptyObjectByID<ValorCategoria>(idValorCategoria));
                }
            }

            // Each nullable ID that has a value is resolved through Facade.GetEmptyObjectByID, and
            // a missing ID becomes null. The lists and plain values are taken from the XML object
            // unchanged.
            return new ProductoFilterParam
            {
                UnidadGestion = filterParamXML.IDUnidadGestion.HasValue ? Facade.GetEmptyObjectByID<UnidadGestion>(filterParamXML.IDUnidadGestion.Value) : null,
                Filters = valoresCategoria,
                CodigoInternoProducto = filterParamXML.CodigoInternoProducto,
                CodigoBarraSKU = filterParamXML.CodigoBarraSKU,
                Nombre = filterParamXML.Nombre,
                Calidad = filterParamXML.IDCalidad.HasValue ? Facade.GetEmptyObjectByID<Calidad>(filterParamXML.IDCalidad.Value) : null,
                Talle = filterParamXML.IDTalle.HasValue ? Facade.GetEmptyObjectByID<Talle>(filterParamXML.IDTalle.Value) : null,
                Temporada = filterParamXML.IDTemporada.HasValue ? Facade.GetEmptyObjectByID<Temporada>(filterParamXML.IDTemporada.Value) : null,
                IdsSKUsEmpresa = filterParamXML.IdsSKUsEmpresa,
                CodigosBarras = filterParamXML.CodigosBarras,
                IncluirInactivos = filterParamXML.IncluirInactivos,
                ALiquidar = filterParamXML.ALiquidar,
                IDProducto = filterParamXML.IDProducto
            };
        }

        /// <summary>
        /// Entity references go through IdOrNull, and Filters is reduced to the IDs of its items.
        /// The SKU and barcode lists are passed by reference, not copied.
        /// </summary>
        private ProductoFilterParamXML GetFilterXML()
        {
            return new ProductoFilterParamXML
            {
                IDUnidadGestion = UnidadGestion.IdOrNull(),
                Filters = Filters.Select(x => x.ID).ToList(),
                CodigoInternoProducto = CodigoInternoProducto,
                CodigoBarraSKU = CodigoBarraSKU,
                Nombre = Nombre,
                IDCalidad = Calidad.IdOrNull(),
                IDTalle = Talle.IdOrNull(),
                IDTemporada = Temporada.IdOrNull(),
                IdsSKUsEmpresa = IdsSKUsEmpresa,
                CodigosBarras = CodigosBarras,
                IncluirInactivos = IncluirInactivos,
                ALiquidar = ALiquidar,
                IDProducto = IDProducto
            };

        }

        /// <summary> 
        /// Metodo que convierte un Byte [] en cadena containing UTF-8 
        /// </summary> 
        private static string UTF8ByteArrayToString(byte[] characters)
        {
            UTF8Encoding encoding = new UTF8Encoding();
            return encoding.GetString(characters);
        }

        /// <summary> 
        /// Devuelve el byte[] de una cadena 
        /// </summary> 
        private static byte[] StringToUTF8ByteArray(string pXmlString)
        {
            UTF8Encoding encoding = new UTF8Encoding();
            byte[] byteArray = encoding.GetBytes(pXmlString);
            return byteArray;
        }

        /// <summary>
        /// Builds a "Label = value" pair for each criterion that is set, joined by ", ". For
        /// example, Nombre "Camisa" and a Calidad named "A" give "Nombre Producto = Camisa, Calidad
        /// = A". IDs, the SKU and barcode lists and the flag fields are left out.
        /// </summary>
        public string AsString()
        {
            string ret = "";
            if (!StringUtils.IsNullOrWhiteSpace(Nombre)) ret += "Nombre Producto = " + Nombre + ", ";
            if (!StringUtils.IsNullOrWhiteSpace(CodigoInternoProducto)) ret += "Código Producto = " + CodigoInternoProducto + ", ";
            if (!StringUtils.IsNullOrWhiteSpace(CodigoBarraSKU)) ret += "Código Barras = " + CodigoBarraSKU + ", ";
            if (UnidadGestion != null) ret += "Unidad Gestión = " + UnidadGestion.Nombre + ", ";
            if (Calidad != null) ret += "Calidad = " + Calidad.Nombre + ", ";
            // Talle is appended through its own string conversion rather than a Nombre property.
            if (Talle != null) ret += "Talle = " + Talle + ", ";
            if (Temporada != null) ret += "Temporada = " + Temporada.Nombre + ", ";
            if (Filters != null && Filters.Any())
            {
                foreach (var item in Filters)
                {
                    ret += item.Categoria.Nombre + " = " + item.Valor + ", ";
                }
            }

            // Removes the separator left after the last pair. With no criteria set, the result
            // stays an empty string.
            if (ret.EndsWith(", "))
                ret = ret.Substring(0, ret.Length - 2);

            return ret;
        }
    }
}
