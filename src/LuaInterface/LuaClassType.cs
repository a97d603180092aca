/*
 * Pairs a Type with a jagged array holding one Type array per entry.
 */
using System;

namespace LuaInterface
{
    internal struct LuaClassType
    {
        public Type klass;
        public Type[][] returnTypes;
    }
}
