/*
 * Extension methods that copy object state by reflection. DeepCopy makes a new instance of the
 * same runtime type and fills its public fields and its public writable properties. Values that
 * implement ICloneable are cloned, and other values are copied by recursing into DeepCopy. CopyTo
 * writes into an existing object instead, pairing members by name, and assigns non-cloneable
 * values by reference without recursing.
 */
using System;
using System.Reflection;

namespace Core.Common
{
    public static class DeepCopyHelper
    {
        public static object DeepCopy(this object obj)
        {
            // A null input gives null. This also ends the recursion at null members, because
            // DeepCopy is an extension method and is called on null values below without a
            // null-reference error.
            if(obj == null)
                return null;
            object objresult;
            Type objtype = obj.GetType();
            // A boxed struct is returned as the same box, so any reference fields inside it are
            // shared rather than copied.
            if(objtype.IsValueType)  //值类型，则简单的赋值即可
            {
                objresult = obj;
            }
            else
            {
                //申明一个对象
                objresult = Activator.CreateInstance(objtype);
                // CreateInstance above needs a public parameterless constructor. GetMembers with
                // no flags lists only public members, so private fields such as the backing fields
                // of item are reached only through their public properties.
                MemberInfo[] objMembers = obj.GetType().GetMembers();
                foreach (MemberInfo sourceItem in objMembers)
                {
                    if (sourceItem.MemberType == MemberTypes.Field)   //字段才复制           
                    {
                        FieldInfo sourcefi = (FieldInfo)sourceItem;
                        object objfieldvalue = sourcefi.GetValue(obj);

                        // How deep Clone goes depends on the type: string.Clone returns the same
                        // string, and item and section use MemberwiseClone, which is a shallow
                        // copy.
                        if (objfieldvalue is ICloneable)   //克隆
                        {
                            sourcefi.SetValue(objresult, (objfieldvalue as ICloneable).Clone());
                        }
                        else  //递归复制
                        {
                            // Each nested reference value gets its own new instance, built by the
                            // same steps.
                            sourcefi.SetValue(objresult, objfieldvalue.DeepCopy());
                        }
                    }
                    else if (sourceItem.MemberType == MemberTypes.Property) //属性值复制
                    {
                        PropertyInfo sourcefi = (PropertyInfo)sourceItem;
                        // Only properties with a public setter are copied. Get-only properties
                        // keep whatever value the constructor gave the new instance.
                        var set = sourcefi.GetSetMethod(false); //判断属性是否是可读写的
                        if (set != null)
                        {
                            object objpropertyValue = sourcefi.GetValue(obj, null);
                            if (objpropertyValue is ICloneable)
                            {
                                sourcefi.SetValue(objresult, (objpropertyValue as ICloneable).Clone(), null);
                            }
                            else
                            {
                                sourcefi.SetValue(objresult, objpropertyValue.DeepCopy(), null);
                            }
                        }
                    }
                }
            }
            return objresult;
        }

        public static void CopyTo(this  object obj, object dest)
        {
            if (dest == null)
            {
                dest = obj.DeepCopy();
            }
            else
            {
                Type objtype = obj.GetType();
                if (objtype.IsValueType)  //值类型，则简单的赋值即可
                {
                    dest = obj;
                }
                else
                {
                    // Both member lists are read once. obj and dest may be of different types, and
                    // members are paired by name alone.
                    MemberInfo[] objMembers = obj.GetType().GetMembers();
                    MemberInfo[] destMembers = dest.GetType().GetMembers();
                    MemberInfo destitem = null;
                    foreach (MemberInfo sourceItem in objMembers)
                    {
                        try
                        {
                            destitem = null;
                            foreach (MemberInfo destItem in destMembers)
                            {
                                // Comparing the reflection objects' own runtime types means a
                                // field only pairs with a field and a property only with a
                                // property. The value types of the members are not compared, so a
                                // same-named member of an incompatible type makes SetValue throw.
                                if (destItem.Name == sourceItem.Name && destItem.GetType() == sourceItem.GetType())
                                {
                                    destitem = destItem;
                                    break;
                                }
                            }
                            // Source members with no counterpart in dest are skipped. Paired
                            // methods, events and constructors fall through both branches below
                            // and are left alone.
                            if (destitem == null) continue;

                            if (destitem.MemberType == MemberTypes.Field)   //字段才复制           
                            {
                                FieldInfo destfi = (FieldInfo)destitem;
                                // The value is read from obj through its own member info, so obj
                                // and dest may be of different types.
                                object fieldvalue = ((FieldInfo)sourceItem).GetValue(obj);

                                if (fieldvalue is ICloneable)   //克隆
                                {
                                    destfi.SetValue(dest, (fieldvalue as ICloneable).Clone());
                                }
                                else
                                {
                                    // Unlike DeepCopy, a non-cloneable value is assigned by
                                    // reference, so dest and obj then share that nested object.
                                    destfi.SetValue(dest, fieldvalue);
                                }
                            }
                            else if (destitem.MemberType == MemberTypes.Property) //属性值复制
                            {
                                PropertyInfo destfi = (PropertyInfo)destitem;
                                var set = destfi.GetSetMethod(false); //判断属性是否是可读写的
                                // A property is written only if dest exposes a public setter for
                                // it.
                                if (set != null)
                                {
                                    object objpropertyValue = ((PropertyInfo)sourceItem).GetValue(obj, null);
                                    if (objpropertyValue is ICloneable)
                                    {
                                        destfi.SetValue(dest, (objpropertyValue as ICloneable).Clone(), null);
                                    }
                                    else
                                    {
                                        destfi.SetValue(dest, objpropertyValue, null);
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // Any reflection error, such as a value of the wrong type for the
                            // target member, stops the copy part way through. Members already
                            // written stay changed in dest.
                            throw ex;
                        }
                    }
                }
            }
        }
    }
}
