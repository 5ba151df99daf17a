/*
 * Compares two object graphs property by property through reflection and throws on the first
 * difference found, for use in tests. The public entry points start a private recursive walk at
 * depth 0. For each public instance property, the walk hands both owners to CompareProperties,
 * which picks a strategy from the property type: value equality for a fixed set of simple types,
 * enums and Uri; sequence equality for string collections; element-by-element recursion for other
 * collections; and recursion into nested class instances. Progress is written to the console,
 * indented with tabs by depth, and abstract property types that get skipped are appended to a text
 * file.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Collections;
using System.Collections.Generic;



namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.TestTools
{
    public static class AutoAssertAreEqual
    {
        /// <summary>
        /// Walks the whole graph with no depth limit, because a null limit disables the check in
        /// the private walk.
        /// </summary>
        public static void FindAndCompareProperties(Object expected, Object actual)
        {
            FindAndCompareProperties(expected, actual, 0, null);
        }
        
        /// <summary>
        /// With a limit of 0 or less, only the null and type checks on the two root objects run.
        /// Any positive limit lets the root's properties be compared, and nested levels then run
        /// without a limit, because the recursive calls pass none.
        /// </summary>
        public static void FindAndCompareProperties(Object expected, Object actual, int? maxDepthLevel)
        {
            FindAndCompareProperties(expected, actual, 0, maxDepthLevel);
        }
        
        /// <summary>
        /// Two nulls count as equal, while one null or differing runtime types throws before any
        /// property is read. These checks run before the depth test, so they apply even at the
        /// limit.
        /// </summary>
        private static void FindAndCompareProperties(Object expected, Object actual,int depth,int? maxDepthLevel)
        {
            for(var i = 0;i<depth;i++)
                Console.Write("\t");
            Console.Write(" >Recursive: " + expected + " Depth: " + depth+"\n");

            if (expected == null && actual == null) 
                return;
            if (expected == null || actual == null)
                throw new ArgumentNullException(String.Format("Can not compare nulls. Left: {0}; Right {1}", expected, actual));
            if (expected.GetType() != actual.GetType())
                throw new ArgumentException(String.Format("The compare objects were of different types. Left: {0}; Right {1}", expected, actual));

            if (maxDepthLevel.HasValue)
            {
                if (depth >= maxDepthLevel) return;
            }
             
            Type type = expected.GetType();
            // Only public instance properties are compared; fields and non-public properties are
            // ignored.
            PropertyInfo[] infos = type.GetProperties(BindingFlags.Public | BindingFlags.Instance);

            Type type2 = actual.GetType();
            PropertyInfo[] infos2 = type2.GetProperties(BindingFlags.Public | BindingFlags.Instance);
            
            
            // Loop through properties
            foreach (PropertyInfo leftInfo in infos)
            {
                for (var i = 0; i < depth; i++)
                    Console.Write("\t");
                Console.Write("\t Loop: " + leftInfo + "\n");

                // Both arrays come from the same runtime type, checked above, so each left
                // property is looked up in the right array. One that cannot be found throws and
                // stops the walk.
                if (infos2.Contains(leftInfo)) {
                    var tmpLeftInfo = leftInfo;
                    var rightInfo = infos2.Single(a => a == tmpLeftInfo);
                    // A mismatch anywhere below surfaces here as an exception and ends the loop,
                    // so only the first difference is reported.
                    CompareProperties(expected, leftInfo, actual, rightInfo, depth);
                } else {
                    throw new Exception("Properties out of proportions");
                }

            }
            {
                for (var t = 0; t < depth; t++)
                    Console.Write("\t");
                Console.Write("\t Loop finished \n");
            }
        }
        /// <summary>
        /// Compares one property of two owners of the same type. Each branch that handles the
        /// property returns, so the order of the checks decides which strategy a type gets. Values
        /// that fall through every branch reach the nested-class recursion or the final throw or
        /// skip at the bottom.
        /// </summary>
        private static void CompareProperties(Object leftObj,PropertyInfo leftPropertyInfo,
            Object rightObj,PropertyInfo rightPropertyInfo,int depth)
        {
            Type leftType = leftPropertyInfo.PropertyType;
            Type rightType = rightPropertyInfo.PropertyType;

            var attributes = leftPropertyInfo.GetCustomAttributes(false);
            foreach (var type in attributes)
            {
                // Only an attribute of exactly this type excludes the property, and only if it is
                // declared on the property itself, since inherited attributes are not requested.
                if(type.GetType() == typeof(DoNotAutoTestMeAttribute))
                    return;
            }

            // Write-only properties cannot be read with GetValue, so they are passed over.
            if (!(leftPropertyInfo.CanRead && rightPropertyInfo.CanRead))
                return;

            // Exceptions from the branches below, including mismatch reports, are logged with the
            // owner and property and then rethrown. The nested-class recursion after this block
            // sits outside it.
            try
            {
                var supportedSimpleTypes = new Type[]{typeof(int), typeof(int?), typeof(string), typeof(DateTime), typeof(DateTime?), typeof(double), typeof(bool), 
                                                       typeof(bool?), typeof(Guid), typeof(Guid?)};
            
                // Matched by exact type, so for example long, decimal or double? do not take this
                // branch.
                if (supportedSimpleTypes.Contains(leftType))
                {
                    var leftValue = leftPropertyInfo.GetValue(leftObj, null);
                    var rightValue = rightPropertyInfo.GetValue(rightObj, null);
                    if (!AreEqual(leftValue, rightValue))
                    {
                        throw new Exception(String.Format("SupportedSimpleTypes -> Obj:{0}\nProperty:{1}\nExpected value:{2} , Actual value:{3}",
                            leftObj, leftPropertyInfo,leftValue,rightValue));
                    }
                    return;
                }

                // Enum properties are recognised by their base type and compared by value through
                // AreEqual, like the simple types.
                if (leftType.BaseType == typeof(Enum))
                {
                    var leftValue = leftPropertyInfo.GetValue(leftObj, null);
                    var rightValue = rightPropertyInfo.GetValue(rightObj, null);
                    if (!AreEqual(leftValue, rightValue))
                    {
                        throw new Exception(String.Format("Enum -> Obj:{0}\nProperty:{1}\nExpected value:{2} , Actual value:{3}",
                            leftObj, leftPropertyInfo,leftValue,rightValue));
                    }
                    return;
                }

                if (leftType == typeof (Uri))
                {
                    var leftValue = leftPropertyInfo.GetValue(leftObj, null);
                    var rightValue = rightPropertyInfo.GetValue(rightObj, null);
                    if (!AreEqual(leftValue, rightValue))
                    {
                        throw new Exception(String.Format("Uri -> Obj:{0}\nProperty:{1}\nExpected value:{2} , Actual value:{3}",
                            leftObj, leftPropertyInfo,leftValue,rightValue));
                    }
                    return;
                }


                // Only a property declared exactly as ObservableCollection<string> takes this
                // branch, and a null right value throws. On a mismatch, each differing index
                // within the left count is printed before the exception is thrown.
                if (leftType == typeof(System.Collections.ObjectModel.ObservableCollection<string>))
                {

                
                    //Equals does not work... Has to compare the values manually
                    var leftValue = (System.Collections.ObjectModel.ObservableCollection<string>)leftPropertyInfo.GetValue(leftObj, null);
                    var rightValue = (System.Collections.ObjectModel.ObservableCollection<string>)rightPropertyInfo.GetValue(rightObj, null);


                    if(rightValue == null)
                        throw  new Exception(
                            "Corresponing property on the compared object is not of the same type");

                    
                    // SequenceEqual uses default string equality and order, so the same strings in
                    // another order count as different.
                    var status = leftValue.SequenceEqual(rightValue);
                    if(!status)
                    {
                        Console.WriteLine("ObservableCollection<string>");
                        
                        for(var i =0; i< leftValue.Count;++i)
                        {
                            if(leftValue[i]!=rightValue[i])
                                {
                                    Console.WriteLine(string.Format("{0} != {1}",leftValue[i],rightValue[i]));
                                }
                        }
                    }

                    if(!status)
                        throw new Exception(
                            String.Format("CompareProperties() -> Obj:{0}\nProperty:{1}",leftObj,leftPropertyInfo));
                    
                    return;
                }

            
                // Chosen by the runtime value rather than the declared type, so a property
                // declared as object or IEnumerable that holds a List<string> or string[] lands
                // here. A null value does not match and moves on.
                if(leftPropertyInfo.GetValue(leftObj, null) is IEnumerable<string>)
                {
                    var leftValue = (IEnumerable<string>)leftPropertyInfo.GetValue(leftObj, null);
                    var rightValue = (IEnumerable<string>)rightPropertyInfo.GetValue(rightObj, null);


                    if(rightValue == null)
                        throw  new Exception(
                            "Corresponing property on the compared object is not of the same type");

                    var status = leftValue.SequenceEqual(rightValue);
                    if(!status)
                    {
                        Console.WriteLine("IEnumerable<string>");
                    
                        var values = leftValue.GetEnumerator();
                        var returnedValues = rightValue.GetEnumerator();

                        // The left enumerator drives the walk and the right one advances in step,
                        // so each printed pair holds the two values at the same position.
                        while(values.MoveNext())
                        {
                            returnedValues.MoveNext();
                            var leftProp = values.Current;
                            var rightProp = returnedValues.Current;
                            if(leftProp!=rightProp)
                            {
                                Console.WriteLine(string.Format("{0} != {1}",leftProp,rightProp));
                            }
                        }
                    }

                    if(!status)
                        throw new Exception(
                            String.Format("CompareProperties() -> Obj:{0}\nProperty:{1}",leftObj,leftPropertyInfo));
                    
                    return;
                }


                // Any other non-null enumerable, including arrays of any element type, is compared
                // by position. Both sides are copied into lists, the counts must match, and each
                // element pair is then walked.
                if (leftPropertyInfo.GetValue(leftObj, null) is IEnumerable)
                {
                    
                    System.Type objT = leftObj.GetType();
                    Activator.CreateInstance(objT);

                    IEnumerable leftCollection = (IEnumerable)leftPropertyInfo.GetValue(leftObj, null);
                    IEnumerable rightCollection = (IEnumerable)rightPropertyInfo.GetValue(rightObj, null);


                    var leftElements = new ArrayList();
                    var rightElements = new ArrayList();
                    foreach(var tmpObj in leftCollection)
                    {
                        leftElements.Add(tmpObj);
                    }
                    foreach(var tmpObj in rightCollection)
                    {
                        rightElements.Add(tmpObj);
                    }


                    // For example, a left side with 3 items and a right side with 2 throws
                    // "Collection count mismatch: Left=3 Right=2" before any element is compared.
                    if (leftElements.Count != rightElements.Count)
                    {
                        throw new Exception(
                            String.Format("Collection count mismatch: Left={0} Right={1}",leftElements.Count,rightElements.Count));
                    }

                    for (var i = 0; i < leftElements.Count; i++)
                    {
                        var leftListObjs = leftElements[i];
                        var rightListObjs = rightElements[i];

                        // The null limit selects the public overload, so each element pair starts
                        // a fresh walk at depth 0 without a limit. Elements of different runtime
                        // types throw there.
                        FindAndCompareProperties(leftListObjs, rightListObjs,null);
                    }
                    return;
                }

                // Reached for byte[] only when the left value is null, since a non-null array
                // already took the enumerable branch; the property is then left uncompared.
                if (leftType == typeof(byte[]))
                {
                    return;
                } 
                // A null left value requires a null right value. When only the right value is
                // null, the pair moves on to the checks below.
                if(leftPropertyInfo.GetValue(leftObj,null) == null)
                {
                    if (rightPropertyInfo.GetValue(rightObj, null) != null) {
                     throw new Exception(String.Format("Actual value mismatch: Left=null Right={0}", rightPropertyInfo.GetValue(rightObj,null)));
                    }
                     return;
                }

            }
            catch (Exception exception)
            {
                Console.WriteLine(String.Format("Exception -> Obj:{0}\nProperty:{1}",leftObj,leftPropertyInfo));
                throw exception;
            }
            
                
            //Loop child classes
            if (leftType.IsClass && !leftType.IsArray && 
                !leftType.IsGenericType && !leftType.IsAbstract)
            {
                // Only non-generic, non-abstract classes other than arrays recurse here. A null on
                // either side ends the comparison of this property without an error.
                var leftClassObj = leftPropertyInfo.GetValue(leftObj, null);
                var rightClassObj = rightPropertyInfo.GetValue(rightObj, null);

                if(leftClassObj == null || rightClassObj == null)
                    return;

                
                depth = depth + 1;
                // The increased depth only feeds the console indentation.
                FindAndCompareProperties(leftClassObj, rightClassObj, depth, null);

                return;
            }
            
            // A property type that gets here is a value type outside the simple list, a generic
            // class, or an abstract type or interface whose value was not enumerable. Non-abstract
            // ones throw so that an unhandled type is reported; abstract ones, interfaces
            // included, are skipped.
            if(!leftType.IsAbstract)
                throw new Exception(String.Format("LeftObj: {0} leftType {1}",leftObj, leftType));
            else{
                Console.WriteLine("#AutoAssertAreEqual Skipped type: " + leftType);

                // The type name is appended to a file in the current working directory, which is
                // opened and closed for each skip, so entries from repeated runs accumulate.
                System.IO.TextWriter textWriter = new System.IO.StreamWriter("AutoAssertAreEqualSkippedTypes.txt",true);
                textWriter.WriteLine(leftType);
                textWriter.Close();
       
            }
        }

        /// <summary>
        /// Two nulls are equal and one null is unequal; otherwise the left value's Equals decides,
        /// which for boxed value types compares the values, not the boxes.
        /// </summary>
        private static bool AreEqual(object lh, object rh)
        {
            if (lh == null && rh == null)
                return true;

            if (lh == null || rh == null)
                return false;

            return lh.Equals(rh);
        }
    }
}
