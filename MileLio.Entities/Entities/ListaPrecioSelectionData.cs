using System;
using System.Collections.Generic;
using System.Windows.Media;
using MileLio.Commons.Utils;

namespace MileLio.Entities
{
    /// <summary>
    /// Data transfer object del lado de cliente para <see cref="ListaPrecio"/>.
    /// 
    /// Se utiliza en la instanciación de un <see cref="ListaPrecioSelection"/>.
    /// </summary>
    public class ListaPrecioSelectionData : EntitySelectionData<ListaPrecio>
    {
        private string nombre;
        /// <summary>
        /// Nombre que idneitifca a la lista de precios
        /// </summary>
        public string Nombre
        {
            get { return nombre; }
            set { nombre = value; }
        }

        private string descripcion;
        /// <summary>
        /// Descripción de la lista de precios. Escrita por el usuario para facilitar
        /// la identificación de al lista de precios.
        /// </summary>
        public string Descripcion
        {
            get { return descripcion; }
            set { descripcion = value; }
        }

        private string moneda;
        /// <summary>
        /// Nombre de la moneda en la que se representan los precios de la lista.
        /// </summary>
        public string Moneda
        {
            get { return moneda; }
            set { moneda = value; }
        }

        private string monedaSimbolo;
        /// <summary>
        /// Símbolo de la moneda en la que se representan los precios de la lista.
        /// </summary>
        public string MonedaSimbolo
        {
            get { return monedaSimbolo; }
            set { monedaSimbolo = value; }
        }

        private string temporada;
        /// <summary>
        /// Temporada a la que pertenece la lista de precios.
        /// </summary>
        public string Temporada
        {
            get { return temporada; }
            set { temporada = value; }
        }

        private TipoRedondeo tipoRedondeo;
        /// <summary>
        /// Indica si los precios de la lista van a redondearse o no.
        /// </summary>
        public TipoRedondeo TipoRedondeo
        {
            get { return tipoRedondeo; }
            set { tipoRedondeo = value; }
        }

        private TipoListaPrecios tipoListaPrecios;
        /// <summary>
        /// Determinan el tipo de lista de precios.
        /// 
        /// Una lista de compras, ventas o promociones.
        /// </summary>
        public TipoListaPrecios TipoListaPrecios
        {
            get { return tipoListaPrecios; }
            set { tipoListaPrecios = value; }
        }

        private TipoPreciosLista tipoPreciosLista;
        /// <summary>
        /// El tipo de precios de una lista indica como se forman los precios en esa lista.
        /// Es decir, de qué manera se puden editar lso precios, o si directamente son
        /// calculados a través de una sustentación
        /// </summary>
        public TipoPreciosLista TipoPreciosLista
        {
            get { return tipoPreciosLista; }
            set { tipoPreciosLista = value; }
        }

        private DateTime vigenciaDesde;
        /// <summary>
        /// La fecha desde la cual los precios de la lista de precios comienza a regir.
        /// </summary>
        public DateTime VigenciaDesde
        {
            get { return vigenciaDesde; }
            set { vigenciaDesde = value; }
        }

        private DateTime? vigenciaHasta;
        /// <summary>
        /// La fecha hasta la cual los precios de la lista de precios rigen.
        /// Si no hay vigencia expresa para una lista este campo no está seteado, sino que
        /// los precios rigen indefinidamente en el tiempo.
        /// </summary>
        public DateTime? VigenciaHasta
        {
            get { return vigenciaHasta; }
            set { vigenciaHasta = value; }
        }
        
        private string colorFondo;
        /// <summary>
        /// Color de fondo de la lista de precios.
        /// </summary>
        public string ColorFondo
        {
            get { return colorFondo; }
            set { colorFondo = value; }
        }

        private string colorFuente;
        /// <summary>
        /// Color de fuente de la lista de precios.
        /// </summary>
        public string ColorFuente
        {
            get { return colorFuente; }
            set { colorFuente = value; }
        }

