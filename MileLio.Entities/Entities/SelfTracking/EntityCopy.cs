using System;
using System.Collections.Generic;
using System.Linq;

namespace MileLio.Entities
{
    /// <summary>
    /// Copia de lo editado en la UI sobre la entidad leída de la base (y de vuelta): los valores
    /// simples (números, textos, fechas, enumerados, byte[]) y las colecciones de líneas por ID.
    /// Las referencias no se copian: sólo sus claves foráneas, para no arrastrar el grafo de la UI.
    /// </summary>
    internal static class EntityCopy
    {
        public static void CopyScalars<T>(T source, T target)
        {
            foreach (var p in typeof(T).GetProperties())
            {
                if (!p.CanRead || !p.CanWrite || p.GetIndexParameters().Length > 0) continue;
                var t = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
                if (!(t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(decimal) || t == typeof(DateTime) || t == typeof(byte[]))) continue;
                if (p.GetSetMethod() == null) continue;
                p.SetValue(target, p.GetValue(source, null), null);
            }
        }

        /// <summary>
        /// Deja en target las líneas de source: las que tienen el mismo ID se copian, las nuevas se
        /// crean y agregan, las que faltan en source se quitan; copiada cada una, se llama a alCopiar
        /// (origen, destino). Devuelve (quitadas, agregadas).
        /// </summary>
        public static Tuple<List<TLinea>, List<TLinea>> CopyLines<TLinea>(ICollection<TLinea> source, ICollection<TLinea> target, Action<TLinea, TLinea> alCopiar = null)
            where TLinea : class, MileLio.Commons.Interfaces.ISTEntity, new()
        {
            var ids = source.Where(x => x.ID != 0).Select(x => x.ID).ToList();
            var removed = target.Where(x => x.ID == 0 || !ids.Contains(x.ID)).ToList();
            removed.ForEach(x => target.Remove(x));
            var added = new List<TLinea>();
            foreach (var linea in source)
            {
                var destino = linea.ID == 0 ? null : target.FirstOrDefault(x => x.ID == linea.ID);
                if (destino == null)
                {
                    destino = new TLinea();
                    added.Add(destino);
                }
                CopyScalars(linea, destino);
                if (!target.Contains(destino)) target.Add(destino);
                if (alCopiar != null) alCopiar(linea, destino);
            }
            return Tuple.Create(removed, added);
        }
    }
}
