/*
 * NHibernate user type that stores a DateTime as one int column counting whole days from a fixed
 * base date. Reading turns a database null or 0 into a null DateTime. Writing turns null or
 * default(DateTime) into 0, so both of those read back as null. Time of day is dropped on write,
 * and the two public helpers do the day arithmetic for both directions.
 */
using System;
using System.Data;
using System.Data.Common;
using NHibernate.Engine;
using System.Data.SqlTypes;
using NHibernate;
using NHibernate.SqlTypes;
using SqlType = NHibernate.SqlTypes.SqlType;

namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1.Helpers.Datatypes
{
    public class ClarionDate : NHibernate.UserTypes.IUserType
    {
        #region IUserType Members

        public object Assemble(object cached, object owner)
        {
            return cached;
        }

        /// <summary>
        /// DateTime is an immutable value type, so returning the same boxed value is enough; this
        /// matches IsMutable being false and the pass-through Assemble, Disassemble and Replace.
        /// </summary>
        public object DeepCopy(object value)
        {
            return value;
        }

        public object Disassemble(object value)
        {
            return value;
        }

        public int GetHashCode(object x)
        {
            return x.GetHashCode();
        }

        public bool IsMutable
        {
            get { return false; }
        }

        public object NullSafeGet(DbDataReader rs, string[] names, ISessionImplementor session, object owner)
        {
            // Only names[0] is read, matching the single Int32 in SqlTypes.
            var value1 = NHibernateUtil.Int32.NullSafeGet(rs, names[0], session);
            if (value1 == null)
            {
                return null;
            }
            try
            {
                var intValue = (int)value1;
                // A stored 0 stands for no date, which is also what NullSafeSet writes for null.
                if (intValue == 0)
                    return null;
                return ClarionDateToDateTime(intValue);
            }
            catch (Exception e)
            {
                throw new Exception(string.Format("Unable to convert clariondate [{0}] to DateTime", value1.ToString()), e);
            }
        }

        public void NullSafeSet(DbCommand cmd, object value, int index, ISessionImplementor session)
        {
            if (value == null)
            {
                ((IDataParameter) cmd.Parameters[index]).Value = 0;
                return;
            }
            var date = (DateTime)value;
            // default(DateTime) is written as 0, like null, so it reads back as null rather than
            // as itself.
            if (date == new DateTime())
            {
                ((IDataParameter)cmd.Parameters[index]).Value = 0;
                return;
            }
            
            ((IDataParameter)cmd.Parameters[index]).Value = DateTimeToClarionDate((DateTime)value);
        }

        public object Replace(object original, object target, object owner)
        {
            return original;
        }

        public System.Type ReturnedType
        {
            get { return typeof(DateTime); }
        }

        public SqlType[] SqlTypes
        {
            get { return new SqlType[] { NHibernateUtil.Int32.SqlType }; }
        }

        /// <summary>
        /// True when both are the same reference or both are null, false when only one is null;
        /// otherwise the boxed DateTime values compare by value.
        /// </summary>
        public new bool Equals(object x, object y)
        {
            if(x == y) return true;
            if(x == null || y == null) return false;
            return x.Equals(y);
        }

        #endregion

        /// <summary>
        /// Adds the count as days to the base date; for example, 1 gives the day after it and 365
        /// gives 365 days later.
        /// </summary>
        public DateTime ClarionDateToDateTime(int clarionDate)
        {
            var hsDate = new DateTime(1800, 12, 28);
            return hsDate.AddDays(clarionDate);
        }

        /// <summary>
        /// Counts whole days from the base date, and TimeSpan.Days drops the time part, so noon on
        /// the day after the base date gives 1.
        /// </summary>
        public int DateTimeToClarionDate(DateTime datetime)
        {
            var hsDate = new DateTime(1800, 12, 28);
            var td = datetime.Subtract(hsDate);
            return td.Days;
        }
    }
}
