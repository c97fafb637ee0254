/*
 * Returns the value to store next; when a non-null old value differs from the new one, sets the
 * target's IsDirty property to true by reflection.
 */
using System;
using System.Reflection;

namespace Rallaria.CtrlCommon
{
    /// <summary>
    /// 共通の関数を提供するクラスです
    /// </summary>
    public static class Utils
    {
        public static object CheckForDirty(object targetObject, object oldValue, object newValue)
        {
            // A null old value counts as the first assignment, so nothing is marked.
            if (oldValue == null)
            {
                // 1回目はチェックしない
                return newValue;
            }

            if (oldValue.Equals(newValue))
            {
                //何もしない
                return oldValue;
            }
            else
            {
                Type type = targetObject.GetType();
                PropertyInfo propertyInfo = type.GetProperty("IsDirty");

                // Without a public IsDirty property, nothing is marked but the new value is still
                // returned.
                if (propertyInfo != null)
                {
                    propertyInfo.SetValue(targetObject, true, null);
                }
                return newValue;
            }
        }
    }
}
