/*
 * Maps a DateTime property to one int column, as an NHibernate IUserType, that counts days from
 * clarionZero (1800-12-28). On reads, null or 0 becomes null and any other number becomes that
 * base plus the days. On writes, null or a default DateTime becomes 0, and any other value is
 * stored as whole days without its time of day. Values are treated as immutable, so the copy,
 * cache and merge steps hand back the same object.
 */
using System;
using System.Data;
using System.Data.Common;
using NHibernate.Engine;

using NHibernate.UserTypes;
using NHibernate.SqlTypes;
using NHibernate;

namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1_old.Helpers.Datatypes
{
    public class ClarionDate : IUserType
    {
        #region IUserType Members


        public object Assemble(object cached, object owner)
        {
            return cached;
        }

        public object DeepCopy(object value)
        {
            // No mutible data types we can return value
            return value;
        }

        public object Disassemble(object value)
        {
            // No mutible data types we can return value
            return value;
        }

        /// <summary>
        /// x must not be null, since its own GetHashCode is called directly.
        /// </summary>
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
            // Reads the first mapped column as Int32, which gives null for a database NULL.
            object obj = NHibernateUtil.Int32.NullSafeGet(rs, names[0], session);
            if (obj == null)
            {
                return null;
            }
            else
            {
                try
                {
                    int clarionDate = (int)obj;
                    // 0 is read as no date, which matches what NullSafeSet writes for null.
                    if (clarionDate == 0)
                    {
                        return null;
                    }
                    else
                    {
                        return ClarionDateToDateTime(clarionDate);
                    }
                }
                catch (Exception ex)
                {
                    // Wraps any conversion failure, such as a day count past DateTime's range, and
                    // keeps the raw number in the message.
                    throw new Exception(string.Format("Unable to convert clariondate [{0}] to DateTime", new object[] { obj.ToString() }), ex);
                }
            }
        }

        public void NullSafeSet(DbCommand cmd, object value, int index, ISessionImplementor session)
        {
            if (value == null)
            {
                ((IDataParameter)cmd.Parameters[index]).Value = 0;
            }
            else
            {
                DateTime datetime = (DateTime)value;
                // new DateTime() equals DateTime.MinValue, which is stored as 0 just like null and
                // so reads back as null.
                if (datetime == new DateTime())
                {
                    ((IDataParameter)cmd.Parameters[index]).Value = 0;
                }
                else
                {
                    ((IDataParameter)cmd.Parameters[index]).Value = DateTimeToClarionDate(datetime);
                }
            }
        }

        public object Replace(object original, object target, object owner)
        {
            return original;
        }

        public Type ReturnedType
        {
            get { return typeof(DateTime); }
        }

        public SqlType[] SqlTypes
        {
            get
            {
                SqlType[] sqlType = new SqlType[1];
                sqlType[0] = NHibernateUtil.Int32.SqlType;

                return sqlType;
            }
        }

        #endregion

        #region IUserType Members

        /// <summary>
        /// x == y compares references here, so two boxed DateTimes with the same value fall through
        /// to x.Equals(y), which compares their values.
        /// </summary>
        public new bool Equals(object x, object y)
        {
            if (x == y)
            {
                return true;
            }
            else if (x == null || y == null)
            {
                return false;
            }
            else
            {
                return x.Equals(y);
            }
        }

        #endregion

        public DateTime ClarionDateToDateTime(int clarionDate)
        {
            DateTime clarionZero = new DateTime(1800, 12, 28);

            // Example: 5 gives 1801-01-02, and negative numbers give dates before the base.
            return clarionZero.AddDays(clarionDate);
        }

        public int DateTimeToClarionDate(DateTime datetime)
        {
            DateTime clarionZero = new DateTime(1800, 12, 28);

            // Days truncates, so 1801-01-02 15:00 still gives 5; the base date itself gives 0,
            // which reads back as null.
            return datetime.Subtract(clarionZero).Days;
        }
    }
}
