/*
 * NHibernate user type that spreads a DateTime over two int columns. The first column counts days
 * from a fixed base date, and the second holds time of day as hundredths of a second plus one. The
 * column order in SqlTypes must match names[0] and names[1] on read and index and index + 1 on
 * write. A null or 0 day column reads as null whatever the time column holds, and null or
 * default(DateTime) writes 0 to both columns.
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
    public class ClarionDateTime : NHibernate.UserTypes.IUserType
    {
        public object Assemble(object cached, object owner)
        {
            return cached;
        }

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
            var value1 = NHibernateUtil.Int32.NullSafeGet(rs, names[0], session);
            var value2 = NHibernateUtil.Int32.NullSafeGet(rs, names[1], session);
            if (value1 == null)
            {
                return null;
            }
            try
            {
                var intValue1 = (int)value1;
                if (intValue1 == 0)
                    return null;
                var dt = ClarionDateToDateTime(intValue1);

                if (value2 != null)
                {
                    // Reverses the write encoding, so a stored t becomes (t - 1) * 10 ms; for
                    // example, 4320001 gives 43200000 ms, which is noon. A null time column leaves
                    // the result at midnight.
                    dt = dt.AddMilliseconds((((int)value2) - 1) * 10);
                }
                
                return dt;
            }
            catch (Exception e)
            {
                // The wrapped exception reports only the raw day value, not the time value.
                throw new Exception(string.Format("Unable to convert clariondate [{0}] to DateTime", value1.ToString()), e);
            }
        }

        public void NullSafeSet(DbCommand cmd, object value, int index, ISessionImplementor session)
        {
            if (value == null)
            {
                ((IDataParameter)cmd.Parameters[index]).Value = 0;
                ((IDataParameter)cmd.Parameters[index + 1]).Value = 0;
                return;
            }
            var date = (DateTime)value;
            // default(DateTime) is treated like null, so it reads back as null.
            if (date == new DateTime())
            {
                ((IDataParameter)cmd.Parameters[index]).Value = 0;
                ((IDataParameter)cmd.Parameters[index + 1]).Value = 0;
                return;
            }
            
            ((IDataParameter)cmd.Parameters[index]).Value = DateTimeToClarionDate((DateTime) value);
            ((IDataParameter)cmd.Parameters[index+1]).Value = date.TimeOfDay.TotalMilliseconds/10 + 1;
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
            get { return new SqlType[] { NHibernateUtil.Int32.SqlType, NHibernateUtil.Int32.SqlType }; }
        }

        public new bool Equals(object x, object y)
        {
            // True when both are null and false when only one is; otherwise the boxed DateTime
            // values compare by value, time part included.
            bool ret = x == null && y == null;
            if (x != null && y != null)
            {
                ret = x.Equals(y);
            }
            return ret;
        }

        /// <summary>
        /// Same day conversion as ClarionDate: the count is added as days to the base date.
        /// </summary>
        public DateTime ClarionDateToDateTime(int clarionDate)
        {
            var hsDate = new DateTime(1800, 12, 28);
            return hsDate.AddDays(clarionDate);
        }

        /// <summary>
        /// Returns whole days only; NullSafeSet writes the time part separately from TimeOfDay.
        /// </summary>
        public int DateTimeToClarionDate(DateTime datetime)
        {
            var hsDate = new DateTime(1800, 12, 28);
            var td = datetime.Subtract(hsDate);
            return td.Days;
        }
    }
}
