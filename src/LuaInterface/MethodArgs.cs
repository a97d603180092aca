/*
 * Per-parameter record holding a stack index, an extractor, and params-array flag and type.
 */
using System;

namespace LuaInterface
{
    internal struct MethodArgs
    {
        public int index;
        public ExtractValue extractValue;
        public bool isParamsArray;
        public Type paramsArrayType;
    }
}
