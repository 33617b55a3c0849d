/*
 * Fills three static delegate slots of EHZxonlf and calls each with a state handle of 3, printing
 * the results.
 */
using System;
using UnityEngine;
public partial class EHZxonlf
{
    static int HandleValue(IntPtr luaState)
    {
        return (int)luaState;
    }

    static void Main()
    {
        IntPtr luaState = new IntPtr(3);
        // The ?. call is skipped if no key handler is set yet.
        keyCodeHandler?.Invoke(luaState, (KeyCode)97);
        luaFunction1 = HandleValue;
        Console.WriteLine("luaFunction1 returned " + luaFunction1(luaState));
        // For state 3 and index 2, both 2 > 0 and 2 <= 3 hold, so this prints True.
        stackCheck = (state, index) => index > 0 && index <= (int)state;
        Console.WriteLine("stackCheck(2) returned " + stackCheck(luaState, 2));
        keyCodeHandler = (state, key) => Console.WriteLine("keyCodeHandler got key " + (int)key);
        keyCodeHandler?.Invoke(luaState, (KeyCode)97);
    }
}
