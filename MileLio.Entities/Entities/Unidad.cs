/*
 * Holds one entity with a code and a name, creation and modification audit fields, six free data
 * fields, a row version and nine navigation collections of ConversionUnidad, FacturaLinea,
 * Producto, SKUEmpresa and UnidadGestion items, all exposed as data members. Each scalar setter
 * hands the old value to ChangeTracker before overwriting it and then calls OnPropertyChanged,
 * which moves the tracker to Modified unless the entity is Added or Deleted. Each collection is
 * created lazily with a fixup handler attached. That handler points added items back at this
 * entity, starts their tracking, records the change and unlinks removed items. Deserialization
 * callbacks switch the fixups off and then turn tracking on, and a move of this entity to Deleted
 * empties every collection.
 */
using MileLio.Commons.Exceptions.Validation;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
namespace MileLio.Entities
{
	/// <summary>
	/// IsReference=true makes the data contract serializer write shared and cyclic references once,
	/// which this graph needs because items in each collection point back at this entity; the
	/// KnownType list lets the serializer accept the five related entity types inside the graph.
	/// </summary>
	[DataContract(IsReference=true)]
	[KnownType(typeof(ConversionUnidad))]
	[KnownType(typeof(Producto))]
	[KnownType(typeof(SKUEmpresa))]
	[KnownType(typeof(UnidadGestion))]
	[KnownType(typeof(FacturaLinea))]
    public class Unidad : ISTEntity, IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity
    {
		#region Validation
		/// <summary>
		/// Normalizes Nombre and Codigo, then requires both to be non-empty, throwing
		/// InvalidPropertyValueException with the failing property name; it returns normally when
		/// the entity passes.
		/// </summary>
		public  void Validate()
		{
			// The values go back through the public setters, so whenever StringUtils.TrimOrEmpty
			// returns a string different from the current one, the original is recorded and the
			// state may move to Modified even if validation then fails.
			this.Nombre = StringUtils.TrimOrEmpty(this.Nombre);
            this.Codigo = StringUtils.TrimOrEmpty(this.Codigo);

            // Nombre is checked first, so an entity with both fields empty reports Nombre; Codigo
            // is reported only once Nombre is non-empty.
            if(String.IsNullOrEmpty(Nombre))
				throw new InvalidPropertyValueException(this,"Nombre");
			if(String.IsNullOrEmpty(Codigo))
				throw new InvalidPropertyValueException(this,"Codigo");
		}
		#endregion
		#region Customs keys

		/// <summary>
		/// Builds a new list on each call holding two separate constraints, one over Codigo and one
		/// over Nombre, rather than a single constraint over the pair; callers can change the
		/// returned list without affecting later calls.
		/// </summary>
		public List<MileLio.Commons.Utils.UniqueConstraint> GetUniqueKeyProperties()
        {
            List<MileLio.Commons.Utils.UniqueConstraint> retVal = new List<MileLio.Commons.Utils.UniqueConstraint>();
            retVal.Add(new MileLio.Commons.Utils.UniqueConstraint<Unidad>(null, x => x.Codigo));
			retVal.Add(new MileLio.Commons.Utils.UniqueConstraint<Unidad>(null, x => x.Nombre));
            return retVal;
        }

		#endregion
		#region 'ToString' and 'Equals' overrides

		///<summary>
		/// The general override of the ToString method
		///</summary>
		/// <returns>String</returns>
        public override string ToString()
        {
			// Returns Nombre as stored, so an entity whose name was never set yields null.
			return this.Nombre;
		}
        
		///<summary>
		/// The general override of the Equals method
		///</summary>
		///<param name="xref:System.Object">The object to be compared to the current object</param>
		/// <returns>Boolean</returns>
		public override bool Equals(Object o)
		{
			// Equality is delegated to STEntityExtensions.IsEntityEqual, while GetHashCode at the
			// end of the class is computed here from ID, so the two rules live in separate places.
			return STEntityExtensions.IsEntityEqual(this, o);
		}
		#endregion
		#region Primitive Properties

		/// <summary>
		/// Read-only alias reading the same backing field as IDUnidad, so it never differs from
		/// IDUnidad and cannot be assigned through this property.
		/// </summary>
		[DataMember]
        public long ID
        {
            get
            {
                 return _iDUnidad;
            }
        }
        
        /// <summary>
        /// The literal must match the name of the IDUnidad property exactly; renaming that property
        /// without updating this string and IDPropertyName below leaves both pointing at a name
        /// that no longer exists.
        /// </summary>
        [DataMember]
        public static string StaticIDPropertyName
        {
            get
            {
                return "IDUnidad";
            }
        }
    
