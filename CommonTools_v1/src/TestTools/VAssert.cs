using System;

namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.TestTools
{
    /// <summary>
    /// Runs an action and checks the thrown exception chain by exact type. Every failure is raised
    /// as a plain Exception.
    /// </summary>
    public static class VAssert
    {
        /// <summary>
        /// Executing a method and asserts whether a specific exception type is thrown or not
        /// </summary>
        /// <typeparam name="T">The exception type that is expected to be thrown</typeparam>
        /// <param name="action">The method to execute</param>
        public static T Throws<T>(Action action) where T : Exception
        {
            try
            {
                action();
            }
            catch (Exception exception)
            {
                // The match is exact: an ArgumentNullException fails when ArgumentException is
                // expected.
                if (exception.GetType() != typeof(T))
                    throw new Exception(string.Format(
                        "Test method threw exception ({0}), but exception ({1}) was expected. Exception message: {2}",
                        exception.GetType().FullName, typeof(T).FullName, exception.Message));

                // The caught exception is returned so the caller can inspect its message.
                return (T)exception;
            }
            // Reached only when the action returns normally. It sits outside the try so that the
            // catch above does not swallow this failure.
            throw new Exception(String.Format("Test method did NOT throw expected exception {0}.", typeof(T).FullName));
        }
        
        /// <summary>
        /// Executing a method and asserts whether an exception with a specific inner exception type is thrown or not
        /// </summary>
        /// <typeparam name="T1">The exception type that is expected to be thrown</typeparam>
        /// <typeparam name="T2">The expected inner exception of the thrown exception</typeparam>
        /// <param name="action">The method to execute</param>
        public static T1 Throws<T1, T2>(Action action)
            where T1 : Exception
            where T2 : Exception
        {
            try
            {
                action();
            }
            catch (Exception exception)
            {
                if (exception.GetType() != typeof(T1))
                    throw new Exception(string.Format(
                        "Test method threw exception ({0}), but exception ({1}) with inner exception ({2}) was expected. Exception message: {3}",
                        exception.GetType().FullName, typeof(T1).FullName, typeof(T2).FullName, exception.Message));

                // Only the direct InnerException is checked; deeper levels are ignored.
                var innerEx = exception.InnerException;

                if (innerEx == null)
                    throw new Exception(string.Format(
                        "Test method threw exception ({0}), but inner exception was null. Inner exception ({1}) was expected. Exception message: {2}",
                        exception.GetType().FullName, typeof(T2).FullName, exception.Message));

                if (innerEx.GetType() != typeof(T2))
                    throw new Exception(string.Format(
                        "Test method threw exception ({0}) with inner exception ({1}), but inner exception ({2}) was expected. Exception message: {3}",
                        exception.GetType().FullName, innerEx.GetType().FullName, typeof(T2).FullName,
                        exception.Message));

                return (T1)exception;
            }
            throw new Exception(String.Format("Test method did not throw expected exception {0}.", typeof(T1).FullName));
        }
        
        
        /// <summary>
        /// Executing a method and asserts whether an exception with a specific inner exception type is thrown or not
        /// </summary>
        /// <typeparam name="T1">The exception type that is expected to be thrown</typeparam>
        /// <typeparam name="T2">The expected inner exception of the thrown exception</typeparam>
        /// <typeparam name="T3">The expected inner exception of the inner exception</typeparam>
        /// <param name="action">The method to execute</param>
        public static Exception Throws<T1, T2, T3>(Action action)
        {
            try
            {
                action();
            }
            catch (Exception exception)
            {
                if (exception.GetType() != typeof (T1))
                {
                    throw new Exception(string.Format(
                        "Test method threw exception ({0}), but exception ({1}) with inner exception ({2}) and innerInner exception ({3}) was expected. Exception message: {4}",
                        exception.GetType().FullName, typeof (T1).FullName, typeof (T2).FullName, typeof (T3).FullName,
                        exception.Message));
                }

                var innerEx = exception.InnerException;

                if (innerEx == null)
                    throw new Exception(string.Format(
                        "Test method threw exception ({0}), but inner exception was null. Inner exception ({1}) was expected. Exception message: {2}",
                        exception.GetType().FullName, typeof (T2).FullName, exception.Message));

                if (innerEx.GetType() != typeof (T2))
                    throw new Exception(string.Format(
                        "Test method threw exception ({0}) with inner exception ({1}), but inner exception ({2}) was expected. Exception message: {3}",
                        exception.GetType().FullName, innerEx.GetType().FullName, typeof (T2).FullName,
                        exception.Message));

                // The third level follows the same exact-type rule as the first two.
                var innerInnerEx = innerEx.InnerException;

                if (innerInnerEx == null)
                    throw new Exception(string.Format(
                        "Test method threw exception ({0}), but inner exception was null. Inner exception ({1}) was expected. Exception message: {2}",
                        innerEx.GetType().FullName, typeof (T3).FullName, innerEx.Message));

                if (innerInnerEx.GetType() != typeof (T3))
                    throw new Exception(string.Format(
                        "Test method threw exception ({0}) with inner exception ({1}), but inner exception ({2}) was expected. Exception message: {3}",
                        innerInnerEx.GetType().FullName, innerEx.GetType().FullName, typeof (T3).FullName,
                        exception.Message));


                return exception;
            }
            throw new Exception(String.Format("Test method did not throw expected exception {0}.", typeof(T1).FullName));
        }
    }
}
