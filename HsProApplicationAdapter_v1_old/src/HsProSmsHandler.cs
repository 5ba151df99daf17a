/*
 * Reads outgoing SMS rows from the HsKomSmsView view and stamps a KONTAKT row as sent, always on a
 * connection the caller has already opened with the matching provider factory. The adapter lists
 * pending messages here, fetches one by its host id to build an SMSLink message, and then calls
 * the sent update once delivery is accepted. The provider name picks the parameter prefix, ":" for
 * System.Data.OracleClient and "@" for any other provider. Rows that fail validation are dropped
 * from the list.
 */
#region Using directives

using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;

using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;

#endregion

namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1_old
{
    /// <summary>
    /// Reads and updates outgoing SMS messages.
    /// </summary>
    internal class HsProSmsHandler
    {

        internal static List<SmsMessage> ListOutgoingMessages( DbConnection conn, DbProviderFactory factory, string providerName )
        {
            List<SmsMessage> messages = new List<SmsMessage>();
            DbCommand cmd = factory.CreateCommand();
            cmd.CommandType = CommandType.Text;
            cmd.Connection = conn;
            // Both parameters get the current time, so a row is returned only when its send time
            // has passed and its Datoen is still later than now.
            if ( providerName == "System.Data.OracleClient" )
                cmd.CommandText = "SELECT ScheduleID, Datoen, Sendes, MobilNr, HostSmsId, SMSTekst, Dato, FraKlokka FROM HsKomSmsView WHERE Sendes < :Sendes AND Datoen > :Datoen";
            else
                cmd.CommandText = "SELECT ScheduleID, Datoen, Sendes, MobilNr, HostSmsId, SMSTekst, Dato, FraKlokka FROM HsKomSmsView WHERE Sendes < @Sendes AND Datoen > @Datoen";


            System.Data.Common.DbParameter par = cmd.CreateParameter();;
            par.ParameterName = "Sendes";
            par.DbType = DbType.DateTime;
            par.Value = DateTime.Now;
            cmd.Parameters.Add( par );

            par = cmd.CreateParameter();
            par.ParameterName = "Datoen";
            par.DbType = DbType.DateTime;
            par.Value = DateTime.Now;
            cmd.Parameters.Add( par );

            DbDataReader reader = cmd.ExecuteReader();

            while ( reader.Read() )
            {
                SmsMessage msg = new SmsMessage( reader );
                // Rows lacking an id, text or a digits-only number are skipped rather than
                // reported.
                if ( ValidateMessage( msg ) )
                    messages.Add( msg );
            }
            reader.Close();

            return messages;
        }

        internal static SmsMessage GetMessage(DbConnection conn, DbProviderFactory factory, string id)
        {
            long hostSmsId;
            // A non-numeric id yields null, which the adapter turns into an unknown-message error;
            // only the parsed long, not the raw string, is formatted into the query text.
            if ( !long.TryParse( id, NumberStyles.Integer, CultureInfo.InvariantCulture, out hostSmsId ) )
                return null;

            DbCommand cmd = factory.CreateCommand();
            cmd.CommandType = CommandType.Text;
            cmd.Connection = conn;
            cmd.CommandText = String.Format( CultureInfo.InvariantCulture, "SELECT ScheduleID, Datoen, Sendes, MobilNr, HostSmsId, SMSTekst, Dato, FraKlokka FROM HsKomSmsView WHERE HostSmsId = {0}", hostSmsId );
            DbDataReader reader = cmd.ExecuteReader();
    
            // No matching row returns null; when several match, only the first is read.
            if ( !reader.Read() )
            {
                reader.Close();
                return null;
            }

            SmsMessage message = new SmsMessage( reader );
            reader.Close();
            return message;
        }

        internal static void SetSmsSent(DbConnection conn, DbProviderFactory factory, string hostId, Guid localId, string providerName )
        {
            DbCommand cmd = factory.CreateCommand();
            cmd.Connection = conn;
            cmd.CommandType = CommandType.Text;
            // The same provider check as the list query chooses ":" or "@" for the parameter names
            // below.
            if ( providerName == "System.Data.OracleClient" )
                cmd.CommandText = "UPDATE KONTAKT SET SMSsent = :SMSsent WHERE NR = :hostId";
            else
                cmd.CommandText = "UPDATE KONTAKT SET SMSsent = @SMSsent WHERE NR = @hostId";

            System.Data.Common.DbParameter param = cmd.CreateParameter();
            param.ParameterName = "SMSsent";
            param.DbType = DbType.DateTime;
            param.Value = DateTime.Now;
            cmd.Parameters.Add( param );

            param = cmd.CreateParameter();
            param.ParameterName = "hostId";
            // The host id is bound as the string the caller passed, not as the parsed number used
            // by the lookup query.
            param.DbType = DbType.String;
            param.Value = hostId;
            cmd.Parameters.Add( param );

            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Returns false for a zero HostSmsId, empty text or an empty number, and otherwise checks
        /// the number after its spaces are removed. The stripped number is written back to the
        /// message, so callers see it without spaces. For example "912 34 567" becomes "91234567"
        /// and passes, while "+47 912 34 567" keeps the "+" and is rejected.
        /// </summary>
        private static bool ValidateMessage( SmsMessage message )
        {
            if ( EmptyCheck( message.HostSmsId ) ||
                 EmptyCheck( message.SMSTekst ) ||
                 EmptyCheck( message.MobilNr ) )
                return false;

            /* The replaces might not parse for foreign phone numbers, but we'll deal with it for now...
             */
            message.MobilNr = message.MobilNr.Replace(" ", "");
            // The pattern matches any single non-digit, so one such character left after stripping
            // spaces rejects the number.
            Regex regex = new Regex( "\\D" );

            if ( regex.IsMatch( message.MobilNr ) )
                return false;

            return true;
        }

        private static bool EmptyCheck( int i )
        {
            if ( i == 0 )
                return true;
            return false;
        }

        private static bool EmptyCheck( string s )
        {
            if ( s == null || s == "" )
                return true;
            return false;
        }

        private static bool EmptyCheck( DateTime? d )
        {
            if ( d == null )
                return true;
            return false;
        }

    }
}
