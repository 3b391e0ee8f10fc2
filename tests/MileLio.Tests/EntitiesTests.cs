/*
 * Exercises the self-tracking entities directly, with no store involved. It covers the state of a
 * Unidad as it is created, marked, edited, accepted and deleted, and the rule that a tracked key
 * is fixed. It also covers the required-value check in Validate and equality of selection data by
 * ID.
 */
using System.Collections.Generic;
using MileLio.Commons.Exceptions.Validation;
using MileLio.Commons.Utils;
using MileLio.Entities;
using Xunit;

namespace MileLio.Tests
{
    public class EntitiesTests
    {
        [Fact]
        public void SelfTrackingEntityRecordsItsStateAsItChanges()
        {
            var unidad = new Unidad { Codigo = "KG", Nombre = "Kilo" };
            // A new entity starts as Added, and editing it before any mark leaves it Added rather
            // than Modified.
            Assert.Equal(ObjectState.Added, unidad.ChangeTracker.State);
            unidad.Nombre = "Kilogramo";
            Assert.Equal(ObjectState.Added, unidad.ChangeTracker.State);

            unidad.MarkAsUnchanged();
            unidad.Nombre = "Kilos";
            // Only after MarkAsUnchanged does an edit switch the state to Modified, and the value
            // before the edit, Kilogramo, is kept under the property name.
            Assert.Equal(ObjectState.Modified, unidad.ChangeTracker.State);
            Assert.Equal("Kilogramo", unidad.ChangeTracker.OriginalValues["Nombre"]);

            unidad.AcceptChanges();
            Assert.Equal(ObjectState.Unchanged, unidad.ChangeTracker.State);
            // AcceptChanges drops the saved original values along with the Modified state.
            Assert.Empty(unidad.ChangeTracker.OriginalValues);

            var producto = new Producto();
            producto.StartTracking();
            unidad.ProductosUnidadMedida.Add(producto);
            // Adding to the collection fixes up the inverse reference and logs the item under the
            // collection's property name.
            Assert.Same(unidad, producto.UnidadMedida);
            Assert.Contains(producto, unidad.ChangeTracker.ObjectsAddedToCollectionProperties["ProductosUnidadMedida"]);

            unidad.MarkAsDeleted();
            Assert.Equal(ObjectState.Deleted, unidad.ChangeTracker.State);
            // Deleting the parent detaches its children: the collection empties and the product's
            // reference goes back to null.
            Assert.Empty(unidad.ProductosUnidadMedida);
            Assert.Null(producto.UnidadMedida);
        }

        [Fact]
        public void KeyOfATrackedEntityCannotChange()
        {
            var unidad = new Unidad { IDUnidad = 3 };
            unidad.MarkAsUnchanged();
            // Once the entity is tracked as Unchanged with key 3, assigning key 4 throws
            // InvalidOperationException.
            Assert.Throws<System.InvalidOperationException>(() => unidad.IDUnidad = 4);
        }

        [Fact]
        public void ValidateRejectsAMissingRequiredValue()
        {
            var unidad = new Unidad { Codigo = " KG " };
            var ex = Assert.Throws<InvalidPropertyValueException>(() => unidad.Validate());
            Assert.Equal("Nombre", ex.PropertyName);
            // Validate reports the missing Nombre by property name, and the padded " KG " ends up
            // as "KG" even though validation failed.
            Assert.Equal("KG", unidad.Codigo);
        }

        [Fact]
        public void SelectionDataAndEntityIDsAreEqualByID()
        {
            var a = new RemitoSelectionData { ID = 7 };
            var b = new RemitoSelectionData { ID = 7 };
            Assert.Equal(a, b);
            Assert.Equal(a.GetHashCode(), b.GetHashCode());
            // Equal IDs make instances equal with matching hash codes, but two with the default ID
            // are not equal, so unsaved items are not taken as duplicates; List.Contains relies on
            // this Equals.
            Assert.False(new RemitoSelectionData().Equals(new RemitoSelectionData()));
            Assert.True(new List<RemitoSelectionData> { a }.Contains(b));
        }
    }
}