        /// <summary>
        /// Instance counterpart of StaticIDPropertyName, returning the same literal.
        /// </summary>
        [DataMember]
        public string IDPropertyName
        {
            get
            {
                return "IDUnidad";
            }
        }
    
        /// <summary>
        /// Constant true, matching the single-property key IDUnidad.
        /// </summary>
        [DataMember]
        public static bool StaticHasOnePropertyID
        {
            get
            {
                return true;
            }
        }
        
        /// <summary>
        /// Instance counterpart of StaticHasOnePropertyID, likewise constant true.
        /// </summary>
        [DataMember]
        public bool HasOnePropertyID
        {
            get
            {
                 return true;
            }
        }

        /// <summary>
        /// Backing field shared by ID and IDUnidad; it is 0 until assigned, and GetHashCode treats
        /// values of 0 or below as having no key.
        /// </summary>
        private long _iDUnidad;
        
        /// <summary>
        /// The key setter differs from the other scalar setters: it refuses a real change while
        /// tracking is on unless the entity is still Added.
        /// </summary>
        [DataMember]
        public long IDUnidad
        {
            get
            {
                return _iDUnidad;
            }
            set
            {
                // Assigning the current value leaves here, before the tracking check, so
                // re-assigning the same key never throws.
                if(_iDUnidad != value)
                {
                    // For example, with tracking enabled and state Unchanged, assigning 7 over 5
                    // throws; the same assignment with tracking off, or on an Added entity,
                    // succeeds, and OnPropertyChanged then leaves an Added entity Added.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                       throw new InvalidOperationException("The property 'IDUnidad' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    // No RecordOriginalValue call precedes this, so the tracker keeps no copy of
                    // the previous key.
                    _iDUnidad = value;
                    OnPropertyChanged("IDUnidad");
                }
            }
        }

        private string _codigo;
        
        [DataMember]
        public string Codigo
        {
            get
            {
                return _codigo;
            }
            set
            {
                // String inequality is an ordinal value comparison, so assigning equal text skips
                // recording and notification and the state does not move to Modified.
                if(_codigo != value)
                {
					// The old value must be recorded before the field is overwritten, because
					// afterwards it is gone.
					ChangeTracker.RecordOriginalValue("Codigo", _codigo);
                    _codigo = value;
                    OnPropertyChanged("Codigo");
                }
            }
        }

        private string _nombre;
        
        [DataMember]
        public string Nombre
        {
            get
            {
                return _nombre;
            }
            set
            {
                if(_nombre != value)
                {
					ChangeTracker.RecordOriginalValue("Nombre", _nombre);
                    _nombre = value;
                    OnPropertyChanged("Nombre");
                }
            }
        }

        private long _usrCreacion;
        
        [DataMember]
        public long UsrCreacion
        {
            get
            {
                return _usrCreacion;
            }
            set
            {
                if(_usrCreacion != value)
                {
					ChangeTracker.RecordOriginalValue("UsrCreacion", _usrCreacion);
                    _usrCreacion = value;
                    OnPropertyChanged("UsrCreacion");
                }
            }
        }

        private DateTime _fechaCreacion;
        
        [DataMember]
        public DateTime FechaCreacion
        {
            get
            {
                return _fechaCreacion;
            }
            set
            {
                // DateTime inequality compares ticks only, so assigning the same instant with a
                // different Kind counts as no change and is neither recorded nor notified.
                if(_fechaCreacion != value)
                {
					ChangeTracker.RecordOriginalValue("FechaCreacion", _fechaCreacion);
                    _fechaCreacion = value;
                    OnPropertyChanged("FechaCreacion");
                }
            }
        }

        private long? _usrModificacion;
        
        [DataMember]
        public long? UsrModificacion
        {
            get
            {
                return _usrModificacion;
            }
            set
            {
                // Lifted nullable comparison: null against null counts as equal, while null
                // against 0 counts as a change, so clearing the value to null is recorded like any
                // other edit.
                if(_usrModificacion != value)
                {
					ChangeTracker.RecordOriginalValue("UsrModificacion", _usrModificacion);
                    _usrModificacion = value;
                    OnPropertyChanged("UsrModificacion");
                }
            }
        }

        private DateTime? _fechaModificacion;
        
        [DataMember]
        public DateTime? FechaModificacion
        {
            get
            {
                return _fechaModificacion;
            }
            set
            {
                // Lifted comparison with the same tick-only rule as FechaCreacion once both sides
                // hold values.
                if(_fechaModificacion != value)
                {
					ChangeTracker.RecordOriginalValue("FechaModificacion", _fechaModificacion);
                    _fechaModificacion = value;
                    OnPropertyChanged("FechaModificacion");
                }
            }
        }

        private double? _dato1;
        
