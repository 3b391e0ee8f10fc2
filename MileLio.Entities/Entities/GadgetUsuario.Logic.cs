namespace MileLio.Entities
{
    public partial class GadgetUsuario
    {
        /// <summary>Copia los valores de éste (el de la UI) sobre target (el leído de la base), o al revés.</summary>
        public void CopyTo(GadgetUsuario target)
        {
            EntityCopy.CopyScalars(this, target);
        }
    }
}
