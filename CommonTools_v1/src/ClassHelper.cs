/*
 * Fills an object's public writable properties with test values through reflection.
 * FindPropertiesInObjectAndPopulateThem walks the properties, skips those marked DoNotAutoTestMe,
 * and hands each one to PopulateObjectWithRandomValues. That method sets simple types to small
 * random or fixed values. For lists and for classes with a parameterless constructor, it builds a
 * new instance and calls back into the walker one level deeper. Failures are written to the
 * console and never thrown to the caller, so a partly filled object is a normal result.
 */
using System;
using System.Xml.Serialization;
using System.Reflection;
using System.Collections;
using System.Reflection.Emit;
using System.ServiceModel;
using System.Data;
using System.Windows;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1
{
    public static class ClassHelper
    {
        public static void FindPropertiesInObjectAndPopulateThem(object obj)
        {
            FindPropertiesInObjectAndPopulateThem(obj, 0);
        }

        /// <summary>
        /// Depth 0 is the caller's object. Calls at depth 0 to 5 fill properties, and deeper calls
        /// return at once, which ends recursion for self-referencing types.
        /// </summary>
        public static void FindPropertiesInObjectAndPopulateThem(object obj, int depthlevel)
        {
            //wont go deeper than 5 levels.
            if (depthlevel > 5) return;

            // obj must not be null, because GetType throws before any property is touched.
            Type type = obj.GetType();
            var flag = BindingFlags.Instance | BindingFlags.Public;
            PropertyInfo[] properties = type.GetProperties(flag);

            object[] propertyAttributes;

            foreach (PropertyInfo propertyInfo in properties)
            {
                propertyAttributes = propertyInfo.GetCustomAttributes(false);

                bool skip = false;
                foreach (var propertyAttribute in propertyAttributes)
                {
                    var atttype = propertyAttribute.GetType();
                    if (atttype == typeof(DoNotAutoTestMeAttribute))
                    {
                        // skip 
                        skip = true;
                    }
                }
                if (skip) continue;

                PopulateObjectWithRandomValues(obj, propertyInfo, depthlevel);
            }
        }

        private static Random r = new Random();
        /// <summary>
        /// Checks the known types in order and returns as soon as one is set. Control reaches the
        /// class branch at the end only when no known type matched, or when the attempt threw and
        /// was logged.
        /// </summary>
        public static void PopulateObjectWithRandomValues(object obj, PropertyInfo propertyInfo, int depthlevel)
        {
            Type propertyType = propertyInfo.PropertyType;

            // Read-only properties are left as they are, and their nested objects are not visited.
            if (!propertyInfo.CanWrite)
            {
                return;
            }

            try
            {
                if (propertyType.Name == "System.Web.Mvc.SelectList")
                {
                    //selectlists fails on  the binary search, so we'll just skip it.
                    return;
                }
                if (propertyType == typeof(int))
                {
                    // Values run from 0 to 99, and r is a single Random shared by all calls.
                    var value = r.Next(100);
                    propertyInfo.SetValue(obj, value, null);
                    return;
                }
                if (propertyType == typeof(int?))
                {
                    var value = r.Next(100);
                    int? v = value;
                    propertyInfo.SetValue(obj, v, null);
                    return;
                }
                if (propertyType == typeof(string))
                {
                    var value = r.Next(100);
                    // A number from 0 to 99 stored as text, for example "42".
                    propertyInfo.SetValue(obj, value.ToString(), null);
                    return;
                }
                if (propertyType == typeof(DateTime))
                {
                    // we'll return the same time always, outside workinghours so we dont mass up tests.
                    var myDate = new DateTime(1980, 01, 01);
                    propertyInfo.SetValue(obj, myDate, null);
                    return;
                }
                if (propertyType == typeof(DateTime?))
                {
                    // we'll return the same time always, outside workinghours so we dont mass up tests.
                    var value = new DateTime(1980, 01, 01);
                    DateTime? d = value;
                    propertyInfo.SetValue(obj, d, null);
                    return;
                }
                if (propertyType == typeof(Uri))
                {
                    var u = new Uri("http://www.test.no");
                    propertyInfo.SetValue(obj, u, null);
                   return;
                }
                if (propertyType == typeof(double))
                {
                    var u = 1.1234;
                    propertyInfo.SetValue(obj, u, null);
                    return;
                }
                if (propertyType == typeof(bool))
                {
                    // Booleans are always set to false, never to a random value.
                    propertyInfo.SetValue(obj, false, null);
                    return;
                }
                if (propertyType == typeof(bool?))
                {
                    propertyInfo.SetValue(obj, (bool?)false, null);
                    return;
                }
                if (propertyType == typeof(ObservableCollection<string>))
                {
                    // The collection is added to, not replaced, so it must already exist. The
                    // ArgumentNullException thrown otherwise is caught below as an
                    // ArgumentException and only logged.
                    if (propertyInfo.GetValue(obj, null) == null)
                    {
                        // this should not happen.
                        // ObservableCollection needs to be created in the contructor. Remove ObservableCollectionTypes, prefer List<type> instead.
                        throw new ArgumentNullException(propertyInfo.ToString(), "ObservableCollection instance was not instantiated");
                    }
                    ObservableCollection<string> o = (ObservableCollection<string>)propertyInfo.GetValue(obj, null);

                    int value = r.Next(100);
                    o.Add(value.ToString());
                    propertyInfo.SetValue(obj, o, null);
                    return;
                }

                if (propertyType == typeof(byte[]))
                {
                    // Fixed bytes, the same on every call.
                    var b = new byte[4] { 63, 64, 65, 66 };
                    propertyInfo.SetValue(obj, b, null);
                    return;
                }
                if (propertyType == typeof(Guid[]))
                {
                    var b = new Guid[2] { Guid.NewGuid(), Guid.NewGuid() };
                    propertyInfo.SetValue(obj, b, null);
                    return;
                }

                // generic types added
                // List<X>
                try
                {
                    // Handles only generic types whose parameterless instance implements IList,
                    // and adds exactly one element. Other generics, such as dictionaries, and
                    // nullable types other than int?, DateTime? and bool?, fall out of this block.
                    if (propertyType.IsGenericType)
                    {
                        var ins = Activator.CreateInstance(propertyType);
                        if (ins is IList)
                        {
                            IList list = (IList)ins;

                            var withTypes = propertyType.GetGenericArguments();
                            // With more than one type argument, the throw below is rethrown,
                            // logged by the outer handler, and the property then reaches the
                            // skipped-type message because its type is generic.
                            var withType = withTypes.Count() == 1 ? withTypes[0] : null;

                            if (withTypes.Count() > 1)
                                throw new Exception("Generics with multiple type parameteres is not supported");

                            if (withType == typeof(string))
                            {
                                // itemt in list is a string, add string.
                                var rndvalue = new Random();
                                var stringValue = rndvalue.Next(1000).ToString();
                                list.Add(stringValue);
                            }
                            else
                            {
                                // Needs a public parameterless constructor; a value-type element
                                // such as int is created as its default, here 0.
                                var obj2 = Activator.CreateInstance(withType);

                                // try a polite way.
                                FindPropertiesInObjectAndPopulateThem(obj2, depthlevel + 1);

                                list.Add(obj2);
                            }
                            propertyInfo.SetValue(obj, list, null);
                            return;
                        }
                    }
                }
                catch (Exception)
                {
                    throw;
                }

            }
            catch (ArgumentException ae)
            {
                // Messages are numbered #1 to #4 by exception type, and none is rethrown, so the
                // caller never sees a failure for a single property.
                Console.WriteLine("#1 TestULMessageInfo->ArgumentException : Could not set the value to the property: " + propertyInfo.ToString());
                Console.WriteLine(ae);
                Console.WriteLine("**********************");

            }
            catch (MissingMethodException mme1)
            {
                Console.WriteLine("#2 TestULMessageInfo->MissingMethodException : Could not set the value to the property: " + propertyInfo.ToString());
                Console.WriteLine(mme1);
                Console.WriteLine("**********************");
            }
            catch (TargetInvocationException tie)
            {
                Console.WriteLine("#3 TestULMessageInfo->TargetInvocationException : Could not set the value to the property: " + propertyInfo.ToString());
                Console.WriteLine(tie);
                Console.WriteLine("**********************");
            }
            catch (Exception eex)
            {
                Console.WriteLine("#4 TestULMessageInfo->Exception : Could not set the value to the property: " + propertyInfo.ToString());
                Console.WriteLine(eex);
                Console.WriteLine("**********************");
            }


            // Reached for unmatched types and after a logged failure. Only non-generic, non-array
            // classes with a public parameterless constructor get a new instance; value types such
            // as long, decimal or enums end in the skipped message.
            if (propertyType.IsClass && !propertyType.IsArray && !propertyType.IsGenericType)
            {
                // ok, lets try to traverse down all properties of the myStuff class, and create new
                // instances of the unknown. This could cause an infinit newing loop.
                try
                {
                    if (propertyType.GetConstructor(new Type[] { }) == null)
                    {
                        // if ctor is returning Null, it chould be set something like SelectListitem: public SelectListItem(){}
                        return;
                    }

                    var newObject = Activator.CreateInstance(propertyType);
                    // For a class with a property of its own type, this builds a chain of objects.
                    // The object created when the depth becomes 6 is still assigned, but it stays
                    // empty because the walker returns at once.
                    depthlevel++;
                    // this is recursive call
                    FindPropertiesInObjectAndPopulateThem(newObject, depthlevel);
                    // If creating the instance throws, the catch below logs it and the property
                    // keeps its previous value.
                    propertyInfo.SetValue(obj, newObject, null);
                }
                catch (Exception exc)
                {
                    Console.WriteLine();
                    Console.WriteLine("#5 TestULMessageInfo->Exception : Could not create an object " + propertyInfo);
                    Console.WriteLine(exc);
                    Console.WriteLine("**********************");
                }

            }
            else
            {
                Console.WriteLine("#6 Skipped type: " + propertyType);
            }
        }
    }
}