        [DataMember]
        public double? Dato1
        {
            get
            {
                return _dato1;
            }
            set
            {
                // For double? two nulls compare equal, but NaN never equals NaN, so assigning NaN
                // over NaN records the original and notifies every time.
                if(_dato1 != value)
                {
					ChangeTracker.RecordOriginalValue("Dato1", _dato1);
                    _dato1 = value;
                    OnPropertyChanged("Dato1");
                }
            }
        }

        private double? _dato2;
        
        [DataMember]
        public double? Dato2
        {
            get
            {
                return _dato2;
            }
            set
            {
                if(_dato2 != value)
                {
					ChangeTracker.RecordOriginalValue("Dato2", _dato2);
                    _dato2 = value;
                    OnPropertyChanged("Dato2");
                }
            }
        }

        private double? _dato3;
        
        [DataMember]
        public double? Dato3
        {
            get
            {
                return _dato3;
            }
            set
            {
                if(_dato3 != value)
                {
					ChangeTracker.RecordOriginalValue("Dato3", _dato3);
                    _dato3 = value;
                    OnPropertyChanged("Dato3");
                }
            }
        }

        private string _dato4;
        
        [DataMember]
        public string Dato4
        {
            get
            {
                return _dato4;
            }
            set
            {
                if(_dato4 != value)
                {
					ChangeTracker.RecordOriginalValue("Dato4", _dato4);
                    _dato4 = value;
                    OnPropertyChanged("Dato4");
                }
            }
        }

        private string _dato5;
        
        [DataMember]
        public string Dato5
        {
            get
            {
                return _dato5;
            }
            set
            {
                if(_dato5 != value)
                {
					ChangeTracker.RecordOriginalValue("Dato5", _dato5);
                    _dato5 = value;
                    OnPropertyChanged("Dato5");
                }
            }
        }

        private string _dato6;
        
        [DataMember]
        public string Dato6
        {
            get
            {
                return _dato6;
            }
            set
            {
                if(_dato6 != value)
                {
					ChangeTracker.RecordOriginalValue("Dato6", _dato6);
                    _dato6 = value;
                    OnPropertyChanged("Dato6");
                }
            }
        }

        private byte[] _rowVersion;
        
        [DataMember]
        public byte[] RowVersion
        {
            get
            {
                return _rowVersion;
            }
            set
            {
                // For byte[] the inequality operator compares references, not contents: a new
                // array with identical bytes still counts as a change, while editing bytes inside
                // the current array bypasses the setter and is neither recorded nor notified.
                if(_rowVersion != value)
                {
					ChangeTracker.RecordOriginalValue("RowVersion", _rowVersion);
                    _rowVersion = value;
                    OnPropertyChanged("RowVersion");
                }
            }
        }

		#endregion
		#region Navigation Properties

		/// <summary>
		/// Backing field for the collection whose items get UnidadDestino set to this entity by
		/// FixupConversionesUnidadesDestino; it stays null until first read or assignment.
		/// </summary>
		private TrackableCollection<ConversionUnidad> _conversionesUnidadesDestino;
		
		[DataMember]
		public TrackableCollection<ConversionUnidad> ConversionesUnidadesDestino
		{
			get
			{
				// Creating the collection and attaching its fixup handler happen in one step, so
				// any collection returned by the getter is wired, and reading the property never
				// returns null.
				if (_conversionesUnidadesDestino == null)
				{
					_conversionesUnidadesDestino = new TrackableCollection<ConversionUnidad>();
					_conversionesUnidadesDestino.CollectionChanged += FixupConversionesUnidadesDestino;
				}
				return _conversionesUnidadesDestino;
			}
			set
			{
				// Re-assigning the same instance does nothing, which keeps the handler from being
				// attached twice.
				if (!object.ReferenceEquals(_conversionesUnidadesDestino, value))
				{
					// Swapping the whole collection is allowed only while tracking is off or
					// ManualPropertySet is on, because the assignment raises no CollectionChanged
					// and so bypasses per-item fixup and recording.
					if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
						throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");

					// The old collection loses its handler before the swap, so later edits to it
					// no longer touch items' UnidadDestino; items already inside the new
					// collection are not fixed up by the assignment.
					if (_conversionesUnidadesDestino != null)
					{
						_conversionesUnidadesDestino.CollectionChanged -= FixupConversionesUnidadesDestino;
					}
					_conversionesUnidadesDestino = value;
					if (_conversionesUnidadesDestino != null)
					{
						_conversionesUnidadesDestino.CollectionChanged += FixupConversionesUnidadesDestino;
					}
					// Navigation notification leaves the tracker state alone, unlike
					// OnPropertyChanged, and is skipped entirely while ManualPropertySet is on.
					if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("ConversionesUnidadesDestino");
				}
			}
		}

