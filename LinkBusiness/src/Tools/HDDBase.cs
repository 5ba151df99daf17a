using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using System.IO;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

namespace Galbemex.Samhandling.Link.LinkBusiness.Tools
{
	/// <summary>
	/// Shared file handling for a watched directory.
	/// </summary>
	public class HDDBase
	{
		protected ULAdapterSatelliteHdd Settings { get; private set; }
		protected List<string> SkipExtentions { get; private set; }
		/// <summary>
		/// Keys are paths combined with creation time by GetUniqueFileIdentifier; files listed here
		/// are left out of GetFiles.
		/// </summary>
		protected Dictionary<string, string> FailedToDeleteFiles { get; private set; }

		protected HDDBase( ULAdapterSatelliteHdd settings )
		{
			Settings = settings;
			FailedToDeleteFiles = new Dictionary<string, string>();

			SkipExtentions = new List<string>();
			SkipExtentions.Add( ".err" );
			SkipExtentions.Add( ".log" );
			SkipExtentions.Add( ".temp" );
			SkipExtentions.Add( ".tmp" );
		}

		public static void TestConnection( ULadapterHdd settings )
		{
			TestConnection( settings.Directory );
		}

		/// <summary>
		/// Writes, reads back, compares and deletes a guid-named file, which proves write, read and
		/// delete rights. The directory is created if it is missing.
		/// </summary>
		public static void TestConnection( string path )
		{
			// Try writing a file to the target directory.
			string filePath = GetUniqueFilePath( path, "tmp" );

			MemoryStream stream1 = new MemoryStream( Encoding.UTF8.GetBytes( "This is a test to see if we can create and successfully read a file." ) );
			using (FileStream file = File.OpenWrite( filePath ))
			{
				stream1.WriteTo( file );
				file.Close();
			}

			// Try reading it back and verify the data is the same.
			string data1;
			using (FileStream file = File.OpenRead( filePath ))
			{
				data1 = Encoding.UTF8.GetString( StreamHelper.ReadAll( file ) );
				file.Close();
			}
			File.Delete( filePath );

			if ("This is a test to see if we can create and successfully read a file." != data1)
			{
				throw new Exception( string.Format( "Failed to read back the exact data written to the test file ({0}). " +
					"Expected ({1}). " +
					"Actual ({2}).", filePath, "This is a test to see if we can create and successfully read a file.", data1 ) );
			}
		}

		protected string GetUniqueFilePath( string extension )
		{
			return GetUniqueFilePath( Settings.Directory, extension );
		}

		/// <summary>
		/// Creates the directory if needed and repeats with a new guid until the name is unused. An
		/// empty extension gives a name with no dot.
		/// </summary>
		protected static string GetUniqueFilePath( string path, string extension )
		{
			DirectoryInfo dirInfo = new DirectoryInfo( path );
			if( !dirInfo.Exists )
			{
				dirInfo.Create();
			}

			// When the guid is random it is REALLY unlikely we will hit a file collision here, but better safe than sorry.
			string filePath;
			do
			{
				string ext = "";
				if( !string.IsNullOrEmpty( extension ) )
				{
					ext = "." + extension;
				}
				string guid = Guid.NewGuid().ToString() + ext;
				filePath = Path.Combine( dirInfo.FullName, guid );
			}
			while( File.Exists( filePath ) );

			return filePath;
		}

		protected string GetUniqueTmpFilePath()
		{
			return GetUniqueFilePath( Settings.Directory, "tmp" );
		}

		protected string GetUniqueXmlFilePath()
		{
			return GetUniqueFilePath( Settings.Directory, "xml" );
		}

		/// <summary>
		/// Skips temporary, log and error files as well as files that could not be deleted, and
		/// returns the rest oldest first.
		/// </summary>
		protected List<FileInfo> GetFiles()
		{
			DirectoryInfo dirInfo = new DirectoryInfo( Settings.Directory );
			if( !dirInfo.Exists )
			{
				dirInfo.Create();
			}

			// Get all the files from the hdd.
			var allFiles = dirInfo.GetFiles();
			List<FileInfo> files = new List<FileInfo>();

			foreach( var file in allFiles )
			{
				// Ignore troublesome extensions.
				if( !SkipExtentions.Contains( file.Extension.ToLower() ) )
				{
					string uniqueFileName = HDDBase.GetUniqueFileIdentifier( file );
					// Ignore files that might otherwise get stuck, eg. a readonly file taken in the callback that never gets sent to the hdd.
					if( !FailedToDeleteFiles.ContainsKey( uniqueFileName ) )
					{
						files.Add( file );
					}
				}
			}

			// Sort the list of files by the creation time in ascending order, eg. the oldest files first.
			files.Sort( new Comparison<FileInfo>( CompareFilesOnCreateTime ) );

			return files;
		}

		/// <summary>
		/// Entries are collected first and removed afterwards, because the dictionary cannot be
		/// changed while it is being enumerated.
		/// </summary>
		protected void DeleteHangingFiles()
		{
			// Try deleting those files we failed to delete earlier, just get rid of them.
			List<string> removeFromList = new List<string>();
			foreach (var pair in FailedToDeleteFiles)
			{
				// Get the filename only without the datetime suffix.
				string fileName = HDDBase.GetFileName( pair.Key );
				if (fileName != null)
				{
					FileInfo file = new FileInfo( fileName );
					// The file is already gone or was replaced by a newer one. Remove it from the list.
					if (!file.Exists || HDDBase.GetUniqueFileIdentifier( file ) != pair.Key)
					{
						removeFromList.Add( pair.Key );
						continue;
					}
					try
					{
						// A read-only flag would make Delete fail.
						file.IsReadOnly = false;
						file.Delete();
						// The file is deleted. Remove it from the list.
						removeFromList.Add( pair.Key );
					}
					catch (System.Exception)
					{
						// Ignore any exceptions when trying to delete the file.
					}
				}
			}
			// Remove the file with the id in the remove-from-list.
			foreach (var remove in removeFromList)
			{
				FailedToDeleteFiles.Remove( remove );
			}
		}

		/// <summary>
		/// The creation time is part of the identifier, so a new file with the same path is not
		/// treated as the one that failed to delete, e.g. C:\in\a.xml&amp;2020-01-01T10:00:00.
		/// </summary>
		protected static string GetUniqueFileIdentifier( FileInfo file )
		{
			return file.FullName + "&" + file.CreationTime.ToString( "s" );
		}

		protected static int CompareFilesOnCreateTime( FileInfo lh, FileInfo rh )
		{
			return lh.CreationTime.CompareTo( rh.CreationTime );
		}

		/// <summary>
		/// Returns the part before the first ampersand; a path that itself contains one is cut
		/// short.
		/// </summary>
		protected static string GetFileName( string id )
		{
			string[] split = id.Split( new char[] { '&' } );
			if( split.Length == 0 )
			{
				return null;
			}
			return split[0];
		}
	}
}
