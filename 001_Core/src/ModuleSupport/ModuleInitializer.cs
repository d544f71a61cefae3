/*
 * Declares an internal class whose constructor and static Initialize method have empty bodies,
 * both marked so the runtime will not inline them.
 */
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;

namespace ModuleSupport
{
    internal class ModuleInitializer
    {
        private static bool initialized;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ModuleInitializer()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void Initialize()
        {
        }
    }
}