		/// <summary>
		/// Same pattern as ConversionesUnidadesDestino; its fixup sets UnidadOrigen on each
		/// ConversionUnidad, so a conversion can reference this entity from either side.
		/// </summary>
		private TrackableCollection<ConversionUnidad> _conversionesUnidadesOrigen;
		
		[DataMember]
		public TrackableCollection<ConversionUnidad> ConversionesUnidadesOrigen
		{
			get
			{
				if (_conversionesUnidadesOrigen == null)
				{
					_conversionesUnidadesOrigen = new TrackableCollection<ConversionUnidad>();
					_conversionesUnidadesOrigen.CollectionChanged += FixupConversionesUnidadesOrigen;
				}
				return _conversionesUnidadesOrigen;
			}
			set
			{
				if (!object.ReferenceEquals(_conversionesUnidadesOrigen, value))
				{
					if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
						throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");

					if (_conversionesUnidadesOrigen != null)
					{
						_conversionesUnidadesOrigen.CollectionChanged -= FixupConversionesUnidadesOrigen;
					}
					_conversionesUnidadesOrigen = value;
					if (_conversionesUnidadesOrigen != null)
					{
						_conversionesUnidadesOrigen.CollectionChanged += FixupConversionesUnidadesOrigen;
					}
					if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("ConversionesUnidadesOrigen");
				}
			}
		}

		/// <summary>
		/// Same pattern; its fixup sets UnidadVenta on each FacturaLinea.
		/// </summary>
		private TrackableCollection<FacturaLinea> _facturasLineas;
		
		[DataMember]
		public TrackableCollection<FacturaLinea> FacturasLineas
		{
			get
			{
				if (_facturasLineas == null)
				{
					_facturasLineas = new TrackableCollection<FacturaLinea>();
					_facturasLineas.CollectionChanged += FixupFacturasLineas;
				}
				return _facturasLineas;
			}
			set
			{
				if (!object.ReferenceEquals(_facturasLineas, value))
				{
					if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
						throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");

					if (_facturasLineas != null)
					{
						_facturasLineas.CollectionChanged -= FixupFacturasLineas;
					}
					_facturasLineas = value;
					if (_facturasLineas != null)
					{
						_facturasLineas.CollectionChanged += FixupFacturasLineas;
					}
					if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("FacturasLineas");
				}
			}
		}

		/// <summary>
		/// Same pattern; its fixup sets UnidadMedida on each Producto.
		/// </summary>
		private TrackableCollection<Producto> _productosUnidadMedida;
		
		[DataMember]
		public TrackableCollection<Producto> ProductosUnidadMedida
		{
			get
			{
				if (_productosUnidadMedida == null)
				{
					_productosUnidadMedida = new TrackableCollection<Producto>();
					_productosUnidadMedida.CollectionChanged += FixupProductosUnidadMedida;
				}
				return _productosUnidadMedida;
			}
			set
			{
				if (!object.ReferenceEquals(_productosUnidadMedida, value))
				{
					if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
						throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");

					if (_productosUnidadMedida != null)
					{
						_productosUnidadMedida.CollectionChanged -= FixupProductosUnidadMedida;
					}
					_productosUnidadMedida = value;
					if (_productosUnidadMedida != null)
					{
						_productosUnidadMedida.CollectionChanged += FixupProductosUnidadMedida;
					}
					if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("ProductosUnidadMedida");
				}
			}
		}

		/// <summary>
		/// Same pattern; its fixup sets UnidadVtaDefecto on each Producto, a different link from
		/// UnidadMedida, so one product can appear in several of these collections.
		/// </summary>
		private TrackableCollection<Producto> _productosUnidadVentaDefault;
		
		[DataMember]
		public TrackableCollection<Producto> ProductosUnidadVentaDefault
		{
			get
			{
				if (_productosUnidadVentaDefault == null)
				{
					_productosUnidadVentaDefault = new TrackableCollection<Producto>();
					_productosUnidadVentaDefault.CollectionChanged += FixupProductosUnidadVentaDefault;
				}
				return _productosUnidadVentaDefault;
			}
			set
			{
				if (!object.ReferenceEquals(_productosUnidadVentaDefault, value))
				{
					if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
						throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");

					if (_productosUnidadVentaDefault != null)
					{
						_productosUnidadVentaDefault.CollectionChanged -= FixupProductosUnidadVentaDefault;
					}
					_productosUnidadVentaDefault = value;
					if (_productosUnidadVentaDefault != null)
					{
						_productosUnidadVentaDefault.CollectionChanged += FixupProductosUnidadVentaDefault;
					}
					if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("ProductosUnidadVentaDefault");
				}
			}
		}

