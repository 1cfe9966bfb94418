/*
 * Wraps an arbitrary object so callers can read and write its public properties and invoke its
 * public methods by name through reflection, without a compile-time reference to its type. The
 * type is captured once at construction. Every call first checks the wrapped object for null. A
 * missing member or an exception during access yields null, or no effect for setters, instead of
 * propagating.
 */
using System;
using System.Reflection;

namespace Dratalin.GI
{
    class ReflectionObject
    {
        object m_this;
        Type m_type;

        internal ReflectionObject(object obj)
        {
            this.m_this = obj;
            if (obj != null)
            {
                this.m_type = obj.GetType();
            }
        }

        internal object GetProperty(string name)
        {
            return this.GetProperty(name, null);
        }

        /// <summary>
        /// The index array goes straight to PropertyInfo.GetValue; null suits ordinary properties,
        /// while indexers need one value per index parameter.
        /// </summary>
        internal object GetProperty(string name, object[] index)
        {
            if (this.m_this != null)
            {
                PropertyInfo pi = this.m_type.GetProperty(name);
                if (pi != null)
                {
                    try
                    {
                        object value = pi.GetValue(this.m_this, index);
                        return value;
                    }
                    catch (Exception e)
                    {
                        string m = e.Message;
                    }
                }
            }

            return null;
        }

        internal void SetProperty(string name, object value)
        {
            this.SetProperty(name, null, value);
        }

        internal void SetProperty(string name, object[] index, object value)
        {
            if (this.m_this != null)
            {
                PropertyInfo pi = this.m_type.GetProperty(name);
                if (pi != null)
                {
                    try
                    {
                        pi.SetValue(this.m_this, value, index);
                    }
                    catch (Exception e)
                    {
                        string m = e.Message;
                    }
                }
            }

        }

        internal object RunMethod(string name)
        {
            return this.RunMethod(name, null);
        }

        internal object RunMethod(string name, object[] parameters)
        {
            if (this.m_this != null)
            {
                // With no parameters, the empty type array selects the overload that takes no
                // arguments.
                Type[] types = new Type[0];
                if (parameters != null)
                {
                    types = new Type[parameters.Length];
                    for (int i = 0; i < parameters.Length; i++)
                    {
                        // Overload lookup uses each argument's runtime type; passing {5, "a"}
                        // searches for a method taking (Int32, String).
                        types[i] = parameters[i].GetType();
                    }
                }

                MethodInfo mi = this.m_type.GetMethod(name, types);
                if (mi != null)
                {
                    try
                    {
                        // A void method also returns null here, the same as when no method is
                        // found or the call throws.
                        object result = mi.Invoke(this.m_this, parameters);
                        return result;
                    }
                    catch
                    {
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Gives back the wrapped object unchanged, which may be null.
        /// </summary>
        internal object BaseObject
        {
            get
            {
                return this.m_this;
            }
        }
    }
}
