/*
 * Exposes branch, supplier, goods-defect, size-chart, authorization and image operations. Each
 * method obtains an Entity Framework context, builds a manager object with CallerUser, Empresa and
 * Sucursal, and delegates the work to it. Every exception is rethrown as the result of
 * BLExceptionHandler.HandleException. Methods that take a QueryHelper get their context through
 * GetContext, so it may be shared with the caller. The others always create their own context and
 * dispose it with a using block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MileLio.Entities;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Utils;
using MileLio.Common.BL.Utils;

namespace MileLio.Common.BL
{

	public partial class CommonFacade
	{

     public Sucursal GetSucursal(long id, QueryHelper qHelper)
        {
            var cntx = this.GetContext(qHelper);
            try
            {

            // Materializes every price list into the context before the branch is read, so that
            // Entity Framework can fix up price-list references on the entities loaded below
            // against already-tracked instances.
            cntx.ListaPrecioSet.ToList();

            // SingleOrDefault throws if more than one branch carries the same IDSucursal.
            var sucursal = cntx._SucursalSet.SingleOrDefault(x => x.IDSucursal == id);
            // Depositos is loaded unconditionally, unlike the navigation paths passed to
            // LoadPropertiesIfNull below.
            cntx.LoadProperty(sucursal, x => x.Depositos);

            // Each expression names a navigation path to load, where the [0] indexer steps into
            // the elements of a collection, for example every register's fixed funds and then each
            // fund's currency.
            cntx.LoadPropertiesIfNull(sucursal,

                                        x => x.Imagen,
                                        x => x.Datos[0].CostosFijos,
                                        x => x.Datos[0].UsuarioEncargado,
                                        x => x.EmpleadosFijos[0].Empleado,
                                        x => x.EmpleadosFijos[0].TipoEmpleado,
                                        x => x.EmpleadosVar[0].Empleado,
                                        x => x.EmpleadosVar[0].TipoEmpleado,
                                        x => x.ListasPrecios,
                                        x => x.Cajas[0].FondosFijos[0].Moneda,
                                        x => x.POSs[0].CajaAcumula,
                                        x => x.POSs[0].TipoDocumentoFacturacionDefault,
                                        x => x.POSs[0].MonedaFacturacionDefault,
                                        x => x.AutorizaVales2


                                    );
            return sucursal;
            }
            finally
            {
                this.DisposeIfNeeded(qHelper, cntx);
            }
        }

	public List<SucursalSelectionData> SearchSucursales(string codigo, string nombre, TipoSucursal? tipo, GrupoSucursales grupo, bool incluirImagenes, bool incluirBorrados)
	{
		try
		{
			using (var cntx = this.CreateNewContext())
			{
				
				// The leading null leaves the manager's first search parameter unset; every other
				// filter is passed through unchanged.
				List<SucursalSelectionData> resultado = new SucursalCommonMgr(cntx, CallerUser, Empresa, Sucursal).SearchSucursales(null,codigo,nombre,tipo,grupo,incluirImagenes,incluirBorrados);
				return resultado;
			}
		}
		catch (Exception ex)
		{
			// Callers therefore see the handler's translated exception, not the original one
			// raised by the context or the manager.
			throw BLExceptionHandler.HandleException(ex);
		}
	}
	
	public ListaPrecioSucursal GetPrimeraListaPrecioSucursalVigente(EntityID<Sucursal> sucursalConsultar, QueryHelper qHelper = null)
	{
		// The context may come from the caller's QueryHelper, so it is not wrapped in using.
		var cntx = this.GetContext(qHelper);
		try 
		{
return new ProductoCommonMgr(cntx, CallerUser, Empresa, Sucursal).GetPrimeraListaPrecioSucursalVigente(sucursalConsultar);
		}
		catch (Exception ex)
		{
			throw BLExceptionHandler.HandleException(ex);
		}
		finally 
		{
			// Runs whether the lookup succeeds or throws, and leaves the choice to dispose the
			// context to DisposeIfNeeded.
			this.DisposeIfNeeded(qHelper, cntx);
		}
	}

	public List<FallaMercaderiaSelectionData> GetFallasByFilters( String falla)
	  {
		try
		{
			using (var cntx = this.CreateNewContext())
			{
				
				List<FallaMercaderiaSelectionData> resultado = new ConfiguracionCommonMgr(cntx, CallerUser, Empresa, Sucursal).GetFallasByFilters(falla);
				return resultado;
			}
		}
		catch (Exception ex)
		{
			throw BLExceptionHandler.HandleException(ex);
		}
		
	}
	
	public List<ProveedorSelectionData> GetProveedoresByFilters( String codigo,  String nombre, Nullable<Int64> numRegImpositivo)
	  {
		try
		{
			using (var cntx = this.CreateNewContext())
			{
				
				List<ProveedorSelectionData> resultado = new ConfiguracionCommonMgr(cntx, CallerUser, Empresa, Sucursal).GetProveedoresByFilters(codigo,nombre,numRegImpositivo);
				return resultado;
			}
		}
		catch (Exception ex)
		{
			throw BLExceptionHandler.HandleException(ex);
		}
		
	}
	
	public List<TalleriaSelectionData> GetTalleriasByFilters( String nombre, QueryHelper qHelper = null)
	{
		// Same context pattern as GetPrimeraListaPrecioSucursalVigente: a possibly shared context,
		// with disposal decided in finally.
		var cntx = this.GetContext(qHelper);
		try 
		{
return new ConfiguracionCommonMgr(cntx, CallerUser, Empresa, Sucursal).GetTalleriasByFilters(nombre);
		}
		catch (Exception ex)
		{
			throw BLExceptionHandler.HandleException(ex);
		}
		finally 
		{
			this.DisposeIfNeeded(qHelper, cntx);
		}
	}

	public void SaveAutorizacion(Autorizacion autorizacion)
	{
		try
		{
			using (var cntx = this.CreateNewContext())
			{
				// When EntityTemp is set, its ID overwrites IDEntidad. When it is null, whatever
				// IDEntidad the caller supplied is kept.
				if (autorizacion.EntityTemp != null)
					autorizacion.IDEntidad = autorizacion.EntityTemp.ID;

				// ApplyChanges uses the state the self-tracking entity recorded on the client, so
				// the caller's object decides whether this becomes an insert or an update.
				cntx.ApplyChanges<Autorizacion>(autorizacion);
				cntx.SaveChanges();
			}
		}
		catch (Exception ex)
		{
			throw BLExceptionHandler.HandleException(ex);
		}
	}

	public List<AutorizacionSelectionData> GetAutorizaciones(Nullable<System.DateTime> fechaDesde, Nullable<System.DateTime> fechaHasta,Nullable<Int64> idUsuarioAutorizaAccion,Nullable<Int64> idUsuarioAutorizaSistema)
	  {
		
		try
		{
			using (var cntx = this.CreateNewContext())
			{
				
				List<AutorizacionSelectionData> resultado = new SeguridadCommonMgr(cntx, CallerUser, Empresa, Sucursal).GetAutorizaciones(fechaDesde, fechaHasta,idUsuarioAutorizaAccion,idUsuarioAutorizaSistema);

				return resultado;
			}
		}
		catch (Exception ex)
		{
			throw BLExceptionHandler.HandleException(ex);
		}
	}
	

    public List<ImagenSelectionData> GetImagenesByNombre(CategoriaImagen categoria, string nombre)
    {
        try
        {
            using (var cntx = CreateNewContext())
            {
                return new ConfiguracionCommonMgr(cntx, CallerUser, Empresa, Sucursal).GetImagenesByNombre(categoria, nombre);
            }
        }
        catch (Exception ex)
        {
            throw BLExceptionHandler.HandleException(ex);
        }
    }

    public byte[] GetFullSizeImage(long imageID)
    {
        try
        {
            using (var cntx = CreateNewContext())
            {
                // Returns the stored full image bytes, whereas GetThumbnailImage returns the
                // reduced copy for the same ID.
                return new ConfiguracionCommonMgr(cntx, CallerUser, Empresa, Sucursal).GetFullSizeImage(imageID);
            }
        }
        catch (Exception ex)
        {
            throw BLExceptionHandler.HandleException(ex);
        }
    }

    public byte[] GetThumbnailImage(long imageID)
    {
        try
        {
            using (var cntx = CreateNewContext())
            {
                return new ConfiguracionCommonMgr(cntx, CallerUser, Empresa, Sucursal).GetThumbnailImage(imageID);
            }
        }
        catch (Exception ex)
        {
            throw BLExceptionHandler.HandleException(ex);
        }
    }

    public void SaveImagen(ImagenSelectionData img)
    {
        // A null argument returns silently without opening a context.
        if (img == null)
            return;

        try
        {
            using (var cntx = CreateNewContext())
            {
                // A positive ID means an existing row to update. Zero or a negative ID means a new
                // image to insert.
                if (img.ID > 0)
                {
                    var imagen = cntx.EmptyImagenSet.FirstOrDefault(x => x.IDImagen == img.ID);
                    if (imagen == null)
                        throw new EntityNotFoundException(typeof(Imagen), img.ID);

                    // Tracking must start before the assignments so they are recorded as
                    // modifications. Otherwise ApplyChanges would see an unchanged entity and save
                    // nothing.
                    imagen.StartTracking();
                    imagen.Nombre = img.Nombre;
                    imagen.Descripcion = img.Descripcion;
                    imagen.Thumbnail = img.Thumbnail;
                    // The full image is replaced only when its byte length differs from the
                    // thumbnail's. A client that sends 2,000 bytes in both leaves the stored image
                    // untouched, while a 50,000-byte Img replaces it.
                    if (img.Img.Length != img.Thumbnail.Length)
                        imagen.Img = img.Img;

                    cntx.ApplyChanges<Imagen>(imagen);
                    cntx.SaveChanges();
                }
                else
                {                    
                    Imagen imagen = new Imagen
                    {
                        Dato4 = img.Categoria.ToString(),
                        Nombre = img.Nombre, 
                        Descripcion = img.Descripcion,
                        Formato = img.Formato,                        
                        Img = img.Img,
                        Thumbnail = img.Thumbnail
                    };

                    cntx.ApplyChanges<Imagen>(imagen);
                    cntx.SaveChanges();

                    // Copies the key generated on save back into the caller's object, so a later
                    // SaveImagen call with it takes the update branch.
                    img.ID = imagen.ID;
                }
            }
        }
        catch (Exception ex)
        {
            throw BLExceptionHandler.HandleException(ex);
        }
    }

	}
}