		/// <summary>
		/// Same pattern; its fixup sets UnidadStockDefecto on each Producto.
		/// </summary>
		private TrackableCollection<Producto> _productosUnidadStockDefault;
		
		[DataMember]
		public TrackableCollection<Producto> ProductosUnidadStockDefault
		{
			get
			{
				if (_productosUnidadStockDefault == null)
				{
					_productosUnidadStockDefault = new TrackableCollection<Producto>();
					_productosUnidadStockDefault.CollectionChanged += FixupProductosUnidadStockDefault;
				}
				return _productosUnidadStockDefault;
			}
			set
			{
				if (!object.ReferenceEquals(_productosUnidadStockDefault, value))
				{
					if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
						throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");

					if (_productosUnidadStockDefault != null)
					{
						_productosUnidadStockDefault.CollectionChanged -= FixupProductosUnidadStockDefault;
					}
					_productosUnidadStockDefault = value;
					if (_productosUnidadStockDefault != null)
					{
						_productosUnidadStockDefault.CollectionChanged += FixupProductosUnidadStockDefault;
					}
					if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("ProductosUnidadStockDefault");
				}
			}
		}

		/// <summary>
		/// Same pattern; its fixup sets UnidadStock on each SKUEmpresa.
		/// </summary>
		private TrackableCollection<SKUEmpresa> _sKUsEmpresaUnidadStock;
		
		[DataMember]
		public TrackableCollection<SKUEmpresa> SKUsEmpresaUnidadStock
		{
			get
			{
				if (_sKUsEmpresaUnidadStock == null)
				{
					_sKUsEmpresaUnidadStock = new TrackableCollection<SKUEmpresa>();
					_sKUsEmpresaUnidadStock.CollectionChanged += FixupSKUsEmpresaUnidadStock;
				}
				return _sKUsEmpresaUnidadStock;
			}
			set
			{
				if (!object.ReferenceEquals(_sKUsEmpresaUnidadStock, value))
				{
					if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
						throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");

					if (_sKUsEmpresaUnidadStock != null)
					{
						_sKUsEmpresaUnidadStock.CollectionChanged -= FixupSKUsEmpresaUnidadStock;
					}
					_sKUsEmpresaUnidadStock = value;
					if (_sKUsEmpresaUnidadStock != null)
					{
						_sKUsEmpresaUnidadStock.CollectionChanged += FixupSKUsEmpresaUnidadStock;
					}
					if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("SKUsEmpresaUnidadStock");
				}
			}
		}

		/// <summary>
		/// Same pattern; its fixup sets UnidadVentas on each SKUEmpresa.
		/// </summary>
		private TrackableCollection<SKUEmpresa> _sKUsEmpresaUnidadVenta;
		
		[DataMember]
		public TrackableCollection<SKUEmpresa> SKUsEmpresaUnidadVenta
		{
			get
			{
				if (_sKUsEmpresaUnidadVenta == null)
				{
					_sKUsEmpresaUnidadVenta = new TrackableCollection<SKUEmpresa>();
					_sKUsEmpresaUnidadVenta.CollectionChanged += FixupSKUsEmpresaUnidadVenta;
				}
				return _sKUsEmpresaUnidadVenta;
			}
			set
			{
				if (!object.ReferenceEquals(_sKUsEmpresaUnidadVenta, value))
				{
					if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
						throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");

					if (_sKUsEmpresaUnidadVenta != null)
					{
						_sKUsEmpresaUnidadVenta.CollectionChanged -= FixupSKUsEmpresaUnidadVenta;
					}
					_sKUsEmpresaUnidadVenta = value;
					if (_sKUsEmpresaUnidadVenta != null)
					{
						_sKUsEmpresaUnidadVenta.CollectionChanged += FixupSKUsEmpresaUnidadVenta;
					}
					if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("SKUsEmpresaUnidadVenta");
				}
			}
		}

		/// <summary>
		/// Same pattern; its fixup sets UnidadMedidaDefault on each UnidadGestion.
		/// </summary>
		private TrackableCollection<UnidadGestion> _unidadesGestionDefecto;
		
		[DataMember]
		public TrackableCollection<UnidadGestion> UnidadesGestionDefecto
		{
			get
			{
				if (_unidadesGestionDefecto == null)
				{
					_unidadesGestionDefecto = new TrackableCollection<UnidadGestion>();
					_unidadesGestionDefecto.CollectionChanged += FixupUnidadesGestionDefecto;
				}
				return _unidadesGestionDefecto;
			}
			set
			{
				if (!object.ReferenceEquals(_unidadesGestionDefecto, value))
				{
					if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
						throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");

					if (_unidadesGestionDefecto != null)
					{
						_unidadesGestionDefecto.CollectionChanged -= FixupUnidadesGestionDefecto;
					}
					_unidadesGestionDefecto = value;
					if (_unidadesGestionDefecto != null)
					{
						_unidadesGestionDefecto.CollectionChanged += FixupUnidadesGestionDefecto;
					}
					if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("UnidadesGestionDefecto");
				}
			}
		}

