/*
 * Base for branch-level business managers: it passes the branch and that branch's company to the
 * shared manager base, keeps a point-of-sale terminal, and refuses construction when either is
 * missing.
 */
using MileLio.Common.BL;
using MileLio.Entities;
using MileLio.Commons.Exceptions;

namespace MileLio.Branch.BL
{
    public abstract class BranchBLManager: BLManager
    {
        private POS cs;
        protected POS Pos {
            get { return cs; }
            set { cs = value; }
        }
    /// <summary>
    /// A null branch still reaches the base with a null company, because the null checks run only
    /// after base construction.
    /// </summary>
    public BranchBLManager(MileLioEntities context, Usuario usuario, Sucursal sucursal, POS pos)
            : base(context, usuario, sucursal == null ? null : sucursal.Empresa, sucursal)
        {
            Pos = pos;

            if (Sucursal == null)
                throw new ErrorDeProgramacionException("NO SE SETEO LA SUCURSAL EN EL MANAGER");

            if (Pos == null)
                throw new ErrorDeProgramacionException("NO SE SETEO EL POS EN EL MANAGER");
        }
    }
}
