/*
 * Checks the store context's save rules: audit stamping from CallerUser, validation, unique keys
 * that ignore case, and saving entity graphs through ApplyChanges. Each step uses its own context
 * from Store.NewContext, optionally with a caller user. Entities therefore move between contexts
 * as detached objects whose state must be accepted or tracked before they are applied again.
 */
using System;
using System.Linq;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Exceptions.Validation;
using MileLio.Entities;
using Xunit;

namespace MileLio.Tests
{
    public class ContextTests
    {
        [Fact]
        public void SavingStampsAuditDataFromCallerUser()
        {
            var unidad = new Unidad { Codigo = Store.Unique("U"), Nombre = Store.Unique("Unidad") };
            // The user given to the context becomes UsrCreacion on insert, and FechaModificacion
            // stays null.
            using (var ctx = Store.NewContext(new Usuario { IDUsuario = 7 }))
            {
                ctx.ApplyChanges(unidad);
                ctx.SaveChanges();
            }
            Assert.Equal(7, unidad.UsrCreacion);
            Assert.NotEqual(DateTime.MinValue, unidad.FechaCreacion);
            Assert.Null(unidad.FechaModificacion);

            // AcceptChanges clears the inserted state and StartTracking records the rename, so the
            // next ApplyChanges is an update rather than a second insert.
            unidad.AcceptChanges();
            unidad.StartTracking();
            unidad.Nombre = Store.Unique("Otra");
            using (var ctx = Store.NewContext(new Usuario { IDUsuario = 8 }))
            {
                ctx.ApplyChanges(unidad);
                ctx.SaveChanges();
            }
            // The update stamps the new caller user 8, while the stored UsrCreacion stays 7.
            Assert.Equal(8, unidad.UsrModificacion);
            using (var ctx = Store.NewContext())
            {
                var leida = ctx.CreateObjectSet<Unidad>().Single(u => u.IDUnidad == unidad.IDUnidad);
                Assert.Equal(unidad.Nombre, leida.Nombre);
                Assert.Equal(7, leida.UsrCreacion);
                Assert.NotNull(leida.FechaModificacion);
            }
        }

        [Fact]
        public void SavingWithoutCallerUserIsAProgrammingError()
        {
            using (var ctx = Store.NewContext())
            {
                // With no caller user there is nothing to stamp, and the save fails as a
                // programming error.
                ctx.CallerUser = null;
                ctx.ApplyChanges(new GrupoComercial { Nombre = "x" });
                Assert.Throws<ErrorDeProgramacionException>(() => ctx.SaveChanges());
            }
        }

        [Fact]
        public void SavingValidatesAndRefusesARepeatedUniqueKey()
        {
            string codigo = Store.Unique("C");
            using (var ctx = Store.NewContext())
            {
                // A unit without Nombre fails validation inside SaveChanges, before anything is
                // stored.
                ctx.ApplyChanges(new Unidad { Codigo = codigo });
                Assert.Throws<InvalidPropertyValueException>(() => ctx.SaveChanges());
            }
            using (var ctx = Store.NewContext())
            {
                ctx.ApplyChanges(new Unidad { Codigo = codigo, Nombre = Store.Unique("N") });
                ctx.SaveChanges();
            }
            using (var ctx = Store.NewContext())
            {
                // Only the case differs from the saved code, yet the save is refused as a unique
                // key violation.
                ctx.ApplyChanges(new Unidad { Codigo = codigo.ToLower(), Nombre = Store.Unique("N") });
                Assert.Throws<UniqueConstraintException>(() => ctx.SaveChanges());
            }
        }

        [Fact]
        public void GraphSavedThroughApplyChangesReadsBackAndDeletesFollow()
        {
            var empresa = new Empresa { Codigo = Store.Unique("E"), Nombre = "Empresa", GrupoComercial = new GrupoComercial { Nombre = "Grupo" } };
            empresa.Sucursales.Add(new Sucursal { Codigo = "S1", Nombre = "Uno" });
            empresa.Sucursales.Add(new Sucursal { Codigo = "S2", Nombre = "Dos" });
            using (var ctx = Store.NewContext())
            {
                // One ApplyChanges saves the company, its new group and both branches, and fills
                // the generated keys back into the objects.
                ctx.ApplyChanges(empresa);
                ctx.SaveChanges();
            }
            Assert.True(empresa.Sucursales.All(s => s.IDEmpresa == empresa.IDEmpresa && s.IDSucursal > 0));

            Empresa leida;
            using (var ctx = Store.NewContext())
            {
                leida = ctx.EmpresaSet.Single(e => e.IDEmpresa == empresa.IDEmpresa);
                Assert.Equal("Grupo", leida.GrupoComercial.Nombre);
                // EmptySucursalSet is queried directly. LoadProperty then fills Sucursales so they
                // can still be edited after this context is disposed.
                Assert.Equal(new[] { "Dos", "Uno" }, ctx.EmptySucursalSet.Where(s => s.IDEmpresa == leida.IDEmpresa).Select(s => s.Nombre).OrderBy(n => n).ToArray());
                ctx.LoadProperty(leida, e => e.Sucursales);
            }

            leida.StartTracking();
            // Single() after MarkAsDeleted finds only S2, so the marked branch has left the
            // collection, while its deletion is still carried out by the later save.
            leida.Sucursales.Single(s => s.Codigo == "S1").MarkAsDeleted();
            leida.Sucursales.Single().Nombre = "Dos bis";
            leida.Sucursales.Single().StartTracking();
            // The new branch is inserted by the same save, so the stored codes end as S2 and S3.
            leida.Sucursales.Add(new Sucursal { Codigo = "S3", Nombre = "Tres" });
            using (var ctx = Store.NewContext())
            {
                ctx.ApplyChanges(leida);
                ctx.SaveChanges();
            }
            using (var ctx = Store.NewContext())
                Assert.Equal(new[] { "S2", "S3" }, ctx.SucursalSet.Where(s => s.IDEmpresa == empresa.IDEmpresa).Select(s => s.Codigo).OrderBy(c => c).ToArray());
        }
    }
}