		#endregion

		#region ChangeTracking

		#region INotifyPropertyChanged implementation and helpers

		/// <summary>
		/// Called by every scalar setter after its field changes: an entity in any state other than
		/// Added or Deleted becomes Modified, while Added and Deleted are kept; the event is raised
		/// only when someone has subscribed.
		/// </summary>
		protected virtual void OnPropertyChanged(String propertyName)
		{
			if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
			{
				ChangeTracker.State = ObjectState.Modified;
			}
			if (_propertyChanged != null)
			{
				_propertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// Raises only PropertyChanged; replacing a collection does not alter the entity's state.
		/// </summary>
		protected virtual void OnNavigationPropertyChanged(String propertyName)
		{
			if (_propertyChanged != null)
			{
				_propertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// Explicit interface implementation: subscribers must go through an INotifyPropertyChanged
		/// reference, and they land in the private _propertyChanged event that both notification
		/// methods invoke.
		/// </summary>
		event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
		{
			add { _propertyChanged += value; }
			remove { _propertyChanged -= value; }
		}
		private event PropertyChangedEventHandler _propertyChanged;
		#endregion

		#region IObjectWithChangeTracker Members
		
		/// <summary>
		/// Created on first read and serialized with the entity; every scalar setter reads it, so
		/// even setting a property creates a tracker when none exists.
		/// </summary>
		[DataMember]
		public ObjectChangeTracker ChangeTracker
		{
			get 
			{ 
				if (_changeTracker == null)
				{
					// The new tracker is wired to HandleObjectStateChanging at once, so a later
					// move to Deleted clears this entity's collections.
					_changeTracker = new ObjectChangeTracker();
					_changeTracker.ObjectStateChanging += HandleObjectStateChanging;
				}
				return _changeTracker; 
			}
			set
			{
				// Replacing the tracker moves the subscription: the old tracker stops driving this
				// entity and the new one, if not null, starts; after assigning null the getter
				// builds a fresh tracker on the next read.
				if(_changeTracker != null)
				{
					_changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
				}
				_changeTracker = value;
				if(_changeTracker != null)
				{
					_changeTracker.ObjectStateChanging += HandleObjectStateChanging;
				}
			}
		}
		private ObjectChangeTracker _changeTracker;
		
		#endregion

		#region Change Tracking

		/// <summary>
		/// True between the OnDeserializing and OnDeserialized callbacks; every fixup handler
		/// checks it and returns at once, so collections filled by the serializer neither rewrite
		/// back references nor record additions.
		/// </summary>
		private bool _isDeserializing;
		protected bool IsDeserializing
		{
			get
			{
				return _isDeserializing;
			}
			private set
			{
				_isDeserializing = value;
			}
		}
	    /// <summary>
        /// This method is called during the object graph deserialization.
        /// The IsDeserializing flag is set to prevent changing of the state of the object and
        /// to disable navigation properties fix-up. 
        /// 
        /// IMPORTANT!!!
        /// If you add your own initialization code to the class constructors,
	    /// please make sure they do not get executed during deserialization.
	    /// Otherwise it will change the state of the entities and may create
	    /// undesirable side-effects (e.g. redundant foreign keys or duplicated objects)
        /// </summary>
        /// <param name="context">Serialization context.</param>
		[OnDeserializing]
		public void OnDeserializingMethod(StreamingContext context)
		{
			// Set before any member is read from the stream, which is what lets the fixup early
			// returns take effect while members are being populated.
			IsDeserializing = true;
		}
        /// <summary>
        /// This method is called after the object graph has been deserialized
        /// and allows the object to set itself back to the Unchanged state or to
        /// perform any fix-ups necessary.
        /// </summary>
        /// <param name="context">Serialization context.</param>
		[OnDeserialized]
		public void OnDeserializedMethod(StreamingContext context)
		{
			// The flag is cleared first so fixups work again, then tracking is switched on for
			// this entity alone, whatever its tracking setting was when it was serialized.
			IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        /// <summary>
        /// Each collection is reached through its getter, so one that was never created is built
        /// and wired before being cleared.
        /// </summary>
        protected virtual void ClearNavigationProperties()
		{
			ConversionesUnidadesDestino.Clear();
			ConversionesUnidadesOrigen.Clear();
			FacturasLineas.Clear();
			ProductosUnidadMedida.Clear();
			ProductosUnidadVentaDefault.Clear();
			ProductosUnidadStockDefault.Clear();
			SKUsEmpresaUnidadStock.Clear();
			SKUsEmpresaUnidadVenta.Clear();
			UnidadesGestionDefecto.Clear();
		}

		#endregion
		#region Association Fixup

		/// <summary>
		/// Keeps both ends of the UnidadDestino link in step: added items are pointed at this
		/// entity, and removed items are unlinked only if they still point here.
		/// </summary>
		private void FixupConversionesUnidadesDestino(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
		{
			if (IsDeserializing)
			{
				return;
			}

			// Each list is handled on its own: a replacement carries both NewItems and OldItems, a
			// removal only OldItems, and a Reset carries neither, so it changes nothing here.
			if (e.NewItems != null)
			{
				foreach (ConversionUnidad item in e.NewItems)
				{
		    		// Set before the tracking checks, so the back reference is written even while
		    		// tracking is off.
		    		item.UnidadDestino = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        // An untracked item added to a tracked entity starts tracking here, before
                        // the addition is recorded, so both sides of the new link are tracked.
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            ((IObjectWithChangeTracker)item).StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("ConversionesUnidadesDestino", item);
                    }
				}
			}

			if (e.OldItems != null)
			{
				foreach (ConversionUnidad item in e.OldItems)
				{
					// The reference check keeps an item already moved elsewhere from being cut
					// loose: if item X now has UnidadDestino set to entity B, removing X from this
					// entity's collection leaves B in place.
					if (ReferenceEquals(item.UnidadDestino, this))
					{
						item.UnidadDestino = null;
					}
                    // The removal is recorded whenever this entity tracks, even when the item's
                    // back reference pointed to another entity.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("ConversionesUnidadesDestino", item);
                    }
				}
			}
		}

		/// <summary>
		/// Same steps as FixupConversionesUnidadesDestino, applied to UnidadOrigen and recorded
		/// under ConversionesUnidadesOrigen.
		/// </summary>
		private void FixupConversionesUnidadesOrigen(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
		{
			if (IsDeserializing)
			{
				return;
			}

			if (e.NewItems != null)
			{
				foreach (ConversionUnidad item in e.NewItems)
				{
		    		item.UnidadOrigen = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            ((IObjectWithChangeTracker)item).StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("ConversionesUnidadesOrigen", item);
                    }
				}
			}

			if (e.OldItems != null)
			{
				foreach (ConversionUnidad item in e.OldItems)
				{
					if (ReferenceEquals(item.UnidadOrigen, this))
					{
						item.UnidadOrigen = null;
					}
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("ConversionesUnidadesOrigen", item);
                    }
				}
			}
		}

		/// <summary>
		/// Same steps, applied to UnidadVenta of each FacturaLinea and recorded under
		/// FacturasLineas.
		/// </summary>
		private void FixupFacturasLineas(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
		{
			if (IsDeserializing)
			{
				return;
			}

			if (e.NewItems != null)
			{
				foreach (FacturaLinea item in e.NewItems)
				{
		    		item.UnidadVenta = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            ((IObjectWithChangeTracker)item).StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("FacturasLineas", item);
                    }
				}
			}

			if (e.OldItems != null)
			{
				foreach (FacturaLinea item in e.OldItems)
				{
					if (ReferenceEquals(item.UnidadVenta, this))
					{
						item.UnidadVenta = null;
					}
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("FacturasLineas", item);
                    }
				}
			}
		}

		/// <summary>
		/// Same steps, applied to UnidadMedida of each Producto.
		/// </summary>
		private void FixupProductosUnidadMedida(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
		{
			if (IsDeserializing)
			{
				return;
			}

			if (e.NewItems != null)
			{
				foreach (Producto item in e.NewItems)
				{
		    		item.UnidadMedida = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            ((IObjectWithChangeTracker)item).StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("ProductosUnidadMedida", item);
                    }
				}
			}

			if (e.OldItems != null)
			{
				foreach (Producto item in e.OldItems)
				{
					if (ReferenceEquals(item.UnidadMedida, this))
					{
						item.UnidadMedida = null;
					}
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("ProductosUnidadMedida", item);
                    }
				}
			}
		}

		/// <summary>
		/// Same steps, applied to UnidadVtaDefecto; the recorded name ProductosUnidadVentaDefault
		/// is the collection's name, not the item property's.
		/// </summary>
		private void FixupProductosUnidadVentaDefault(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
		{
			if (IsDeserializing)
			{
				return;
			}

			if (e.NewItems != null)
			{
				foreach (Producto item in e.NewItems)
				{
		    		item.UnidadVtaDefecto = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            ((IObjectWithChangeTracker)item).StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("ProductosUnidadVentaDefault", item);
                    }
				}
			}

			if (e.OldItems != null)
			{
				foreach (Producto item in e.OldItems)
				{
					if (ReferenceEquals(item.UnidadVtaDefecto, this))
					{
						item.UnidadVtaDefecto = null;
					}
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("ProductosUnidadVentaDefault", item);
                    }
				}
			}
		}

