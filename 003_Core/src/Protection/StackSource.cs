/*
 * Fills the static delegate fields of a type at run time by resolving metadata tokens in this
 * assembly's manifest module.
 */
namespace Core.Protection
{
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.Versioning;

    internal class StackSource
    {
        internal static Module module;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void BindDelegateFields(int typemdt)
        {
            // Adds the TypeDef table tag to the row number to form a full metadata token. Each
            // field's token row is then reused as a MethodDef row, and the method found there
            // becomes a delegate of the resolved type, stored in that static field.
            Type type = module.ResolveType(typemdt + 0x2000000);
            FieldInfo[] fields = type.GetFields();
            int index = 0;
            while (index < fields.Length)
            {
                FieldInfo info = fields[index];
                MethodInfo method = (MethodInfo) module.ResolveMethod(info.MetadataToken + 0x6000000);
                info.SetValue(null, Delegate.CreateDelegate(type, method));
                index++;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StackSource()
        {
            LOES243EbYKmKmg9PG.GnrIWmdSCJyrvlrpKd.Rm14NSTzD2LnF();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static StackSource()
        {
            LOES243EbYKmKmg9PG.GnrIWmdSCJyrvlrpKd.Rm14NSTzD2LnF();
            module = typeof(StackSource).Assembly.ManifestModule;
        }

        internal delegate void ObjectHandler(object o);
    }
}
