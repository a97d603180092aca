using System;

namespace LuaInterface
{
    /// <summary>
    /// Marks a method that native Lua calls through a delegate of the given type.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class MonoPInvokeCallbackAttribute : Attribute
    {
        public MonoPInvokeCallbackAttribute(Type type)
        {
        }
    }
}
