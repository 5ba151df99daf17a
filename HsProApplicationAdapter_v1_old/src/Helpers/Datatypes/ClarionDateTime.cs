/*
 * Maps a DateTime property to two int columns: a day count from clarionZero (1800-12-28), and a
 * time of day counted in hundredths of a second plus 1. Reads return null when the day column is
 * null or 0; otherwise they add the time, if present, to the date. Writes put 0 into both columns
 * for null or a default DateTime. SqlTypes fixes the column order that NullSafeGet and NullSafeSet
 * both rely on.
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
    public class ClarionDateTime : IUserType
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
            object clarionDateObj = NHibernateUtil.Int32.NullSafeGet(rs, names[0], session);
            // Both columns are read before any check, so names must hold at least two entries.
            object clarionTimeObj = NHibernateUtil.Int32.NullSafeGet(rs, names[1], session);
            if (clarionDateObj == null)
            {
                return null;
            }
            else
            {
                try
                {
                    int clarionDate = (int)clarionDateObj;
                    if (clarionDate == 0)
                    {
                        return null;
                    }
                    else
                    {
                        DateTime dateTime = ClarionDateToDateTime(clarionDate);

                        // A NULL time column leaves the result at midnight of that day.
                        if (clarionTimeObj != null)
                        {
                            // Removes the offset of 1, then counts hundredths: 1 gives 00:00:00
                            // and 360001 gives 01:00:00.
                            dateTime = dateTime.AddMilliseconds(((int)clarionTimeObj - 1d) * 10d);
                        }
                        return dateTime;
                    }
                }
                catch (Exception ex)
                {
                    // Only the day value appears in the message, even when the time value caused
                    // the failure.
                    throw new Exception(string.Format("Unable to convert clariondate [{0}] to DateTime", new object[] { clarionDateObj.ToString() }), ex);
                }
            }
        }

        public void NullSafeSet(DbCommand cmd, object value, int index, ISessionImplementor session)
        {
            if (value == null)
            {
                ((IDataParameter)cmd.Parameters[index]).Value = 0;
                ((IDataParameter)cmd.Parameters[index + 1]).Value = 0;
            }
            else
            {
                // Writes the day count at index and the time at index + 1 as TotalMilliseconds /
                // 10 + 1, a double; 01:00:00 gives 360001.
                DateTime datetime = (DateTime)value;
                // A default DateTime is treated like null and written as 0 in both columns, so it
                // reads back as null.
                if (datetime == new DateTime())
                {
                    ((IDataParameter)cmd.Parameters[index]).Value = 0;
                    ((IDataParameter)cmd.Parameters[index + 1]).Value = 0;
                }
                else
                {
                    ((IDataParameter)cmd.Parameters[index]).Value = DateTimeToClarionDate(datetime);
                    ((IDataParameter)cmd.Parameters[index + 1]).Value = datetime.TimeOfDay.TotalMilliseconds / 10d + 1d;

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
                // The two entries line up with names[0] and names[1] on read and with index and
                // index + 1 on write.
                SqlType[] sqlType = new SqlType[2];
                sqlType[0] = NHibernateUtil.Int32.SqlType;
                sqlType[1] = NHibernateUtil.Int32.SqlType;

                return sqlType;
            }
        }

        #endregion

        #region IUserType Members

        /// <summary>
        /// Returns false when exactly one value is null, and true when both are null.
        /// </summary>
        public new bool Equals(object x, object y)
        {
            // Unlike ClarionDate.Equals, there is no reference check first; two non-null values
            // are compared by their own Equals.
            bool result = x == null && y == null;
            if (x != null && y != null)
            {
                result = x.Equals(y);
            }
            return result;
        }

        #endregion

        public DateTime ClarionDateToDateTime(int clarionDate)
        {
            DateTime clarionZero = new DateTime(1800, 12, 28);

            return clarionZero.AddDays(clarionDate);
        }

        public int DateTimeToClarionDate(DateTime datetime)
        {
            DateTime clarionZero = new DateTime(1800, 12, 28);

            // Days truncates, so the time of day is dropped here and travels in the second column
            // instead.
            return datetime.Subtract(clarionZero).Days;
        }
    }
}
