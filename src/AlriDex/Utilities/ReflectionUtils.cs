using System.Reflection;

namespace AlriDex.Utilities
{
    public static class ReflectionUtils
    {
        /// <summary>
        /// Copies every public read-write property of the base type from one object to the other.
        /// </summary>
        public static void CopyBaseClassValuesToDerivedClass<TBase, TDerived>(TBase baseObject, TDerived derivedObject) where TDerived : TBase
        {
            foreach (PropertyInfo property in typeof(TBase).GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (property.CanRead && property.CanWrite)
                    property.SetValue(derivedObject, property.GetValue(baseObject));
            }
        }
    }
}
