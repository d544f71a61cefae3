/*
 * Fills the public fields of a type with delegates that are looked up at run time through metadata
 * tokens of the assembly's manifest module.
 */
using System;
using System.Reflection;

namespace ZennoTor.Runtime
{
    internal class DelegateBinder
    {
        internal static System.Reflection.Module ManifestModule;

        internal delegate void ObjectHandler(object o);

        public DelegateBinder()
        {
            LOES243EbYKmKmg9PG.GnrIWmdSCJyrvlrpKd.cWB0HUizg5Cbg();
        }

        static DelegateBinder()
        {
            LOES243EbYKmKmg9PG.GnrIWmdSCJyrvlrpKd.cWB0HUizg5Cbg();
            ManifestModule = typeof(DelegateBinder).Assembly.ManifestModule;
        }

        internal static void BindDelegates(int typemdt)
        {
            // 33554432 is 0x02000000, the TypeDef token prefix, so typemdt is a TypeDef row
            // number; the resolved type must be a delegate type.
            Type type = ManifestModule.ResolveType(33554432+typemdt);
            foreach (FieldInfo fi in type.GetFields())
            {
                // A field token (0x04000000 plus row) plus 0x06000000 gives 0x0A000000 plus the
                // same row, a MemberRef token; fields must be static because SetValue receives
                // null.
                MethodInfo m=(MethodInfo)ManifestModule.ResolveMethod(fi.MetadataToken+100663296);
                fi.SetValue(null,Delegate.CreateDelegate(type,m));
            }
        }
    }
}