        /// <summary>
        /// Devuelve el color de fondo de la lista como <see cref="Color"/>, para utilizar en la interfaz gráfica.
        /// </summary>
        public Color MediaColorFondo
        {
            get
            {
                if (ColorFondo == null)
                {
                    return Color.FromRgb(0, 0, 0);
                }
                else
                {
                    string[] colores = ColorFondo.Split(new string[] { "," }, System.StringSplitOptions.RemoveEmptyEntries);
                    return Color.FromRgb(Convert.ToByte(colores[0]), Convert.ToByte(colores[1]), Convert.ToByte(colores[2]));
                }
            }
            set
            {
                this.ColorFondo = value.R + "," + value.G + "," + value.B;
            }
        }

        /// <summary>
        /// Devuelve el color de fuente de la lista como <see cref="Color"/>, para utilizar en la interfaz gráfica.
        /// </summary>
        public Color MediaColorFuente
        {
            get
            {
                if (this.ColorFuente == null)
                {
                    return Color.FromRgb(0, 0, 0);
                }
                else
                {
                    string[] colores = ColorFuente.Split(new string[] { "," }, System.StringSplitOptions.RemoveEmptyEntries);
                    return Color.FromRgb(Convert.ToByte(colores[0]), Convert.ToByte(colores[1]), Convert.ToByte(colores[2]));
                }
            }
            set
            {
                this.ColorFuente = value.R + "," + value.G + "," + value.B;
            }
        }

        private ListaPrecioSelectionData listaPrecioBase;
        /// <summary>
        /// La lista de la cual se heredan precios.
        /// </summary>
        public ListaPrecioSelectionData ListaPrecioBase
        {
            get { return listaPrecioBase; }
            set { listaPrecioBase = value; }
        }

        private string listaPrecioBaseNombre;
        /// <summary>
        /// El nombre de la lista de la cual se heredan precios.
        /// </summary>
        public string ListaPrecioBaseNombre
        {
            get { return listaPrecioBaseNombre; }
            set { listaPrecioBaseNombre = value; }
        }

        private long? iDListaPrecioBase;
        /// <summary>
        /// El ID de la lista de la cual se heredan precios.
        /// </summary>
        public long? IDListaPrecioBase
        {
            get { return iDListaPrecioBase; }
            set { iDListaPrecioBase = value; }
        }

        private Dictionary<long, PrecioSKUSelectionData> precios;
        /// <summary>
        /// Mapa de precios en la lista de precios.
        /// </summary>
        public Dictionary<long, PrecioSKUSelectionData> Precios
        {
            get { return precios; }
            set { precios = value; }
        }

        public ListaPrecioSelectionData()
        {
            this.Precios = new Dictionary<long, PrecioSKUSelectionData>();
        }

        /// <summary>
        /// Obtiene la secuencia de listas a través de las listas base.
        /// </summary>
        public List<ListaPrecioSelectionData> SecuenciaPadres
        {
            get
            {
                List<ListaPrecioSelectionData> padre = new List<ListaPrecioSelectionData>();

                for (ListaPrecioSelectionData data = this; data != null; data = data.ListaPrecioBase != null ? data.ListaPrecioBase : null)
                {
                    padre.Add(data);
                }

                return padre;
            }
        }

        public override EntitySelectionData<ListaPrecio>
            CreateSelectionDataFromEntity(ListaPrecio entity)
        {
            ListaPrecioSelectionData ret = new ListaPrecioSelectionData()
            {
                ID = entity.ID,
                Nombre = entity.Nombre,
                Descripcion = entity.Descripcion,
                TipoPreciosLista = entity.TipoPreciosLista,
                TipoListaPrecios = entity.TipoListaPrecios,
                TipoRedondeo = entity.TipoRedondeo,
                Temporada =
                    entity.Temporada == null ?
                        "" :
                        entity.Temporada.Nombre,
                Moneda = entity.Moneda != null ? entity.Moneda.Nombre : null,
                MonedaSimbolo = entity.Moneda != null ? entity.Moneda.Simbolo : null,
                ColorFuente = entity.ColorFuente,
                ColorFondo = entity.ColorFondo,
                ListaPrecioBaseNombre = entity.ListaBase != null && entity.ListaBase.ListaPrecio != null ? entity.ListaBase.ListaPrecio.Nombre : null
            };

            return ret;
        }
    }
}
