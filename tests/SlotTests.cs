/*
 * Checks the non-public static delegate slots of EHZxonlf through reflection. Each of luaFunction1
 * to luaFunction327 must be a LuaCSFunction that starts null. stackCheck and keyCodeHandler must
 * keep only their last assignment. Each test resets its slot to null in finally, so the slot is
 * back at its starting state for other tests.
 */
using System;
using System.Reflection;
using LuaInterface;
using UnityEngine;
using Xunit;

public class SlotTests
{
    /// <summary>
    /// GetField returns null when no non-public static field has that name, so the following
    /// FieldType or GetValue call would then throw.
    /// </summary>
    static FieldInfo Slot(string name)
    {
        return typeof(EHZxonlf).GetField(name, BindingFlags.NonPublic | BindingFlags.Static);
    }

    [Fact]
    public void LuaFunctionSlotRunsWhatWasAssignedAndLeavesItsNeighbourNull()
    {
        for (int i = 1; i <= 327; i++)
        {
            FieldInfo field = Slot("luaFunction" + i);
            Assert.Equal(typeof(LuaCSFunction), field.FieldType);
            Assert.Null(field.GetValue(null));
        }
        FieldInfo slot = Slot("luaFunction7");
        try
        {
            slot.SetValue(null, new LuaCSFunction(state => (int)state * 2));
            var read = (LuaCSFunction)slot.GetValue(null);
            // The assigned lambda doubles the handle: 21 * 2 gives 42.
            Assert.Equal(42, read(new IntPtr(21)));
            Assert.Null(Slot("luaFunction8").GetValue(null));
        }
        finally
        {
            slot.SetValue(null, null);
        }
    }

    [Fact]
    public void StackCheckThrowsUntilAssignedThenTheLastAssignmentWins()
    {
        FieldInfo slot = Slot("stackCheck");
        try
        {
            var unset = (Func<IntPtr, int, bool>)slot.GetValue(null);
            Assert.Throws<NullReferenceException>(() => unset(IntPtr.Zero, 1));
            slot.SetValue(null, new Func<IntPtr, int, bool>((state, index) => false));
            // This second SetValue replaces the first lambda rather than combining with it, so
            // only index > 0 decides.
            slot.SetValue(null, new Func<IntPtr, int, bool>((state, index) => index > 0));
            var check = (Func<IntPtr, int, bool>)slot.GetValue(null);
            Assert.True(check(IntPtr.Zero, 1));
            Assert.False(check(IntPtr.Zero, -1));
        }
        finally
        {
            slot.SetValue(null, null);
        }
    }

    [Fact]
    public void KeyCodeHandlerIsSkippedWhileNullThenOnlyTheLastOneRuns()
    {
        FieldInfo slot = Slot("keyCodeHandler");
        try
        {
            ((Action<IntPtr, KeyCode>)slot.GetValue(null))?.Invoke(IntPtr.Zero, (KeyCode)97);
            int firstCalls = 0;
            KeyCode? seen = null;
            slot.SetValue(null, new Action<IntPtr, KeyCode>((state, key) => firstCalls++));
            slot.SetValue(null, new Action<IntPtr, KeyCode>((state, key) => seen = key));
            ((Action<IntPtr, KeyCode>)slot.GetValue(null))?.Invoke(IntPtr.Zero, (KeyCode)97);
            // Zero calls to the first handler show that the second assignment replaced it instead
            // of adding to it.
            Assert.Equal(0, firstCalls);
            Assert.Equal((KeyCode)97, seen);
        }
        finally
        {
            slot.SetValue(null, null);
        }
    }
}
