using System.Collections.Generic;

namespace MileLio.Commons.Utils
{
    public static class CollectionUtils
    {
        /// <summary>
        /// El valor de la clave, o valorDefecto si la clave es null o no está.
        /// </summary>
        public static TValue GetValueOrDefault<TKey, TValue>(this IDictionary<TKey, TValue> dict, TKey? key, TValue valorDefecto) where TKey : struct
        {
            TValue value;
            return key.HasValue && dict.TryGetValue(key.Value, out value) ? value : valorDefecto;
        }
    }
}