		/// <summary>
		/// Same steps, applied to UnidadStockDefecto of each Producto.
		/// </summary>
		private void FixupProductosUnidadStockDefault(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
		{
			if (IsDeserializing)
			{
				return;
			}

			if (e.NewItems != null)
			{
				foreach (Producto item in e.NewItems)
				{
		    		item.UnidadStockDefecto = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            ((IObjectWithChangeTracker)item).StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("ProductosUnidadStockDefault", item);
                    }
				}
			}

			if (e.OldItems != null)
			{
				foreach (Producto item in e.OldItems)
				{
					if (ReferenceEquals(item.UnidadStockDefecto, this))
					{
						item.UnidadStockDefecto = null;
					}
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("ProductosUnidadStockDefault", item);
                    }
				}
			}
		}

		/// <summary>
		/// Same steps, applied to UnidadStock of each SKUEmpresa.
		/// </summary>
		private void FixupSKUsEmpresaUnidadStock(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
		{
			if (IsDeserializing)
			{
				return;
			}

			if (e.NewItems != null)
			{
				foreach (SKUEmpresa item in e.NewItems)
				{
		    		item.UnidadStock = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            ((IObjectWithChangeTracker)item).StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("SKUsEmpresaUnidadStock", item);
                    }
				}
			}

			if (e.OldItems != null)
			{
				foreach (SKUEmpresa item in e.OldItems)
				{
					if (ReferenceEquals(item.UnidadStock, this))
					{
						item.UnidadStock = null;
					}
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("SKUsEmpresaUnidadStock", item);
                    }
				}
			}
		}

		/// <summary>
		/// Same steps, applied to UnidadVentas; the recorded name is SKUsEmpresaUnidadVenta, which
		/// differs from the item property name.
		/// </summary>
		private void FixupSKUsEmpresaUnidadVenta(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
		{
			if (IsDeserializing)
			{
				return;
			}

			if (e.NewItems != null)
			{
				foreach (SKUEmpresa item in e.NewItems)
				{
		    		item.UnidadVentas = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            ((IObjectWithChangeTracker)item).StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("SKUsEmpresaUnidadVenta", item);
                    }
				}
			}

			if (e.OldItems != null)
			{
				foreach (SKUEmpresa item in e.OldItems)
				{
					if (ReferenceEquals(item.UnidadVentas, this))
					{
						item.UnidadVentas = null;
					}
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("SKUsEmpresaUnidadVenta", item);
                    }
				}
			}
		}

		/// <summary>
		/// Same steps, applied to UnidadMedidaDefault of each UnidadGestion.
		/// </summary>
		private void FixupUnidadesGestionDefecto(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
		{
			if (IsDeserializing)
			{
				return;
			}

			if (e.NewItems != null)
			{
				foreach (UnidadGestion item in e.NewItems)
				{
		    		item.UnidadMedidaDefault = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            ((IObjectWithChangeTracker)item).StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("UnidadesGestionDefecto", item);
                    }
				}
			}

			if (e.OldItems != null)
			{
				foreach (UnidadGestion item in e.OldItems)
				{
					if (ReferenceEquals(item.UnidadMedidaDefault, this))
					{
						item.UnidadMedidaDefault = null;
					}
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("UnidadesGestionDefecto", item);
                    }
				}
			}
		}

        #endregion
		#endregion

		#region Methods to support for ObjectStateChanging event
		/// <summary>
		/// When the object raising the event reports a move to Deleted, this entity is marked
		/// deleted too through MarkAsDeleted; every other transition is ignored.
		/// </summary>
		internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
		{
			if (e.NewState == ObjectState.Deleted)
			{
				this.MarkAsDeleted(); 
            }
		}

		/// <summary>
		/// Attached to this entity's own tracker; a move to Deleted empties all nine collections
		/// before the state change, while any other transition leaves them alone.
		/// </summary>
		private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
		{
			if (e.NewState == ObjectState.Deleted)
			{
                ClearNavigationProperties();
			}
		}
		#endregion
		/// <summary>
		/// An entity with a positive ID hashes by its key, and one with ID 0 or below falls back to
		/// the reference-based hash, so a new entity's hash changes when a positive IDUnidad is
		/// assigned.
		/// </summary>
		public override int GetHashCode()
		{
            // The cast keeps the low 32 bits in an unchecked context: ID 42 hashes as 42, and ID
            // 4294967338 also hashes as 42.
            if (ID > 0)
                return (int)ID;
            else
                return base.GetHashCode();
		}
	}
}
