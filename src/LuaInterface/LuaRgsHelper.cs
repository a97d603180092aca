using System;
using System.Collections.Generic;
using KeraLua;
using UnityEngine;

namespace LuaInterface
{
    /// <summary>
    /// Registers C# functions and classes with the Lua state, and reads and pushes the values of the
    /// call in progress. A registration table stays on the stack until its RgsModule is disposed,
    /// which sets it as a global.
    /// </summary>
    public static class LuaRgsHelper
    {
        public class RgsModule : IDisposable
        {
            readonly string mName;

            internal RgsModule(string name)
            {
                mName = name;
            }

            public void Dispose()
            {
                L.SetGlobal(mName);
            }
        }

        public class RgsObject : RgsModule
        {
            internal RgsObject(string name) : base(name)
            {
            }
        }

        public static Lua L { get; private set; }

        // Lua holds only pointers to these delegates, so they are kept here.
        static readonly List<LuaFunction> mFunctions = new List<LuaFunction>();
        // Registry references of the class tables by type, and of the userdata of each C# object.
        static readonly Dictionary<Type, int> mClasses = new Dictionary<Type, int>();
        static readonly Dictionary<object, int> mUserData = new Dictionary<object, int>();
        static readonly Dictionary<IntPtr, object> mObjects = new Dictionary<IntPtr, object>();
        static int mOpenClass;

        public static void Open()
        {
            L = new Lua();
            mClasses.Clear();
            mUserData.Clear();
            mObjects.Clear();
        }

        /// <summary>
        /// Runs a chunk; an error is logged.
        /// </summary>
        public static void DoString(string chunk)
        {
            if (L.DoString(chunk))
                LogError();
        }

        /// <summary>
        /// Calls a global Lua function when the scripts define one; an error is logged.
        /// </summary>
        public static void Call(string function, params object[] args)
        {
            if (L.GetGlobal(function) != LuaType.Function)
            {
                L.Pop(1);
                return;
            }
            foreach (object arg in args)
                Put(arg);
            if (L.PCall(args.Length, 0, 0) != LuaStatus.OK)
                LogError();
        }

        static void LogError()
        {
            Debug.Log("lua: " + L.ToString(-1, false));
            L.Pop(1);
        }

        public static RgsModule RgsM(string name)
        {
            L.NewTable();
            return new RgsModule(name);
        }

        /// <summary>
        /// A class table is the metatable of its instances and its own __index, so that obj:Fn()
        /// finds Fn; it inherits the table of TBase when that is registered.
        /// </summary>
        public static RgsObject RgsClass<T, TBase>(string name) where T : TBase
        {
            L.NewTable();
            L.PushCopy(-1);
            L.SetField(-2, "__index");
            if (mClasses.TryGetValue(typeof(TBase), out int baseClass))
            {
                L.RawGetInteger(LuaRegistry.Index, baseClass);
                L.SetMetaTable(-2);
            }
            L.PushCopy(-1);
            mOpenClass = L.Ref(LuaRegistry.Index);
            return new RgsObject(name);
        }

        /// <summary>
        /// Makes the open class table the one of T's objects.
        /// </summary>
        public static void ClassType<T>()
        {
            mClasses[typeof(T)] = mOpenClass;
        }

        public static void FunctionX(string name, LuaCSFunction function)
        {
            LuaFunction call = luaState =>
            {
                Lua caller = L;
                L = Lua.FromIntPtr(luaState);
                try
                {
                    return function(luaState);
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    return 0;
                }
                finally
                {
                    L = caller;
                }
            };
            mFunctions.Add(call);
            L.PushCFunction(call);
            L.SetField(-2, name);
        }

        public static bool IsArg(int n)
        {
            return !L.IsNoneOrNil(n);
        }

        /// <summary>
        /// Argument n as T: a number, string or boolean, or the C# object behind a userdata. Gives
        /// default(T) when n is absent or holds another type.
        /// </summary>
        public static T Get<T>(int n)
        {
            object value = null;
            switch (L.Type(n))
            {
                case LuaType.Number:
                    value = typeof(T) == typeof(int) ? (int)L.ToNumber(n) : (object)(float)L.ToNumber(n);
                    break;
                case LuaType.String:
                    value = L.ToString(n, false);
                    break;
                case LuaType.Boolean:
                    value = L.ToBoolean(n);
                    break;
                case LuaType.UserData:
                    mObjects.TryGetValue(L.ToUserData(n), out value);
                    break;
            }
            return value is T t ? t : default;
        }

        /// <summary>
        /// Pushes a value; a C# object always gets the same userdata, whose metatable is the class
        /// table registered for its type or nearest base.
        /// </summary>
        public static void Put(object value)
        {
            if (value == null)
                L.PushNil();
            else if (value is bool b)
                L.PushBoolean(b);
            else if (value is int i)
                L.PushInteger(i);
            else if (value is float || value is double)
                L.PushNumber(Convert.ToDouble(value));
            else if (value is string s)
                L.PushString(s);
            else if (mUserData.TryGetValue(value, out int reference))
                L.RawGetInteger(LuaRegistry.Index, reference);
            else
            {
                mObjects[L.NewUserData(1)] = value;
                for (Type type = value.GetType(); type != null; type = type.BaseType)
                {
                    if (mClasses.TryGetValue(type, out int cls))
                    {
                        L.RawGetInteger(LuaRegistry.Index, cls);
                        L.SetMetaTable(-2);
                        break;
                    }
                }
                L.PushCopy(-1);
                mUserData[value] = L.Ref(LuaRegistry.Index);
            }
        }
    }
}
