using System;
using System.Diagnostics;
using System.Security.Cryptography;
using System.Text;
using System.Threading;

namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1
{
	public static class SeqGuid
	{

		private static int _staticIncrement;
		private static readonly DateTime _unixEpoch;
		private static readonly int _staticMachine;
		private static readonly short _staticPid;

		static SeqGuid() {
			_staticIncrement = new Random().Next();
			_unixEpoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
			_staticMachine = GetMachineHash();

			try
			{
				// The process id is cut to its low 16 bits; if it cannot be read, 0 is used
				// instead.
				_staticPid = (short)Process.GetCurrentProcess().Id;
			}
			catch (Exception)
			{
				_staticPid = 0;
			}
		}

		private static byte[] GetBytes() {
			// Whole seconds since 1970 UTC, written big-endian into bytes 0 to 3 so that byte
			// order follows creation time.
			var timestamp = (int)((DateTime.UtcNow.ToUniversalTime() - _unixEpoch).TotalSeconds );

			// Low 24 bits of a shared counter with a random seed. Interlocked keeps concurrent
			// calls distinct, and values repeat after 16,777,216 calls.
			var increment = (Interlocked.Increment(ref _staticIncrement) & 0x00ffffff);
			
			// Create byte array to hold the guid.
			var bytes = Guid.NewGuid().ToByteArray();
			
			// Copy timestamp to first 4 bytes
			bytes[0] = (byte)(timestamp >> 24);
			bytes[1] = (byte)(timestamp >> 16);
			bytes[2] = (byte)(timestamp >> 8);
			bytes[3] = (byte)(timestamp);

			// Copy machine in
			bytes[4] = (byte)(_staticMachine >> 16);
			bytes[5] = (byte)(_staticMachine >> 8);
			bytes[6] = (byte)(_staticMachine);

			// Copy pid in
			bytes[7] = (byte)(_staticPid >> 8);
			bytes[8] = (byte)_staticPid;

			// Copy increment in reverse
			bytes[9] = (byte)(increment >> 16);
			bytes[10] = (byte)(increment >> 8);
			bytes[11] = (byte)(increment);
			return bytes;
		}

		/// <summary> Initializes a new instance using compatible with MongoDb</summary>
		public static Guid NewGuidMongo() {
			// Shifts bytes 7 to 12 right by one nibble and sets 0x8 in the high nibble of byte 7.
			// Bytes 13 to 15 keep their random values.
			var bytes = GetBytes();
			//with fixes for endianness
			bytes [12] = (byte)( ((bytes [12] & 0xf0) >> 4) | ((bytes [11] & 0x0f) << 4) );
			bytes [11] = (byte)( ((bytes [11] & 0xf0) >> 4) | ((bytes [10] & 0x0f) << 4) );
			bytes [10] = (byte)( ((bytes [10] & 0xf0) >> 4) | ((bytes [9] & 0x0f) << 4) );
			bytes [9] = (byte)( ((bytes [9] & 0xf0) >> 4) | ((bytes [8] & 0x0f) << 4) );
			bytes [8] = (byte)( ((bytes [8] & 0xf0) >> 4) | ((bytes [7] & 0x0f) << 4) );
			bytes [7] = (byte)( 0x80 | ((bytes [8] & 0xf0) >> 4) );
			return new Guid(bytes);
		}

		/// <summary> Initializes a new instance using compatible with MSSql (sql-server)</summary>
		public static Guid NewGuidMssql() {
			// Shifts bytes 9 to 12 by one nibble and sets 0x8 in the high nibble of byte 9. The
			// swaps below then move the timestamp to the last six bytes, which SQL Server compares
			// first when sorting uniqueidentifier values.
			var bytes = GetBytes();
			//with fixes for endianness
			bytes[12] = (byte)( ((bytes [12] & 0xf0) >> 4) | ((bytes [11] & 0x0f) << 4) );
			bytes[11] = (byte)( ((bytes [11] & 0xf0) >> 4) | ((bytes [10] & 0x0f) << 4) );
			bytes[10] = (byte)( ((bytes [10] & 0xf0) >> 4) | ((bytes [9] & 0x0f) << 4) );
			bytes[9] = (byte)( 0x80 | ((bytes [9] & 0xf0) >> 4) ); //variant 2
			
			// Each block rotates values through one temp. Every slot is read before it is
			// overwritten, so these steps must stay in this order.
			var temp = bytes[0];
			bytes[0] = bytes[12];
			bytes[12] = bytes[2];
			bytes[2] = bytes[14];
			bytes[14] = bytes[4];
			bytes[4] = bytes[10];
			bytes[10] = temp;
			
			temp = bytes[1];
			bytes[1] = bytes[13];
			bytes[13] = bytes[3];
			bytes[3] = bytes[15];
			bytes[15] = bytes[5];
			bytes[5] = bytes[11];
			bytes[11] = temp;

			temp = bytes[6];
			bytes[6] = bytes[8];
			bytes[8] = temp;
			
			temp = bytes[7];
			bytes[7] = bytes[9];
			bytes[9] = temp;
			return new Guid(bytes);
		}

		/// <summary> Initializes a new instance using compatible with RavenDb</summary>
		public static Guid NewGuidRaven() {
			// The Guid constructor reads bytes 0 to 3 as a little-endian int, so reversing them
			// makes the timestamp print in order.
			var bytes = GetBytes();
			
			// Reverse timestamp
			Array.Reverse(bytes, 0, 4);
			
			// Parse bytes into new guid and return it
			return new Guid(bytes);
		}

		/// <summary>
		/// The result is 24 bits wide, in the range 0 to 16,777,215.
		/// </summary>
		private static int GetMachineHash() {
			// use instead of Dns.HostName so it will work offline
			var buffer = Encoding.UTF8.GetBytes(Environment.MachineName);

			var hashBytes = MD5.Create().ComputeHash(buffer);

			// use first three bytes (24 bits)
			return (hashBytes[0] << 16) + (hashBytes[1] << 8) + hashBytes[2];
		}
	}
}
