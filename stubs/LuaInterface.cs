// A stand-in for the LuaInterface binding: only the delegate type of the slots in src/EHZxonlf.cs.
using System;

namespace LuaInterface
{
    /// <summary>
    /// A C# function that Lua calls with its native state handle; it returns how many values it
    /// leaves for Lua.
    /// </summary>
    public delegate int LuaCSFunction(IntPtr luaState);
}
