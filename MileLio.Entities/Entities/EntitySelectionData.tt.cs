using System;

using MileLio.Commons.Interfaces;

namespace MileLio.Entities
{
    public class EntitySelectionData<T> : EntitySelectionData, IComparable where T : ISTEntity
    {
        #region Properties

        private long _id;
        public override long ID { get { return _id; } set { _id = value; } }

        //Multiselect
        private bool _isMultiSelected;
        public bool IsMultiSelected { get { return _isMultiSelected; } set { _isMultiSelected = value; } }

        #endregion

        #region Public Methods

        public override bool Equals(object obj)
        {
            if (!(obj is EntitySelectionData<T>))
                return false;

            // En caso de que el ID sea 0 estamos en un caso donde no se ah guardado, en ese caso fijase que sea el mismo objeto en memoria.
            if (this.ID == 0)
                return obj == this;

            return this.ID == (obj as EntitySelectionData<T>).ID;
        }

        public override int GetHashCode()
        {
            if (this.ID != 0)
                return (int)this.ID;
            else
                return base.GetHashCode();
        }

        /// <summary>
        /// El CreateSelectionDataFromEntity que retorna EntitySelectionData no es útil. Necesitamos el given type.
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public virtual EntitySelectionData<T> CreateSelectionDataFromEntity(T entity)
        {
            throw new NotImplementedException("No se paso el metodo 'CreateDataFromEntity' de la UI (selection window) --> pasarlo!");
        }

        #endregion

        public int CompareTo(object obj)
        {
            EntitySelectionData obj2 = obj as EntitySelectionData;
            if (obj2 == null)
                return -1;

            return this.ID.CompareTo(obj2.ID);
        }
    }
}
